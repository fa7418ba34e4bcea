using System.Collections.Generic;
using System.Linq;

namespace ExpenseTracker
{
    public class CategoryAdapter
    {
        /// <summary>
        /// Categories with no parent come first, so each subcategory follows its parent. Count is
        /// the number of transactions that use the category as category or as subcategory.
        /// </summary>
        public static List<CategoryEntry> Query()
        {
            using (DatabaseContext context = new DatabaseContext())
            {
                var query = from c in context.Categories
                            orderby c.ParentId, c.Name
                            select new CategoryEntry
                            {
                                CategoryId = c.CategoryId, ParentId = c.ParentId, Type = (CategoryType)c.Type
                                , Name = c.Name, Count = c.Transactions.Count() + c.Transactions1.Count()
                            };
                return query.ToList();
            }
        }

        public static int Add(int? parentId, CategoryType type, string name)
        {
            using (DatabaseContext context = new DatabaseContext())
            {
                Category category = new Category { ParentId = parentId, Type = (int)type, Name = name };
                context.Categories.InsertOnSubmit(category);
                context.SubmitChanges();
                return category.CategoryId;
            }
        }

        public static void Update(int categoryId, string name)
        {
            using (DatabaseContext context = new DatabaseContext())
            {
                // Single throws when no category has this id.
                context.Categories.Single(c => c.CategoryId == categoryId).Name = name;
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// Transactions that use a deleted category lose that link in the same SubmitChanges, as
        /// PayeeAdapter.Delete does for payees.
        /// </summary>
        public static void Delete(int[] categoryId)
        {
            using (DatabaseContext context = new DatabaseContext())
            {
                var transactions = from t in context.Transactions
                                   where (t.CategoryId != null && categoryId.Contains((int)t.CategoryId))
                                       || (t.SubcategoryId != null && categoryId.Contains((int)t.SubcategoryId))
                                   select t;

                foreach (Transaction t in transactions)
                {
                    if (t.CategoryId != null && categoryId.Contains((int)t.CategoryId))
                        t.CategoryId = null;
                    if (t.SubcategoryId != null && categoryId.Contains((int)t.SubcategoryId))
                        t.SubcategoryId = null;
                }

                context.Categories.DeleteAllOnSubmit(context.Categories.Where(c => categoryId.Contains(c.CategoryId)));
                context.SubmitChanges();
            }
        }
    }
}
