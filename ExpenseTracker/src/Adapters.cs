/*
 * Static data-access helpers over DatabaseContext. Each call opens its own context, reads or
 * changes Rates or Transactions, submits once, and returns detached RateEntry or HistoryEntry
 * objects, so no context outlives a call. TypeItem pairs a TransactionType with a display name.
 * Rates are added at a value of 1 dated today and later overwritten by code, and history is rolled
 * up per month from transactions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ExpenseTracker
{
    /// <summary>
    /// Ordering and equality use different keys. Two items with the same Type are equal even when
    /// their names differ, while sorting goes by Name.
    /// </summary>
    public class TypeItem : IComparable
    {
        public TransactionType Type
        {
            get;
            set;
        }

        public string Name { get; set; }

        public TypeItem(TransactionType type, string name)
        {
            Type = type;
            Name = name;
        }

        public int CompareTo(object obj)
        {
            // obj must be a non-null TypeItem, since any other argument makes the cast yield null
            // and the Name access throw NullReferenceException; string.Compare sorts a null Name
            // first.
            return string.Compare(Name, (obj as TypeItem).Name);
        }

        public override bool Equals(object obj)
        {
            // Only Type is compared, so List.IndexOf or Contains finds the item for a type
            // whatever its Name; the same cast precondition as CompareTo applies.
            return Type == (obj as TypeItem).Type;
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

    public class RateAdapter
    {
        public static void Add(string[] codes)
        {
            using (var context = new DatabaseContext())
            {
                foreach (string code in codes)
                {
                    // Each new code starts at 1 dated today, until Update replaces the value.
                    var newRate = new Rate
                    {
                        Code = code,
                        Date = DateTime.Today,
                        Value = 1m
                    };
                    context.Rates.InsertOnSubmit(newRate);
                }
                // One submit covers every inserted row, so nothing is written if the loop stops
                // early.
                context.SubmitChanges();
            }
        }

        public static void Update(Dictionary<string, decimal> rates)
        {
            using (var context = new DatabaseContext())
            {
                foreach (KeyValuePair<string, decimal> pair in rates)
                {
                    // Single throws when a code has no row or more than one; because SubmitChanges
                    // comes after the loop, a throw here leaves every rate in the batch unchanged.
                    var row = context.Rates.Single(r => r.Code == pair.Key);
                    row.Date = DateTime.Today;
                    row.Value = pair.Value;
                }
                context.SubmitChanges();
            }
        }

        public static void Update(string code, decimal value)
        {
            using (var context = new DatabaseContext())
            {
                // Throws for an unknown or duplicated code, before anything is submitted.
                var row = context.Rates.Single(r => r.Code == code);
                row.Date = DateTime.Today;
                row.Value = value;
                context.SubmitChanges();
            }
        }

        public static List<RateEntry> Query()
        {
            List<RateEntry> rates = null;
            using (var context = new DatabaseContext())
            {
                var query = from r in context.Rates
                            select new RateEntry
                            {
                                Code = r.Code,
                                Date = r.Date,
                                Value = r.Value
                            };
                // ToList runs the query while the context is still open, so the list stays usable
                // after disposal.
                rates = query.ToList();
            }
            return rates;
        }

        public static RateEntry Query(string code)
        {
            RateEntry rate = null;
            using (var context = new DatabaseContext())
            {
                // Returns null for an unknown code; SingleOrDefault still throws if the code
                // appears twice.
                var row = context.Rates.SingleOrDefault(r => r.Code == code);
                rate = row == null ? null : new RateEntry 
                { Code = row.Code, Date = row.Date, Value = row.Value };
            }
            return rate;
        }
    }

    public class HistoryAdapter
    {
        public static List<HistoryEntry> Query(int months)
        {
            List<HistoryEntry> history = null;
            using (var context = new DatabaseContext())
            {

                // One entry per calendar month that has transactions, the most recent months first;
                // months with none produce no entry.
                var query = (from t in context.Transactions
                             group t by new { t.Date.Year, t.Date.Month } into g
                             orderby g.Key.Year descending, g.Key.Month descending
                             select new HistoryEntry
                             {
                                 Date = new DateTime(g.Key.Year, g.Key.Month, 1),
                                 Income = g.Where(t => t.Type == (int)TransactionType.Income).Sum(t => (decimal?)t.Amount) ?? 0,
                                 Expense = g.Where(t => t.Type == (int)TransactionType.Expense).Sum(t => (decimal?)-t.Amount) ?? 0
                             }).Take(months);
                // Take(months) applies after the descending sort, so months = 3 keeps the three
                // latest months that have transactions, not the last three calendar months.
                history = query.ToList();
            }
            return history;
        }
    }
}
