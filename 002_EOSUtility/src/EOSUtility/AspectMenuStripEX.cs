/*
 * Builds a context menu of four aspect-ratio choices and keeps it in step with a camera model
 * reached through a CameraController. SetCameraController subscribes to the model's value and
 * description events, then fills the menu from the model's current description and value. A click
 * reads the Int32 stored in the clicked item's Tag and passes it to the controller as a
 * "setproperty" action. The check mark moves only when a PropertyChanged event for the aspect
 * property arrives. Both event handlers first re-post themselves to the menu's UI thread, and
 * Dispose detaches them.
 */
namespace EOSUtility {
	using System;
	using System.Collections.Generic;

	using EDSDKLib;
	using System.Windows.Forms;
	using System.Drawing;

	/// <summary>
	/// コンテキストメニューに独自の追加を可能にしたコンテキストメニュー。
	/// ここではアスペクト比の処理が記述されています。
	/// </summary>
	class AspectMenuStripEX : ContextMenuStrip {
		/// <summary>アスペクト比のプロパティIDです。</summary>
		private const UInt32 PropIdAspectRatio = 16778289;
		/// <summary>3:2 のアスペクト比の値です。</summary>
		private const Int32 Aspect3x2 = 0;
		/// <summary>4:3 のアスペクト比の値です。</summary>
		private const Int32 Aspect4x3 = 2;
		/// <summary>16:9 のアスペクト比の値です。</summary>
		private const Int32 Aspect16x9 = 7;
		/// <summary>1:1 のアスペクト比の値です。</summary>
		private const Int32 Aspect1x1 = 1;

		/// <summary>CameraController用フィールド</summary>
		private CameraController cameraController;

		/// <summary>3:2用、アスペクト比コンテキストメニューのアイテムです。</summary>
		private ToolStripMenuItem item3x2;
		/// <summary>4:3用、アスペクト比コンテキストメニューのアイテムです。</summary>
		private ToolStripMenuItem item4x3;
		/// <summary>16:9 用、アスペクト比コンテキストメニューのアイテムです。</summary>
		private ToolStripMenuItem item16x9;
		/// <summary>1:1 用、アスペクト比コンテキストメニューのアイテムです。</summary>
		private ToolStripMenuItem item1x1;


		/// <summary>
		/// AspectMenuStripEX クラスの新しいインスタンスを初期化します
		/// </summary>
		/// <param name="container"><c>IComponent</c> のリストを含む親コンテナのオブジェクト。</param>
		public AspectMenuStripEX(System.ComponentModel.IContainer container) : base(container) {
			InitInstance();
			ItemClicked += new ToolStripItemClickedEventHandler(setAspect);
		}

		/// <summary>
		/// AspectMenuStripEXにCameraControllerを設定します。
		/// </summary>
		/// <param name="cameraController">コントローラを指定します。</param>
		public void SetCameraController(CameraController cameraController) {
			// A null controller is ignored, so any controller set earlier stays in use.
			if(cameraController == null)
				return;

			this.cameraController = cameraController;
			this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(propertyChangedEventHandler);
			this.cameraController.CameraModel.PropertyDescChanged += new PropertyDescChangedEventHandler(propertyDescChangedEventHandler);

			// Fills the menu and sets its check mark once from the model's current state, so the
			// menu is correct before any change event arrives.
			updateList(this.cameraController.CameraModel.AspectDesc);
			updateValue(this.cameraController.CameraModel.Aspect);
		}

		/// <summary>
		/// <c>Control</c> で使われているすべてのリソースを解放します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 <c>true</c>、破棄されない場合は <c>false</c> です。</param>
		protected override void Dispose(Boolean disposing) {
			if(cameraController != null)
				if(disposing) {
					// A new delegate for the same instance method compares equal to the subscribed
					// one, so this removes the earlier subscription and the model no longer holds
					// this menu.
					cameraController.CameraModel.PropertyChanged -= new PropertyChangedEventHandler(propertyChangedEventHandler);
					cameraController.CameraModel.PropertyDescChanged -= new PropertyDescChangedEventHandler(propertyDescChangedEventHandler);
				}
			base.Dispose(disposing);
		}

		/// <summary>
		/// コンテキストメニューのアスペクト比は、ここで反映しています。
		/// </summary>
		/// <param name="sender">呼び出し元のオブジェクトを指定します。</param>
		/// <param name="e">パラメータを指定します。</param>
		private void setAspect(Object sender, ToolStripItemClickedEventArgs e) {
			ToolStripItem item = e.ClickedItem;
			// The cast relies on InitInstance storing an Int32 in every item's Tag.
			Int32 tag = (Int32) item.Tag;

			// The clicked item is not checked here; the check mark waits for the model's
			// PropertyChanged event.
			if(cameraController != null) cameraController.actionPerformed("setproperty",
				new PropertyChangedEventArgs(
										PropIdAspectRatio,
										0,
										4,
										tag));
		}

		/// <summary>
		/// 現在のアスペクト比をモデルから取得して、更新します。
		/// </summary>
		private void propertyChangedEventHandler(Object sender, PropertyChangedEventArgs e) {
			if(e.PropertyID == PropIdAspectRatio) {
				// Events can arrive off the UI thread; the handler re-posts itself with the same
				// arguments to the UI thread, and that second call passes this test and updates
				// the items.
				if(InvokeRequired) {
					PropertyChangedEventHandler handler = new PropertyChangedEventHandler(propertyChangedEventHandler); 
					BeginInvoke((Delegate) handler, new Object[] { sender, e });
					return;
				}
				
				// Events for other property IDs are ignored.
				UInt32 aspect = (UInt32) e.Data;
				updateValue(aspect);
			}
		}

		/// <summary>
		/// 更新されたアスペクト比のリストをモデルから取得して、更新します。
		/// </summary>
		private void propertyDescChangedEventHandler(Object sender, PropertyDescChangedEventArgs e) {
			if(e.PropertyID == PropIdAspectRatio) {
				if(InvokeRequired) {
					PropertyDescChangedEventHandler handler = new PropertyDescChangedEventHandler(propertyDescChangedEventHandler);
					BeginInvoke((Delegate) handler, new Object[] { sender, e });
					return;
				}

				updateList(e.PropertyDesc);
				// The sender is cast to CameraModel to read the current value, so the check mark
				// matches the rebuilt list.
				updateValue(((CameraModel) sender).Aspect);
			}
		}

		/// <summary>
		/// アスペクト比の値を更新ます。
		/// </summary>
		/// <param name="aspect"></param>
		private void updateValue(UInt32 aspect) {
			// Every item is cleared first, so at most one is checked; a value matching none of the
			// four constants leaves all unchecked.
			item3x2.Checked = false;
			item4x3.Checked = false;
			item16x9.Checked = false;
			item1x1.Checked = false;

			switch(aspect) {
				case (UInt32) Aspect3x2: item3x2.Checked = true; break;
				case (UInt32) Aspect4x3: item4x3.Checked = true; break;
				case (UInt32) Aspect16x9: item16x9.Checked = true; break;
				case (UInt32) Aspect1x1: item1x1.Checked = true; break;
			}

			Invalidate();
		}

		/// <summary>
		/// アスペクト比のアイテムリストを更新します。
		/// </summary>
		/// <param name="desc"></param>
		private void updateList(EDSDK.EdsPropertyDesc desc) {
			// The four item objects persist across rebuilds; only which of them are shown changes,
			// so each keeps its Checked state.
			Items.Clear();
			// An empty description leaves the menu empty and disabled.
			Enabled = (desc.NumElements == 0 ? false : true);
			for(Int32 i = 0; i < desc.NumElements; i++) {
				// Items appear in the description's order, and unknown values are skipped. For
				// example, with NumElements 2 and PropDesc {7, 0}, the menu shows 16:9 then 3:2.
				switch(desc.PropDesc[i]) {
					case Aspect3x2:
						Items.Add(item3x2);
						break;
					case Aspect4x3:
						Items.Add(item4x3);
						break;
					case Aspect16x9:
						Items.Add(item16x9);
						break;
					case Aspect1x1:
						Items.Add(item1x1);
						break;
					default:
						break;
				}
			}
		}

		private void InitInstance() {
			item3x2 = new ToolStripMenuItem();
			item4x3 = new ToolStripMenuItem();
			item16x9 = new ToolStripMenuItem();
			item1x1 = new ToolStripMenuItem();

            // 
            // item3x2
            // 
            item3x2.Name = "item3x2";
            item3x2.Size = new System.Drawing.Size(140, 22);
            item3x2.Text = StringTable.STR_ASPECT_3x2;
            // The Tag holds the value sent by setAspect, so it must match the constant the
            // switches compare against.
            item3x2.Tag = (Int32) Aspect3x2;
            // 
            // item4x3
            // 
            item4x3.Name = "item4x3";
            item4x3.Size = new System.Drawing.Size(140, 22);
            item4x3.Text = StringTable.STR_ASPECT_4x3;
            item4x3.Tag = (Int32) Aspect4x3;
            // 
            // item16x9
            // 
            item16x9.Name = "item16x9";
            item16x9.Size = new System.Drawing.Size(140, 22);
            item16x9.Text = StringTable.STR_ASPECT_16x9;
            item16x9.Tag = (Int32) Aspect16x9;
            // 
            // item1x1
            // 
            item1x1.Name = "item1x1";
            item1x1.Size = new System.Drawing.Size(140, 22);
            item1x1.Text = StringTable.STR_ASPECT_1x1;
            item1x1.Tag = (Int32) Aspect1x1;

            // All four items are shown until updateList replaces them with the camera's list.
            Items.AddRange(new ToolStripItem[] { item3x2, item4x3, item16x9, item1x1 });
			this.Name = "contextAspect";
		}
	}
}
