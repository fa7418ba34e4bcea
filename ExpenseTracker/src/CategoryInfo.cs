/*
 * Carries a category's id, optional parent id, type and name; the constructor sets all four at
 * once, and each stays settable afterwards.
 */
namespace ExpenseTracker
{
    class CategoryInfo
    {
        public int CategoryId { get; set; }
        public int? ParentId { get; set; }
        public CategoryType Type { get; set; }
        public string Name { get; set; }

        public CategoryInfo(int categoryId, int? parentId, CategoryType type, string name)
        {
            CategoryId = categoryId;
            ParentId = parentId;
            Type = type;
            Name = name;
        }
    }
}
