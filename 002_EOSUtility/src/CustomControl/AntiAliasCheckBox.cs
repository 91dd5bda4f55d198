/*
 * Draws a checkbox label through GDI+ compatible rendering, so the anti-alias hint set on the
 * Graphics before each base paint applies to its text.
 */
using System.Windows.Forms;
using System.Drawing.Text;

namespace CustomControl {
	public class AntiAliasCheckBox : CheckBox {
		public AntiAliasCheckBox()
			: base() {
			this.UseCompatibleTextRendering = true;
		}
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
			e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			base.OnPaint(e);
		}
	}
}
