// Stand-in for the CAD program's dialog API (Tekla.Structures.Dialog and its UIControls): the
// form base with its attribute binder, the save-load bar and the image list combo box, as plain
// Windows Forms controls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Tekla.Structures.Dialog
{
    public class ApplicationFormBase : Form
    {
        protected StructuresExtender structuresExtender = new StructuresExtender();

        protected void InitializeForm()
        {
        }

        /// <summary>
        /// The control's current text, converted to T.
        /// </summary>
        protected T GetAttributeValue<T>(Control control)
        {
            return (T)Convert.ChangeType(control.Text, typeof(T));
        }
    }

    public class StructuresExtender
    {
        public void SetAttributeName(Control control, string name)
        {
        }

        public void SetAttributeTypeName(Control control, string typeName)
        {
        }

        public void SetBindPropertyName(Control control, string propertyName)
        {
        }
    }
}

namespace Tekla.Structures.Dialog.UIControls
{
    public class SaveLoad : UserControl
    {
        public enum HelpFileTypeEnum
        {
            General
        }

        public HelpFileTypeEnum HelpFileType { get; set; }
        public string HelpKeyword { get; set; }
        public string HelpUrl { get; set; }
        public string SaveAsText { get; set; }
        public string UserDefinedHelpFilePath { get; set; }
    }

    public class ImageListComboBox : UserControl
    {
        public string DefaultValue { get; set; }
        public Color HoverColor { get; set; }
        public ImageList ImageList { get; set; }
        public int SelectedIndex { get; set; }
        public object SelectedItem { get; set; }
        public string ToolTipText { get; set; }
    }
}
