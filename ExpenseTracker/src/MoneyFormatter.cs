/*
 * Formats decimal amounts as currency text for a three-letter currency code, using a table of
 * cultures that the constructor builds once per instance. The table holds one specific culture per
 * currency, with its separators replaced by those of the thread's current culture at construction
 * time. Format and GetCulture then only look codes up. When this is passed as the provider to
 * string.Format, each placeholder's format string is read as the currency code.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace ExpenseTracker
{
    class MoneyFormatter : IFormatProvider, ICustomFormatter
    {
        #region Singleton

        private static MoneyFormatter instance;

        public static MoneyFormatter Default
        {
            // Created lazily on first access, but the constructor is public, so separate instances
            // can also exist.
            get { return instance ?? (instance = new MoneyFormatter()); }
        }

        #endregion

        public MoneyFormatter()
        {
            cultures = new Dictionary<string, CultureInfo>();
            PopulateCultures();
        }

        Dictionary<string,CultureInfo> cultures;


        public object GetFormat(Type type)
        {
            return this;
        }

        public string Format(string format, object arg, IFormatProvider provider)
        {
            if (format == null)
                format = Properties.Settings.Default.BaseCurrency;

            // Throws if arg is not a boxed decimal or if the code is not in the table; a
            // placeholder without a format string falls back to the base currency setting.
            return ((decimal)arg).ToString("c", cultures[format].NumberFormat);
        }
 
        public CultureInfo GetCulture(string code)
        {
            return cultures[code];
        }

        void PopulateCultures()
        {
            CultureInfo[] cs = CultureInfo.GetCultures(CultureTypes.SpecificCultures);
            // Sorting by LCID makes the lowest LCID win when several cultures share a currency,
            // since only the first culture per code is kept.
            Array.Sort(cs,
                delegate(CultureInfo a, CultureInfo b)
                {
                    return a.LCID - b.LCID;
                });

            NumberFormatInfo nfi = Thread.CurrentThread.CurrentCulture.NumberFormat;
            foreach (CultureInfo c in cs)
            {
                RegionInfo ri = new RegionInfo(c.Name);
                string code = FixCurrencyCode(ri.ISOCurrencySymbol);
                if (!cultures.ContainsKey(code))
                {
                    // Clone gives a writable copy, so the separators can be changed without
                    // altering the culture object GetCultures returned.
                    CultureInfo cloned = (CultureInfo)c.Clone();
                    cloned.NumberFormat.CurrencyDecimalSeparator = nfi.CurrencyDecimalSeparator;
                    cloned.NumberFormat.CurrencyGroupSeparator = nfi.CurrencyGroupSeparator;
                    cultures[code] = cloned;
                }
            }
        }

        string FixCurrencyCode(string code)
        {
            switch (code)
            {
                case "RUR":
                    return "RUB";
                case "BGL":
                    return "BGN";
                case "ROL":
                    return "RON";
                case "BYB":
                    return "BYR";
            }
            return code;
        }
    }

}
