/*
 * A fixed dialog with three spin boxes, each limited to 1 through 20, for the grid's horizontal
 * and vertical divisions and its line count, plus a button that picks the line colour. OK and
 * Cancel close it through their DialogResult. The caller then reads the values back through the
 * properties, whose setters clamp into the spin boxes' range.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// カスタムグリッドの設定ダイアログ：横と縦の分割数、線の数、線の色。
	/// </summary>
	public class LvGridNumSelectDlg : Form
	{
		private NumericUpDown numHrizon;
		private NumericUpDown numVertical;
		private NumericUpDown numLine;
		private Button btnColor;

		public LvGridNumSelectDlg()
		{
			this.Text = StringTable.STR_GRID;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(220, 160);
			// The three rows sit 30 pixels apart, at tops 10, 40 and 70, with the colour button
			// below them at 98.
			numHrizon = addNumber("Hrizon", 10);
			numVertical = addNumber("Vertical", 40);
			numLine = addNumber("LineNum", 70);
			btnColor = new Button { Text = "GridColor", Location = new Point(12, 98), Size = new Size(196, 23) };
			btnColor.Click += new EventHandler(btnColor_Click);
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(52, 128), Size = new Size(75, 23) };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(133, 128), Size = new Size(75, 23) };
			this.Controls.AddRange(new Control[] { btnColor, ok, cancel });
			this.AcceptButton = ok;
			this.CancelButton = cancel;
		}

		private NumericUpDown addNumber(string name, int top)
		{
			this.Controls.Add(new Label { Text = name, Location = new Point(12, top + 2), Size = new Size(110, 20) });
			NumericUpDown number = new NumericUpDown { Minimum = 1, Maximum = 20, Location = new Point(128, top), Size = new Size(80, 20) };
			this.Controls.Add(number);
			return number;
		}

		private void btnColor_Click(object sender, EventArgs e)
		{
			using (ColorDialog dialog = new ColorDialog())
			{
				// The picker opens at the current colour, and leaving it by cancel keeps that
				// colour.
				dialog.Color = GridColor;
				if (dialog.ShowDialog(this) == DialogResult.OK)
					GridColor = dialog.Color;
			}
		}

		/// <summary>横の分割数</summary>
		public uint Hrizon
		{
			get { return (uint)numHrizon.Value; }
			// The value is clamped before NumericUpDown could reject it: 0 becomes 1 and 25
			// becomes 20.
			set { numHrizon.Value = Math.Max(numHrizon.Minimum, Math.Min(numHrizon.Maximum, value)); }
		}

		/// <summary>縦の分割数</summary>
		public uint Vertical
		{
			get { return (uint)numVertical.Value; }
			set { numVertical.Value = Math.Max(numVertical.Minimum, Math.Min(numVertical.Maximum, value)); }
		}

		/// <summary>線の数</summary>
		public uint LineNum
		{
			get { return (uint)numLine.Value; }
			set { numLine.Value = Math.Max(numLine.Minimum, Math.Min(numLine.Maximum, value)); }
		}

		/// <summary>線の色</summary>
		public Color GridColor
		{
			// The colour is kept only as the button's background, so the button itself shows the
			// chosen colour.
			get { return btnColor.BackColor; }
			set { btnColor.BackColor = value; }
		}
	}
}
