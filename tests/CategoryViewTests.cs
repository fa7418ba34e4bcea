/*
 * Drives the category screen of a started MainForm the way a user would, through TestEnv, which
 * the constructor sets up again before each test. The first test adds categories through the
 * tree's inline editor, renames one, adds a child under it and gives that child a transaction. It
 * then switches the display combo and checks which nodes stay visible, and deletes the parent
 * after a confirmation answer. The second test exports the same tree in each file format and
 * checks how each file starts. Each test disposes its form at the end.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ExpenseTracker.Properties;
using Xunit;

namespace ExpenseTracker.Tests
{
    public class CategoryViewTests
    {
        public CategoryViewTests() { TestEnv.Init(); }

        /// <summary>
        /// Single throws unless exactly one TextBox is among the tree's controls, so the test fails
        /// if no inline editor is open.
        /// </summary>
        static TextBox Editor(TreeList tree) { return tree.Controls.OfType<TextBox>().Single(); }

        // Types a name into the open editor and presses Enter.
        static void Type(TreeList tree, string name)
        {
            TextBox editor = Editor(tree);
            if (name != null)
                editor.Text = name;
            // A null name leaves the text the view suggested, so Enter confirms the default name.
            TestEnv.Raise(editor, "OnKeyDown", new KeyEventArgs(Keys.Enter));
        }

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
                Type(tree, null);
                // Confirming leaves the new node focused, so focus goes back to the root;
                // otherwise the second add would become a child of the first.
                tree.FocusedNode = expense;
                view.AddItem();
                // "New Category" now exists under this root, so the suggested name gains the
                // suffix " (2)".
                Assert.Equal("New Category (2)", Editor(tree).Text);
                Type(tree, "Renamed");
                TreeListNode renamed = tree.FocusedNode;
                Assert.Equal("Renamed", renamed["Name"]);
                int id = (int)renamed["ID"];
                // Checks the rename through CategoryAdapter, so it must have been saved, not only
                // shown in the tree.
                Assert.Equal("Renamed", CategoryAdapter.Query().Single(c => c.CategoryId == id).Name);

                view.AddItem();
                Type(tree, "Child");
                TreeListNode child = tree.FocusedNode;
                Assert.Equal(renamed, child.ParentNode);
                // Gives only the child a transaction, so the parent has none of its own when the
                // display filters run.
                TransactionAdapter.Add(null, AccountAdapter.Add(0, "View", "", "USD", ""), null, null, null, (int)child["ID"], TransactionType.Expense, "", System.DateTime.Today, -1m, "");

                // The view reads the counts again each time it is entered.
                TestEnv.Raise(view, "OnEnter", System.EventArgs.Empty);
                // The field is fetched again after OnEnter so the checks below use the tree the
                // view holds at that point.
                tree = TestEnv.Field<TreeList>(view, "treeList");
                ComboBoxEdit display = TestEnv.Field<ComboBoxEdit>(view, "comboBoxDisplay");
                // Index 1 keeps the child, which has a transaction, visible and hides its parent;
                // index 2 hides the child too; the combo's index is also stored in Settings.
                display.SelectedIndex = 1;
                Assert.Equal(1, Settings.Default.CategoryDisplay);
                Assert.True(tree.FindNodeByKeyID(child["ID"]).Visible);
                Assert.False(tree.FindNodeByKeyID(renamed["ID"]).Visible);
                display.SelectedIndex = 2;
                Assert.False(tree.FindNodeByKeyID(child["ID"]).Visible);
                display.SelectedIndex = 0;

                tree.FocusedNode = tree.FindNodeByKeyID(renamed["ID"]);
                // The Yes answer is set before DeleteItem so the confirmation it asks for is
                // accepted.
                TestEnv.Answer(DialogResult.Yes);
                view.DeleteItem();
                Assert.Null(tree.FindNodeByKeyID(renamed["ID"]));
                // Deleting the parent also removes its child from the database.
                Assert.DoesNotContain(CategoryAdapter.Query(), c => c.CategoryId == id || c.CategoryId == (int)child["ID"]);
            }
        }

        [Fact]
        public void ExportsTheRowsInEachFormat()
        {
            using (MainForm form = TestEnv.StartMain())
            {
                TreeList tree = TestEnv.Field<TreeList>(form.ActiveView, "treeList");
                // Maps each export format to the text its file must begin with.
                var starts = new Dictionary<ExportFileFormat, string> { { ExportFileFormat.Pdf, "%PDF" }, { ExportFileFormat.Html, "<html>" },
                    { ExportFileFormat.Excel, "<?xml" }, { ExportFileFormat.Rtf, "{\\rtf1" } };
                foreach (var format in starts)
                {
                    // The extension is the enum name, for example export.Pdf.
                    string file = Path.Combine(TestEnv.Folder, "export." + format.Key);
                    ExportHelper.Export(tree, file, format.Key);
                    string text = File.ReadAllText(file);
                    Assert.StartsWith(format.Value, text);
                    // Every format must carry at least one category row from the tree, checked by
                    // a name known to be present.
                    Assert.Contains("Income", text);
                }
            }
        }
    }
}
