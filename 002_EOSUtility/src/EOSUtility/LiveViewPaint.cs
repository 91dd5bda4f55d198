/*
 * Static GDI+ helpers that paint overlays onto a live-view image: zoom and focus frames, grid
 * lines, aspect guide lines, and movie-size bands or edge lines. Every method draws directly onto
 * the Graphics it is given and keeps no state between calls. DrawGrid and DrawCrossGrid both reach
 * DrawGridSeparate, and DrawSpotFocusRect draws its frame through DrawFocusRect before filling it.
 * Orientation comes from the rectangle itself: strictly taller than wide is treated as portrait,
 * which swaps or rotates the layout.
 */
using EDSDKLib;
using System.Drawing;

namespace EOSUtility
{
    class LiveViewPaint
    {
        /// <summary>
        /// ズーム枠の指定された位置と大きさに、グラフィック オブジェクトを表す四角形を描画
        /// </summary>
        /// <param name="g">描画オブジェクト</param>
        /// <param name="zoomRect">ズーム枠</param>
        public static void DrawZoomRect(Graphics g, Rectangle zoomRect) {
            // A 1-px black copy shifted one pixel right and down is drawn first as a shadow. The
            // 2-px white frame is drawn second at the true position, so it lies on top of the
            // shadow.
            using (Pen p = new Pen(Color.Black, 1.0f)) {
                Rectangle zd = zoomRect;
                zd.Offset(1, 1);
                g.DrawRectangle(p, zd);
            }
            using (Pen p = new Pen(Color.White, 2.0f)) {
                g.DrawRectangle(p, zoomRect);
            }
        }

        public static void DrawGrid(Graphics g, Rectangle imageRect, uint type) {
            // The uint is cast to LvGridButton.PatternType. Separate3 gives 3 columns and 3 rows,
            // and Separate6 gives 6 columns and 4 rows on a landscape rectangle. Values with no
            // case draw nothing.
            switch ((LvGridButton.PatternType)type) {
                case LvGridButton.PatternType.Separate3:
                    DrawGridSeparate(3, 3, g, imageRect);
                    break;
                case LvGridButton.PatternType.Separate4:
                    break;
                case LvGridButton.PatternType.Separate6:
                    DrawGridSeparate(6, 4, g, imageRect);
                    break;
            }
        }

        public static void DrawCrossGrid(Graphics g, Rectangle imageRect, uint hrizon, uint vertical) {
            // hrizon becomes the column count (vertical_line) and vertical the row count;
            // DrawGridSeparate still swaps them for portrait rectangles.
            DrawGridSeparate(hrizon, vertical, g, imageRect);
        }

        private static void DrawGridSeparate(uint vertical_line, uint horizon_line, Graphics g, Rectangle imageRect) {
            // For a portrait rectangle the column and row counts swap, so a 6-by-4 grid keeps the
            // larger count along the long side.
            if (imageRect.Height > imageRect.Width) {
                uint temp = vertical_line;
                vertical_line = horizon_line;
                horizon_line = temp;
            }
            using (Pen gray_pen = new Pen(Color.FromArgb(128, 128, 128), 2.0f)) {
                // Each interior line sits at Left + Width*i/n using integer division, so positions
                // truncate. Width 640 with n = 3 puts lines at Left+213 and Left+426. An n of 0 or
                // 1 draws no line in that direction.
                for (uint i = 1; i < vertical_line; i++) {
                    g.DrawLine(gray_pen, (float)(imageRect.Left + (imageRect.Width * i) / vertical_line), (float)(imageRect.Top), (float)(imageRect.Left + (imageRect.Width * i) / vertical_line), (float)(imageRect.Bottom));
                }
                for (uint i = 1; i < horizon_line; i++) {
                    g.DrawLine(gray_pen, (float)(imageRect.Left), (float)(imageRect.Top + (imageRect.Height * i) / horizon_line), (float)(imageRect.Right), (float)(imageRect.Top + (imageRect.Height * i) / horizon_line));
                }
            }
        }

        public static void DrawAspect(Graphics g, Rectangle imageRect, bool vertical, int aspect, float x, float y) {
            // The exact float pair x = 3, y = 2 returns without drawing anything.
            if (x == 3 && y == 2) {
                return;
            }
            // When x exceeds y the vertical flag is inverted. The flag picks horizontal lines
            // bounding a band of height about Width*y/x, or vertical lines bounding a band of
            // width about Height*y/x.
            if (x > y)
                vertical = !vertical;

            if (vertical) {
                // Adding x/2 before dividing by x adds 0.5 to Width*y/x. Example: a 600x400 rect
                // with x=16, y=9 and vertical false flips into this branch; band = (5400+8)/16 =
                // 338, with lines at Top+29 ((400-338)/2-2) and Top+369 (29+338+2).
                float width = (imageRect.Width * y + x / 2.0F) / x;
                PointF p1 = new PointF(imageRect.Left, (float)imageRect.Top + (imageRect.Height - width) / 2 - 2);
                PointF p2 = new PointF(imageRect.Right, p1.Y);
                PointF p3 = new PointF(imageRect.Left, p1.Y + width + 2);
                PointF p4 = new PointF(imageRect.Right, p3.Y);
                // Each guide is stroked twice, first with a 5-px gray pen and then a 3-px colored
                // pen, leaving a gray border around a colored core; the other branch does the
                // same.
                using (Pen pn = new Pen(Color.Gray, 5)) {
                    g.DrawLine(pn, p1, p2);
                    g.DrawLine(pn, p3, p4);
                }
                using (Pen pn = new Pen(Color.FromArgb(0, 0x44, 0x55), 3)) {
                    g.DrawLine(pn, p1, p2);
                    g.DrawLine(pn, p3, p4);
                }
            }
            else {
                // Same rounding on the other axis. For x = y = 1 on a 600x400 rect with vertical
                // false, band = 400.5, and the lines fall at Left+97.75 ((600-400.5)/2-2) and
                // Left+500.25.
                float height = (imageRect.Height * y + x / 2.0F) / x;
                PointF p1 = new PointF(imageRect.Left + (imageRect.Width - height) / 2 - 2, imageRect.Top);
                PointF p2 = new PointF(p1.X, imageRect.Bottom);
                PointF p3 = new PointF(p1.X + height + 2, imageRect.Top);
                PointF p4 = new PointF(p3.X, imageRect.Bottom);
                using (Pen pn = new Pen(Color.Gray, 5)) {
                    g.DrawLine(pn, p1, p2);
                    g.DrawLine(pn, p3, p4);
                }
                using (Pen pn = new Pen(Color.FromArgb(0, 0x44, 0x55), 3)) {
                    g.DrawLine(pn, p1, p2);
                    g.DrawLine(pn, p3, p4);
                }
            }
        }

        /// <summary>
        /// フォーカス枠の指定された位置と大きさに、グラフィック オブジェクトを表す四角形を描画
        /// </summary>
        /// <param name="g">描画オブジェクト</param>
        /// <param name="focusRect">フォーカス枠</param>
        /// <param name="type">フォーカス枠の状態</param>
        /// <param name="color">フォーカス枠の色</param> 
        /// <param name="spot_color">スポット枠の色</param>
        public static void DrawSpotFocusRect(Graphics g, Rectangle focusRect, uint type, Color color, Color spot_color) {

            // The frame is drawn first, then an inset rectangle is filled over it. A frame at
            // (10,10) sized 100x60 gets a fill at (12,12) sized 97x57.
            DrawFocusRect(g, focusRect, type, color);

            Rectangle spotRect = new Rectangle(focusRect.X + 2, focusRect.Y + 2, focusRect.Width - 3, focusRect.Height - 3) ;
            using (Brush b = new SolidBrush(spot_color)) {
                g.FillRectangle(b, spotRect);
            }
        }

        /// <summary>
        /// フォーカス枠の指定された位置と大きさに、グラフィック オブジェクトを表す四角形を描画
        /// </summary>
        /// <param name="g">描画オブジェクト</param>
        /// <param name="focusRect">フォーカス枠</param>
        /// <param name="type">フォーカス枠の状態</param>
        /// <param name="color">フォーカス枠の色</param>        
        public static void DrawFocusRect(Graphics g, Rectangle focusRect, uint type, Color color) {
            // 影となる四角形の色をフォーカス枠の通常色で場合分け
            Color bk_color = (color == Color.Black) ? Color.FromArgb(40, 40, 40) : Color.Black;
            // fd is the frame moved one pixel right and down; every shadow stroke uses fd and
            // every frame stroke uses focusRect. Color equality also compares the known-color
            // name, so only Color.Black itself switches the shadow to dark gray; an unnamed opaque
            // black gets a black shadow.
            Rectangle fd = focusRect;
            fd.Offset(1, 1);
            // Only the bits under LiveViewFocusType.Mask pick the shape. Three draws four corner
            // brackets. Every other value draws a full rectangle, whose frame is stroked 1 px when
            // color is Color.Black and 2 px otherwise.
            switch (type & (uint)LiveViewFocusType.Mask) {
                // 3点のフォーカス枠
                case (uint)LiveViewFocusType.Three: {
                    // 影オブジェクトを生成
                    using (Pen p = new Pen(bk_color, 1.0f)) {
                        // 影描画
                        {
                            // Each corner is a three-point polyline reaching one third along both
                            // adjoining sides. Integer division truncates, so a 100-px width gives
                            // brackets ending at 33 and starting at 66 rather than 67.
                            g.DrawLines(p, new Point[] {
                            new Point(fd.X + fd.Width / 3,         fd.Y),
                            new Point(fd.X,                        fd.Y),
                            new Point(fd.X,                        fd.Y + fd.Height / 3)
						});
                            g.DrawLines(p, new Point[] {
                            new Point(fd.X + fd.Width / 3 * 2,     fd.Y),
                            new Point(fd.Right,                    fd.Y),
                            new Point(fd.Right,                    fd.Y + fd.Height / 3),
						});
                            g.DrawLines(p, new Point[] {
                            new Point(fd.X,                        fd.Y + fd.Height / 3 * 2),
                            new Point(fd.X,                        fd.Bottom),
                            new Point(fd.X + fd.Width / 3,         fd.Bottom)
						});
                            g.DrawLines(p, new Point[] {
                            new Point(fd.X + fd.Width / 3 * 2,     fd.Bottom),
                            new Point(fd.Right,                    fd.Bottom),
                            new Point(fd.Right,                    fd.Y + fd.Height / 3 * 2)
						});
                        }
                    }
                    // 枠オブジェクトを生成
                    using (Pen p = new Pen(color, 2.0f)) {
                        // 枠描画
                        {
                            // The frame brackets repeat the shadow geometry on focusRect with a
                            // 2-px pen. They are drawn after the shadow, so they cover it where
                            // the two overlap.
                            g.DrawLines(p, new Point[] {
                            new Point(focusRect.X + focusRect.Width / 3,       focusRect.Y),
                            new Point(focusRect.X,                             focusRect.Y),
                            new Point(focusRect.X,                             focusRect.Y + focusRect.Height / 3)
						});
                            g.DrawLines(p, new Point[] {
                            new Point(focusRect.X + focusRect.Width / 3 * 2,   focusRect.Y),
                            new Point(focusRect.Right,                         focusRect.Y),
                            new Point(focusRect.Right,                         focusRect.Y + focusRect.Height / 3),
						});
                            g.DrawLines(p, new Point[] {
                            new Point(focusRect.X,                             focusRect.Y + focusRect.Height / 3 * 2),
                            new Point(focusRect.X,                             focusRect.Bottom),
                            new Point(focusRect.X + focusRect.Width / 3,       focusRect.Bottom)
						});
                            g.DrawLines(p, new Point[] {
                            new Point(focusRect.X + focusRect.Width / 3 * 2,   focusRect.Bottom),
                            new Point(focusRect.Right,                         focusRect.Bottom),
                            new Point(focusRect.Right,                         focusRect.Y + focusRect.Height / 3 * 2)
						});
                        }
                    }
                }
                break;

                // 又はその他のフォーカス枠
                default: {
                    // 影オブジェクトを生成
                    using (Pen p = new Pen(bk_color, 1.0f)) {
                        // 影描画
                        g.DrawRectangle(p, fd);
                    }
                    // 枠オブジェクトを生成
                    using (Pen p = new Pen(color, (color == Color.Black) ? 1.0f : 2.0f)) {
                        // 枠描画
                        g.DrawRectangle(p, focusRect);
                    }
                }
                break;
            }
        }


        public static void DrawMovieFrame(Graphics g, Rectangle imageRect, uint movieSize, Color color) {
            // Portrait means strictly taller than wide, so a square rectangle takes the landscape
            // layout.
            bool vertical = imageRect.Height > imageRect.Width;
            Rectangle rectLeftTop, rectRightBottom;

            switch (movieSize) {
                // At Edsx5 and Edsx10 the bands run along the two long sides, and their thickness
                // is derived from the short side.
                case (uint)EdsEvf_Zoom.Edsx5:
                case (uint)EdsEvf_Zoom.Edsx10: {
                    // The rate is 0.078125 and the result is truncated. A 640x480 image gets 37-px
                    // bands at top and bottom (480*0.078125 = 37.5).
                    double movieFrameWidthRate = 160.0 / 2048.0;
                    int movieFrameWidth;
                    if (vertical) {
                        movieFrameWidth = (int)(imageRect.Width * movieFrameWidthRate);
                        rectLeftTop = new Rectangle(imageRect.X, imageRect.Y, movieFrameWidth, imageRect.Height);
                        rectRightBottom = new Rectangle(imageRect.Right - movieFrameWidth, imageRect.Y, movieFrameWidth, imageRect.Height);
                    }
                    else {
                        movieFrameWidth = (int)(imageRect.Height * movieFrameWidthRate);
                        rectLeftTop = new Rectangle(imageRect.X, imageRect.Y, imageRect.Width, movieFrameWidth);
                        rectRightBottom = new Rectangle(imageRect.X, imageRect.Bottom - movieFrameWidth, imageRect.Width, movieFrameWidth);
                    }
                }
                break;

                // At Edsx1 the bands sit on the two short sides, and their thickness is derived
                // from the long side.
                case (uint)EdsEvf_Zoom.Edsx1: {
                    // With this rate a 720x480 image gets 40-px bars at left and right; a 480x720
                    // image gets the same bars at top and bottom.
                    double movieFrameWidthRate = 0.05555555555555558;
                    int movieFrameWidth;
                    if (vertical) {
                        movieFrameWidth = (int)(imageRect.Height * movieFrameWidthRate);
                        rectLeftTop = new Rectangle(imageRect.X, imageRect.Y, imageRect.Width, movieFrameWidth);
                        rectRightBottom = new Rectangle(imageRect.X, imageRect.Bottom - movieFrameWidth, imageRect.Width, movieFrameWidth);
                    }
                    else {
                        movieFrameWidth = (int)(imageRect.Width * movieFrameWidthRate);
                        rectLeftTop = new Rectangle(imageRect.X, imageRect.Y, movieFrameWidth, imageRect.Height);
                        rectRightBottom = new Rectangle(imageRect.Right - movieFrameWidth, imageRect.Y, movieFrameWidth, imageRect.Height);
                    }
                }
                break;

                // Any other size returns before painting, so neither rectangle is used and the
                // image stays unmasked.
                default: {
                    // ユーザー定義のムービーフレームサイズ
                    return;
                }
            }
            // Both bands are filled with one brush, so they share the same color and opacity.
            using (Brush b = new SolidBrush(color)) {
                g.FillRectangle(b, rectLeftTop);
                g.FillRectangle(b, rectRightBottom);
            }
        }

        public static void DrawMovieFrameLine(Graphics g, Rectangle imageRect, uint movieSize, Color color) {
            bool vertical = imageRect.Height > imageRect.Width;
            // Each offset below is the band thickness from DrawMovieFrame minus width-1, which
            // places the 2-px line one pixel nearer the image edge than the band's inner edge.
            // Example: a 640x480 image at Edsx5 gets lines at Y+36 and Bottom-36.
            int width = 2;

            Pen p = new Pen(color, width);

            // The size-to-orientation mapping mirrors DrawMovieFrame: Edsx5 and Edsx10 put lines
            // parallel to the long sides, and Edsx1 puts them parallel to the short sides.
            switch (movieSize) {
                case (uint)EdsEvf_Zoom.Edsx5:
                case (uint)EdsEvf_Zoom.Edsx10: {
                    double movieFrameWidthRate = 160.0 / 2048.0;
                    int movieFrameWidth;
                    if (vertical) {
                        movieFrameWidth = (int)(imageRect.Width * movieFrameWidthRate) - (width - 1);
                        g.DrawLine(p, new Point(imageRect.X + movieFrameWidth, imageRect.Y), new Point(imageRect.X + movieFrameWidth, imageRect.Y + imageRect.Height));
                        g.DrawLine(p, new Point(imageRect.Right - movieFrameWidth, imageRect.Y), new Point(imageRect.Right - movieFrameWidth, imageRect.Y + imageRect.Height));
                    }
                    else {
                        movieFrameWidth = (int)(imageRect.Height * movieFrameWidthRate) - (width - 1);
                        g.DrawLine(p, new Point(imageRect.X, imageRect.Y + movieFrameWidth), new Point(imageRect.Right, imageRect.Y + movieFrameWidth));
                        g.DrawLine(p, new Point(imageRect.X, imageRect.Bottom - movieFrameWidth), new Point(imageRect.Right, imageRect.Bottom - movieFrameWidth));
                    }
                }
                break;

                case (uint)EdsEvf_Zoom.Edsx1: {
                    double movieFrameWidthRate = 0.05555555555555558;
                    int movieFrameWidth;
                    if (vertical) {
                        movieFrameWidth = (int)(imageRect.Height * movieFrameWidthRate) - (width - 1);
                        g.DrawLine(p, new Point(imageRect.X, imageRect.Y + movieFrameWidth), new Point(imageRect.Right, imageRect.Y + movieFrameWidth));
                        g.DrawLine(p, new Point(imageRect.X, imageRect.Bottom - movieFrameWidth), new Point(imageRect.Right, imageRect.Bottom - movieFrameWidth));
                    }
                    else {
                        movieFrameWidth = (int)(imageRect.Width * movieFrameWidthRate) - (width - 1);
                        g.DrawLine(p, new Point(imageRect.X + movieFrameWidth, imageRect.Y), new Point(imageRect.X + movieFrameWidth, imageRect.Y + imageRect.Height));
                        g.DrawLine(p, new Point(imageRect.Right - movieFrameWidth, imageRect.Y), new Point(imageRect.Right - movieFrameWidth, imageRect.Y + imageRect.Height));
                    }
                }
                break;

                // Unlisted sizes draw no line.
                default: {
                    // ユーザー定義のムービーフレームサイズ
                    return;
                }
            }
        }

    }
}
