using System;

namespace ExpenseTracker
{
    /// <summary>
    /// Plain currency rate record: the value of one unit of Code in the base currency.
    /// </summary>
    public class RateEntry
    {
        public string Code { get; set; }
        public DateTime Date { get; set; }
        public decimal Value { get; set; }
    }
}
