/*
 * Static create, update, delete and read operations for accounts. Each call opens its own
 * DatabaseContext in a using block and submits before the context is disposed, so no entity or
 * context outlives a call. Delete also removes the transactions tied to the given accounts. Both
 * Query overloads build AccountEntry objects whose Balance is summed from the account's
 * transactions.
 */
using System.Collections.Generic;
using System.Linq;

namespace ExpenseTracker
{
    public class AccountAdapter
    {
        public static int Add(int type, string name, string number, string currency, string comment)
        {
            using (DatabaseContext ds = new DatabaseContext())
            {
                Account account = new Account
                {
                    Type = type, Name = name, Number = number
                    , Currency = currency, Comment = comment
                };
                ds.Accounts.InsertOnSubmit(account);
                ds.SubmitChanges();

                // AccountId is read after SubmitChanges, so a key assigned during the insert is
                // the one returned.
                return account.AccountId;
            }
        }

        public static void Delete(int[] accountId)
        {
            using (DatabaseContext ds = new DatabaseContext())
            {
                // A transaction matches when any given id is its AccountId or its non-null
                // ReceiverId, so transfers into a deleted account go too; both sets are written in
                // the single SubmitChanges call.
                var tRows = from t in ds.Transactions
                            where accountId.Contains(t.AccountId)
                                || (t.ReceiverId != null && accountId.Contains((int)t.ReceiverId))
                            select t;

                var aRows = from a in ds.Accounts
                            where accountId.Contains(a.AccountId)
                            select a;

                ds.Transactions.DeleteAllOnSubmit(tRows);
                ds.Accounts.DeleteAllOnSubmit(aRows);
                ds.SubmitChanges();
            }
        }

        public static void Update(int accountId, int type, string name, string number, string currency, string comment)
        {
            using (DatabaseContext ds = new DatabaseContext())
            {
                // Single throws when no account has this id, so an unknown id ends in an exception
                // and nothing is changed.
                Account a = ds.Accounts.Single(x => x.AccountId == accountId);
                a.Type = type;
                a.Name = name;
                a.Number = number;
                a.Currency = currency;
                a.Comment = comment;
                ds.SubmitChanges();
            }
        }

        public static List<AccountEntry> Query()
        {
            List<AccountEntry> results;

            using (DatabaseContext ds = new DatabaseContext())
            {
                // The cast to decimal? lets an account with no transactions sum to null, which ??
                // turns into 0; amounts 100 and -30 give 70.
                var query = from a in ds.Accounts
                            select new AccountEntry
                            {
                                AccountId = a.AccountId, Type = a.Type, Name = a.Name
                                , Number = a.Number, Currency= a.Currency, Comment = a.Comment
                                , Balance = a.Transactions.Sum(t => (decimal?)t.Amount) ?? 0
                            };
                results = query.ToList();
            }

            return results;
        }

        public static AccountEntry Query(int accountId)
        {
            using (DatabaseContext ds = new DatabaseContext())
            {
                Account a = ds.Accounts.SingleOrDefault(x => x.AccountId == accountId);

                if (a != null)
                {
                    // Balance is summed here, before the using block closes the context that
                    // a.Transactions reads through; an unknown id falls through to return null.
                    return new AccountEntry
                    {
                        AccountId = a.AccountId, Type = a.Type, Name = a.Name
                        , Number = a.Number, Currency = a.Currency, Comment = a.Comment
                        , Balance = a.Transactions.Sum(t => (decimal?)t.Amount) ?? 0
                    };
                }
            }

            return null;
        }
        
        public AccountAdapter()
        {
        }
    }
}
