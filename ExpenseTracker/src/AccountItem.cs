/*
 * Holds an integer type and a display name; sorting orders items by name, while equality looks at
 * the type alone.
 */
using System;

namespace ExpenseTracker
{
    public class AccountItem:IComparable
    {
        public AccountItem(int type, string name)
        {
            Type = type;
            Name = name;
        }

        public int CompareTo(object obj)
        {
            return String.Compare(Name, (obj as AccountItem).Name);
        }

        public int Type { get; set; }

        public string Name { get; set; }

        public override bool Equals(object obj)
        {
            // Two items with different names but the same Type count as equal here.
            return Type == (obj as AccountItem).Type;
        }

        public override string ToString()
        {
            return Name;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
