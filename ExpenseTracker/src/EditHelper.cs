/*
 * Event handlers that size editor popups to their editor: lookup lists show at most 7 rows and are
 * 4 pixels narrower than the editor, and memo popups start at the editor's width.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace ExpenseTracker
{
    class EditHelper
    {
        public static void FixLookUpEdit(object sender, CancelEventArgs e)
        {
            LookUpEdit edit = sender as LookUpEdit;
            RepositoryItemLookUpEdit properties = edit.Properties;

            // Three items give 3 rows; twenty give 7.
            properties.DropDownRows = Math.Min(7, (properties.DataSource as System.Collections.ICollection).Count);
            properties.PopupWidth = edit.Width - 4;
        }

        public static void FixMemoExEdit(object sender, CancelEventArgs e)
        {
            MemoExEdit edit = sender as MemoExEdit;
            RepositoryItemBlobBaseEdit properties = edit.Properties;

            properties.PopupStartSize = new System.Drawing.Size(edit.Width, 0);
        }
    }
}
