/*
 * A context menu lets the user pick one of seven aspect items, each tagged with an integer from 0
 * to 6. A click sends that Tag to the camera controller as a "SetSpecialProperty" action. The
 * check marks are set only when the camera model's SpecialPropertyChanged event comes back.
 * SetCameraController must be called before clicks have any effect; it subscribes to the model and
 * checks the item for the current value, and Dispose removes that subscription.
 */
namespace EOSUtility {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;

	#pragma warning disable 108, 114
	internal class AspectMenuStrip : ContextMenuStrip {
		private CameraController cameraController;
		private System.Windows.Forms.ToolStripMenuItem itemNone;
		private System.Windows.Forms.ToolStripMenuItem item66;
		private System.Windows.Forms.ToolStripMenuItem item34;
		private System.Windows.Forms.ToolStripMenuItem item45;
		private System.Windows.Forms.ToolStripMenuItem item67;
		private System.Windows.Forms.ToolStripMenuItem item56;
		private System.Windows.Forms.ToolStripMenuItem item57;

		/// <summary>
		/// The items are built before ItemClicked is wired, so every clicked item already carries
		/// its integer Tag.
		/// </summary>
		public AspectMenuStrip(System.ComponentModel.IContainer container) : base(container) { 
			InitInstance();
			this.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(setAspect);
		}

		public void SetCameraController(CameraController cameraController) {
			// A null argument is ignored, and any controller set earlier stays in place.
			if (cameraController == null) { return; }
			this.cameraController = cameraController;
			this.cameraController.CameraModel.SpecialPropertyChanged += new SpecialPropertyChangedEventHandler(specialPropertyChangedEventHandler);
			// Syncs the checks with the camera's current aspect at once, instead of waiting for
			// the first change event.
			update((int)cameraController.CameraModel.SpecialProperty("aspect"));
		}

		#region protected
		protected override void Dispose(bool disposing) { 
			if (disposing && cameraController != null) { 
				cameraController.CameraModel.SpecialPropertyChanged -= new SpecialPropertyChangedEventHandler(specialPropertyChangedEventHandler);
			}
			base.Dispose(disposing);
		}
		#endregion

		#region private
		private void setAspect(object sender, ToolStripItemClickedEventArgs e) {
			var item = e.ClickedItem;
			// Each Tag was boxed as an int in InitInstance, so the unboxing cast succeeds;
			// clicking item45, for example, yields 3.
			var aspect = (int)item.Tag;
			// The menu's checks are not touched here, only when the model reports the change back;
			// before SetCameraController is called the click is dropped.
			if (cameraController != null) { cameraController.actionPerformed("SetSpecialProperty", new SpecialPropertyChangedEventArgs("aspect", 4, aspect)); }
		}

		private void specialPropertyChangedEventHandler(Object sender, SpecialPropertyChangedEventArgs e) {
			// The model may raise its event on another thread, so the call is queued onto the UI
			// thread and re-entered there, where InvokeRequired is false.
			if (this.InvokeRequired) { 
				SpecialPropertyChangedEventHandler exec = new SpecialPropertyChangedEventHandler(specialPropertyChangedEventHandler);
				this.BeginInvoke(exec, new Object[] { sender, e });
				return; 
			}
			// The name match ignores case; changes to any other special property are ignored.
			if (string.Compare(e.SpecialProperty, "aspect", true) == 0) { 
				var aspect = (int)e.Data;
				update(aspect);
			}
		}

		/// <summary>
		/// Clears every check and then sets the one whose case matches, so at most one item is
		/// checked; aspect 2 checks item34, and a value outside 0–6 leaves all unchecked.
		/// </summary>
		private void update(int aspect) {
			this.itemNone.Checked = false;
			this.item66.Checked = false;
			this.item34.Checked = false;
			this.item45.Checked = false;
			this.item67.Checked = false;
			this.item56.Checked = false;
			this.item57.Checked = false;
			switch (aspect) { 
				case 0: this.itemNone.Checked = true; break;
				case 1: this.item66.Checked = true; break;
				case 2: this.item34.Checked = true; break;
				case 3: this.item45.Checked = true; break;
				case 4: this.item67.Checked = true; break;
				case 5: this.item56.Checked = true; break;
				case 6: this.item57.Checked = true; break;
			}
			this.Invalidate();
		}
		#endregion

		#region Designer
		private void InitInstance() { 
			this.itemNone = new System.Windows.Forms.ToolStripMenuItem();
			this.item66 = new System.Windows.Forms.ToolStripMenuItem();
			this.item34 = new System.Windows.Forms.ToolStripMenuItem();
			this.item45 = new System.Windows.Forms.ToolStripMenuItem();
			this.item67 = new System.Windows.Forms.ToolStripMenuItem();
			this.item56 = new System.Windows.Forms.ToolStripMenuItem();
			this.item57 = new System.Windows.Forms.ToolStripMenuItem();
			this.itemNone.Name = "itemNone";
			this.itemNone.Size = new System.Drawing.Size(140, 22);
			this.itemNone.Text = StringTable.STR_ASPECT_NONE;
			this.itemNone.Tag = 0;
			this.item66.Name = "item66";
			this.item66.Size = new System.Drawing.Size(140, 22);
			this.item66.Text = StringTable.STR_ASPECT_6x6;
			this.item66.Tag = 1;
			this.item34.Name = "item34";
			this.item34.Size = new System.Drawing.Size(140, 22);
			this.item34.Text = StringTable.STR_ASPECT_3x4;
			this.item34.Tag = 2;
			this.item45.Name = "item45";
			this.item45.Size = new System.Drawing.Size(140, 22);
			this.item45.Text = StringTable.STR_ASPECT_4x5;
			this.item45.Tag = 3;
			this.item67.Name = "item67";
			this.item67.Size = new System.Drawing.Size(140, 22);
			this.item67.Text = StringTable.STR_ASPECT_6x7;
			this.item67.Tag = 4;
			this.item56.Name = "item56";
			this.item56.Size = new System.Drawing.Size(140, 22);
			this.item56.Text = StringTable.STR_ASPECT_5x6;
			this.item56.Tag = 5;
			this.item57.Name = "item57";
			this.item57.Size = new System.Drawing.Size(140, 22);
			this.item57.Text = StringTable.STR_ASPECT_5x7;
			this.item57.Tag = 6;
			// This order is the display order, and the Tags 0–6 must stay in step with the cases
			// in update.
			this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { itemNone, item66, item34, item45, item67, item56, item57 });
			this.Name = "contextAspect";
		}
		#endregion
	}
	#pragma warning restore 108, 114
}
