/*
 * Label drawing anti-aliased text: compatible (GDI+) rendering is enabled because the
 * TextRenderingHint set before each paint only affects GDI+ text.
 */
using System.Drawing;
using System.Windows.Forms;


namespace CustomControl
{
    public class AntiAliasLabel : Label
    {
        public AntiAliasLabel()
        {
            this.UseCompatibleTextRendering = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.TextRenderingHint =
                System.Drawing.Text.TextRenderingHint.AntiAlias;
            base.OnPaint(e);
        }
    }
}
