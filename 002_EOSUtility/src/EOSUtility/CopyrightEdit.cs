using System;
using System.Drawing;
using System.Windows.Forms;
using EDSDKLib;

namespace EOSUtility
{
	/// <summary>
	/// The setting menu's page for the copyright holder the camera writes into each picture: it
	/// shows the camera's text, writes the edited one with Apply and goes back to the menu.
	/// </summary>
	public class CopyrightEdit : UserControl
	{
		public event EventHandler BackToMenu;

		private CameraController cameraController;
		private readonly uint propertyID;
		private Label labelTitle = new Label();
		private TextBox textBox = new TextBox();
		private Button buttonApply = new Button();
		private Button buttonReturn = new Button();

		public CopyrightEdit() : this(EDSDK.PropID_Copyright, StringTable.STR_COPYRIGHT, 63)
		{
		}

		/// <summary>
		/// A page for another text of the camera (owner name, artist): its property, its title and
		/// the longest text the camera keeps.
		/// </summary>
		protected CopyrightEdit(uint propertyID, string title, int maxLength)
		{
			this.propertyID = propertyID;
			labelTitle.Text = title;
			labelTitle.ForeColor = Color.White;
			labelTitle.Location = new Point(8, 8);
			labelTitle.Size = new Size(220, 20);
			textBox.MaxLength = maxLength;
			textBox.Location = new Point(8, 32);
			textBox.Size = new Size(220, 20);
			buttonApply.Text = StringTable.STR_OK;
			buttonApply.Location = new Point(8, 60);
			buttonApply.BackColor = SystemColors.Control;
			buttonApply.Click += new EventHandler(buttonApply_Click);
			buttonReturn.Text = StringTable.STR_CANCEL;
			buttonReturn.Location = new Point(92, 60);
			buttonReturn.BackColor = SystemColors.Control;
			buttonReturn.Click += new EventHandler(buttonReturn_Click);
			this.Size = new Size(240, 96);
			this.Controls.AddRange(new Control[] { labelTitle, textBox, buttonApply, buttonReturn });
		}

		/// <summary>
		/// The text a setting menu shows for the camera's artist (true) or copyright (false): the
		/// camera's text without the blanks and NULs it is padded with.
		/// </summary>
		public static string Preview(bool artist, string text)
		{
			return (text ?? string.Empty).TrimEnd('\0', ' ');
		}

		public void setCameraController(CameraController cameraController)
		{
			this.cameraController = cameraController;
			this.textBox.Text = Preview(propertyID == EDSDK.PropID_Artist, cameraController.CameraModel.getProperty(propertyID, 0) as string);
			this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(this.updateValue);
		}

		private void updateValue(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyID != propertyID)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new PropertyChangedEventHandler(this.updateValue), new object[] { sender, e });
				return;
			}
			this.textBox.Text = Preview(propertyID == EDSDK.PropID_Artist, e.Data as string);
		}

		private void buttonApply_Click(object sender, EventArgs e)
		{
			if (this.cameraController != null)
			{
				string text = this.textBox.Text;
				this.cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(
					propertyID, 0, EDSDK.ToBytes(text).Length, text));
			}
			buttonReturn_Click(sender, e);
		}

		private void buttonReturn_Click(object sender, EventArgs e)
		{
			if (this.BackToMenu != null)
			{
				this.BackToMenu(this, EventArgs.Empty);
			}
		}
	}
}
