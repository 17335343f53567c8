using System.Windows.Forms;
using DevExpress.XtraEditors;
using WPA30Messaging;

namespace EvdeNor
{
    public static partial class WFViewController
    {
        /// <summary>
        /// Shows a boolean scenario variable in a check box (a CheckEdit or a Windows Forms CheckBox). The
        /// Tag is set while the value is written so the control's change handler knows the change came
        /// from the model, as the other callbacks here do.
        /// </summary>
        public static void CheckBoxCallback(object control, IScenarioVariableMessage m)
        {
            if (control is CheckEdit)
            {
                CheckEdit checkEdit = (CheckEdit)control;
                checkEdit.Tag = new object();
                checkEdit.Checked = m.BoolValue;
                checkEdit.Tag = null;
            }
            else if (control is CheckBox)
            {
                CheckBox checkBox = (CheckBox)control;
                checkBox.Tag = new object();
                checkBox.Checked = m.BoolValue;
                checkBox.Tag = null;
            }
        }
    }
}
