/*
 * Mirrors the Transaction entity's columns, with a TransactionType in place of the integer Type,
 * and adds a Currency string that the entity does not store.
 */
using System;

namespace ExpenseTracker
{
    public class TransactionEntry
    {
        public int TransactionId { get; set; }
        public int? ParentId { get; set; }
        public int AccountId { get; set; }
        public int? ReceiverId { get; set; }
        public int? PayeeId { get; set; }
        public int? CategoryId { get; set; }
        public int? SubcategoryId { get; set; }
        public TransactionType Type { get; set; }
        public string Number { get; set; }
        public DateTime Date { get; set; }
        public decimal Amount { get; set; }
        public string Memo { get; set; }
        public string Currency { get; set; }
    }
}
