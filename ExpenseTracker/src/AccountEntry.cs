namespace ExpenseTracker
{
    /// <summary>
    /// Plain account record. Balance is the sum of the account's transaction amounts.
    /// </summary>
    public class AccountEntry
    {
        public int AccountId { get; set; }
        public int Type { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
        public string Currency { get; set; }
        public string Comment { get; set; }
        public decimal Balance { get; set; }
    }
}
