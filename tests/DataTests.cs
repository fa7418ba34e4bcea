/*
 * Exercises the data adapters for accounts, payees, transactions, monthly history, rates and
 * categories against the database in the temporary folder that TestEnv sets up. All the tests
 * share one database, so each test adds its own rows through the adapters and reads them back
 * through the adapters' query methods. Some tests filter by id or by a far-off year so that rows
 * from other tests don't change their results. Deletes are checked for what they take with them
 * and for which links they only clear.
 */
using System;
using System.Linq;
using Xunit;

namespace ExpenseTracker.Tests
{
    public class DataTests
    {
        /// <summary>
        /// The empty Init call runs TestEnv's static constructor first, which points XDG_DATA_HOME
        /// and XDG_CONFIG_HOME at the temporary folder before any adapter opens the database.
        /// </summary>
        public DataTests() { TestEnv.Init(); }

        /// <summary>
        /// Narrows TransactionAdapter.Add to the values these tests vary.
        /// </summary>
        static int Add(int accountId, decimal amount, DateTime date, TransactionType type = TransactionType.Expense, int? parentId = null, int? payeeId = null, int? receiverId = null, int? categoryId = null)
        {
            // Add takes parent, account, receiver, payee, category and subcategory ids in that
            // order, then the type, a text, the date, the amount and a second text; here the
            // subcategory is null and both texts are empty.
            return TransactionAdapter.Add(parentId, accountId, receiverId, payeeId, categoryId, null, type, "", date, amount, "");
        }

        [Fact]
        public void AccountsListWithBalancesAndDeleteTakesTransactionsAndTransfers()
        {
            int cash = AccountAdapter.Add(0, "Cash", "1", "USD", "");
            int bank = AccountAdapter.Add(1, "Bank", "2", "EUR", "");
            AccountAdapter.Update(bank, 1, "Bank account", "2", "EUR", "note");
            // Expenses are stored as negative amounts.
            int spent = Add(cash, -12.5m, DateTime.Today);
            Add(cash, 100m, DateTime.Today, TransactionType.Income);
            // The transfer is recorded on bank with cash as receiver, so deleting cash below must
            // also remove it.
            int transfer = Add(bank, 10m, DateTime.Today, TransactionType.Transfer, receiverId: cash);

            // The expected 87.5 is -12.5 + 100, so the 10 transferred in from bank does not count
            // in cash's balance.
            Assert.Equal(87.5m, AccountAdapter.Query().Single(a => a.AccountId == cash).Balance);
            Assert.Equal("Bank account", AccountAdapter.Query(bank).Name);

            // Delete takes an array of ids; deleting cash removes its own transactions and the
            // transfer that names it as receiver, which brings bank back to 0.
            AccountAdapter.Delete(new[] { cash });
            Assert.Null(AccountAdapter.Query(cash));
            Assert.Null(TransactionAdapter.Query(spent));
            Assert.Null(TransactionAdapter.Query(transfer));
            Assert.Equal(0m, AccountAdapter.Query(bank).Balance);

            // Disposing a DatabaseContext must dispose its connection; the cast needs the
            // connection to be a Component so that its Disposed event can be hooked.
            DatabaseContext context = new DatabaseContext();
            bool released = false;
            ((System.ComponentModel.Component)context.Connection).Disposed += delegate { released = true; };
            context.Dispose();
            Assert.True(released);
        }

        [Fact]
        public void PayeesAddUpdateListAndDeleteUnlinksTransactions()
        {
            int account = AccountAdapter.Add(0, "Wallet", "", "USD", "");
            int shop = PayeeAdapter.Add("Shop");
            // The arguments after the name are text fields; only the address is checked below.
            PayeeAdapter.Update(shop, "Shop Ltd", "Street 1", "Town", "", "", "", "", "", "", "", "");
            int t = Add(account, -5m, DateTime.Today, payeeId: shop);

            Assert.Equal("Street 1", PayeeAdapter.Query(shop).Address);
            Assert.Contains(PayeeAdapter.Query(), p => p.PayeeId == shop && p.Name == "Shop Ltd");
            // QueryPayee returns a transaction linked to the payee; with a single linked row, that
            // row has to be t.
            Assert.Equal(t, TransactionAdapter.QueryPayee(shop).TransactionId);

            // Deleting a payee keeps its transactions and only sets their PayeeId to null.
            PayeeAdapter.Delete(new[] { shop });
            Assert.Null(PayeeAdapter.Query(shop));
            Assert.Null(TransactionAdapter.Query(t).PayeeId);
        }

        [Fact]
        public void TransactionsUpdateQueryByPeriodCountAndDeleteSplits()
        {
            int account = AccountAdapter.Add(0, "Card", "", "GBP", "");
            int category = CategoryAdapter.Add(null, CategoryType.Expense, "Split category");
            // A 1991 date keeps this period query clear of rows that other tests add for today.
            DateTime start = new DateTime(1991, 5, 1);
            int first = Add(account, -1m, start, categoryId: category);
            int last = Add(account, -2m, start.AddDays(1));
            // Update takes the same argument order as Add; this gives last the category and
            // changes its amount to -3.
            TransactionAdapter.Update(last, null, account, null, null, null, category, TransactionType.Expense, "7", start.AddDays(1), -3m, "changed");

            // The period includes its start and excludes its end: first (on start) is returned and
            // last (on start + 1 day) is not.
            var found = TransactionAdapter.Query(start, start.AddDays(1));
            Assert.Equal(new[] { first }, found.Select(x => x.TransactionId));
            // Currency comes from the transaction's account, GBP here.
            Assert.Equal("GBP", found[0].Currency);
            Assert.Equal(-3m, TransactionAdapter.Query(last).Amount);
            // Count gives the uses of the category: first, plus last after its update.
            Assert.Equal(2, TransactionAdapter.Count(category));

            int parent = Add(account, -10m, start);
            int child = Add(account, -4m, start, parentId: parent);
            Assert.Equal(child, TransactionAdapter.QueryChild(parent).TransactionId);
            // Deleting only the split child also deletes its parent.
            TransactionAdapter.Delete(new[] { child });
            Assert.Null(TransactionAdapter.Query(parent));
            Assert.Null(TransactionAdapter.Query(child));

            TransactionAdapter.Delete(first);
            Assert.Null(TransactionAdapter.Query(first));
            // Deleting an id that is already gone throws, and so does updating an account id that
            // doesn't exist.
            Assert.Throws<InvalidOperationException>(() => TransactionAdapter.Delete(first));
            Assert.Throws<InvalidOperationException>(() => AccountAdapter.Update(-1, 0, "", "", "", ""));
        }

        [Fact]
        public void HistoryGivesOneEntryPerMonthWithExpensesPositive()
        {
            int account = AccountAdapter.Add(0, "History", "", "USD", "");
            Add(account, -20m, new DateTime(1980, 3, 17));
            Add(account, -5m, new DateTime(1980, 3, 2));
            Add(account, 70m, new DateTime(1980, 3, 9), TransactionType.Income);
            Add(account, 30m, new DateTime(1980, 4, 9), TransactionType.Income);

            // int.MaxValue asks for every month; the year filter drops months that other tests
            // add.
            var history = HistoryAdapter.Query(int.MaxValue).Where(h => h.Date.Year == 1980).OrderBy(h => h.Date).ToList();
            // Entries are dated on the first of their month: March 17, 2 and 9 all fall into March
            // 1.
            Assert.Equal(new[] { new DateTime(1980, 3, 1), new DateTime(1980, 4, 1) }, history.Select(h => h.Date));
            // Expenses are summed as positive values: -20 and -5 give 25, while March's income
            // stays 70.
            Assert.Equal(25m, history[0].Expense);
            Assert.Equal(70m, history[0].Income);
            // April has only income, so its expense is 0, not missing.
            Assert.Equal(0m, history[1].Expense);

            // Year 2990 makes these the latest months in the shared database.
            Add(account, -1m, new DateTime(2990, 1, 5));
            Add(account, -2m, new DateTime(2990, 2, 5));
            // Query(2) gives only the two latest months, newest first.
            Assert.Equal(new[] { new DateTime(2990, 2, 1), new DateTime(2990, 1, 1) }, HistoryAdapter.Query(2).Select(h => h.Date));
        }

        [Fact]
        public void RatesAddUpdateAndQuery()
        {
            // Add takes an array of currency codes.
            RateAdapter.Add(new[] { "BRL" });
            RateAdapter.Update("BRL", 5.05m);
            Assert.Equal(5.05m, RateAdapter.Query("BRL").Value);
            // Update also dates the rate today.
            Assert.Contains(RateAdapter.Query(), r => r.Code == "BRL" && r.Date == DateTime.Today);
            // An unknown code gives null, but updating an unknown code throws.
            Assert.Null(RateAdapter.Query("ZZZ"));
            Assert.Throws<InvalidOperationException>(() => RateAdapter.Update("ZZZ", 1m));
        }

        [Fact]
        public void CategoriesCountUsesAndDeleteUnlinksTransactions()
        {
            int account = AccountAdapter.Add(0, "Categories", "", "USD", "");
            int parent = CategoryAdapter.Add(null, CategoryType.Income, "Parent");
            int child = CategoryAdapter.Add(parent, CategoryType.Income, "Child");
            // parent goes in as the category and child as the subcategory.
            int t = TransactionAdapter.Add(null, account, null, null, parent, child, TransactionType.Income, "", DateTime.Today, 1m, "");
            CategoryAdapter.Update(child, "Renamed child");

            var list = CategoryAdapter.Query();
            // A parent category is listed before its child.
            Assert.True(list.FindIndex(c => c.CategoryId == parent) < list.FindIndex(c => c.CategoryId == child));
            Assert.Equal(1, list.Single(c => c.CategoryId == child).Count);
            Assert.Equal("Renamed child", list.Single(c => c.CategoryId == child).Name);

            // Deleting both categories keeps the transaction and clears its category and
            // subcategory ids.
            CategoryAdapter.Delete(new[] { child, parent });
            Assert.DoesNotContain(CategoryAdapter.Query(), c => c.CategoryId == parent || c.CategoryId == child);
            TransactionEntry entry = TransactionAdapter.Query(t);
            Assert.Null(entry.CategoryId);
            Assert.Null(entry.SubcategoryId);
        }
    }
}
