using System;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;

namespace ExpenseTracker
{
    /// <summary>
    /// A form whose designer code reads its resources through LocalizationManager.
    /// </summary>
    [DesignerSerializer(typeof(MyTypeSerializer), typeof(TypeCodeDomSerializer))]
    public class LocalizableForm : Form
    {
        protected LocalizationManager GetResourceManager(Type type)
        {
            return new LocalizationManager(type);
        }
    }
}
