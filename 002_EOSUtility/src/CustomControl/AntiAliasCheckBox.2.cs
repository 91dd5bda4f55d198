/*
 * Check box whose text is drawn anti-aliased, using GDI+ compatible rendering and setting the
 * anti-alias hint before each base paint.
 */
using System.Drawing.Text;
using System.Windows.Forms;

namespace CustomControl
{
    public class AntiAliasCheckBox : CheckBox
    {
        public AntiAliasCheckBox()
        {
            UseCompatibleTextRendering = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
            base.OnPaint(e);
        }
    }
}
