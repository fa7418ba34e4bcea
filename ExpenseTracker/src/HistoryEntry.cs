/*
 * Holds one date with its income and expense amounts.
 */
using System;

namespace ExpenseTracker
{
    public class HistoryEntry
    {
        public DateTime Date { get; set; }
        public decimal Income { get; set; }
        public decimal Expense { get; set; }
    }
}
