using System;
using System.Windows.Forms;

namespace ExpenseTracker
{
    /// <summary>
    /// A view shown in the main window; the toolbar's commands act on the active view.
    /// </summary>
    public abstract class BaseView : UserControl
    {
        public abstract void AddItem();
        public abstract void DeleteItem();
        public abstract void EditItem();
        public abstract void PrintItems();
        public abstract void ExportItems();

        public abstract bool CanAddItem();
        public abstract bool CanDeleteItem();
        public abstract bool CanEditItem();
        public abstract bool CanPrintItems();
        public abstract bool CanExportItems();

        protected LocalizationManager GetResourceManager(Type type)
        {
            return new LocalizationManager(type);
        }
    }
}
