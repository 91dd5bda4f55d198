/*
 * Shows a small window for stepping a camera's exposure compensation through the values the camera
 * reports as allowed. An OLCWindow draws a panel image, plus one or two marker images at fixed
 * pixel positions, for whichever value is current. A PropertyList holds the allowed values and the
 * current one, and the first, previous, next and last buttons, the mouse wheel and the arrow keys
 * all step it. SetCameraController subscribes to the camera model's events and picks a 1/3-step or
 * 1/2-step layout. The Load handler then reads the current value and list. Each user step updates
 * both local objects, repaints and sends a "setproperty" request to the controller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EDSDKLib;

namespace EOSUtility
{
    /// <summary>
    /// [プロパティ操作]露出補正OLC画面
    /// </summary>
    public class OLCSetExposureCompStep3 : OLCSetBase
    {
        #region ===== フィールド =====

        // 露出補正OLCインスタンス
        private OLCWindow<uint> olc;

        // プロパティ値リストインスタンス
        private PropertyList<uint> propertyList;

        // カメラコントローラ
        private CameraController cameraController;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OLCSetExposureCompStep3()
        {
            // InitializeComponent must run first: it creates the four buttons and wires the Load
            // and Click handlers that the code below relies on.
            InitializeComponent();

            // プロパティ値リスト初期化
            propertyList = new PropertyList<uint>();

            // 露出補正OLC生成
            olc = new OLCWindow<uint>();
            // The constructor builds the same 1/3-step layout as createExposureCompStep3, so
            // OnPaint has a layout to draw before SetCameraController chooses one. Location index
            // 0 is the panel origin. The offset field is declared at the bottom of the class, but
            // field initializers run before the constructor body, so offset is already (42, 6)
            // here and index 0 lands at (42, 6) in the client area.
            olc.addChildLocation(new Point(offset.X, offset.Y));
            // Indexes 1 to 19 are marker slots in one row, 11 px apart and 22 px below the panel
            // origin. For example, index 1 is at (8+42, 22+6) = (50, 28) and index 19 is at
            // (206+42, 28) = (248, 28). The second number of each pair passed to olc.add below
            // refers to one of these indexes.
            olc.addChildLocation(new Point(8 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(19 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(30 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(41 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(52 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(63 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(74 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(85 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(96 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(107 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(118 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(129 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(140 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(151 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(162 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(173 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(184 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(195 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(206 + offset.X, 22 + offset.Y));

            // One marker bitmap is shared by every slot. Each olc.add call pairs location index 0
            // with the panel image and one or two slot indexes with this marker image.
            Image point = CaptureResource.EU_EXP_POINT_SET_STEP3_C; // 値位置ポイント画像

            //▼値位置
            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xE8,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(1, point));

            // Each call registers one camera property value together with the images to draw when
            // that value is current. The hex codes are used exactly as they are matched against
            // the camera's reported value, so they must not be reordered or rewritten.
            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xEB,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(2, point));

            // Some values light two neighbouring slots instead of one. Here slots 2 and 3 are both
            // marked. The same pattern repeats for slots 5–6, 8–9, 11–12, 14–15 and 17–18.
            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xEC,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(2, point),
                            new KeyValuePair<int, Image>(3, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xED,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(3, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xF0,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(4, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xF3,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(5, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xF4,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(5, point),
                            new KeyValuePair<int, Image>(6, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xF5,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(6, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xF8,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(7, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xFB,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(8, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xFC,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(8, point),
                            new KeyValuePair<int, Image>(9, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xFD,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(9, point));

            // This entry sits at slot 10, the middle of slots 1 to 19, with nine slots on each
            // side.
            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x00,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(10, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x03,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(11, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x04,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(11, point),
                            new KeyValuePair<int, Image>(12, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x05,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(12, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x08,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(13, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x0B,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(14, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x0C,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(14, point),
                            new KeyValuePair<int, Image>(15, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x0D,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(15, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x10,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(16, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x13,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(17, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x14,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(17, point),
                            new KeyValuePair<int, Image>(18, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x15,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(18, point));

            // This is the last of the 25 entries in this layout, at slot 19, the rightmost marker
            // position registered above.
            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x18,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(19, point));
        }



        /// <summary>
        /// 1/3段ステップ用OLC生成
        /// </summary>
        private void createExposureCompStep3()
        {
            // Only the child locations are cleared before they are rebuilt. The value entries are
            // added again below with the same indexes, so each index must still map to the same
            // pixel position as in the constructor.
            olc.clearChildLocation();
            // Index 0 is again the panel origin at offset. These positions must stay in step with
            // the constructor's copy, because both set up the 1/3-step layout.
            olc.addChildLocation(new Point(offset.X, offset.Y));
            // The 1/3-step slot positions are 11 px apart: 8, 19, 30 … 206, each plus offset.X,
            // and all of them at 22 + offset.Y.
            olc.addChildLocation(new Point(8 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(19 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(30 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(41 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(52 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(63 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(74 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(85 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(96 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(107 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(118 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(129 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(140 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(151 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(162 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(173 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(184 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(195 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(206 + offset.X, 22 + offset.Y));

            // This re-registers the same 25 values and slot indexes as the constructor, using the
            // 1/3-step panel and marker images.
            Image point = CaptureResource.EU_EXP_POINT_SET_STEP3_C; // 値位置ポイント画像

            //▼値位置
            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xE8,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(1, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xEB,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(2, point));

            // As in the constructor, a value marked on two slots lights both of them, here slots 2
            // and 3.
            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xEC,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(2, point),
                            new KeyValuePair<int, Image>(3, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xED,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(3, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xF0,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(4, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xF3,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(5, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xF4,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(5, point),
                            new KeyValuePair<int, Image>(6, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xF5,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(6, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xF8,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(7, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xFB,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(8, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xFC,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(8, point),
                            new KeyValuePair<int, Image>(9, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xFD,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(9, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x00,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(10, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x03,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(11, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x04,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(11, point),
                            new KeyValuePair<int, Image>(12, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x05,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(12, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x08,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(13, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x0B,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(14, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x0C,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(14, point),
                            new KeyValuePair<int, Image>(15, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x0D,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(15, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x10,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(16, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x13,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(17, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x14,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(17, point),
                            new KeyValuePair<int, Image>(18, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x15,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(18, point));

            // This is the rightmost 1/3-step entry, at slot 19, which matches the last location
            // added above.
            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x18,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_SET_STEP3_C),
                            new KeyValuePair<int, Image>(19, point));
        }

        /// <summary>
        /// 1/2段ステップ用OLC生成
        /// </summary>
        private void createExposureCompStep2()
        {
            // The 1/2-step layout has fewer, wider slots: 13 marker positions, 16 px apart, plus
            // the panel origin at index 0.
            olc.clearChildLocation();
            olc.addChildLocation(new Point(offset.X, offset.Y));
            // Worked positions: slot 1 is at (11+42, 22+6) = (53, 28) and slot 13 is at (203+42,
            // 28) = (245, 28). Any slot index passed to olc.add below must fall within 0 to 13.
            olc.addChildLocation(new Point(11 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(27 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(43 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(59 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(75 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(91 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(107 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(123 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(139 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(155 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(171 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(187 + offset.X, 22 + offset.Y));
            olc.addChildLocation(new Point(203 + offset.X, 22 + offset.Y));

            // This layout uses its own panel and marker images. Its 17 value entries are a subset
            // of the codes registered in the 1/3-step layout.
            Image point = CaptureResource.EU_EXP_POINT_SET_STEP2_C; // 値位置ポイント画像

            //▼値位置
            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xF0,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_SET_PANEL_STEP2_C),
                            new KeyValuePair<int, Image>(1, point));

            // Every entry pairs panel slot 0 with one or two marker slots, the same as in the
            // 1/3-step layout but numbered against the 16 px spacing.
            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xF3,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_SET_PANEL_STEP2_C),
                            new KeyValuePair<int, Image>(2, point));

            // Two-slot entries in this layout light slots 2–3, 5–6, 8–9 and 11–12.
            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xF4,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_SET_PANEL_STEP2_C),
                            new KeyValuePair<int, Image>(2, point),
                            new KeyValuePair<int, Image>(3, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xF5,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_SET_PANEL_STEP2_C),
                            new KeyValuePair<int, Image>(3, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xF8,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_SET_PANEL_STEP2_C),
                            new KeyValuePair<int, Image>(4, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xFB,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_SET_PANEL_STEP2_C),
                            new KeyValuePair<int, Image>(5, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xFC,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_SET_PANEL_STEP2_C),
                            new KeyValuePair<int, Image>(5, point),
                            new KeyValuePair<int, Image>(6, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0xFD,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_SET_PANEL_STEP2_C),
                            new KeyValuePair<int, Image>(6, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x00,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_SET_PANEL_STEP2_C),
                            new KeyValuePair<int, Image>(7, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x03,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_SET_PANEL_STEP2_C),
                            new KeyValuePair<int, Image>(8, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x04,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_SET_PANEL_STEP2_C),
                            new KeyValuePair<int, Image>(8, point),
                            new KeyValuePair<int, Image>(9, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x05,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_SET_PANEL_STEP2_C),
                            new KeyValuePair<int, Image>(9, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x08,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_SET_PANEL_STEP2_C),
                            new KeyValuePair<int, Image>(10, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x0B,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_SET_PANEL_STEP2_C),
                            new KeyValuePair<int, Image>(11, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x0C,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_SET_PANEL_STEP2_C),
                            new KeyValuePair<int, Image>(11, point),
                            new KeyValuePair<int, Image>(12, point));

            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x0D,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_SET_PANEL_STEP2_C),
                            new KeyValuePair<int, Image>(12, point));

            // The last 1/2-step entry is at slot 13, the last location added above.
            this.olc.add(this, OLCItem.ItemStatus.PLUS, 0x10,
                            new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_SET_PANEL_STEP2_C),
                            new KeyValuePair<int, Image>(13, point));

        }

        #endregion

        #region ===== イベント処理 =====

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paint runs first, so the OLC images are drawn over the form background. The
            // null check on olc guards a paint that arrives before the constructor has finished
            // assigning it.
            base.OnPaint(e);
            if (this.olc != null)
            {
                // The OLC draws the images registered for its CurrentValue at their child
                // locations, on this form's graphics.
                this.olc.OnPaint(this, e);
            }
        }

        /// <summary>
        /// カメラコントローラ設定
        /// </summary>
        /// <param name="cameraController"></param>
        public void SetCameraController(CameraController cameraController)
        {
            // This must be called before the form loads. The Load handler returns early when
            // cameraController is null, which skips the initial value and list read.
            this.cameraController = cameraController;
            // These events can be raised off the UI thread. Both handlers re-post themselves with
            // BeginInvoke before they touch controls. The subscriptions are removed in Dispose.
            this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
            this.cameraController.CameraModel.PropertyDescChanged += new PropertyDescChangedEventHandler(updateList);

            // 露出補正ステップに応じたOLC生成
            if (this.cameraController.CameraModel.IsExposureComp2Step)
            {
                // The step mode is read only once, here. A change of the camera's step setting
                // after this call does not rebuild the layout.
                createExposureCompStep2();
                return;
            }
            // 1/3-step is the layout used whenever the model does not report 2-step.
            createExposureCompStep3();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OLCSetExposureCompStep3_Load(object sender, EventArgs e)
        {
            // Without a controller the form keeps its assigned location and shows nothing from the
            // camera. With one, the form is moved left and up by offset (42, 6). Because the panel
            // is drawn at offset inside the client area, this moves it back to the screen point
            // the form was originally given.
            if (cameraController == null)
            {
                return;
            }

            // 位置補正
            this.Location = new System.Drawing.Point(this.Location.X - offset.X, this.Location.Y - offset.Y);

            // プロパティ値反映
            updateValue(cameraController.CameraModel,
                new PropertyChangedEventArgs((uint)PropertyID.ExposureCompensation,
                                             0,
                                             cameraController.CameraModel.ExposureCompensation));

            // The current value and the allowed list are pushed through the same handlers the
            // model events use, so the first display takes the same path as later updates. The
            // list update also sets the button states, and only after that is the timer enabled.
            updateList(cameraController.CameraModel,
                        new PropertyDescChangedEventArgs((uint)PropertyID.ExposureCompensation,
                                                         cameraController.CameraModel.ExposureCompensationDesc));

            // タイマ有効化
            this.timer.Enabled = true;
        }

        #endregion

        #region ===== プロパティ値更新 =====

        /// <summary>
        /// プロパティ値更新の値部更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void updateValue(object sender, PropertyChangedEventArgs e)
        {

            // 撮影情報変更
            if (e.PropertyID == (uint)PropertyID.ExposureCompensation)
            {
                // When called from a worker thread, the handler queues a call to itself on the UI
                // thread with the same arguments and returns. The real work then runs on the
                // second, UI-thread pass.
                if (this.InvokeRequired)
                {
                    PropertyChangedEventHandler eventHandler = new PropertyChangedEventHandler(updateValue);
                    this.BeginInvoke(eventHandler, sender, e);
                    return;
                }

                // プロパティ値更新
                this.olc.CurrentValue = (uint)e.Data;
                // The OLC (for drawing) and the PropertyList (for stepping) each keep their own
                // current value. Both must be set, or the markers and the button navigation fall
                // out of step.
                this.propertyList.CurrentValue = (uint)e.Data;

                // OLC画面再描画
                this.Invalidate();
            }

            // カメラ切断
            if (e.PropertyID == (uint)PropertyID.DisconnectCamera)
            {
                // A disconnect notice also arrives through PropertyChanged, and it is marshalled
                // the same way before the form closes itself.
                if (this.InvokeRequired)
                {
                    PropertyChangedEventHandler eventHandler = new PropertyChangedEventHandler(updateValue);
                    this.BeginInvoke(eventHandler, sender, e);
                    return;
                }

                // 画面を閉じる
                this.Close();
            }
        }

        /// <summary>
        /// プロパティ値更新のリスト情報更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void updateList(object sender, PropertyDescChangedEventArgs e)
        {

            // 露出補正
            if (e.PropertyID == (uint)PropertyID.ExposureCompensation)
            {

                // Same marshalling as updateValue: the handler re-posts itself to the UI thread
                // and returns.
                if (this.InvokeRequired)
                {
                    PropertyDescChangedEventHandler eventHandler = new PropertyDescChangedEventHandler(updateList);
                    this.BeginInvoke(eventHandler, sender, e);
                    return;
                }

                // 露出補正設定可能値が0件の場合
                if (e.PropertyDesc.NumElements == 0)
                {
                    // If the camera reports no allowed values, there is nothing to step through,
                    // so the window closes instead of showing an empty control.
                    this.Close();
                    return;
                }

                this.Enabled = (e.PropertyDesc.NumElements == 0) ? false : true;

                // プロパティ値更新
                List<uint> newList = new List<uint>();
                // The allowed list is rebuilt from the first NumElements entries of PropDesc, in
                // the camera's order. That order sets what prev, next, first and last mean in the
                // PropertyList.
                for (int i = 0; i < e.PropertyDesc.NumElements; i++)
                {
                    newList.Add((uint)e.PropertyDesc.PropDesc[i]);
                }
                // The list is replaced as a whole. The button states are then recomputed against
                // the new list and the current value the PropertyList already holds.
                this.propertyList.AvailableList = newList;
                // The button enabled states depend on where the current value sits in the new
                // list, so they are refreshed before the repaint.
                this.updateButton();

                // OLC画面再描画
                this.Invalidate();
            }

        }
        #endregion

        #region ===== ボタン処理 =====
        /// <summary>
        /// 前値へボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            // Without a controller, clicks do nothing. Otherwise the step is applied locally first
            // and then sent to the camera.
            if (cameraController == null)
            {
                return;
            }

            // プロパティ値更新
            uint newValue = this.propertyList.prev();
            // The display is updated at once from the locally chosen value. When the camera later
            // raises PropertyChanged for this property, updateValue overwrites both current values
            // with the value the camera reports.
            this.olc.CurrentValue = newValue;

            // OLC画面再描画
            this.Invalidate();

            // 値情報依頼(プロパティ値)
            this.cameraController.actionPerformed("setproperty",
                                                    new PropertyChangedEventArgs((uint)PropertyID.ExposureCompensation,
                                                                                 0,
                                                                                 4,
                                                                                 newValue));
            // After the move, the buttons are re-enabled or disabled for the new position. For
            // example, stepping onto the first value disables the previous button when canPrev
            // returns false there.
            updateButton();
        }

        /// <summary>
        /// 次値へボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Same flow as btnPrev_Click, but stepping forward through the allowed list.
            if (cameraController == null)
            {
                return;
            }
            // プロパティ値更新
            uint newValue = this.propertyList.next();
            // The OLC takes the value returned by next(), so the marker moves before the camera
            // confirms the change.
            this.olc.CurrentValue = newValue;

            // OLC画面再描画
            this.Invalidate();

            // 値情報依頼(プロパティ値)
            this.cameraController.actionPerformed("setproperty",
                                                    new PropertyChangedEventArgs((uint)PropertyID.ExposureCompensation,
                                                                                 0,
                                                                                 4,
                                                                                 newValue));
            // Button states are recalculated for the new position in the list.
            updateButton();
        }

        /// <summary>
        /// 末尾値へ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLast_Click(object sender, EventArgs e)
        {
            // This jumps straight to the end of the allowed list. The rest of the flow matches the
            // single-step buttons.
            if (cameraController == null)
            {
                return;
            }
            // プロパティ値更新
            uint newValue = this.propertyList.last();
            // The value returned by last() becomes the drawn value and the value sent in the
            // request below.
            this.olc.CurrentValue = newValue;

            // OLC画面再描画
            this.Invalidate();

            // 値情報依頼(プロパティ値)
            this.cameraController.actionPerformed("setproperty",
                                                    new PropertyChangedEventArgs((uint)PropertyID.ExposureCompensation,
                                                                                 0,
                                                                                 4,
                                                                                 newValue));
            updateButton();
        }

        /// <summary>
        /// 先頭値へ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            // This jumps to the start of the allowed list. The flow is otherwise the same as the
            // other buttons.
            if (cameraController == null)
            {
                return;
            }
            // プロパティ値更新
            uint newValue = this.propertyList.first();
            // The value returned by first() becomes the drawn value and the value sent in the
            // request below.
            this.olc.CurrentValue = newValue;

            // OLC画面再描画
            this.Invalidate();

            // 値情報依頼(プロパティ値)
            this.cameraController.actionPerformed("setproperty",
                                                    new PropertyChangedEventArgs((uint)PropertyID.ExposureCompensation,
                                                                                 0,
                                                                                 4,
                                                                                 newValue));
            updateButton();
        }

        /// <summary>
        /// The enabled state of all four buttons is taken from the PropertyList's can-checks for
        /// its current position. Focus is then returned to the form, so that arrow keys and the
        /// wheel keep reaching it after a click.
        /// </summary>
        public void updateButton()
        {
            // 前値へ
            this.btnPrev.Enabled = this.propertyList.canPrev();

            // 次値へ
            this.btnNext.Enabled = this.propertyList.canNext();

            // 先頭値へ
            this.btnFirst.Enabled = this.propertyList.canFirst();

            // 末尾値へ
            this.btnLast.Enabled = this.propertyList.canLast();


            // フォーカス設定
            this.Focus();
        }

        #endregion

        #region ===== ホイール・キー操作関連 =====

        /// <summary>
        /// Wheel up steps forward and any other delta steps back. This also includes a delta of
        /// zero.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            // ホイールアップ
            if (e.Delta > 0)
            {
                // The can-check is made here because the click handlers themselves move the list
                // without checking the ends.
                if (this.propertyList.canNext())
                {
                    btnNext_Click(this, EventArgs.Empty);
                }
            }
            // ホイールダウン
            else
            {
                // A step back happens only when the list reports a previous value, so the wheel
                // does nothing at the first entry.
                if (this.propertyList.canPrev())
                {
                    btnPrev_Click(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Arrow keys are handled here, because ProcessDialogKey sees them before normal key
        /// dispatch. Left and right step by one, down jumps to the first value and up jumps to the
        /// last.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // The key code is masked out, so Left with a modifier held (for example Shift+Left)
            // still steps back.
            if ((keyData & Keys.KeyCode) == Keys.Left)
            {
                if (this.propertyList.canPrev())
                {
                    btnPrev_Click(this, EventArgs.Empty);
                }
                // Returning true marks the key as handled, even when no step was possible. The
                // base class then does no further processing of Left or Right.
                return true;
            }
            if ((keyData & Keys.KeyCode) == Keys.Right)
            {
                if (this.propertyList.canNext())
                {
                    btnNext_Click(this, EventArgs.Empty);
                }
                return true;
            }
            // Down and Up do their jump and then also pass the key on to base processing below.
            if ((keyData & Keys.KeyCode) == Keys.Down)
            {
                if (this.propertyList.canFirst())
                {
                    btnFirst_Click(this, EventArgs.Empty);
                }
            }

            if ((keyData & Keys.KeyCode) == Keys.Up)
            {
                if (this.propertyList.canLast())
                {
                    btnLast_Click(this, EventArgs.Empty);
                }
            }
            // All other keys get the standard dialog-key handling.
            return base.ProcessDialogKey(keyData);
        }

        #endregion

        #region ===== 終了処理 =====

        /// <summary>
        /// 後始末
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // This releases the designer's component container when disposing from code.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The camera model's events hold delegates that point at this form. Unsubscribing
            // stops later events from reaching a disposed form.
            if (disposing && (cameraController != null))
            {
                // The same method groups that were subscribed in SetCameraController are removed
                // here. Delegates built from the same instance method compare equal, so the
                // removal matches those subscriptions.
                cameraController.CameraModel.PropertyChanged -= updateValue;
                cameraController.CameraModel.PropertyDescChanged -= updateList;
            }
            // The base class disposal runs last, after this form's own handlers have been
            // detached.
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnFirst = new CustomControl.BitmapButton();
            this.btnPrev = new CustomControl.BitmapButton();
            this.btnNext = new CustomControl.BitmapButton();
            this.btnLast = new CustomControl.BitmapButton();
            this.SuspendLayout();
            // 
            // btnFirst
            // 
            this.btnFirst.BackColor = System.Drawing.Color.Transparent;
            this.btnFirst.FlatAppearance.BorderSize = 0;
            this.btnFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFirst.ForeColor = System.Drawing.Color.Transparent;
            this.btnFirst.Image = null;
            this.btnFirst.ImageClicked = global::EOSUtility.CaptureResource.EU_SET_TOP_C;
            this.btnFirst.ImageDisabled = global::EOSUtility.CaptureResource.EU_SET_TOP_D;
            this.btnFirst.ImageFocused = global::EOSUtility.CaptureResource.EU_SET_Top_N;
            this.btnFirst.ImageMouseOver = global::EOSUtility.CaptureResource.EU_SET_TOP_R;
            this.btnFirst.ImageNormal = global::EOSUtility.CaptureResource.EU_SET_Top_N;
            this.btnFirst.Location = new System.Drawing.Point(3, 5);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(16, 32);
            this.btnFirst.TabIndex = 7;
            this.btnFirst.TabStop = false;
            this.btnFirst.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnFirst.TransparentColor = System.Drawing.Color.Empty;
            this.btnFirst.UseVisualStyleBackColor = true;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.BackColor = System.Drawing.Color.Transparent;
            this.btnPrev.FlatAppearance.BorderSize = 0;
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrev.ForeColor = System.Drawing.Color.Transparent;
            this.btnPrev.Image = null;
            this.btnPrev.ImageClicked = global::EOSUtility.CaptureResource.EU_SET_PREV_C;
            this.btnPrev.ImageDisabled = global::EOSUtility.CaptureResource.EU_SET_PREV_D;
            this.btnPrev.ImageFocused = global::EOSUtility.CaptureResource.EU_SET_PREV_N;
            this.btnPrev.ImageMouseOver = global::EOSUtility.CaptureResource.EU_SET_PREV_R;
            this.btnPrev.ImageNormal = global::EOSUtility.CaptureResource.EU_SET_PREV_N;
            this.btnPrev.Location = new System.Drawing.Point(23, 5);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(16, 32);
            this.btnPrev.TabIndex = 8;
            this.btnPrev.TabStop = false;
            this.btnPrev.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnPrev.TransparentColor = System.Drawing.Color.Empty;
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.ForeColor = System.Drawing.Color.Transparent;
            this.btnNext.Image = null;
            this.btnNext.ImageClicked = global::EOSUtility.CaptureResource.EU_SET_NEXT_C;
            this.btnNext.ImageDisabled = global::EOSUtility.CaptureResource.EU_SET_NEXT_D;
            this.btnNext.ImageFocused = global::EOSUtility.CaptureResource.EU_SET_NEXT_N;
            this.btnNext.ImageMouseOver = global::EOSUtility.CaptureResource.EU_SET_NEXT_R;
            this.btnNext.ImageNormal = global::EOSUtility.CaptureResource.EU_SET_NEXT_N;
            this.btnNext.Location = new System.Drawing.Point(266, 5);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(16, 32);
            this.btnNext.TabIndex = 5;
            this.btnNext.TabStop = false;
            this.btnNext.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnNext.TransparentColor = System.Drawing.Color.Empty;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnLast
            // 
            this.btnLast.BackColor = System.Drawing.Color.Transparent;
            this.btnLast.FlatAppearance.BorderSize = 0;
            this.btnLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLast.ForeColor = System.Drawing.Color.Transparent;
            this.btnLast.Image = null;
            this.btnLast.ImageClicked = global::EOSUtility.CaptureResource.EU_SET_END_C;
            this.btnLast.ImageDisabled = global::EOSUtility.CaptureResource.EU_SET_END_D;
            this.btnLast.ImageFocused = global::EOSUtility.CaptureResource.EU_SET_END_N;
            this.btnLast.ImageMouseOver = global::EOSUtility.CaptureResource.EU_SET_END_R;
            this.btnLast.ImageNormal = global::EOSUtility.CaptureResource.EU_SET_END_N;
            this.btnLast.Location = new System.Drawing.Point(286, 5);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(16, 32);
            this.btnLast.TabIndex = 6;
            this.btnLast.TabStop = false;
            this.btnLast.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnLast.TransparentColor = System.Drawing.Color.Empty;
            this.btnLast.UseVisualStyleBackColor = true;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // OLCSetExposureCompStep3
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(15, 15, 15);
            this.ClientSize = new System.Drawing.Size(305, 43);
            this.Controls.Add(this.btnFirst);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnLast);
            this.DoubleBuffered = true;
            this.Name = "OLCSetExposureCompStep3";
            this.Load += new System.EventHandler(this.OLCSetExposureCompStep3_Load);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The buttons sit in a 305×43 client area: first at x=3, previous at 23, next at 266 and
        /// last at 286, each 16×32. The OLC slots lie between the previous and next buttons.
        /// </summary>
        private CustomControl.BitmapButton btnFirst;
        private CustomControl.BitmapButton btnPrev;
        private CustomControl.BitmapButton btnNext;
        private CustomControl.BitmapButton btnLast;

        #endregion
        // 座標位置
        private readonly Point offset = new Point(42, 6);
    }
}
