/*
 * Turns a 1-based month number into a localized month name from a loaded array, through a lazily
 * created shared instance.
 */
using System;
using Velnetor.Common.Properties;

namespace ExpenseTracker
{
    public class MonthFormatter : IFormatProvider, ICustomFormatter
    {
        static MonthFormatter instance;
        string[] months;
        public static MonthFormatter Default
        {
            get { return instance ?? (instance = new MonthFormatter()); }
        }

        public MonthFormatter()
        {
            months = LocalizationManager.LoadArray("MonthNames");
        }

        public object GetFormat(Type type)
        {
            return this;
        }

        public string Format(string format, object arg, IFormatProvider provider)
        {
            // Shifts to a zero-based index: 1 gives months[0]; 0, negatives, or a value past the
            // array length (13 for twelve names) throw.
            int index = ((int)arg) - 1;
            if (index >= 0 && index < months.Length)
                return months[index];
            throw new ArgumentOutOfRangeException("arg");
        }
    }
}
