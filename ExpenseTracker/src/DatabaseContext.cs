/*
 * Counts live database contexts: each construction adds one and each Dispose subtracts one, and
 * WaitClose blocks while pumping Windows messages until every open context is disposed.
 */
using System.Windows.Forms;

namespace ExpenseTracker
{
    public class DatabaseContext : DatabaseDataContext
    {
        public static int SessionCount { get; private set; }

        public DatabaseContext()
            : base(DatabaseEngine.Default.ConnectionString)
        {
            SessionCount++;
        }

        protected override void Dispose(bool disposing)
        {
            SessionCount--;
            base.Dispose(disposing);
        }

        public static void WaitClose()
        {
            while (SessionCount > 0)
            {
                Application.DoEvents();
            }
        }
    }
}
