/*
 * Formats a value by inserting it into a localized week pattern, which is loaded once under the
 * key "WeekFormat" when an instance is created.
 */
namespace ExpenseTracker
{
    using System;

    using Velnetor.Common;
    using System.Data.Linq.Mapping;
    using System.Data.Linq;
    using System.Data.SqlServerCe;

    public class WeekFormatter: IFormatProvider, ICustomFormatter
    {
        private static WeekFormatter instance;
        private readonly string format;

        public static WeekFormatter Default
        {
            // Created on first access and reused afterwards.
            get { return instance ?? (instance = new WeekFormatter()); }
        }

        public WeekFormatter()
        {
            format = LocalizationManager.LoadString("WeekFormat");
        }

        #region IFormatProvider Members

        public object GetFormat(Type type)
        {
            return this;
        }

        #endregion

        #region ICustomFormatter Members

        /// <summary>
        /// Ignores the format and provider arguments. arg fills the {0} placeholder of the pattern
        /// loaded in the constructor.
        /// </summary>
        public string Format(string format, object arg, IFormatProvider provider)
        {
            return String.Format(this.format, arg);
        }

        #endregion
    }
}
