/*
 * A Label that draws anti-aliased text: it switches to GDI+ text rendering and sets the anti-alias
 * hint on every paint.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;

namespace CustomControl
{
	/// <summary>
	/// LabelにAnti-aliasをかける
	/// </summary>
	public class AntiAliasLabel : Label
	{
		#region コンストラクタ
        /// <summary>
        /// 初期化処理
        /// </summary>
		public AntiAliasLabel()
		{
            // The Graphics text hint only governs GDI+ drawing, so compatible rendering has to be
            // on for it to take effect.
            this.UseCompatibleTextRendering = true;
		}
        #endregion

        #region Overloads

        /// <summary>
        /// ペイント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Must come before base.OnPaint, which draws the text.
            e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;

            // base
            base.OnPaint(e);
        }
        #endregion
    }
}
