/*
 * Maps between Transaction rows and TransactionEntry objects through LINQ to SQL contexts, with a
 * new one for each call, so no entity or context outlives a method. Writes set every column from
 * the arguments and submit at once. Reads copy rows into TransactionEntry values, adding the
 * owning account's currency while the context is still open. Transactions can form parent-child
 * pairs through ParentId, which the array Delete and QueryChild rely on.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ExpenseTracker
{
    public class TransactionAdapter
    {
        public static int Add(int? parentId, int accountId, int? receiverId, int? payeeId, int? categoryId, int? subcategoryId, TransactionType type, string number, DateTime date, decimal amount, string memo)
        {
            using (DatabaseContext context = new DatabaseContext())
            {
                Transaction t = new Transaction();
                t.ParentId = parentId;
                t.AccountId = accountId;
                t.ReceiverId = receiverId;
                t.PayeeId = payeeId;
                t.CategoryId = categoryId;
                t.SubcategoryId = subcategoryId;
                t.Type = (int)type;
                t.Number = number;
                t.Date = date;
                t.Amount = amount;
                t.Memo = memo;
                context.Transactions.InsertOnSubmit(t);
                context.SubmitChanges();
                // TransactionId is read after SubmitChanges, which fills in the key the database
                // generated for the insert.
                return t.TransactionId;
            }
        }

        public static void Delete(int transactionId)
        {
            using (DatabaseContext context = new DatabaseContext())
            {
                // Single throws if no row, or more than one row, has this id.
                Transaction t = context.Transactions.Single(x => x.TransactionId == transactionId);
                context.Transactions.DeleteOnSubmit(t);
                context.SubmitChanges();
            }
        }

        public static void Delete(int[] transactionId)
        {
            using (DatabaseContext context = new DatabaseContext())
            {
                // Picks the given transactions and their direct children; for ids {5}, where row 6
                // has ParentId 5, rows is {5, 6}.
                var rows = context.Transactions.Where(t => transactionId.Contains(t.TransactionId) || transactionId.Contains(t.Parent.TransactionId));
                // Holds the parent ids of the picked rows, with null for top-level ones; in the
                // example this is {null, 5}, so the parents query returns 5 again, and a selected
                // child takes its parent with it.
                int?[] parentIds = rows.Select(t => t.ParentId).ToArray();
                var parents = context.Transactions.Where(t => parentIds.Contains(t.TransactionId));
                // Nothing reaches the database until SubmitChanges, so the parents query,
                // enumerated in the next call, still sees every row.
                context.Transactions.DeleteAllOnSubmit(rows);
                context.Transactions.DeleteAllOnSubmit(parents);
                context.SubmitChanges();
            }
        }

        public static void Update(int transactionId, int? parentId, int accountId, int? receiverId, int? payeeId, int? categoryId, int? subcategoryId, TransactionType type, string number, DateTime date, decimal amount, string memo)
        {
            using (DatabaseContext context = new DatabaseContext())
            {
                // Every column is overwritten, so callers must pass the current values of fields
                // they do not mean to change; Single throws if the id is missing.
                Transaction t = context.Transactions.Single(x => x.TransactionId == transactionId);
                t.ParentId = parentId;
                t.AccountId = accountId;
                t.ReceiverId = receiverId;
                t.PayeeId = payeeId;
                t.CategoryId = categoryId;
                t.SubcategoryId = subcategoryId;
                t.Type = (int)type;
                t.Number = number;
                t.Date = date;
                t.Amount = amount;
                t.Memo = memo;
                context.SubmitChanges();
            }
        }

        public static List<TransactionEntry> Query(DateTime start, DateTime finish)
        {
            using (DatabaseContext context = new DatabaseContext())
            {
                // The range is half-open: a start at midnight and a finish at the next midnight
                // cover exactly one day. Currency comes from the owning account within the same
                // query.
                var query = context.Transactions
                    .Where(t => t.Date >= start && t.Date < finish)
                    .Select(t => new TransactionEntry
                    {
                        TransactionId = t.TransactionId,
                        ParentId = t.ParentId,
                        AccountId = t.AccountId,
                        ReceiverId = t.ReceiverId,
                        PayeeId = t.PayeeId,
                        CategoryId = t.CategoryId,
                        SubcategoryId = t.SubcategoryId,
                        Type = (TransactionType)t.Type,
                        Number = t.Number,
                        Date = t.Date,
                        Amount = t.Amount,
                        Memo = t.Memo,
                        Currency = t.Account.Currency
                    });
                // ToList runs the query inside the using block, because a deferred query could not
                // run after the context is disposed.
                return query.ToList();
            }
        }

        public static TransactionEntry Query(int transactionId)
        {
            using (DatabaseContext context = new DatabaseContext())
            {
                Transaction t = context.Transactions.SingleOrDefault(x => x.TransactionId == transactionId);
                // Returns null for an unknown id; Account.Currency is read here while the context
                // is still open to load the account.
                return t == null ? null : new TransactionEntry
                {
                    TransactionId = t.TransactionId,
                    ParentId = t.ParentId,
                    AccountId = t.AccountId,
                    ReceiverId = t.ReceiverId,
                    PayeeId = t.PayeeId,
                    CategoryId = t.CategoryId,
                    SubcategoryId = t.SubcategoryId,
                    Type = (TransactionType)t.Type,
                    Number = t.Number,
                    Date = t.Date,
                    Amount = t.Amount,
                    Memo = t.Memo,
                    Currency = t.Account.Currency
                };
            }
        }

        public static TransactionEntry QueryPayee(int payeeId)
        {
            using (DatabaseContext context = new DatabaseContext())
            {
                // FirstOrDefault without an ordering returns some transaction for the payee, not a
                // defined one, and null if the payee has none.
                Transaction t = context.Transactions.FirstOrDefault(x => x.PayeeId == payeeId);
                return t == null ? null : new TransactionEntry
                {
                    TransactionId = t.TransactionId,
                    ParentId = t.ParentId,
                    AccountId = t.AccountId,
                    ReceiverId = t.ReceiverId,
                    PayeeId = t.PayeeId,
                    CategoryId = t.CategoryId,
                    SubcategoryId = t.SubcategoryId,
                    Type = (TransactionType)t.Type,
                    Number = t.Number,
                    Date = t.Date,
                    Amount = t.Amount,
                    Memo = t.Memo,
                    Currency = t.Account.Currency
                };
            }
        }

        public static TransactionEntry QueryChild(int parentId)
        {
            using (DatabaseContext context = new DatabaseContext())
            {
                // SingleOrDefault allows at most one child per parent and throws if several rows
                // share this ParentId.
                Transaction t = context.Transactions.SingleOrDefault(x => x.ParentId == parentId);
                return t == null ? null : new TransactionEntry
                {
                    TransactionId = t.TransactionId,
                    ParentId = t.ParentId,
                    AccountId = t.AccountId,
                    ReceiverId = t.ReceiverId,
                    PayeeId = t.PayeeId,
                    CategoryId = t.CategoryId,
                    SubcategoryId = t.SubcategoryId,
                    Type = (TransactionType)t.Type,
                    Number = t.Number,
                    Date = t.Date,
                    Amount = t.Amount,
                    Memo = t.Memo,
                    Currency = t.Account.Currency
                };
            }
        }

        public static int Count(int categoryId)
        {
            using (DatabaseContext context = new DatabaseContext())
            {
                // The id is matched against both columns, so a transaction counts once whether the
                // id is its category, its subcategory, or both.
                return context.Transactions.Count(t => t.CategoryId == categoryId || t.SubcategoryId == categoryId);
            }
        }
    }
}
