namespace ExpenseTracker
{
    /// <summary>
    /// An enumeration with values representing trial mode stages.
    /// </summary>
    public enum TrialMode
    {
        /// <summary>
        /// Start is zero, so an unassigned TrialMode field defaults to Start.
        /// </summary>
        Start,
        Continue,
        End
    }
}
