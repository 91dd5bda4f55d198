using System.ComponentModel;
using System.Windows.Forms;

namespace CustomControl
{
	/// <summary>
	/// ボタンのグループを囲むパネルです。 The arrow keys move the focus from one control of the group
	/// to the next, wrapping at the ends, as they do between option buttons.
	/// </summary>
	public class FocusGroupPanel : Panel
	{
		public FocusGroupPanel()
		{
		}

		public FocusGroupPanel(IContainer container)
		{
			container.Add(this);
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			bool forward;
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Right:
				case Keys.Down:
					forward = true;
					break;
				case Keys.Left:
				case Keys.Up:
					forward = false;
					break;
				default:
					return base.ProcessDialogKey(keyData);
			}
			foreach (Control child in Controls)
			{
				if (child.ContainsFocus)
					return SelectNextControl(child, forward, false, false, true);
			}
			return base.ProcessDialogKey(keyData);
		}
	}
}
