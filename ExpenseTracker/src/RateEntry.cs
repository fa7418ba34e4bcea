using System;

namespace ExpenseTracker
{
    /// <summary>
    /// Plain currency rate record: how many units of Code one unit of the base currency buys.
    /// </summary>
    public class RateEntry
    {
        public string Code { get; set; }
        public DateTime Date { get; set; }
        public decimal Value { get; set; }
    }
}
