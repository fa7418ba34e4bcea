/*
 * Maps currency codes to names read from an XML resource and offers them as a custom format
 * provider and as CurrencyItem pairs. The constructor fills the dictionary through
 * LoadCurrencyList, so every later lookup reads that one table; Default lazily builds and caches a
 * shared instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Velnetor.Common.Properties;
using ExpenseTracker.Properties;

namespace ExpenseTracker
{
    class CurrencyFormatter : IFormatProvider, ICustomFormatter
    {
        static CurrencyFormatter instance;
        Dictionary<string, string> currencies;
        public static CurrencyFormatter Default { get { return instance ?? (instance = new CurrencyFormatter()); } }
        public CurrencyItem[] Items
        {
            get
            {
                List<CurrencyItem> items = new List<CurrencyItem>();
                foreach (KeyValuePair<string, string> pair in currencies)
                    items.Add(new CurrencyItem(pair.Key, pair.Value));
                return items.ToArray();
            }
        }

        public CurrencyFormatter()
        {
            currencies = new Dictionary<string, string>();
            LoadCurrencyList();
        }

        public object GetFormat(Type type)
        {
            return this;
        }

        public string Format(string format, object arg, IFormatProvider provider)
        {
            // Only string codes are accepted; an unknown code raises ArgumentOutOfRangeException
            // rather than falling back to the code itself.
            string code = (string)arg;
            if (currencies.ContainsKey(code))
                return currencies[code];
            throw new ArgumentOutOfRangeException("arg");
        }

        public CurrencyItem GetItem(string code)
        {
            // Unlike Format, an unknown code here surfaces as KeyNotFoundException from the
            // dictionary indexer.
            return new CurrencyItem(code, currencies[code]);
        }

        void LoadCurrencyList()
        {
            XmlDocument doc = new XmlDocument();

            doc.LoadXml(ExpenseTracker.Properties.Resources.Currencies);

            // SelectSingleNode returns the first match in document order, which is the root
            // element; each of its children is read as one currency.
            XmlNode root = doc.SelectSingleNode("/descendant::*");

            if (root != null)
            {
                string code;
                string name;
                foreach (XmlNode node in root.ChildNodes)
                {
                    code = node.Attributes["Code"].Value;
                    name = node.Attributes["Name"].Value;
                    // Indexer assignment means a repeated Code keeps the last Name instead of
                    // throwing.
                    currencies[code] = name;
                }
            }
        }
    }
}
