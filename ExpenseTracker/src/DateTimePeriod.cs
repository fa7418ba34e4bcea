namespace ExpenseTracker
{
    /// <summary>
    /// An enumeration with values representing periods that end today.
    /// </summary>
    public enum DateTimePeriod
    {
        AllTime,
        ThisDay,
        ThisWeek,
        ThisMonth,
        ThisYear
    }
}
