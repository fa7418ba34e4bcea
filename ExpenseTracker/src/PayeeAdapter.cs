/*
 * Static helpers that create, change, delete and read payee rows through a DatabaseContext. Each
 * call opens a new context and disposes it before returning. Reads copy rows into PayeeEntry
 * objects while the context is still open, so callers get plain data that outlives it. Deleting
 * payees first detaches the transactions that point at them.
 */
namespace ExpenseTracker
{
    using System;
    using System.Collections.Generic;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq;

    public class PayeeAdapter
    {
        /// <summary>
        /// Saves the new payee at once. PayeeId is read after SubmitChanges, so any value the
        /// insert sets is what gets returned.
        /// </summary>
        public static Int32 Add(String name, String address, String city, String state, 
                                String zip, String country, String phone, String fax,
                                String email, String website, String comment)
        {
            using (DatabaseContext db = new DatabaseContext())
            {
                Payee payee = new Payee
                {
                    Name = name,
                    Address = address,
                    City = city,
                    State = state,
                    Zip = zip,
                    Country = country,
                    Phone = phone,
                    Fax = fax,
                    Email = email,
                    Website = website,
                    Comment = comment
                };

                db.Payees.InsertOnSubmit(payee);
                db.SubmitChanges();

                return payee.PayeeId;
            }
        }

        /// <summary>
        /// Every field other than the name is stored as an empty string, not null.
        /// </summary>
        public static Int32 Add(String name)
        {
            return Add(name, String.Empty, String.Empty, String.Empty, String.Empty,
                       String.Empty, String.Empty, String.Empty, String.Empty,
                       String.Empty, String.Empty);
        }

        /// <summary>
        /// Takes several ids at once, and payeeId.Contains becomes an IN list over the array in the
        /// generated SQL. Ids that match no payee are ignored.
        /// </summary>
        public static void Delete(Int32[] payeeId)
        {
            DatabaseContext db = new DatabaseContext();

            try 
            {
                var payees = from p in db.Payees
                             where payeeId.Contains(p.PayeeId) 
                             select p;

                var transactions = from t in db.Transactions
                                   where t.PayeeId != null && payeeId.Contains((Int32)t.PayeeId)
                                   select t;

                // Transactions that name a deleted payee keep their rows but lose the link.
                // Clearing PayeeId first lets both changes go through the single SubmitChanges
                // below, so no transaction is left pointing at a removed payee.
                foreach (var transaction in transactions)
                {
                    transaction.PayeeId = null;
                }

                db.Payees.DeleteAllOnSubmit(payees);
                db.SubmitChanges();
            }
            finally
            {
                if (db != null)
                    db.Dispose();
            }
        }

        public static void Update(Int32 payeeId, String name, String address, String city, String state, 
                                  String zip, String country, String phone, String fax,
                                  String email, String website, String comment)
        {
            DatabaseContext db = new DatabaseContext();

            try
            {
                // Single throws InvalidOperationException when no payee has this id, so Update
                // never creates a missing row.
                Payee payee = (from p in db.Payees
                               where p.PayeeId == payeeId
                               select p).Single();

                // Every field is overwritten, so callers must pass the current values of fields
                // they do not mean to change.
                payee.Name = name;
                payee.Address = address;
                payee.City = city;
                payee.State = state;
                payee.Zip = zip;
                payee.Country = country;
                payee.Phone = phone;
                payee.Fax = fax;
                payee.Email = email;
                payee.Website = website;
                payee.Comment = comment;

                db.SubmitChanges();
            }
            finally
            {
                if (db != null)
                    db.Dispose();
            }
        }

        public static List<PayeeEntry> Query()
        {
            List<PayeeEntry> entries;

            using (DatabaseContext db = new DatabaseContext())
            {
                IQueryable<PayeeEntry> query = 
                    from p in db.Payees
                    select new PayeeEntry
                    {
                        PayeeId = p.PayeeId,
                        Name = p.Name,
                        Address = p.Address,
                        City = p.City,
                        State = p.State,
                        Zip = p.Zip,
                        Country = p.Country,
                        Phone = p.Phone,
                        Fax = p.Fax,
                        Email = p.Email,
                        Website = p.Website,
                        Comment = p.Comment
                    };

                // ToList runs the query inside the using block. Enumerating the deferred query
                // after the context is disposed would fail.
                entries = query.ToList();
            }

            return entries;
        }

        public static PayeeEntry Query(Int32 payeeId)
        {
            DatabaseContext dc = new DatabaseContext();

            try 
            {
                // SingleOrDefault yields null for an unknown id, and the method returns that null
                // instead of throwing.
                Payee payee = (from p in dc.Payees
                               where p.PayeeId == payeeId
                               select p).SingleOrDefault();

                return (payee == null) ? null : new PayeeEntry
                {
                    PayeeId = payee.PayeeId,
                    Name = payee.Name,
                    Address = payee.Address,
                    City = payee.City,
                    State = payee.State,
                    Zip = payee.Zip,
                    Country = payee.Country,
                    Phone = payee.Phone,
                    Fax = payee.Fax,
                    Email = payee.Email,
                    Website = payee.Website,
                    Comment = payee.Comment
                };
            }
            finally
            {
                if (dc != null)
                    dc.Dispose();
            }
        }
    }
}
