/*
 * Collects the settings for a timed shooting run in a fixed-size modal dialog. On OK it copies
 * them into the properties inherited from TimerShootingBase, which the caller reads after
 * ShowDialog returns OK. The only cross-check is between the interval and the bulb time; every
 * other range is held by the NumericUpDown limits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// タイマー撮影の設定：開始までの時間、間隔、枚数、バルブとその露光時間。 OK hands the values to
	/// the capture window, which runs them in TimerShootingStatus; an interval shorter than the bulb
	/// time is refused.
	/// </summary>
	public class TimerShootingSetting : TimerShootingBase
	{
		private NumericUpDown numDelay;
		private NumericUpDown numInterval;
		private NumericUpDown numCount;
		private NumericUpDown numBulb;
		private CheckBox checkBulb;

		public TimerShootingSetting()
		{
			this.Text = StringTable.STR_SELF_TIMER;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(250, 190);
			// Delay may be 0 to 356400 seconds (99 hours). Interval, bulb time and shots all start
			// at 1, so a run of zero shots cannot be entered.
			numDelay = addNumber("Delay (s)", 10, 0, 99 * 3600);
			numInterval = addNumber("Interval (s)", 40, 1, 99 * 3600);
			numCount = addNumber("Shots", 70, 1, 999);
			checkBulb = new CheckBox { Text = "BULB", Location = new Point(12, 100), Size = new Size(110, 20), ForeColor = this.ForeColor };
			// An empty name adds no label here; the BULB check box, placed at the same top of 100,
			// stands in its place.
			numBulb = addNumber(string.Empty, 100, 1, 99 * 3600);
			checkBulb.CheckedChanged += delegate { numBulb.Enabled = checkBulb.Checked; };
			// The box starts disabled to match the unchecked check box, and the CheckedChanged
			// handler above keeps the two in step.
			numBulb.Enabled = false;
			Button ok = new Button { Text = StringTable.STR_OK, Location = new Point(82, 155), Size = new Size(75, 23) };
			ok.Click += new EventHandler(ok_Click);
			Button cancel = new Button { Text = StringTable.STR_CANCEL, DialogResult = DialogResult.Cancel, Location = new Point(163, 155), Size = new Size(75, 23) };
			this.Controls.AddRange(new Control[] { checkBulb, ok, cancel });
			this.AcceptButton = ok;
			this.CancelButton = cancel;
		}

		private NumericUpDown addNumber(string name, int top, int min, int max)
		{
			if (name.Length > 0)
				this.Controls.Add(new Label { Text = name, Location = new Point(12, top + 2), Size = new Size(110, 20) });
			NumericUpDown number = new NumericUpDown { Minimum = min, Maximum = max, Location = new Point(128, top), Size = new Size(110, 20) };
			this.Controls.Add(number);
			return number;
		}

		private void ok_Click(object sender, EventArgs e)
		{
			// A single shot needs no interval, so the check runs only with bulb on and more than
			// one shot. For example, interval 30 with bulb 30 is refused, while interval 31 is
			// accepted.
			if (checkBulb.Checked && numCount.Value > 1 && numInterval.Value <= numBulb.Value)
			{
				MessageBox.Show(this, StringTable.MSG_INVALID_TIMER_INTERVAL, this.Text);
				return;
			}
			this.DelayTimeSecond = (int)numDelay.Value;
			this.IntervalTimeSecond = (int)numInterval.Value;
			this.ShootingCount = (int)numCount.Value;
			this.IsBulb = checkBulb.Checked;
			// The bulb time is copied even when bulb is off, so readers tell the two cases apart
			// only by IsBulb.
			this.BulbTimeSecond = (int)numBulb.Value;
			// Setting DialogResult closes the modal dialog. After a refusal the dialog stays open
			// with the values as entered.
			this.DialogResult = DialogResult.OK;
		}
	}
}
