using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// OLC 項目から開く設定ポップアップの基底クラスです。
	/// A borderless form placed by its opener; once the timer runs, it closes as soon as the mouse
	/// has left it.
	/// </summary>
	public class OLCSetBase : Form
	{
		private IContainer baseComponents = new Container();

		/// <summary>
		/// マウスがフォームの外に出たら閉じるためのタイマ（派生クラスが有効にする）
		/// </summary>
		protected Timer timer;

		public OLCSetBase()
		{
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.Manual;
			this.ShowInTaskbar = false;
			this.timer = new Timer(baseComponents);
			this.timer.Interval = 200;
			this.timer.Tick += new EventHandler(timer_Tick);
		}

		/// <summary>
		/// マウスカーソルがフォーム上にあるか
		/// </summary>
		protected bool IsContainsMousePoint
		{
			get { return this.Bounds.Contains(Control.MousePosition); }
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			if (!IsContainsMousePoint)
			{
				timer.Enabled = false;
				Close();
			}
		}

		/// <summary>
		/// カメラへの設定が終わったときに呼ばれ、UI スレッドでフォームを閉じる
		/// </summary>
		protected void closeWindow(IAsyncResult result)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new AsyncCallback(closeWindow), new object[] { result });
				return;
			}
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				baseComponents.Dispose();
			base.Dispose(disposing);
		}
	}
}
