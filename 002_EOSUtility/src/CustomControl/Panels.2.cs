/*
 * Hosts a set of Panel pages and shows one at a time, stretched over the whole control.
 * SelectedPage, SelectedIndex and ShowPage all lead to ActivatePage or VisiblePage, which hide the
 * previous page, then reparent, size and raise the new one. ActivatePage also moves keyboard focus
 * into the page, while VisiblePage leaves focus alone. In a designer the control listens to the
 * selection service, so selecting a page panel switches the displayed page.
 */
using System;
using System.Windows.Forms;

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;

namespace CustomControl {
	public class Panels : System.Windows.Forms.UserControl {
		private System.Windows.Forms.Panel selectedPage;
		private PanelCollection pages;

		// required to force refresh of loaded page in designer.
		private ISelectionService selectionService;
	
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Initializes a new instance of Panels
		/// </summary>
		public Panels() {
			// This call is necessary for the Windows.Forms Designer.
			InitializeComponent();
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.BackColor = Color.Transparent;
			// Create the pages collection.
			 
			pages = new PanelCollection(this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Content serialization makes the designer write out the pages inside the collection
		/// instead of assigning this read-only property.
		/// </summary>
		[
		Category("Wizard"),
		Description("ページコレクションを取得します。"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public PanelCollection Pages {
			get {
				return pages;
			}
		}

		/// <summary>
		/// Hidden from the property grid and never serialized; the current page is chosen at run
		/// time or by designer selection.
		/// </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public Panel SelectedPage {
			get {
				return selectedPage;
			}
			set {
				ActivatePage(value);
			}
		}
		/// <summary>
		/// Write-only: shows the page the way SelectedPage does but leaves keyboard focus where it
		/// is.
		/// </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public Panel ShowPage {
			set {
				VisiblePage(value);
			}
		}


		public int SelectedIndex {
			get {
				return pages.IndexOf(selectedPage);
			}
			// With no pages the call reaches ActivatePage(-1), which returns at once; otherwise -1
			// passes the range check but also changes nothing, and with 3 pages a value of 3 or -2
			// throws.
			set {
				if (pages.Count == 0) {
					ActivatePage(-1);
				} else {
					if (value < -1 || value >= pages.Count) {
						throw new ArgumentOutOfRangeException(
							"SelectedIndex", value, "The page index must be between 0 and " +
							Convert.ToString(pages.Count - 1) );	
					}
					ActivatePage(value);
				}
			}
		}

		private void ActivatePage(int index) {
			// Out-of-range indexes are dropped silently, so the current page stays shown.
			if (index < 0  || index >= pages.Count) return;
			Panel page = pages[index];
			ActivatePage(page);
		}

		private void ActivatePage(Panel page) {
			// Any exception during the switch is discarded, leaving the state as far as it had
			// got, for example the old page hidden but the new one not yet shown.
			try {
				if (!pages.Contains(page)) return;

				if ( selectedPage != null )
					selectedPage.Visible = false;
				selectedPage = page;
				if ( selectedPage != null ) {
					// The page is reparented to this control and sized to its full width and
					// height; BringToFront keeps it above the other pages.
					selectedPage.Parent = this;
					if (!this.Contains(selectedPage)) {
						this.Container.Add(selectedPage);
					}

					selectedPage.SetBounds(0, 0, this.Width, this.Height);
					selectedPage.Visible = true;
					selectedPage.BringToFront();

					FocusFirstTabIndex(selectedPage);
				}

				if (selectedPage != null)
					selectedPage.Invalidate();
				else
					Invalidate();
			} catch { }
		}

		/// <summary>
		/// Focuses the focusable child with the smallest TabIndex; the strict comparison gives ties
		/// to the child listed first, so TabIndex values 3, 1, 1 pick the first 1. With no
		/// focusable child the page itself gets focus.
		/// </summary>
		private void FocusFirstTabIndex(Control container) {
			// Get first tab index control
			Control first = null;
			foreach (Control c in container.Controls) {
				if (c.CanFocus) {
					if (first == null || c.TabIndex < first.TabIndex) {
						first = c;
					}
				}
			}

			// Set focus or first tab index control
			if (first != null) {
				first.Focus();
			}else {
				container.Focus();
			}
		}

		/// <summary>
		/// Same steps as ActivatePage(Panel) without the focus change.
		/// </summary>
		private void VisiblePage(Panel page) {
			try {
				if (!pages.Contains(page)) return;

				if ( selectedPage != null )
					selectedPage.Visible = false;

				selectedPage = page;

				if ( selectedPage != null ) {
					selectedPage.Parent = this;
					if (!this.Contains(selectedPage)) {
						this.Container.Add(selectedPage);
					}

					selectedPage.SetBounds(0, 0, this.Width, this.Height);
					selectedPage.Visible = true;
					selectedPage.BringToFront();
				}

				if (selectedPage != null)
					selectedPage.Invalidate();
				else
					Invalidate();
			} catch{}
		}

		/// <summary>
		/// Gets or sets the System.ComponentModel.ISite of the System.ComponentModel.Component.
		/// </summary>
		public override System.ComponentModel.ISite Site {
			get {
				return base.Site;
			}
		
			set	{
				// The handler comes off the old selection service before the site changes, so
				// re-siting leaves no handler behind on the previous service.
				if (selectionService != null) {
					selectionService.SelectionChanged -= new EventHandler(OnSelectionChanged);
				}
			
				base.Site = value;
			
				if (Site == null) {
					return;
				}

				selectionService = (ISelectionService) Site.GetService(typeof(ISelectionService));
				if (selectionService != null) {
					selectionService.SelectionChanged += new EventHandler(OnSelectionChanged);
				}
			}
		}
		private void OnSelectionChanged(object sender, EventArgs args) {
			// Only panel selections are acted on, and ActivatePage still ignores panels that are
			// not pages of this control.
			if (selectionService != null && selectionService.PrimarySelection is Panel)
				ActivatePage((Panel)selectionService.PrimarySelection);
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// Panels
			// 
			this.Name = "Panels";
			this.Size = new System.Drawing.Size(800, 600);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
