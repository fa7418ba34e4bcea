namespace ExpenseTracker
{
    /// <summary>
    /// An enumeration with values representing category kinds.
    /// </summary>
    public enum CategoryType
    {
        Expense,
        Income
    }
}
