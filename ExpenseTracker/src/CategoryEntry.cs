/*
 * Plain settable data carrier for a category, its optional parent and a count.
 */
namespace ExpenseTracker
{
    public class CategoryEntry
    {
        public int CategoryId { get; set; }
        public int? ParentId { get; set; }
        public CategoryType Type { get; set; }
        public string Name { get; set; }
        public int Count { get; set; }
    }
}
