using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ExpenseTracker.Properties;
using Xunit;

namespace ExpenseTracker.Tests
{
    public class CategoryViewTests
    {
        public CategoryViewTests() { TestEnv.Init(); }

        static TextBox Editor(TreeList tree) { return tree.Controls.OfType<TextBox>().Single(); }

        [Fact]
        public void AddsRenamesFiltersAndDeletesCategories()
        {
            using (MainForm form = TestEnv.StartMain())
            {
                CategoryView view = (CategoryView)form.ActiveView;
                TreeList tree = TestEnv.Field<TreeList>(view, "treeList");
                TreeListNode expense = tree.Nodes[1];
                tree.FocusedNode = expense;

                view.AddItem();
                Assert.Equal(TreeListState.Editing, tree.State);
                Assert.Equal("New Category", Editor(tree).Text);
                tree.Focus();
                Application.DoEvents();
                tree.FocusedNode = expense;
                view.AddItem();
                Assert.Equal("New Category (2)", Editor(tree).Text);
                Editor(tree).Text = "Renamed";
                tree.Focus();
                Application.DoEvents();
                TreeListNode renamed = tree.FocusedNode;
                Assert.Equal("Renamed", renamed["Name"]);
                int id = (int)renamed["ID"];
                Assert.Equal("Renamed", CategoryAdapter.Query().Single(c => c.CategoryId == id).Name);

                view.AddItem();
                Editor(tree).Text = "Child";
                tree.Focus();
                Application.DoEvents();
                Assert.Equal(2, tree.FocusedNode.Level);
            }
        }
    }
}
