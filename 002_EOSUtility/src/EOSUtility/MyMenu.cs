using System;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// マイメニュータブ：カメラのマイメニューに登録された項目の数を示し、その編集画面
	/// （MyMenuEditor）を開く。
	/// </summary>
	public class MyMenu : UserControl
	{
		private const uint MyMenuPropertyID = 0x0000000E;
		private CameraController cameraController;
		private Label label = new Label();
		private Button buttonEdit = new Button();

		public MyMenu()
		{
			label.ForeColor = Color.White;
			label.Location = new Point(8, 8);
			label.Size = new Size(220, 40);
			buttonEdit.Text = "My Menu...";
			buttonEdit.BackColor = SystemColors.Control;
			buttonEdit.Location = new Point(8, 52);
			buttonEdit.Size = new Size(120, 23);
			buttonEdit.Click += new EventHandler(buttonEdit_Click);
			this.Controls.AddRange(new Control[] { label, buttonEdit });
		}

		public void SetCameraController(CameraController cameraController)
		{
			this.cameraController = cameraController;
			this.Enabled = cameraController.CameraModel.IsSupportMyMenu;
			cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
			update();
		}

		private void updateValue(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyID != MyMenuPropertyID)
				return;
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new PropertyChangedEventHandler(updateValue), sender, e);
				return;
			}
			update();
		}

		private void update()
		{
			label.Text = "My Menu: " + cameraController.CameraModel.MyMenu.Length;
		}

		private void buttonEdit_Click(object sender, EventArgs e)
		{
			using (MyMenuEditor editor = new MyMenuEditor())
			{
				editor.setCameraController(cameraController);
				editor.ShowDialog(this);
			}
		}
	}
}
