/*
 * Maps transaction type values to localized display names, loaded from the "TransactionTypes"
 * array when an instance is built. The enum's integer value indexes that array, both when
 * formatting values and when building TypeItem pairs for lists.
 */
namespace ExpenseTracker
{
    using System;
    using System.Collections.Generic;

    public class TypeFormatter : IFormatProvider, ICustomFormatter
    {
        private static TypeFormatter instance;
        private string[] types;

        public static TypeFormatter Default
        {
            // Created on first access and reused afterward.
            get { return instance ?? (instance = new TypeFormatter()); }
        }

        public TypeItem[] Items
        {
            get
            {
                List<TypeItem> list = new List<TypeItem>()
                {
                    GetItem(TransactionType.Payment),
                    GetItem(TransactionType.Deposit),
                    GetItem(TransactionType.Transfer)
                };
                return list.ToArray();
            }
        }

        public TypeFormatter()
        {
            this.types = LocalizationManager.LoadArray("TransactionTypes");
        }

        public object GetFormat(Type type)
        {
            // Returns itself for every requested type, so the same object acts as its own
            // formatter.
            return this;
        }

        public string Format(string format, object arg, IFormatProvider provider)
        {
            // The argument is read as an index, so 1 yields the second loaded name; anything
            // outside the array throws.
            int index = (int)arg;
            if(index >= 0 && index < types.Length)
            {
                return types[index];
            }
            throw new ArgumentOutOfRangeException("arg");
        }

        public TypeItem GetItem(TransactionType type)
        {
            // Unlike Format, this has no range check, so an out-of-range value fails at the array
            // access instead.
            return new TypeItem(type, types[(int)type]);
        }
    }
}
