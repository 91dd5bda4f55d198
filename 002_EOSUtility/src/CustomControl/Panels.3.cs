/*
 * Hosts a set of Panel pages in one UserControl and shows one page at a time. Pages live in a
 * PanelCollection created with this control as owner. SelectedPage, SelectedIndex and designer
 * selection changes all lead to ActivatePage, which also moves keyboard focus; ShowPage leads to
 * VisiblePage, which switches pages the same way but leaves focus alone. Both routines hide the
 * current page, then stretch the new one over the whole control and bring it to the front.
 * selectedPage is the one piece of state all these paths read and write.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace CustomControl {
    public class Panels : UserControl {

        /// <summary>
        /// Page currently shown; stays null until a page is activated.
        /// </summary>
        private Panel selectedPage;
        private PanelCollection pages;
        /// <summary>
        /// Designer selection service taken from Site, kept so its handler can be detached when the
        /// site changes.
        /// </summary>
        private ISelectionService selectionService;
        private System.ComponentModel.Container components;

        public Panels() {
            InitializeComponent();
            // These styles give double-buffered painting and repaint on resize, and they allow the
            // transparent BackColor below, which WinForms rejects unless
            // SupportsTransparentBackColor is set.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            pages = new PanelCollection(this);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Content serialization makes the designer write out the pages inside the collection
        /// rather than replacing the collection reference.
        /// </summary>
        [
        Category("Wizard"),
        Description("ページコレクションを取得します。"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public PanelCollection Pages {
            get { return pages ; } 
        }

        /// <summary>
        /// Hidden from the property grid and not serialized, because the shown page is runtime
        /// state.
        /// </summary>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public Panel SelectedPage {
            get { 
                return selectedPage ; 
            }
            set {
                ActivatePage(value);
            }
        }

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
            // With no pages the call does nothing. A value of -1 passes the range check, but
            // ActivatePage(int) drops it, so the current page stays shown.
            set {               
                if (pages.Count == 0) {
                    ActivatePage(-1);
                    return;
                }

                if (value < -1 || value >= pages.Count) {
                    throw new ArgumentOutOfRangeException("SelectedIndex", value, "The page index must be between 0 and " + Convert.ToString(pages.Count-1));
                }

                ActivatePage(value);
            }
        }

        /// <summary>
        /// Out-of-range indexes, including -1, are ignored without an error.
        /// </summary>
        private void ActivatePage(int index) {
            if (index < 0 || index >= pages.Count) {
                return;
            }

            Panel page = pages[index];
            ActivatePage(page);
        }

        /// <summary>
        /// Only pages already in the collection are switched to. The old page is hidden before
        /// selectedPage changes, and any exception during the switch is discarded.
        /// </summary>
        private void ActivatePage(Panel page) {
            try {
                if (!pages.Contains(page)) {
                    return;
                }

                if (selectedPage != null) {
                    selectedPage.Visible = false;
                }

                selectedPage = page;
                if (selectedPage != null) {
                    selectedPage.Parent = this;
                    if (!this.Contains(selectedPage)) {
                        // When this control doesn't already contain the page, the page is added to
                        // the component Container that this control belongs to.
                        this.Container.Add(selectedPage);
                    }
                    // Fills the whole control, so the page covers any other page still parented
                    // here.
                    selectedPage.SetBounds(0,0,this.Width, this.Height);
                    selectedPage.Visible = true;
                    selectedPage.BringToFront();
                    FocusFirstTabIndex(selectedPage);
                }

                if (selectedPage != null) {
                    selectedPage.Invalidate();
                }
                else {
                    this.Invalidate();
                }
            } catch {
            }
        }

        /// <summary>
        /// Focuses the direct child with the lowest TabIndex among those that can take focus. A tie
        /// keeps the first child met, so for TabIndex 2, 0, 0 the first 0 wins. Nested controls
        /// aren't searched, and with no focusable child the container itself gets focus.
        /// </summary>
        private void FocusFirstTabIndex(Control container) {
            Control lowestControl = null;

            foreach (Control c in container.Controls) {
                if (!c.CanFocus) continue;

                if (lowestControl == null || c.TabIndex < lowestControl.TabIndex) {
                    lowestControl = c;
                }
            }

            if (lowestControl != null) {
                lowestControl.Focus();
            }else {
                container.Focus();
            }
        }

        /// <summary>
        /// Same switch as ActivatePage, minus the focus step.
        /// </summary>
        private void VisiblePage(Panel page) {
            try {
                if (!pages.Contains(page)) {
                    return;
                }

                if (selectedPage != null) {
                    selectedPage.Visible = false;
                }

                selectedPage = page;
                if (selectedPage != null) {
                    selectedPage.Parent = this;
                    if (!this.Contains(selectedPage)) {
                        this.Container.Add(selectedPage);
                    }
                    selectedPage.SetBounds(0, 0, this.Width, this.Height);
                    selectedPage.Visible = true;
                    selectedPage.BringToFront();
                }

                if (selectedPage != null) {
                    selectedPage.Invalidate();
                } else {
                    this.Invalidate();
                }
            } catch { 
            }
        }

        public override System.ComponentModel.ISite Site {
            get { 
                return base.Site ; 
            }
            // Detaches from the old site's selection service before the site changes, so that
            // service's events no longer switch pages here.
            set {
                if (selectionService != null) {
                    selectionService.SelectionChanged -= new EventHandler(OnSelectionChanged);
                }

                base.Site = value;
                if (base.Site == null) {
                    return;
                }
                selectionService = (ISelectionService)Site.GetService(typeof(ISelectionService));
                if (selectionService != null) {
                    selectionService.SelectionChanged += new EventHandler(OnSelectionChanged);
                }

            }
        }

        /// <summary>
        /// In the designer, selecting a Panel makes it the shown page. Selections that aren't
        /// Panels are ignored, and ActivatePage skips Panels outside the collection.
        /// </summary>
        private void OnSelectionChanged(object sender, EventArgs args) {
            if (selectionService != null && 
                selectionService.PrimarySelection is Panel) {
                ActivatePage((Panel)selectionService.PrimarySelection);
            }
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // Panels
            // 
            this.Name = "Panels";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);

        }
    }
}
