/*
 * PanelCollection is a typed list of Panel objects that keeps its owner's SelectedIndex in step
 * with insertions and removals. NumericTextBox is a TextBox that filters typed characters to the
 * digits 0 to 9 and backspace, lets Ctrl combinations through and swallows Enter. It accepts a
 * paste only when Pastable is set and any clipboard text matches ^\d+$.
 */
namespace CustomControl {
	using System;
	using System.Collections;
	using System.Windows.Forms;


	public class PanelCollection : System.Collections.CollectionBase {
		Panels owner;

		/// <summary>
		/// Only the owning Panels instance creates the collection, so owner is the control to
		/// notify.
		/// </summary>
		internal PanelCollection(Panels owner) {
			this.owner = owner;
		}
		public Panel this[int index] {
			get {
				return (Panel) List[index];
			}
			set {
				List[index] = value;
			}
		}

		public int Add(Panel value) {
			return List.Add(value);
		}
	
		public void AddRange(Panel[] pages) {
			foreach (Panel page in pages) {
				Add(page);
			}
		}

		public int IndexOf(Panel value) {
			return List.IndexOf(value);
		}

		public void Insert(int index, Panel value) {
			List.Insert(index, value);
		}
		
		public void Remove(Panel value) {
			List.Remove(value);
		}
		
		public bool Contains(Panel value) {
			return List.Contains(value);
		}
		
		protected override void OnInsertComplete(int index, Object value) {
			base.OnInsertComplete(index, value);
			// Each inserted panel, including each one added by AddRange, becomes the selected one.
			owner.SelectedIndex = index;
		}

		protected override void OnRemoveComplete(int index, Object value) {
			base.OnRemoveComplete(index, value);

			// Removing the selected panel selects the one that moved into its slot. If it was
			// last, the new last panel is selected. With panels 0 to 3 and panel 3 removed, index
			// 2 is selected, and an empty list gives -1.
			if (owner.SelectedIndex == index) {
				if (index < this.InnerList.Count) {
					owner.SelectedIndex = index;
				} else {
					owner.SelectedIndex = this.InnerList.Count - 1;
				}
			}
		}
	}


	internal class NumericTextBox : TextBox {
		public NumericTextBox() : base() {
		}

		bool pastable;

		public bool Pastable {
			get { return pastable; }
			set { pastable = value; }
		}

		protected override void OnKeyPress(KeyPressEventArgs e) {
			base.OnKeyPress (e);

			// A carriage return (Enter) is swallowed, so it never reaches the text.
			if (e.KeyChar == 13) {
				e.Handled = true;
				return;
			}
			if (e.KeyChar != 48 &&		// 0
				e.KeyChar != 49 &&		// 1
				e.KeyChar != 50 &&		// 2
				e.KeyChar != 51 &&		// 3
				e.KeyChar != 52 &&		// 4
				e.KeyChar != 53 &&		// 5
				e.KeyChar != 54 &&		// 6
				e.KeyChar != 55 &&		// 7
				e.KeyChar != 56 &&		// 8
				e.KeyChar != 57 &&		// 9
				e.KeyChar != 8) {		// <-
				// Characters typed with Ctrl held are left unhandled, so clipboard shortcuts still
				// work.
				if ((Control.ModifierKeys & Keys.Control) == Keys.Control) {	// Ctrl
					return;
				}
				e.Handled = true;
			}
		}

		const int WM_PASTE				= 0x302;

		protected override void WndProc(ref System.Windows.Forms.Message m) {
			if (m.Msg == WM_PASTE) {
				// With Pastable false, the paste message never reaches the base TextBox, so
				// nothing is inserted.
				if (!Pastable) {
					return;
				}
				IDataObject dataObj = Clipboard.GetDataObject();
				if (dataObj.GetDataPresent(DataFormats.Text)) {
					string str = (string) dataObj.GetData(DataFormats.Text); 
					// Text with any non-digit is dropped. Clipboard contents without text pass
					// through to the base TextBox.
					if (!System.Text.RegularExpressions.Regex.IsMatch(str, @"^\d+$")) {
						return;
					}
				}
			}
		
			base.WndProc (ref m);
		} 
	}
}
