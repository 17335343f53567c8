// Stands in for the Janus Windows Forms control suite (Janus.Windows.EditControls.UIComboBox): the combo
// box, a Windows Forms ComboBox whose items come from its DataSource or Items.
using System.Windows.Forms;

namespace Janus.Windows.EditControls
{
	public class UIComboBox : ComboBox
	{
	}
}
