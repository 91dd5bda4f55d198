/*
 * Builds a dialog that shows an icon, a wrapped message and a row of buttons, like the standard
 * message box. The properties only store settings, and OnLoad turns the icon and button choice
 * into controls, so they must be set before the form is shown. Show creates one box, shows it
 * modally and disposes it, and returns the DialogResult of the button that closed it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// MessageBox と同じ内容を表示するフォームです。 Unlike MessageBox it is an object, so its opener
	/// can close it (for example from a timer).
	/// </summary>
	public class MessageBoxEx : Form
	{
		private Label label = new Label();
		private PictureBox icon = new PictureBox();
		private FlowLayoutPanel buttonPanel = new FlowLayoutPanel();
		private MessageBoxButtons buttons = MessageBoxButtons.OK;
		private MessageBoxIcon messageIcon = MessageBoxIcon.None;

		public MessageBoxEx()
		{
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			// GrowAndShrink sizes the form to fit the label and the button panel, so no fixed
			// ClientSize is needed.
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.Padding = new Padding(12);

			icon.Size = new Size(32, 32);
			icon.Location = new Point(12, 12);
			label.AutoSize = true;
			// A height of 0 means no height limit, so long text wraps at 400 pixels and grows
			// downward.
			label.MaximumSize = new Size(400, 0);
			label.Location = new Point(56, 12);
			buttonPanel.AutoSize = true;
			buttonPanel.FlowDirection = FlowDirection.RightToLeft;
			buttonPanel.Dock = DockStyle.Bottom;
			Controls.Add(icon);
			Controls.Add(label);
			Controls.Add(buttonPanel);
		}

		public string MessageText
		{
			get { return label.Text; }
			set { label.Text = value; }
		}

		public string Caption
		{
			get { return Text; }
			set { Text = value; }
		}

		public MessageBoxIcon MessageIcon
		{
			get { return messageIcon; }
			set { messageIcon = value; }
		}

		public MessageBoxButtons Buttons
		{
			get { return buttons; }
			set { buttons = value; }
		}

		private static Icon GetIcon(MessageBoxIcon value)
		{
			switch (value)
			{
				case MessageBoxIcon.Error: return SystemIcons.Error;
				case MessageBoxIcon.Question: return SystemIcons.Question;
				case MessageBoxIcon.Warning: return SystemIcons.Warning;
				case MessageBoxIcon.Information: return SystemIcons.Information;
			}
			// None, and any value not listed, gives no icon image.
			return null;
		}

		private static DialogResult[] GetResults(MessageBoxButtons value)
		{
			switch (value)
			{
				case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
				case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
				case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
				case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
				case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
			}
			// OK and any unlisted value fall back to one OK button.
			return new[] { DialogResult.OK };
		}

		protected override void OnLoad(EventArgs e)
		{
			Icon image = GetIcon(messageIcon);
			icon.Image = (image == null) ? null : image.ToBitmap();
			// Cleared first, so loading the form again does not add the buttons twice.
			buttonPanel.Controls.Clear();
			DialogResult[] results = GetResults(buttons);
			// The buttons flow from the right, so the first one is added last.
			for (int i = results.Length - 1; i >= 0; i--)
			{
				// The caption is the enum name, for example "Retry", not a localized text.
				Button button = new Button { Text = results[i].ToString(), DialogResult = results[i] };
				buttonPanel.Controls.Add(button);
				// Index 0 is the first result listed, so Enter presses it, for example Yes in
				// YesNo.
				if (i == 0)
					AcceptButton = button;
				// The loop runs backward, so the earliest matching button is assigned last and is
				// the one kept. With YesNo, Escape gives No. A box with one button lets Escape
				// close it with that button. AbortRetryIgnore matches no button, so it gets no
				// CancelButton.
				if (results[i] == DialogResult.Cancel || results[i] == DialogResult.No || results.Length == 1)
					CancelButton = button;
			}
			// Called after the buttons exist, so Load handlers see the finished layout.
			base.OnLoad(e);
		}

		/// <summary>
		/// MessageBox.Show と同じ引数で表示する
		/// </summary>
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			using (MessageBoxEx box = new MessageBoxEx())
			{
				box.MessageText = text;
				box.Caption = caption;
				box.Buttons = buttons;
				box.MessageIcon = icon;
				// The using block disposes the form once the modal loop ends, after its result is
				// returned.
				return box.ShowDialog();
			}
		}
	}
}
