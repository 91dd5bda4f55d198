/*
 * Implements a 96 by 32 pixel control that shows and changes camera property 0x100 as one of a
 * fixed set of UInt32 codes. Each code is tied to four drawing-object names in an OLCWindow.
 * Initialize registers those images and an initial code. setCameraController must then be called
 * to subscribe to the camera model's value and description events and, for CameraModelK261, to add
 * further images. updateList fills the PropertyList with the codes the camera offers and
 * updateValue records the code the camera reports, while prev, next, first and last step through
 * that list, show the new code at once and send it to the camera through actionPerformed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility{
    /// <summary>
    /// 画像品質設定コンポーネント
    /// </summary>
    class OLCImageQuality : OLCItem
    {

	//--------------------------------------------------
	//メンバ
	//--------------------------------------------------
        private OLCWindow<UInt32> olc;
        /// <summary>
        /// Holds the codes the camera currently accepts and the current code; every step method and
        /// every can* query reads it, and updateList and updateValue keep it in step with the
        /// camera.
        /// </summary>
        private PropertyList<UInt32> propertyList;
        /// <summary>
        /// Stays null until setCameraController runs; prev, next, first, last and showSettingDialog
        /// return without doing anything while it is null.
        /// </summary>
        private CameraController cameraController;

        /// <summary>
        /// Location key returned by olc.addChildLocation for point (0,0); every image registration
        /// passes it, so all images are placed at the same position within the control.
        /// </summary>
        private String loc_base;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit Dispose call; during
            // finalization only the base class runs.
            if( disposing )
            {
                // The null check lets Dispose run even when components was never assigned.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // Runs in both cases so the base control can release its own resources.
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

	//--------------------------------------------------
	//初期化
	//--------------------------------------------------
        /// <summary>
        /// 新しいインスタンスを生成する
        /// </summary>
        public OLCImageQuality()
        {
            // The constructor only builds the image table, so the control can show its initial
            // code before any camera is attached.
            Initialize();
        }
        private void Initialize()
        {
            this.Size            = new Size(96, 32);
            // Created before any event handler is wired, so updateValue, updateList and the step
            // methods always find a list.
            propertyList         = new PropertyList<UInt32>();
            // Turns on PropertyList's cyclic stepping; what prev and next return at either end of
            // the list, and what the can* methods report, follow from this setting inside
            // PropertyList.
            propertyList.IsCyclic= true;
            // Inherited OLCItem setting that reverses how mouse wheel movement maps onto the step
            // methods.
            mouseWheelReverse    = true;

            // OLC を生成します。
            olc = new OLCWindow<UInt32>();
            // Forwards this control's StatusChanged event to olc, so the drawing state olc chooses
            // follows the control's status.
            this.StatusChanged += new EventHandler(olc.StatusChanged);

            // 相対位置設定
            loc_base=olc.addChildLocation(new Point(0,0));

            // OLC の有効サイズを確定する
            olc.setOlcSize(this.Size);

	    // 値と描画オブジェクト名の関連付け
            olc.addNormal(   0x00640F0F,    loc_base,"EU_IMG_RAW_N" );
            // Each code is registered through four calls: addNormal, addMouseOver, addFocused and
            // addDisable. Each call names one drawing object and uses loc_base. When adding a
            // code, keep the four together so every display state has a name.
            olc.addMouseOver(0x00640F0F,    loc_base,"EU_IMG_RAW_R" );
            olc.addFocused(  0x00640F0F,    loc_base,"EU_IMG_RAW_C" );
            olc.addDisable(  0x00640F0F,    loc_base,"EU_IMG_RAW_D" );
            olc.addNormal(   0x00640010,    loc_base,"EU_IMG_RAW_L_N" );
            olc.addMouseOver(0x00640010,    loc_base,"EU_IMG_RAW_L_R" );
            olc.addFocused(  0x00640010,    loc_base,"EU_IMG_RAW_L_C" );
            olc.addDisable(  0x00640010,    loc_base,"EU_IMG_RAW_L_D" );
            olc.addNormal(   0x00640510,    loc_base,"EU_IMG_RAW_M1_N" );
            olc.addMouseOver(0x00640510,    loc_base,"EU_IMG_RAW_M1_R" );
            olc.addFocused(  0x00640510,    loc_base,"EU_IMG_RAW_M1_C" );
            olc.addDisable(  0x00640510,    loc_base,"EU_IMG_RAW_M1_D" );
            olc.addNormal(   0x00640610,    loc_base,"EU_IMG_RAW_M2_N" );
            olc.addMouseOver(0x00640610,    loc_base,"EU_IMG_RAW_M2_R" );
            olc.addFocused(  0x00640610,    loc_base,"EU_IMG_RAW_M2_C" );
            olc.addDisable(  0x00640610,    loc_base,"EU_IMG_RAW_M2_D" );
            olc.addNormal(   0x00640210,    loc_base,"EU_IMG_RAW_S_N" );
            olc.addMouseOver(0x00640210,    loc_base,"EU_IMG_RAW_S_R" );
            olc.addFocused(  0x00640210,    loc_base,"EU_IMG_RAW_S_C" );
            olc.addDisable(  0x00640210,    loc_base,"EU_IMG_RAW_S_D" );
            olc.addNormal(   0x00640813,    loc_base,"EU_IMG_RAW_S2_N" );
            olc.addMouseOver(0x00640813,    loc_base,"EU_IMG_RAW_S2_R" );
            olc.addFocused(  0x00640813,    loc_base,"EU_IMG_RAW_S2_C" );
            olc.addDisable(  0x00640813,    loc_base,"EU_IMG_RAW_S2_D" );
            olc.addNormal(   0x00640913,    loc_base,"EU_IMG_RAW_S3_N" );
            olc.addMouseOver(0x00640913,    loc_base,"EU_IMG_RAW_S3_R" );
            olc.addFocused(  0x00640913,    loc_base,"EU_IMG_RAW_S3_C" );
            olc.addDisable(  0x00640913,    loc_base,"EU_IMG_RAW_S3_D" );
            olc.addNormal(   0x00100F0F,    loc_base,"EU_IMG_L_N" );
            olc.addMouseOver(0x00100F0F,    loc_base,"EU_IMG_L_R" );
            olc.addFocused(  0x00100F0F,    loc_base,"EU_IMG_L_C" );
            olc.addDisable(  0x00100F0F,    loc_base,"EU_IMG_L_D" );
            olc.addNormal(   0x05100F0F,    loc_base,"EU_IMG_M1_N" );
            olc.addMouseOver(0x05100F0F,    loc_base,"EU_IMG_M1_R" );
            olc.addFocused(  0x05100F0F,    loc_base,"EU_IMG_M1_C" );
            olc.addDisable(  0x05100F0F,    loc_base,"EU_IMG_M1_D" );
            olc.addNormal(   0x06100F0F,    loc_base,"EU_IMG_M2_N" );
            olc.addMouseOver(0x06100F0F,    loc_base,"EU_IMG_M2_R" );
            olc.addFocused(  0x06100F0F,    loc_base,"EU_IMG_M2_C" );
            olc.addDisable(  0x06100F0F,    loc_base,"EU_IMG_M2_D" );
            olc.addNormal(   0x02100F0F,    loc_base,"EU_IMG_S_N" );
            olc.addMouseOver(0x02100F0F,    loc_base,"EU_IMG_S_R" );
            olc.addFocused(  0x02100F0F,    loc_base,"EU_IMG_S_C" );
            olc.addDisable(  0x02100F0F,    loc_base,"EU_IMG_S_D" );
            olc.addNormal(   0x08130F0F,    loc_base,"EU_IMG_S2_N" );
            olc.addMouseOver(0x08130F0F,    loc_base,"EU_IMG_S2_R" );
            olc.addFocused(  0x08130F0F,    loc_base,"EU_IMG_S2_C" );
            olc.addDisable(  0x08130F0F,    loc_base,"EU_IMG_S2_D" );
            olc.addNormal(   0x09130F0F,    loc_base,"EU_IMG_S3_N" );
            olc.addMouseOver(0x09130F0F,    loc_base,"EU_IMG_S3_R" );
            olc.addFocused(  0x09130F0F,    loc_base,"EU_IMG_S3_C" );
            olc.addDisable(  0x09130F0F,    loc_base,"EU_IMG_S3_D" );
            olc.addNormal(   0x02640F0F,    loc_base,"EU_IMG_SRAW_N" );
            olc.addMouseOver(0x02640F0F,    loc_base,"EU_IMG_SRAW_R" );
            olc.addFocused(  0x02640F0F,    loc_base,"EU_IMG_SRAW_C" );
            olc.addDisable(  0x02640F0F,    loc_base,"EU_IMG_SRAW_D" );
            olc.addNormal(   0x02640010,    loc_base,"EU_IMG_SRAW_L_N" );
            olc.addMouseOver(0x02640010,    loc_base,"EU_IMG_SRAW_L_R" );
            olc.addFocused(  0x02640010,    loc_base,"EU_IMG_SRAW_L_C" );
            olc.addDisable(  0x02640010,    loc_base,"EU_IMG_SRAW_L_D" );

            olc.addNormal(   0x02640510,    loc_base,"EU_IMG_SRAW_M1_N" );
            olc.addMouseOver(0x02640510,    loc_base,"EU_IMG_SRAW_M1_R" );
            olc.addFocused(  0x02640510,    loc_base,"EU_IMG_SRAW_M1_C" );
            olc.addDisable(  0x02640510,    loc_base,"EU_IMG_SRAW_M1_D" );
            olc.addNormal(   0x02640610,    loc_base,"EU_IMG_SRAW_M2_N" );
            olc.addMouseOver(0x02640610,    loc_base,"EU_IMG_SRAW_M2_R" );
            olc.addFocused(  0x02640610,    loc_base,"EU_IMG_SRAW_M2_C" );
            olc.addDisable(  0x02640610,    loc_base,"EU_IMG_SRAW_M2_D" );
            olc.addNormal(   0x02640210,    loc_base,"EU_IMG_SRAW_S_N" );
            olc.addMouseOver(0x02640210,    loc_base,"EU_IMG_SRAW_S_R" );
            olc.addFocused(  0x02640210,    loc_base,"EU_IMG_SRAW_S_C" );
            olc.addDisable(  0x02640210,    loc_base,"EU_IMG_SRAW_S_D" );
            olc.addNormal(   0x02640813,    loc_base,"EU_IMG_SRAW_S2_N" );
            olc.addMouseOver(0x02640813,    loc_base,"EU_IMG_SRAW_S2_R" );
            olc.addFocused(  0x02640813,    loc_base,"EU_IMG_SRAW_S2_C" );
            olc.addDisable(  0x02640813,    loc_base,"EU_IMG_SRAW_S2_D" );
            olc.addNormal(   0x02640913,    loc_base,"EU_IMG_SRAW_S3_N" );
            olc.addMouseOver(0x02640913,    loc_base,"EU_IMG_SRAW_S3_R" );
            olc.addFocused(  0x02640913,    loc_base,"EU_IMG_SRAW_S3_C" );
            olc.addDisable(  0x02640913,    loc_base,"EU_IMG_SRAW_S3_D" );
            // RAW+JPEG
            olc.addNormal(   0x00640013,    loc_base,"EU_IMG_RAW_LF_N" );
            olc.addMouseOver(0x00640013,    loc_base,"EU_IMG_RAW_LF_R" );
            olc.addFocused(  0x00640013,    loc_base,"EU_IMG_RAW_LF_C" );
            olc.addDisable(  0x00640013,    loc_base,"EU_IMG_RAW_LF_D" );
            olc.addNormal(   0x00640113,    loc_base,"EU_IMG_RAW_MF_N" );
            olc.addMouseOver(0x00640113,    loc_base,"EU_IMG_RAW_MF_R" );
            olc.addFocused(  0x00640113,    loc_base,"EU_IMG_RAW_MF_C" );
            olc.addDisable(  0x00640113,    loc_base,"EU_IMG_RAW_MF_D" );
            olc.addNormal(   0x00640213,    loc_base,"EU_IMG_RAW_SF_N" );
            olc.addMouseOver(0x00640213,    loc_base,"EU_IMG_RAW_SF_R" );
            olc.addFocused(  0x00640213,    loc_base,"EU_IMG_RAW_SF_C" );
            olc.addDisable(  0x00640213,    loc_base,"EU_IMG_RAW_SF_D" );
            olc.addNormal(   0x00640712,    loc_base,"EU_IMG_RAW_S1N_N" );
            olc.addMouseOver(0x00640712,    loc_base,"EU_IMG_RAW_S1N_R" );
            olc.addFocused(  0x00640712,    loc_base,"EU_IMG_RAW_S1N_C" );
            olc.addDisable(  0x00640712,    loc_base,"EU_IMG_RAW_S1N_D" );
            olc.addNormal(   0x00640713,    loc_base,"EU_IMG_RAW_S1F_N" );
            olc.addMouseOver(0x00640713,    loc_base,"EU_IMG_RAW_S1F_R" );
            olc.addFocused(  0x00640713,    loc_base,"EU_IMG_RAW_S1F_C" );
            olc.addDisable(  0x00640713,    loc_base,"EU_IMG_RAW_S1F_D" );

            olc.addNormal(   0x00640012,    loc_base,"EU_IMG_RAW_LN_N" );
            olc.addMouseOver(0x00640012,    loc_base,"EU_IMG_RAW_LN_R" );
            olc.addFocused(  0x00640012,    loc_base,"EU_IMG_RAW_LN_C" );
            olc.addDisable(  0x00640012,    loc_base,"EU_IMG_RAW_LN_D" );
            olc.addNormal(   0x00640112,    loc_base,"EU_IMG_RAW_MN_N" );
            olc.addMouseOver(0x00640112,    loc_base,"EU_IMG_RAW_MN_R" );
            olc.addFocused(  0x00640112,    loc_base,"EU_IMG_RAW_MN_C" );
            olc.addDisable(  0x00640112,    loc_base,"EU_IMG_RAW_MN_D" );
            olc.addNormal(   0x00640212,    loc_base,"EU_IMG_RAW_SN_N" );
            olc.addMouseOver(0x00640212,    loc_base,"EU_IMG_RAW_SN_R" );
            olc.addFocused(  0x00640212,    loc_base,"EU_IMG_RAW_SN_C" );
            olc.addDisable(  0x00640212,    loc_base,"EU_IMG_RAW_SN_D" );
            olc.addNormal(   0x00640712,    loc_base,"EU_IMG_RAW_S1N_N" );
            olc.addMouseOver(0x00640712,    loc_base,"EU_IMG_RAW_S1N_R" );
            olc.addFocused(  0x00640712,    loc_base,"EU_IMG_RAW_S1N_C" );
            olc.addDisable(  0x00640712,    loc_base,"EU_IMG_RAW_S1N_D" );

            olc.addNormal(   0x00130F0F,    loc_base,"EU_IMG_LF_N" );
            olc.addMouseOver(0x00130F0F,    loc_base,"EU_IMG_LF_R" );
            olc.addFocused(  0x00130F0F,    loc_base,"EU_IMG_LF_C" );
            olc.addDisable(  0x00130F0F,    loc_base,"EU_IMG_LF_D" );
            olc.addNormal(   0x01130F0F,    loc_base,"EU_IMG_MF_N" );
            olc.addMouseOver(0x01130F0F,    loc_base,"EU_IMG_MF_R" );
            olc.addFocused(  0x01130F0F,    loc_base,"EU_IMG_MF_C" );
            olc.addDisable(  0x01130F0F,    loc_base,"EU_IMG_MF_D" );
            olc.addNormal(   0x02130F0F,    loc_base,"EU_IMG_SF_N" );
            olc.addMouseOver(0x02130F0F,    loc_base,"EU_IMG_SF_R" );
            olc.addFocused(  0x02130F0F,    loc_base,"EU_IMG_SF_C" );
            olc.addDisable(  0x02130F0F,    loc_base,"EU_IMG_SF_D" );
            olc.addNormal(   0x07130F0F,    loc_base,"EU_IMG_S1F_N" );
            olc.addMouseOver(0x07130F0F,    loc_base,"EU_IMG_S1F_R" );
            olc.addFocused(  0x07130F0F,    loc_base,"EU_IMG_S1F_C" );
            olc.addDisable(  0x07130F0F,    loc_base,"EU_IMG_S1F_D" );

            olc.addNormal(   0x00120F0F,    loc_base,"EU_IMG_LN_N" );
            olc.addMouseOver(0x00120F0F,    loc_base,"EU_IMG_LN_R" );
            olc.addFocused(  0x00120F0F,    loc_base,"EU_IMG_LN_C" );
            olc.addDisable(  0x00120F0F,    loc_base,"EU_IMG_LN_D" );
            olc.addNormal(   0x01120F0F,    loc_base,"EU_IMG_MN_N" );
            olc.addMouseOver(0x01120F0F,    loc_base,"EU_IMG_MN_R" );
            olc.addFocused(  0x01120F0F,    loc_base,"EU_IMG_MN_C" );
            olc.addDisable(  0x01120F0F,    loc_base,"EU_IMG_MN_D" );
            olc.addNormal(   0x02120F0F,    loc_base,"EU_IMG_SN_N" );
            olc.addMouseOver(0x02120F0F,    loc_base,"EU_IMG_SN_R" );
            olc.addFocused(  0x02120F0F,    loc_base,"EU_IMG_SN_C" );
            olc.addDisable(  0x02120F0F,    loc_base,"EU_IMG_SN_D" );
            olc.addNormal(   0x07120F0F,    loc_base,"EU_IMG_S1N_N" );
            olc.addMouseOver(0x07120F0F,    loc_base,"EU_IMG_S1N_R" );
            olc.addFocused(  0x07120F0F,    loc_base,"EU_IMG_S1N_C" );
            olc.addDisable(  0x07120F0F,    loc_base,"EU_IMG_S1N_D" );

            olc.addNormal(   0x02640013,    loc_base,"EU_IMG_SRAW_LF_N" );
            olc.addMouseOver(0x02640013,    loc_base,"EU_IMG_SRAW_LF_R" );
            olc.addFocused(  0x02640013,    loc_base,"EU_IMG_SRAW_LF_C" );
            olc.addDisable(  0x02640013,    loc_base,"EU_IMG_SRAW_LF_D" );
            olc.addNormal(   0x02640113,    loc_base,"EU_IMG_SRAW_MF_N" );
            olc.addMouseOver(0x02640113,    loc_base,"EU_IMG_SRAW_MF_R" );
            olc.addFocused(  0x02640113,    loc_base,"EU_IMG_SRAW_MF_C" );
            olc.addDisable(  0x02640113,    loc_base,"EU_IMG_SRAW_MF_D" );
            olc.addNormal(   0x02640213,    loc_base,"EU_IMG_SRAW_SF_N" );
            olc.addMouseOver(0x02640213,    loc_base,"EU_IMG_SRAW_SF_R" );
            olc.addFocused(  0x02640213,    loc_base,"EU_IMG_SRAW_SF_C" );
            olc.addDisable(  0x02640213,    loc_base,"EU_IMG_SRAW_SF_D" );
            olc.addNormal(   0x02640012,    loc_base,"EU_IMG_SRAW_LN_N" );
            olc.addMouseOver(0x02640012,    loc_base,"EU_IMG_SRAW_LN_R" );
            olc.addFocused(  0x02640012,    loc_base,"EU_IMG_SRAW_LN_C" );
            olc.addDisable(  0x02640012,    loc_base,"EU_IMG_SRAW_LN_D" );
            olc.addNormal(   0x02640112,    loc_base,"EU_IMG_SRAW_MN_N" );
            olc.addMouseOver(0x02640112,    loc_base,"EU_IMG_SRAW_MN_R" );
            olc.addFocused(  0x02640112,    loc_base,"EU_IMG_SRAW_MN_C" );
            olc.addDisable(  0x02640112,    loc_base,"EU_IMG_SRAW_MN_D" );
            olc.addNormal(   0x02640212,    loc_base,"EU_IMG_SRAW_SN_N" );
            olc.addMouseOver(0x02640212,    loc_base,"EU_IMG_SRAW_SN_R" );
            olc.addFocused(  0x02640212,    loc_base,"EU_IMG_SRAW_SN_C" );
            olc.addDisable(  0x02640212,    loc_base,"EU_IMG_SRAW_SN_D" );

            olc.addNormal(   0x02640712,    loc_base,"EU_IMG_SRAW_S1N_N" );
            olc.addMouseOver(0x02640712,    loc_base,"EU_IMG_SRAW_S1N_R" );
            olc.addFocused(  0x02640712,    loc_base,"EU_IMG_SRAW_S1N_C" );
            olc.addDisable(  0x02640712,    loc_base,"EU_IMG_SRAW_S1N_D" );
            olc.addNormal(   0x02640713,    loc_base,"EU_IMG_SRAW_S1F_N" );
            olc.addMouseOver(0x02640713,    loc_base,"EU_IMG_SRAW_S1F_R" );
            olc.addFocused(  0x02640713,    loc_base,"EU_IMG_SRAW_S1F_C" );
            olc.addDisable(  0x02640713,    loc_base,"EU_IMG_SRAW_S1F_D" );

            olc.addNormal(   0x01640013,    loc_base,"EU_IMG_MRAW_LF_N" );
            olc.addMouseOver(0x01640013,    loc_base,"EU_IMG_MRAW_LF_R" );
            olc.addFocused(  0x01640013,    loc_base,"EU_IMG_MRAW_LF_C" );
            olc.addDisable(  0x01640013,    loc_base,"EU_IMG_MRAW_LF_D" );
            olc.addNormal(   0x01640113,    loc_base,"EU_IMG_MRAW_MF_N" );
            olc.addMouseOver(0x01640113,    loc_base,"EU_IMG_MRAW_MF_R" );
            olc.addFocused(  0x01640113,    loc_base,"EU_IMG_MRAW_MF_C" );
            olc.addDisable(  0x01640113,    loc_base,"EU_IMG_MRAW_MF_D" );
            olc.addNormal(   0x01640213,    loc_base,"EU_IMG_MRAW_SF_N" );
            olc.addMouseOver(0x01640213,    loc_base,"EU_IMG_MRAW_SF_R" );
            olc.addFocused(  0x01640213,    loc_base,"EU_IMG_MRAW_SF_C" );
            olc.addDisable(  0x01640213,    loc_base,"EU_IMG_MRAW_SF_D" );
            olc.addNormal(   0x01640712,    loc_base,"EU_IMG_MRAW_S1N_N" );
            olc.addMouseOver(0x01640712,    loc_base,"EU_IMG_MRAW_S1N_R" );
            olc.addFocused(  0x01640712,    loc_base,"EU_IMG_MRAW_S1N_C" );
            olc.addDisable(  0x01640712,    loc_base,"EU_IMG_MRAW_S1N_D" );
            olc.addNormal(   0x01640713,    loc_base,"EU_IMG_MRAW_S1F_N" );
            olc.addMouseOver(0x01640713,    loc_base,"EU_IMG_MRAW_S1F_R" );
            olc.addFocused(  0x01640713,    loc_base,"EU_IMG_MRAW_S1F_C" );
            olc.addDisable(  0x01640713,    loc_base,"EU_IMG_MRAW_S1F_D" );

            olc.addNormal(   0x01640012,    loc_base,"EU_IMG_MRAW_LN_N" );
            olc.addMouseOver(0x01640012,    loc_base,"EU_IMG_MRAW_LN_R" );
            olc.addFocused(  0x01640012,    loc_base,"EU_IMG_MRAW_LN_C" );
            olc.addDisable(  0x01640012,    loc_base,"EU_IMG_MRAW_LN_D" );
            olc.addNormal(   0x01640112,    loc_base,"EU_IMG_MRAW_MN_N" );
            olc.addMouseOver(0x01640112,    loc_base,"EU_IMG_MRAW_MN_R" );
            olc.addFocused(  0x01640112,    loc_base,"EU_IMG_MRAW_MN_C" );
            olc.addDisable(  0x01640112,    loc_base,"EU_IMG_MRAW_MN_D" );
            olc.addNormal(   0x01640212,    loc_base,"EU_IMG_MRAW_SN_N" );
            olc.addMouseOver(0x01640212,    loc_base,"EU_IMG_MRAW_SN_R" );
            olc.addFocused(  0x01640212,    loc_base,"EU_IMG_MRAW_SN_C" );
            olc.addDisable(  0x01640212,    loc_base,"EU_IMG_MRAW_SN_D" );

            olc.addNormal(   0x01640F0F,    loc_base,"EU_IMG_MRAW_N" );
            olc.addMouseOver(0x01640F0F,    loc_base,"EU_IMG_MRAW_R" );
            olc.addFocused(  0x01640F0F,    loc_base,"EU_IMG_MRAW_C" );
            olc.addDisable(  0x01640F0F,    loc_base,"EU_IMG_MRAW_D" );
            olc.addNormal(   0x01640010,    loc_base,"EU_IMG_MRAW_L_N" );
            olc.addMouseOver(0x01640010,    loc_base,"EU_IMG_MRAW_L_R" );
            olc.addFocused(  0x01640010,    loc_base,"EU_IMG_MRAW_L_C" );
            olc.addDisable(  0x01640010,    loc_base,"EU_IMG_MRAW_L_D" );
            olc.addNormal(   0x01640510,    loc_base,"EU_IMG_MRAW_M1_N" );
            olc.addMouseOver(0x01640510,    loc_base,"EU_IMG_MRAW_M1_R" );
            olc.addFocused(  0x01640510,    loc_base,"EU_IMG_MRAW_M1_C" );
            olc.addDisable(  0x01640510,    loc_base,"EU_IMG_MRAW_M1_D" );
            olc.addNormal(   0x01640610,    loc_base,"EU_IMG_MRAW_M2_N" );
            olc.addMouseOver(0x01640610,    loc_base,"EU_IMG_MRAW_M2_R" );
            olc.addFocused(  0x01640610,    loc_base,"EU_IMG_MRAW_M2_C" );
            olc.addDisable(  0x01640610,    loc_base,"EU_IMG_MRAW_M2_D" );
            olc.addNormal(   0x01640210,    loc_base,"EU_IMG_MRAW_S_N" );
            olc.addMouseOver(0x01640210,    loc_base,"EU_IMG_MRAW_S_R" );
            olc.addFocused(  0x01640210,    loc_base,"EU_IMG_MRAW_S_C" );
            olc.addDisable(  0x01640210,    loc_base,"EU_IMG_MRAW_S_D" );
            olc.addNormal(   0x01640813,    loc_base,"EU_IMG_MRAW_S2_N" );
            olc.addMouseOver(0x01640813,    loc_base,"EU_IMG_MRAW_S2_R" );
            olc.addFocused(  0x01640813,    loc_base,"EU_IMG_MRAW_S2_C" );
            olc.addDisable(  0x01640813,    loc_base,"EU_IMG_MRAW_S2_D" );
            olc.addNormal(   0x01640913,    loc_base,"EU_IMG_MRAW_S3_N" );
            olc.addMouseOver(0x01640913,    loc_base,"EU_IMG_MRAW_S3_R" );
            olc.addFocused(  0x01640913,    loc_base,"EU_IMG_MRAW_S3_C" );
            olc.addDisable(  0x01640913,    loc_base,"EU_IMG_MRAW_S3_D" );

            // 初期表示値を設定する
            olc.CurrentValue = 0x02120F0F;
        }

        /// <summary>
        /// CameraController を設定する
        /// </summary>
        /// <param name="cameraController">CameraController</param>
        public void setCameraController(CameraController cameraController)
        {
            // Keeps the controller so the step methods can send new codes and showSettingDialog
            // can choose a dialog from its CameraModel.
            this.cameraController                 = cameraController;
            // Each call adds new subscriptions, and nothing here removes handlers from the model
            // of a controller set earlier.
            this.cameraController.CameraModel.PropertyChanged       += new PropertyChangedEventHandler(updateValue);
            // Description changes arrive through updateList, which refills propertyList and
            // enables or disables the control.
            this.cameraController.CameraModel.PropertyDescChanged   += new PropertyDescChangedEventHandler(updateList);

            // K261 用の描画オブジェクトを関連付ける
            if (this.cameraController.CameraModel is CameraModelK261){
                // These codes were already registered in Initialize under other drawing names. The
                // extra registrations are added only for CameraModelK261, and which name olc then
                // draws for a repeated code is decided inside OLCWindow.
                olc.addNormal(   0x01640013, loc_base,"EU_IMG_SRAW1_LF_N" );
                olc.addMouseOver(0x01640013, loc_base,"EU_IMG_SRAW1_LF_R" );
                olc.addFocused(  0x01640013, loc_base,"EU_IMG_SRAW1_LF_C" );
                olc.addDisable(  0x01640013, loc_base,"EU_IMG_SRAW1_LF_D" );

                olc.addNormal(   0x01640113, loc_base,"EU_IMG_SRAW1_MF_N" );
                olc.addMouseOver(0x01640113, loc_base,"EU_IMG_SRAW1_MF_R" );
                olc.addFocused(  0x01640113, loc_base,"EU_IMG_SRAW1_MF_C" );
                olc.addDisable(  0x01640113, loc_base,"EU_IMG_SRAW1_MF_D" );

                olc.addNormal(   0x01640213, loc_base,"EU_IMG_SRAW1_SF_N" );
                olc.addMouseOver(0x01640213, loc_base,"EU_IMG_SRAW1_SF_R" );
                olc.addFocused(  0x01640213, loc_base,"EU_IMG_SRAW1_SF_C" );
                olc.addDisable(  0x01640213, loc_base,"EU_IMG_SRAW1_SF_D" );

                olc.addNormal(   0x01640012, loc_base,"EU_IMG_SRAW1_LN_N" );
                olc.addMouseOver(0x01640012, loc_base,"EU_IMG_SRAW1_LN_R" );
                olc.addFocused(  0x01640012, loc_base,"EU_IMG_SRAW1_LN_C" );
                olc.addDisable(  0x01640012, loc_base,"EU_IMG_SRAW1_LN_D" );

                olc.addNormal(   0x01640112, loc_base,"EU_IMG_SRAW1_MN_N" );
                olc.addMouseOver(0x01640112, loc_base,"EU_IMG_SRAW1_MN_R" );
                olc.addFocused(  0x01640112, loc_base,"EU_IMG_SRAW1_MN_C" );
                olc.addDisable(  0x01640112, loc_base,"EU_IMG_SRAW1_MN_D" );

                olc.addNormal(   0x01640212, loc_base,"EU_IMG_SRAW1_SN_N" );
                olc.addMouseOver(0x01640212, loc_base,"EU_IMG_SRAW1_SN_R" );
                olc.addFocused(  0x01640212, loc_base,"EU_IMG_SRAW1_SN_C" );
                olc.addDisable(  0x01640212, loc_base,"EU_IMG_SRAW1_SN_D" );

                // The two codes ending in 0x0F0F also get a K261-specific name set, in the same
                // four-call pattern as the groups around them.
                olc.addNormal(   0x01640F0F, loc_base,"EU_IMG_SRAW1_N" );
                olc.addMouseOver(0x01640F0F, loc_base,"EU_IMG_SRAW1_R" );
                olc.addFocused(  0x01640F0F, loc_base,"EU_IMG_SRAW1_C" );
                olc.addDisable(  0x01640F0F, loc_base,"EU_IMG_SRAW1_D" );

                olc.addNormal(   0x02640013, loc_base,"EU_IMG_SRAW2_LF_N" );
                olc.addMouseOver(0x02640013, loc_base,"EU_IMG_SRAW2_LF_R" );
                olc.addFocused(  0x02640013, loc_base,"EU_IMG_SRAW2_LF_C" );
                olc.addDisable(  0x02640013, loc_base,"EU_IMG_SRAW2_LF_D" );

                olc.addNormal(   0x02640113, loc_base,"EU_IMG_SRAW2_MF_N" );
                olc.addMouseOver(0x02640113, loc_base,"EU_IMG_SRAW2_MF_R" );
                olc.addFocused(  0x02640113, loc_base,"EU_IMG_SRAW2_MF_C" );
                olc.addDisable(  0x02640113, loc_base,"EU_IMG_SRAW2_MF_D" );

                olc.addNormal(   0x02640213, loc_base,"EU_IMG_SRAW2_SF_N" );
                olc.addMouseOver(0x02640213, loc_base,"EU_IMG_SRAW2_SF_R" );
                olc.addFocused(  0x02640213, loc_base,"EU_IMG_SRAW2_SF_C" );
                olc.addDisable(  0x02640213, loc_base,"EU_IMG_SRAW2_SF_D" );

                olc.addNormal(   0x02640012, loc_base,"EU_IMG_SRAW2_LN_N" );
                olc.addMouseOver(0x02640012, loc_base,"EU_IMG_SRAW2_LN_R" );
                olc.addFocused(  0x02640012, loc_base,"EU_IMG_SRAW2_LN_C" );
                olc.addDisable(  0x02640012, loc_base,"EU_IMG_SRAW2_LN_D" );

                olc.addNormal(   0x02640112, loc_base,"EU_IMG_SRAW2_MN_N" );
                olc.addMouseOver(0x02640112, loc_base,"EU_IMG_SRAW2_MN_R" );
                olc.addFocused(  0x02640112, loc_base,"EU_IMG_SRAW2_MN_C" );
                olc.addDisable(  0x02640112, loc_base,"EU_IMG_SRAW2_MN_D" );

                olc.addNormal(   0x02640212, loc_base,"EU_IMG_SRAW2_SN_N" );
                olc.addMouseOver(0x02640212, loc_base,"EU_IMG_SRAW2_SN_R" );
                olc.addFocused(  0x02640212, loc_base,"EU_IMG_SRAW2_SN_C" );
                olc.addDisable(  0x02640212, loc_base,"EU_IMG_SRAW2_SN_D" );

                olc.addNormal(   0x02640F0F, loc_base,"EU_IMG_SRAW2_N" );
                olc.addMouseOver(0x02640F0F, loc_base,"EU_IMG_SRAW2_R" );
                olc.addFocused(  0x02640F0F, loc_base,"EU_IMG_SRAW2_C" );
                olc.addDisable(  0x02640F0F, loc_base,"EU_IMG_SRAW2_D" );
            }
        }
        /// <summary>
        /// 設定値を更新する
        /// </summary>
        /// <param name="e">イベント</param>
        private void updateValue(Object sender, PropertyChangedEventArgs e){
            // Reacts only to property 0x100; events for any other property ID pass through without
            // effect.
            if(e.PropertyID == 0x100){
                //ファイル転送中に値が来る事がある為、Threadに渡す
                if(this.InvokeRequired) 
                {
                    // Rebuilds the call as a delegate to this same method, so BeginInvoke can run
                    // it on the UI thread with the original sender and arguments. That second pass
                    // sees InvokeRequired false and takes the update path.
                    PropertyChangedEventHandler eventHandler = new PropertyChangedEventHandler(updateValue);
                    object[] objs                       = new object[2];
                    objs[0]                             = sender;
                    objs[1]                             = e;
                    // BeginInvoke queues the call and returns at once, so the thread raising the
                    // event is not blocked. The return keeps that thread from touching the
                    // control.
                    this.BeginInvoke(eventHandler,objs);
                    return;
                }
                // Sets the displayed code and propertyList's current code together, so later
                // stepping in propertyList starts from the code the camera reported rather than
                // from an older one.
                olc.CurrentValue            = (UInt32)e.Data;
                this.propertyList.CurrentValue= (UInt32)e.Data;
                // Called after both values change so updateButton sees the new state; Invalidate
                // then schedules OnPaint to draw the new image.
                updateButton();
                this.Invalidate();
            }
        }

        /// <summary>
        /// リスト情報を更新する
        /// </summary>
        /// <param name="e">イベント</param>
        private void updateList(Object sender, PropertyDescChangedEventArgs e){
            // Same filter as updateValue: only descriptions for property 0x100 are handled.
            if(e.PropertyID == 0x100){
                //ファイル転送中に値が来る事がある為、Threadに渡す
                if(this.InvokeRequired) 
                {
                    // Same marshalling as updateValue, using the description handler type so
                    // BeginInvoke calls back into updateList on the UI thread.
                    PropertyDescChangedEventHandler eventHandler = new PropertyDescChangedEventHandler(updateList);
                    object[] objs                       = new object[2];
                    objs[0]                             = sender;
                    objs[1]                             = e;
                    this.BeginInvoke(eventHandler,objs);
                    return;
                }
                // A camera that offers no codes for this property disables the control, and any
                // nonzero count enables it again.
                this.Enabled    = !(e.PropertyDesc.NumElements == 0);
                List<UInt32> availableList           = new List<UInt32>();
                // Copies only the first NumElements entries of PropDesc, each cast to UInt32. For
                // NumElements 3, the list gets PropDesc[0], PropDesc[1] and PropDesc[2], and any
                // later entries are ignored. For zero, the loop is skipped and an empty list is
                // assigned.
                for(Int32 i=0;i<e.PropertyDesc.NumElements;i++){
                    availableList.Add((UInt32)e.PropertyDesc.PropDesc[i]);
                }
                // Replaces the whole list instead of merging, so codes the camera no longer offers
                // drop out of stepping.
                this.propertyList.AvailableList      = availableList;
                updateButton();
                this.Invalidate();
            }
        }

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="e">
        /// イベント パラメータで、ユーザー コントロールを描画するために必要な
        /// グラフィックスと項目を保持しています。
        /// </param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Base painting runs first, then olc draws the image registered for its CurrentValue
            // on top.
            base.OnPaint (e);

            // olc is assigned in Initialize, so this check matters only for a paint that arrives
            // before that assignment.
            if(olc != null){
                olc.OnPaint(this,e);
            }
        }
	//--------------------------------------------------
	//クリックイベント
	//--------------------------------------------------
        public override void prev()
        {
            // Without a controller there is no camera to send to, so the step is ignored and
            // neither propertyList nor the display moves.
            if(cameraController==null){
                return;
            }
	    // propertyList.prev chooses the new code, and the display is updated at once, before the
	    // camera reports the change back through updateValue.
	    UInt32 cvalue    = this.propertyList.prev();
            olc.CurrentValue = cvalue;
            this.Invalidate();
            // Sends the chosen code as property 0x100, the same ID updateValue and updateList
            // listen for, so the camera's reply is applied back to this control.
            cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(0x100u,0,4,cvalue));
            // Runs after propertyList has moved, so it reflects the new position.
            updateButton();
        }
       
        /// <summary>
        /// Same sequence as prev, but steps forward through propertyList.
        /// </summary>
        public override void next()
        {
            if(cameraController==null){
                return;
            }
	    UInt32 cvalue    = this.propertyList.next();
            olc.CurrentValue = cvalue;
            this.Invalidate();
            cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(0x100u,0,4,cvalue));
            updateButton();
        }

        /// <summary>
        /// Same sequence as prev, but jumps to the code propertyList reports as first.
        /// </summary>
        public override void first()
        {
            if(cameraController==null){
                return;
            }
	    UInt32 cvalue    = this.propertyList.first();
            olc.CurrentValue = cvalue;
            this.Invalidate();
            cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(0x100u,0,4,cvalue));
            updateButton();
        }

        /// <summary>
        /// Same sequence as prev, but jumps to the code propertyList reports as last.
        /// </summary>
        public override void last()
        {
            if(cameraController==null){
                return;
            }
	    UInt32 cvalue    = this.propertyList.last();
            olc.CurrentValue = cvalue;
            this.Invalidate();
            cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs(0x100u,0,4,cvalue));
            updateButton();
        }

        /// <summary>
        /// The can* answers come straight from propertyList, so they depend on the list updateList
        /// last assigned and on the IsCyclic setting made in Initialize.
        /// </summary>
        public override Boolean canPrev()
        {
            return this.propertyList.canPrev();
        }

        public override Boolean canNext()
        {
            return this.propertyList.canNext();
        }

        public override Boolean canFirst()
        {
            return this.propertyList.canFirst();
        }

        public override Boolean canLast()
        {
            return this.propertyList.canLast();
        }

	/// <summary>
        /// 設定詳細画面を表示する
        /// </summary>
        public override void showSettingDialog(){
            // With no controller there is no camera model to choose a dialog from, so nothing
            // opens.
            if(cameraController==null){
                return;
            }
            // The first type test that matches chooses the dialog class. If one model class
            // derived from another in this chain, the order of the tests would decide which dialog
            // opens.
            CameraModel cameraModel = cameraController.CameraModel;
            OLCSetImageQualityBase dialog = null;
            if(cameraModel is CameraModelK281){
                dialog              = new OLCSetImageQualityK281();
            }else if(cameraModel is CameraModelK270){
                // CameraModelK270 opens the same dialog class as CameraModelK254 and
                // CameraModelK176.
                dialog              = new OLCSetImageQualityK176();
            }else if(cameraModel is CameraModelK287){
                dialog              = new OLCSetImageQualityK287();
            }else if(cameraModel is CameraModelK250){
                dialog              = new OLCSetImageQualityK250();
            }else if(cameraModel is CameraModelK169){
                dialog              = new OLCSetImageQualityK169();
            }else if(cameraModel is CameraModelK234){
                dialog              = new OLCSetImageQualityK234();
            }else if(cameraModel is CameraModelK236){
                dialog              = new OLCSetImageQualityK236();
            }else if(cameraModel is CameraModelK254){
                dialog              = new OLCSetImageQualityK176();
            }else if(cameraModel is CameraModelK176){
                dialog              = new OLCSetImageQualityK176();
            }else if(cameraModel is CameraModelK190){
                dialog              = new OLCSetImageQualityK190();
            }else if(cameraModel is CameraModelK215){
                // CameraModelK215 shares the dialog class used for CameraModelK169.
                dialog              = new OLCSetImageQualityK169();
            }else if(cameraModel is CameraModelK261){
                dialog              = new OLCSetImageQualityK261();
            }
            // A model that matches none of the tests leaves dialog null, and no dialog is shown.
            if(dialog != null){
                // The dialog gets the same controller, so it works with the same camera as this
                // control.
                dialog.SetCameraController(cameraController);
                // Converts this control's top-left corner from the parent's coordinates to screen
                // coordinates, so the dialog opens over the control. This step requires the
                // control to have a Parent.
                Point parentPoint    = this.Parent.PointToScreen(new Point(this.Left,this.Top));
                dialog.Left          = parentPoint.X;
                dialog.Top           = parentPoint.Y;
                // ShowDialog blocks until the dialog closes. The form is disposed right after,
                // because WinForms does not dispose a modally shown form when it closes.
                dialog.ShowDialog();
                dialog.Dispose();
            }
        }

    }
}
