/*
 * Shows a context menu of seven aspect choices and keeps its check marks in step with a camera
 * model's "aspect" value. Each item carries its numeric aspect code in Tag. A click forwards that
 * code to the controller as a "SetSpecialProperty" action. The change comes back through the
 * model's SpecialPropertyChanged event into update, which checks only the matching item.
 * SetCameraController wires this link, and Dispose removes the subscription.
 */
using System; 
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace EOSUtility
{
	class AspectMenuStrip : ContextMenuStrip
	{
		CameraController	cameraController = null;
		public AspectMenuStrip(IContainer container) : base(container)
		{
			InitInstance();
			// The handler reads Tag values, so it depends on InitInstance having already assigned
			// them.
			base.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(setAspect);
		}

		public void SetCameraController(CameraController cameraController)
		{
			// A null argument is ignored, so any earlier controller and its subscription stay in
			// place.
			if ( cameraController == null ) 
				return;
			this.cameraController = cameraController;
			this.cameraController.CameraModel.SpecialPropertyChanged += new SpecialPropertyChangedEventHandler(specialPropertyChangedEventHandler);		
			// Syncs the check marks with the camera's current value right away, without waiting
			// for a change event.
			update((int)cameraController.CameraModel.SpecialProperty("aspect"));
		}
	
		protected override void Dispose(bool disposing)
		{
			if ( disposing && cameraController != null ) {
				// A new delegate still removes the earlier one, because delegate equality compares
				// the target and the method.
				cameraController.CameraModel.SpecialPropertyChanged -= new SpecialPropertyChangedEventHandler(specialPropertyChangedEventHandler);
			}
			base.Dispose(disposing);
		}

		private void setAspect(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			ToolStripItem clickedItem = e.ClickedItem;
			int aspect;
			
			// Unboxing works only because InitInstance stores an int in every item's Tag; any
			// other Tag type would throw InvalidCastException here.
			aspect = (int)clickedItem.Tag;

			// The click does not tick the item itself; the check mark moves only when the model
			// raises its change event back.
			if(cameraController != null) 
				cameraController.actionPerformed("SetSpecialProperty", new SpecialPropertyChangedEventArgs("aspect", 4, aspect));
		}

		private void specialPropertyChangedEventHandler(object sender, SpecialPropertyChangedEventArgs e)
		{
			int aspect;
			// Model events may arrive on another thread. BeginInvoke re-queues this same call on
			// the UI thread and returns without waiting.
			if (this.InvokeRequired) {
				BeginInvoke(new SpecialPropertyChangedEventHandler(specialPropertyChangedEventHandler), sender, e);
				return;
			}
			// The name match ignores case; changes to other special properties are ignored.
			if ( String.Compare(e.SpecialProperty, "aspect", true) == 0 ) {
				aspect = (int)e.Data;
				update(aspect);
			}

		}

		private void update(int aspect)
		{
			// Clearing every item first keeps at most one checked. An unmatched value such as 7
			// leaves none checked.
			itemNone.Checked = false;
			item66.Checked = false;
			item34.Checked = false;
			item45.Checked = false;
			item67.Checked = false;
			item56.Checked = false;
			item57.Checked = false;

			switch (aspect) {
				case 0:		// None
					itemNone.Checked = true;
					break;
				case 1:		// 6x6
					item66.Checked = true;
					break;
				case 2:		// 3x4
					item34.Checked = true;
					break;
				case 3:		// 4x5
					item45.Checked = true;
					break;
				case 4:		// 6x7
					item67.Checked = true;
					break;
				case 5:		// 5x6
					item56.Checked = true;
					break;
				case 6:		// 5x7
					item57.Checked = true;
					break;
			}
			this.Invalidate();
		}

		// this section is the menu for the Aspects to enable
		private ToolStripMenuItem	itemNone = new ToolStripMenuItem();
		private ToolStripMenuItem	item66 = new ToolStripMenuItem();
		private ToolStripMenuItem	item34 = new ToolStripMenuItem();
		private ToolStripMenuItem	item45 = new ToolStripMenuItem();
		private ToolStripMenuItem	item67 = new ToolStripMenuItem();
		private ToolStripMenuItem	item56 = new ToolStripMenuItem();
		private ToolStripMenuItem	item57 = new ToolStripMenuItem();

		/// <summary>
		/// Tags 0 to 6 must match the case values in update, and the AddRange order sets the
		/// on-screen order.
		/// </summary>
		void InitInstance()
		{
			// 
			// itemNone - for the option of none
			// 
			this.itemNone.Name = "itemNone";
			this.itemNone.Size = new System.Drawing.Size(140, 22);
			this.itemNone.Text = StringTable.STR_ASPECT_NONE;
			this.itemNone.Tag = 0;
			// 
			// item66 - for the option of 6x6
			// 
			this.item66.Name = "item66";
			this.item66.Size = new System.Drawing.Size(140, 22);
			this.item66.Text = StringTable.STR_ASPECT_6x6;
			this.item66.Tag = 1;
			// 
			// item34 - for the option of 3x4
			// 
			this.item34.Name = "item34";
			this.item34.Size = new System.Drawing.Size(140, 22);
			this.item34.Text = StringTable.STR_ASPECT_3x4;
			this.item34.Tag = 2;
			// 
			// item45 - for the option of 4x5
			// 
			this.item45.Name = "item45";
			this.item45.Size = new System.Drawing.Size(140, 22);
			this.item45.Text = StringTable.STR_ASPECT_4x5;
			this.item45.Tag = 3;
			// 
			// item67 - for the option of 6x7
			// 
			this.item67.Name = "item67";
			this.item67.Size = new System.Drawing.Size(140, 22);
			this.item67.Text = StringTable.STR_ASPECT_6x7;
			this.item67.Tag = 4;
			// 
			// item56 - for the option of 5x6
			// 
			this.item56.Name = "item56";
			this.item56.Size = new System.Drawing.Size(140, 22);
			this.item56.Text = StringTable.STR_ASPECT_5x6;
			this.item56.Tag = 5;
			// 
			// item57 - for the option of 5x7
			// 
			this.item57.Name = "item57";
			this.item57.Size = new System.Drawing.Size(140, 22);
			this.item57.Text = StringTable.STR_ASPECT_5x7;
			this.item57.Tag = 6;
			// 
			// contextAspect
			// 
			this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.itemNone, this.item66, this.item34, this.item45, this.item67, this.item56, this.item57});
			this.Name = "contextAspect";
		}

	}
}
