/*
 * Builds a small fixed modal dialog that shows the program name and the executing assembly's
 * version, closed by its single OK button.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// Shows the program's name and version.
	/// </summary>
	public class VersionDialog : Form
	{
		public VersionDialog()
		{
			this.Text = "EOS Utility";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(280, 100);
			Label label = new Label();
			label.SetBounds(12, 12, 256, 40);
			// The version comes from the assembly's metadata and prints as
			// major.minor.build.revision.
			label.Text = "EOS Utility\n" + Assembly.GetExecutingAssembly().GetName().Version;
			Button btnOK = new Button();
			btnOK.SetBounds(188, 66, 80, 23);
			btnOK.Text = StringTable.STR_OK;
			btnOK.DialogResult = DialogResult.OK;
			this.Controls.Add(label);
			this.Controls.Add(btnOK);
			this.AcceptButton = btnOK;
			// OK is both the accept and the cancel button, so Enter and Esc both close the dialog
			// with OK.
			this.CancelButton = btnOK;
		}
	}
}
