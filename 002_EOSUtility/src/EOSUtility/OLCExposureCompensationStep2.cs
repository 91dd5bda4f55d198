/*
 * Draws a small exposure-compensation scale as one OLCItem control and keeps it in step with a
 * camera property in both directions. Initialize builds the drawing table: fourteen child
 * locations, then, for each supported value and each of four item statuses, which panel and marker
 * images fill which slots. setCameraController must run before any stepping method, because it
 * stores the controller those methods send to and subscribes updateValue and updateList to the
 * camera model. Camera events update the shown value, the allowed-value list and visibility on the
 * UI thread. prev, next, first and last walk propertyList and push the chosen value back to the
 * camera with a "setproperty" action.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// OLCExposureCompensationStep2 の概要の説明です。
	/// </summary>
	class OLCExposureCompensationStep2 : OLCItem
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private OLCWindow<uint> olc;
        /// <summary>
        /// Holds the camera's allowed values and the current value. updateList and updateValue fill
        /// it, and all stepping and can-step methods read from it.
        /// </summary>
        private PropertyList<uint> propertyList;
        /// <summary>
        /// Stays null until setCameraController runs. prev, next, first and last dereference it, so
        /// calling them earlier throws a NullReferenceException.
        /// </summary>
        private CameraController cameraController;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The component container is released only on an explicit dispose (disposing true),
			// and only if one was created. base.Dispose runs on both paths so the base control
			// always frees its own resources.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		/// <summary>
		/// The whole drawing table is built at construction, so the control can paint before any
		/// camera controller is attached.
		/// </summary>
		public OLCExposureCompensationStep2()
		{
            this.Initialize();
		}

        /// <summary>
        /// Sets the fixed size and creates the value list and the drawing table. It then forwards
        /// status changes to the table and registers the slot positions and every value/status
        /// image set.
        /// </summary>
        void Initialize()
        {
             // The 205-pixel width leaves room for the rightmost marker slot, which starts at x =
             // 184.
             Size = new Size(205,27);
             // Starts empty, and updateList fills it once the camera describes its allowed values.
             // The StatusChanged hookup below passes each status change of this item on to olc.
             propertyList = new PropertyList<uint>();

	        // 描画領域の指定
	        olc = new OLCWindow<uint>();

	        // 描画の追加
	        StatusChanged += new EventHandler(olc.StatusChanged);

	        // 描画配置の図置の指定
	        olc.addChildLocation(new Point(0, 0));
	        // With the origin point above as slot 0, which every entry below fills with a panel
	        // image, slots 1 to 13 form one row at y = 18, 14 pixels apart. Slot k therefore sits
	        // at x = 16 + 14 × (k − 1); for example, slot 7 lands at 16 + 84 = 100.
	        olc.addChildLocation(new Point(16, 18));
	        olc.addChildLocation(new Point(30, 18));
	        olc.addChildLocation(new Point(44, 18));
	        olc.addChildLocation(new Point(58, 18));
	        olc.addChildLocation(new Point(72, 18));
	        olc.addChildLocation(new Point(86, 18));
	        olc.addChildLocation(new Point(100, 18));
	        olc.addChildLocation(new Point(114, 18));
	        olc.addChildLocation(new Point(128, 18));
	        olc.addChildLocation(new Point(142, 18));
	        olc.addChildLocation(new Point(156, 18));
	        olc.addChildLocation(new Point(170, 18));
	        olc.addChildLocation(new Point(184, 18));


	        //カメラ情報表示用の図を貼り付ける
	        Image n = CaptureResource.EU_EXP_POINT_STEP3_N; // N
	        // There is one marker image per item status. Each entry below pairs the marker and the
	        // panel variant for the same status, so both change together when the status changes.
	        Image r = CaptureResource.EU_EXP_POINT_STEP3_R; // R
	        Image c = CaptureResource.EU_EXP_POINT_STEP3_C; // C
	        Image d = CaptureResource.EU_EXP_POINT_STEP3_D; // D

	        //露出補正位置の図
	        olc.add(
			        this,
			        ItemStatus.idle,
			        (uint)240,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_N),
			        new KeyValuePair<int,Image>(1,n)
		        );

	        // Each value is registered four times, once each for idle, e_error, bulb and busy, and
	        // the entries differ only in the image variants. A new value needs all four entries to
	        // match the existing ones.
	        olc.add(
			        this,
			        ItemStatus.e_error,
			        (uint)240,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_R),
			        new KeyValuePair<int,Image>(1,r)
		        );

	        olc.add(
			        this,
			        ItemStatus.bulb,
			        (uint)240,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_C),
			        new KeyValuePair<int,Image>(1,c)
		        );

	        olc.add(
			        this,
			        ItemStatus.busy,
			        (uint)240,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_D),
			        new KeyValuePair<int,Image>(1,d)
		        );


	        olc.add(
			        this,
			        ItemStatus.idle,
			        (uint)243,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_N),
			        new KeyValuePair<int,Image>(2,n)
		        );

	        olc.add(
			        this,
			        ItemStatus.e_error,
			        (uint)243,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_R),
			        new KeyValuePair<int,Image>(2,r)
		        );

	        olc.add(
			        this,
			        ItemStatus.bulb,
			        (uint)243,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_C),
			        new KeyValuePair<int,Image>(2,c)
		        );

	        olc.add(
			        this,
			        ItemStatus.busy,
			        (uint)243,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_D),
			        new KeyValuePair<int,Image>(2,d)
		        );

	        // Value 244 fills two neighbouring slots, 2 and 3, which puts markers at x = 30 and x
	        // = 44. Values 252, 4 and 12 do the same for the slot pairs 5–6, 8–9 and 11–12; every
	        // other value fills a single marker slot.
	        olc.add(
			        this,
			        ItemStatus.idle,
			        (uint)244,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_N),
			        new KeyValuePair<int,Image>(2,n),
			        new KeyValuePair<int,Image>(3,n)
		        );

	        olc.add(
			        this,
			        ItemStatus.e_error,
			        (uint)244,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_R),
			        new KeyValuePair<int,Image>(2,r),
			        new KeyValuePair<int,Image>(3,r)
		        );

	        olc.add(
			        this,
			        ItemStatus.bulb,
			        (uint)244,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_C),
			        new KeyValuePair<int,Image>(2,c),
			        new KeyValuePair<int,Image>(3,c)
		        );

	        olc.add(
			        this,
			        ItemStatus.busy,
			        (uint)244,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_D),
			        new KeyValuePair<int,Image>(2,d),
			        new KeyValuePair<int,Image>(3,d)
		        );

	        olc.add(
			        this,
			        ItemStatus.idle,
			        (uint)245,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_N),
			        new KeyValuePair<int,Image>(3,n)
		        );

	        olc.add(
			        this,
			        ItemStatus.e_error,
			        (uint)245,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_R),
			        new KeyValuePair<int,Image>(3,r)
		        );

	        olc.add(
			        this,
			        ItemStatus.bulb,
			        (uint)245,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_C),
			        new KeyValuePair<int,Image>(3,c)
		        );

	        olc.add(
			        this,
			        ItemStatus.busy,
			        (uint)245,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_D),
			        new KeyValuePair<int,Image>(3,d)
		        );

	        olc.add(
			        this,
			        ItemStatus.idle,
			        (uint)248,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_N),
			        new KeyValuePair<int,Image>(4,n)
		        );

	        olc.add(
			        this,
			        ItemStatus.e_error,
			        (uint)248,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_R),
			        new KeyValuePair<int,Image>(4,r)
		        );

	        olc.add(
			        this,
			        ItemStatus.bulb,
			        (uint)248,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_C),
			        new KeyValuePair<int,Image>(4,c)
		        );

	        olc.add(
			        this,
			        ItemStatus.busy,
			        (uint)248,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_D),
			        new KeyValuePair<int,Image>(4,d)
		        );

	        olc.add(
			        this,
			        ItemStatus.idle,
			        (uint)251,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_N),
			        new KeyValuePair<int,Image>(5,n)
		        );

	        olc.add(
			        this,
			        ItemStatus.e_error,
			        (uint)251,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_R),
			        new KeyValuePair<int,Image>(5,r)
		        );

	        olc.add(
			        this,
			        ItemStatus.bulb,
			        (uint)251,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_C),
			        new KeyValuePair<int,Image>(5,c)
		        );

	        olc.add(
			        this,
			        ItemStatus.busy,
			        (uint)251,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_D),
			        new KeyValuePair<int,Image>(5,d)
		        );

	        olc.add(
			        this,
			        ItemStatus.idle,
			        (uint)252,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_N),
			        new KeyValuePair<int,Image>(5,n),
			        new KeyValuePair<int,Image>(6,n)
		        );

	        olc.add(
			        this,
			        ItemStatus.e_error,
			        (uint)252,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_R),
			        new KeyValuePair<int,Image>(5,r),
			        new KeyValuePair<int,Image>(6,r)
		        );

	        olc.add(
			        this,
			        ItemStatus.bulb,
			        (uint)252,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_C),
			        new KeyValuePair<int,Image>(5,c),
			        new KeyValuePair<int,Image>(6,c)
		        );

	        olc.add(
			        this,
			        ItemStatus.busy,
			        (uint)252,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_D),
			        new KeyValuePair<int,Image>(5,d),
			        new KeyValuePair<int,Image>(6,d)
		        );

	        olc.add(
			        this,
			        ItemStatus.idle,
			        (uint)253,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_N),
			        new KeyValuePair<int,Image>(6,n)
		        );

	        olc.add(
			        this,
			        ItemStatus.e_error,
			        (uint)253,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_R),
			        new KeyValuePair<int,Image>(6,r)
		        );

	        olc.add(
			        this,
			        ItemStatus.bulb,
			        (uint)253,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_C),
			        new KeyValuePair<int,Image>(6,c)
		        );

	        olc.add(
			        this,
			        ItemStatus.busy,
			        (uint)253,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_D),
			        new KeyValuePair<int,Image>(6,d)
		        );

	        // Value 0 maps to slot 7, the middle of the thirteen marker slots, at x = 100. The
	        // values registered before it run from 240 up to 253 on slots 1 to 6. The values after
	        // it run from 3 up to 16 on slots 8 to 13.
	        olc.add(
			        this,
			        ItemStatus.idle,
			        (uint)0,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_N),
			        new KeyValuePair<int,Image>(7,n)
		        );

	        olc.add(
			        this,
			        ItemStatus.e_error,
			        (uint)0,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_R),
			        new KeyValuePair<int,Image>(7,r)
		        );

	        olc.add(
			        this,
			        ItemStatus.bulb,
			        (uint)0,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_C),
			        new KeyValuePair<int,Image>(7,c)
		        );

	        olc.add(
			        this,
			        ItemStatus.busy,
			        (uint)0,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_D),
			        new KeyValuePair<int,Image>(7,d)
		        );
	        olc.add(
			        this,
			        ItemStatus.idle,
			        (uint)3,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_N),
			        new KeyValuePair<int,Image>(8,n)
		        );

	        olc.add(
			        this,
			        ItemStatus.e_error,
			        (uint)3,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_R),
			        new KeyValuePair<int,Image>(8,r)
		        );

	        olc.add(
			        this,
			        ItemStatus.bulb,
			        (uint)3,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_C),
			        new KeyValuePair<int,Image>(8,c)
		        );

	        olc.add(
			        this,
			        ItemStatus.busy,
			        (uint)3,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_D),
			        new KeyValuePair<int,Image>(8,d)
		        );

	        olc.add(
			        this,
			        ItemStatus.idle,
			        (uint)4,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_N),
			        new KeyValuePair<int,Image>(8,n),
			        new KeyValuePair<int,Image>(9,n)
		        );

	        olc.add(
			        this,
			        ItemStatus.e_error,
			        (uint)4,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_R),
			        new KeyValuePair<int,Image>(8,r),
			        new KeyValuePair<int,Image>(9,r)
		        );

	        olc.add(
			        this,
			        ItemStatus.bulb,
			        (uint)4,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_C),
			        new KeyValuePair<int,Image>(8,c),
			        new KeyValuePair<int,Image>(9,c)
		        );

	        olc.add(
			        this,
			        ItemStatus.busy,
			        (uint)4,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_D),
			        new KeyValuePair<int,Image>(8,d),
			        new KeyValuePair<int,Image>(9,d)
		        );

	        olc.add(
			        this,
			        ItemStatus.idle,
			        (uint)5,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_N),
			        new KeyValuePair<int,Image>(9,n)
		        );

	        olc.add(
			        this,
			        ItemStatus.e_error,
			        (uint)5,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_R),
			        new KeyValuePair<int,Image>(9,r)
		        );

	        olc.add(
			        this,
			        ItemStatus.bulb,
			        (uint)5,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_C),
			        new KeyValuePair<int,Image>(9,c)
		        );

	        olc.add(
			        this,
			        ItemStatus.busy,
			        (uint)5,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_D),
			        new KeyValuePair<int,Image>(9,d)
		        );

	        olc.add(
			        this,
			        ItemStatus.idle,
			        (uint)8,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_N),
			        new KeyValuePair<int,Image>(10,n)
		        );

	        olc.add(
			        this,
			        ItemStatus.e_error,
			        (uint)8,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_R),
			        new KeyValuePair<int,Image>(10,r)
		        );

	        olc.add(
			        this,
			        ItemStatus.bulb,
			        (uint)8,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_C),
			        new KeyValuePair<int,Image>(10,c)
		        );

	        olc.add(
			        this,
			        ItemStatus.busy,
			        (uint)8,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_D),
			        new KeyValuePair<int,Image>(10,d)
		        );

	        olc.add(
			        this,
			        ItemStatus.idle,
			        (uint)11,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_N),
			        new KeyValuePair<int,Image>(11,n)
		        );

	        olc.add(
			        this,
			        ItemStatus.e_error,
			        (uint)11,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_R),
			        new KeyValuePair<int,Image>(11,r)
		        );

	        olc.add(
			        this,
			        ItemStatus.bulb,
			        (uint)11,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_C),
			        new KeyValuePair<int,Image>(11,c)
		        );

	        olc.add(
			        this,
			        ItemStatus.busy,
			        (uint)11,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_D),
			        new KeyValuePair<int,Image>(11,d)
		        );

	        olc.add(
			        this,
			        ItemStatus.idle,
			        (uint)12,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_N),
			        new KeyValuePair<int,Image>(11,n),
			        new KeyValuePair<int,Image>(12,n)
		        );

	        olc.add(
			        this,
			        ItemStatus.e_error,
			        (uint)12,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_R),
			        new KeyValuePair<int,Image>(11,r),
			        new KeyValuePair<int,Image>(12,r)
		        );

	        olc.add(
			        this,
			        ItemStatus.bulb,
			        (uint)12,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_C),
			        new KeyValuePair<int,Image>(11,c),
			        new KeyValuePair<int,Image>(12,c)
		        );

	        olc.add(
			        this,
			        ItemStatus.busy,
			        (uint)12,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_D),
			        new KeyValuePair<int,Image>(11,d),
			        new KeyValuePair<int,Image>(12,d)
		        );

	        olc.add(
			        this,
			        ItemStatus.idle,
			        (uint)13,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_N),
			        new KeyValuePair<int,Image>(12,n)
		        );

	        olc.add(
			        this,
			        ItemStatus.e_error,
			        (uint)13,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_R),
			        new KeyValuePair<int,Image>(12,r)
		        );

	        olc.add(
			        this,
			        ItemStatus.bulb,
			        (uint)13,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_C),
			        new KeyValuePair<int,Image>(12,c)
		        );

	        olc.add(
			        this,
			        ItemStatus.busy,
			        (uint)13,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_D),
			        new KeyValuePair<int,Image>(12,d)
		        );

	        olc.add(
			        this,
			        ItemStatus.idle,
			        (uint)16,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_N),
			        new KeyValuePair<int,Image>(13,n)
		        );

	        olc.add(
			        this,
			        ItemStatus.e_error,
			        (uint)16,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_R),
			        new KeyValuePair<int,Image>(13,r)
		        );

	        olc.add(
			        this,
			        ItemStatus.bulb,
			        (uint)16,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_C),
			        new KeyValuePair<int,Image>(13,c)
		        );

	        // Value 16 is the last registered entry and the only one that uses slot 13, the
	        // rightmost marker at x = 184. In total seventeen distinct values have entries, and
	        // any other value has none in this table.
	        olc.add(
			        this,
			        ItemStatus.busy,
			        (uint)16,					// 露出補正値
			        new KeyValuePair<int,Image>(0,CaptureResource.EU_EXP_PANEL_STEP2_D),
			        new KeyValuePair<int,Image>(13,d)
		        );
        }

        public void setCameraController(CameraController cameraController)
        {
            // Kept for the stepping methods, which send every chosen value through it.
            this.cameraController = cameraController;

            // Each call adds another pair of handlers. Calling this twice with the same controller
            // would therefore run updateValue and updateList twice for every camera event.
            this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(updateValue);
            this.cameraController.CameraModel.PropertyDescChanged += new PropertyDescChangedEventHandler(updateList);

        }


        private void updateValue(object sender, PropertyChangedEventArgs e)
        {
            // Only two property IDs are handled, and any other ID passes both checks without
            // effect. For 0x407, the display and propertyList both take e.Data as the current
            // value before the buttons are updated.
            if( (uint)e.PropertyID == 0x00000407 )	// 露出補正量有効時
            {
	            // Camera events may arrive off the UI thread. BeginInvoke re-queues this same call
	            // with the same arguments on the control's thread and returns at once, so the
	            // control is only changed from the thread that owns it.
	            if( InvokeRequired )
	            {
                    BeginInvoke(new PropertyChangedEventHandler(updateValue), new object[] { sender, e });
		            return;
	            }
	            // 表示する値を変更する
	            olc.CurrentValue = (uint)e.Data;
                propertyList.CurrentValue = (uint)e.Data;

                // Runs after both current values have been replaced, so it sees the new value
                // rather than the old one.
                updateButton();

	            // Invalidate only queues a repaint. OnPaint then lets olc draw the images for the
	            // new value.
	            Invalidate();
            }
            // For 0x400 the value is not stored anywhere. It only decides whether the control is
            // shown, and it uses the same UI-thread re-queue as above.
            if( (uint)e.PropertyID == 0x00000400 )
            {
	            // 表示/ 非表示を変更する
	            if( InvokeRequired )
	            {
                    BeginInvoke(new PropertyChangedEventHandler(updateValue), new object[] { sender, e });
		            return;
	            }

	            // Nine values (3, 4 and 9 through 15) hide the control. Every other value,
	            // including 0, shows it again, so a later event can undo an earlier hide.
	            uint uiVal = (uint)e.Data;

	            //露光不可モードは、項目を非表示にする。
	            if(	uiVal == 0x0003 ||
		            uiVal == 0x0004 ||
		            uiVal == 0x0009 ||
		            uiVal == 0x000A ||
		            uiVal == 0x000B ||
		            uiVal == 0x000C ||
		            uiVal == 0x000D ||
		            uiVal == 0x000E ||
		            uiVal == 0x000F )
	            {
                    Visible = false;
	            }
	            else
	            {
                    Visible = true;
	            }

	            Invalidate();
            }
        }

        private void updateList(object sender, PropertyDescChangedEventArgs e)
        {
            // Rebuilds the allowed-value list when the camera redescribes 0x407, and ignores
            // descriptions for other IDs.
            if ((uint)e.PropertyID == 0x00000407)	// 露出補正量有効時
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new PropertyDescChangedEventHandler(updateList), new object[] { sender, e });
                    return;
                }

                // A description with zero elements disables the control and leaves it with an
                // empty list. Any nonzero count enables it again.
                Enabled = e.PropertyDesc.NumElements != 0x00000000;

                List<uint> list = new List<uint>();
                // Copies only the first NumElements entries of PropDesc, each cast to uint,
                // keeping their order. For example, NumElements 3 gives PropDesc[0], [1] and [2].
                for (int i = 0; i < e.PropertyDesc.NumElements; i++)
                {
                    list.Add((uint)(e.PropertyDesc.PropDesc[i]));
                }

                // The list replaces the previous one wholesale rather than being merged, and
                // updateButton then runs against the new list.
                propertyList.AvailableList = list;

                updateButton();
                Invalidate();
            }
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            // base.OnPaint runs first, so any Paint subscribers draw before olc's images go on
            // top.
            base.OnPaint(e);
	        // Skips drawing entirely if olc has not been created yet.
	        if( olc != null)
	        {
		        olc.OnPaint(this, e);
	        }
        }

        public override void prev()
        {
            // Every stepping method follows the same order. It takes the new value from
            // propertyList, shows it in olc, repaints, sends it to the camera as a "setproperty"
            // action for ID 0x407, and then updates the buttons. The display does not wait for the
            // camera; if the camera later reports 0x407 through updateValue, that value overwrites
            // the shown one.
            uint value = propertyList.prev();

            olc.CurrentValue = value;
            Invalidate();
            // The value is sent without any check, so whatever propertyList returned goes to the
            // camera as it is.
            cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs((uint)0x00000407, 0, 4, value));
            updateButton();
        }

        public override void next()
        {
            // Same sequence as prev, using the value from propertyList.next().
            uint value = propertyList.next();
            
            olc.CurrentValue = value;
            Invalidate();
            cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs((uint)0x00000407, 0, 4, value));
            updateButton();
        }

        public override void first()
        {
            // Same sequence with propertyList.first(). What an empty list yields is up to
            // PropertyList, and that value is still shown and sent.
            uint value = propertyList.first();
            olc.CurrentValue = value;
            Invalidate();
            cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs((uint)0x00000407, 0, 4, value));
            updateButton();
        }

        public override void last()
        {
            // Same sequence with propertyList.last(), including sending whatever value comes back.
            uint value = propertyList.last();
            olc.CurrentValue = value;
            Invalidate();
            cameraController.actionPerformed("setproperty", new PropertyChangedEventArgs((uint)0x00000407, 0, 4, value));
            updateButton();
        }

        public override bool canPrev()
        {
            // The four can-methods only forward to propertyList. Their answers reflect whatever
            // updateList, updateValue and the stepping calls last set there.
            return propertyList.canPrev();
        }

        public override bool canNext()
        {
            return propertyList.canNext();
        }

        public override bool canFirst()
        {
            return propertyList.canFirst();
        }

        public override bool canLast()
        {
            return propertyList.canLast();
        }
	}
}
