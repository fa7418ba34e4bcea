namespace ExpenseTracker
{
    /// <summary>
    /// An enumeration with values representing transaction kinds. Payment and Deposit are the
    /// names that TypeFormatter offers for Expense and Income.
    /// </summary>
    public enum TransactionType
    {
        Expense,
        Income,
        Transfer,
        Payment = Expense,
        Deposit = Income
    }
}
