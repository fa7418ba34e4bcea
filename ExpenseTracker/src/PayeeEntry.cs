/*
 * Holds one payee's identity, postal address and contact details as settable properties with no
 * checks, so every string stays null until it is assigned.
 */
namespace ExpenseTracker
{
    /// <summary>
    /// Plain payee record.
    /// </summary>
    public class PayeeEntry
    {
        /// <summary>
        /// Defaults to zero until assigned.
        /// </summary>
        public int PayeeId { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Country { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string Website { get; set; }
        public string Comment { get; set; }
    }
}
