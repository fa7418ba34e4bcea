/*
 * Pairs a three-letter currency code with a display name, so lists can show and sort items by name
 * while matching them by code.
 */
using System;

namespace ExpenseTracker
{
    public class CurrencyItem : IComparable
    {
        public string Code { get; set; }

        public string Name { get; set; }

        public CurrencyItem(string code, string name)
        {
            Code = code;
            Name = name;
        }

        public int CompareTo(object obj)
        {
            // Ordering is by display name, while equality is by code.
            return string.Compare(Name, (obj as CurrencyItem).Name);
        }

        public override bool Equals(object obj)
        {
            return Code == (obj as CurrencyItem).Code;
        }

        public override string ToString()
        {
            // Returning Name means any control that displays items through ToString shows the
            // name, not the code.
            return Name;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
