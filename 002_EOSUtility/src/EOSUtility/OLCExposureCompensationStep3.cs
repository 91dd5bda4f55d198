/*
 * Builds a compensation scale control: a panel background plus nineteen small marks, and a lookup
 * from a uint property value to the marks to light. The base item's StatusChanged event is wired
 * to the OLCWindow, so a status change can swap which image set is used. All the state lives in
 * the olc window, filled once here. Each entry pairs one value with one status and a set of images
 * keyed by child position. The registered values step from 232 up through 253, continue from 0 up
 * to 24, and move left to right across the marks.
 */
using System.Collections.Generic;
using System.Drawing;

namespace EOSUtility
{
	partial class OLCExposureCompensationStep3 : OLCItem
	{
		/// <summary>
		/// All setup happens in Initialize, so a new instance already has its full image table once
		/// the constructor returns.
		/// </summary>
		public OLCExposureCompensationStep3()
		{
			Initialize();
		}

		/// <summary>
		/// Steps run in a fixed order: create the window, hook the status event, lay out child
		/// positions, then register images. The KeyValuePair keys in the table refer to the
		/// positions, so the locations must exist first.
		/// </summary>
		void Initialize()
		{
			// The 224 width leaves room for the last mark at x 206. The 32 height holds the mark
			// row at y 22 below the panel origin.
			Size = new Size(224,32);

			// add item
			propertyList = new PropertyList<uint>();

			// add olc
			olc = new OLCWindow<uint>();
			// The handler is bound to the olc instance just created. This line must follow that
			// assignment, because a delegate to an instance method cannot be built on a null
			// target. After this, the window hears each status change of this item.
			StatusChanged += new System.EventHandler(olc.StatusChanged);
			// add ChildLocation
			olc.addChildLocation(new Point(0,0));
			// Position 0 (above) is the panel origin. Positions 1 to 19 sit on one row at y 22, 11
			// pixels apart, so x = 8 + 11 × (index − 1). For example, index 19 gives 8 + 198 =
			// 206. Changing this spacing moves every mark, since each image below names its
			// position only by index.
			olc.addChildLocation(new Point(8,22));
			olc.addChildLocation(new Point(19,22));
			olc.addChildLocation(new Point(30,22));
			olc.addChildLocation(new Point(41,22));
			olc.addChildLocation(new Point(52,22));
			olc.addChildLocation(new Point(63,22));
			olc.addChildLocation(new Point(74,22));
			olc.addChildLocation(new Point(85,22));
			olc.addChildLocation(new Point(96,22));
			// Index 10, at x 107, is the ninth location on either side. It is the middle of the
			// nineteen marks, and value 0 lights it further down.
			olc.addChildLocation(new Point(107,22));
			olc.addChildLocation(new Point(118,22));
			olc.addChildLocation(new Point(129,22));
			olc.addChildLocation(new Point(140,22));
			olc.addChildLocation(new Point(151,22));
			olc.addChildLocation(new Point(162,22));
			olc.addChildLocation(new Point(173,22));
			olc.addChildLocation(new Point(184,22));
			olc.addChildLocation(new Point(195,22));
			// This is the twentieth location, index 19, the rightmost mark. Value 24 points at it,
			// so removing or reordering these calls would shift or break those entries.
			olc.addChildLocation(new Point(206,22));

			// One mark image per status: N for Normal, R for Recommended, C for Custom, D for
			// Description. Each is reused by every entry of its status, and each pairs with the
			// panel image of the same suffix at position 0.
			Image imageN = CaptureResource.EU_EXP_POINT_STEP3_N;
			Image imageR = CaptureResource.EU_EXP_POINT_STEP3_R;
			Image imageC = CaptureResource.EU_EXP_POINT_STEP3_C;
			Image imageD = CaptureResource.EU_EXP_POINT_STEP3_D;

			// add status
			olc.add(this,ItemStatus.Normal,232,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N),new KeyValuePair<int, Image>(1, imageN));
			// Each entry reads: owner, status, property value, then position/image pairs. Key 0 is
			// always the panel image; keys 1 to 19 are marks. Every value is added four times in a
			// row, once per status, with the same positions and only the image set changed. So
			// value 232 with Recommended status shows the R panel and the R mark at position 1,
			// just as the Normal line above shows the N versions.
			olc.add(this,ItemStatus.Recommended,232,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R),new KeyValuePair<int, Image>(1, imageR));
			olc.add(this,ItemStatus.Custom,232,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C),new KeyValuePair<int, Image>(1, imageC));
			olc.add(this,ItemStatus.Description,232,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D),new KeyValuePair<int, Image>(1, imageD));
			// Between two values 8 apart, the table uses three in-between values. Offset +3 lights
			// one mark, +4 lights two adjacent marks, and +5 lights the next mark alone. Here 235
			// (232 + 3) lights position 2.
			olc.add(this,ItemStatus.Normal,235,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N),new KeyValuePair<int, Image>(2, imageN));
			olc.add(this,ItemStatus.Recommended,235,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R),new KeyValuePair<int, Image>(2, imageR));
			olc.add(this,ItemStatus.Custom,235,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C),new KeyValuePair<int, Image>(2, imageC));
			olc.add(this,ItemStatus.Description,235,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D),new KeyValuePair<int, Image>(2, imageD));
			// Value 236 (232 + 4) is the only in-between case with two marks, positions 2 and 3.
			// The mark for +3 and the mark for +5 are both shown at once.
			olc.add(this,ItemStatus.Normal,236,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N),new KeyValuePair<int, Image>(2, imageN),new KeyValuePair<int, Image>(3, imageN));
			olc.add(this,ItemStatus.Recommended,236,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R),new KeyValuePair<int, Image>(2, imageR),new KeyValuePair<int, Image>(3, imageR));
			olc.add(this,ItemStatus.Custom,236,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C),new KeyValuePair<int, Image>(2, imageC),new KeyValuePair<int, Image>(3, imageC));
			olc.add(this,ItemStatus.Description,236,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D),new KeyValuePair<int, Image>(2, imageD),new KeyValuePair<int, Image>(3, imageD));
			// Value 237 (232 + 5) lights position 3 alone, which completes the group between 232
			// and 240.
			olc.add(this,ItemStatus.Normal,237,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N),new KeyValuePair<int, Image>(3, imageN));
			olc.add(this,ItemStatus.Recommended,237,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R),new KeyValuePair<int, Image>(3, imageR));
			olc.add(this,ItemStatus.Custom,237,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C),new KeyValuePair<int, Image>(3, imageC));
			olc.add(this,ItemStatus.Description,237,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D),new KeyValuePair<int, Image>(3, imageD));
			// Every step of 8 in the value moves three positions along the row. 232 lights
			// position 1, and 240 lights position 4 here. The same holds later: 248 lights 7, 0
			// lights 10, 8 lights 13, 16 lights 16, and 24 lights 19.
			olc.add(this,ItemStatus.Normal,240,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N),new KeyValuePair<int, Image>(4, imageN));
			olc.add(this,ItemStatus.Recommended,240,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R),new KeyValuePair<int, Image>(4, imageR));
			olc.add(this,ItemStatus.Custom,240,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C),new KeyValuePair<int, Image>(4, imageC));
			olc.add(this,ItemStatus.Description,240,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D),new KeyValuePair<int, Image>(4, imageD));
			olc.add(this,ItemStatus.Normal,243,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N),new KeyValuePair<int, Image>(5, imageN));
			olc.add(this,ItemStatus.Recommended,243,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R),new KeyValuePair<int, Image>(5, imageR));
			olc.add(this,ItemStatus.Custom,243,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C),new KeyValuePair<int, Image>(5, imageC));
			olc.add(this,ItemStatus.Description,243,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D),new KeyValuePair<int, Image>(5, imageD));
			// Same two-mark rule as for 236: 244 is 240 + 4 and lights positions 5 and 6. It sits
			// between 243 (position 5 only) and 245 (position 6 only).
			olc.add(this,ItemStatus.Normal,244,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N),new KeyValuePair<int, Image>(5, imageN),new KeyValuePair<int, Image>(6, imageN));
			olc.add(this,ItemStatus.Recommended,244,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R),new KeyValuePair<int, Image>(5, imageR),new KeyValuePair<int, Image>(6, imageR));
			olc.add(this,ItemStatus.Custom,244,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C),new KeyValuePair<int, Image>(5, imageC),new KeyValuePair<int, Image>(6, imageC));
			olc.add(this,ItemStatus.Description,244,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D),new KeyValuePair<int, Image>(5, imageD),new KeyValuePair<int, Image>(6, imageD));
			olc.add(this,ItemStatus.Normal,245,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N),new KeyValuePair<int, Image>(6, imageN));
			olc.add(this,ItemStatus.Recommended,245,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R),new KeyValuePair<int, Image>(6, imageR));
			olc.add(this,ItemStatus.Custom,245,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C),new KeyValuePair<int, Image>(6, imageC));
			olc.add(this,ItemStatus.Description,245,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D),new KeyValuePair<int, Image>(6, imageD));
			// 248 is the last multiple of 8 before the wrap in the table. It lights position 7,
			// three along from 240 at position 4.
			olc.add(this,ItemStatus.Normal,248,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N),new KeyValuePair<int, Image>(7, imageN));
			olc.add(this,ItemStatus.Recommended,248,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R),new KeyValuePair<int, Image>(7, imageR));
			olc.add(this,ItemStatus.Custom,248,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C),new KeyValuePair<int, Image>(7, imageC));
			olc.add(this,ItemStatus.Description,248,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D),new KeyValuePair<int, Image>(7, imageD));
			olc.add(this,ItemStatus.Normal,251,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N),new KeyValuePair<int, Image>(8, imageN));
			olc.add(this,ItemStatus.Recommended,251,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R),new KeyValuePair<int, Image>(8, imageR));
			olc.add(this,ItemStatus.Custom,251,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C),new KeyValuePair<int, Image>(8, imageC));
			olc.add(this,ItemStatus.Description,251,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D),new KeyValuePair<int, Image>(8, imageD));
			// 252 is 248 + 4 and lights positions 8 and 9. The entries for 251 and 253 sit on
			// either side of it.
			olc.add(this,ItemStatus.Normal,252,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N),new KeyValuePair<int, Image>(8, imageN),new KeyValuePair<int, Image>(9, imageN));
			olc.add(this,ItemStatus.Recommended,252,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R),new KeyValuePair<int, Image>(8, imageR),new KeyValuePair<int, Image>(9, imageR));
			olc.add(this,ItemStatus.Custom,252,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C),new KeyValuePair<int, Image>(8, imageC),new KeyValuePair<int, Image>(9, imageC));
			olc.add(this,ItemStatus.Description,252,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D),new KeyValuePair<int, Image>(8, imageD),new KeyValuePair<int, Image>(9, imageD));
			// 253 is the highest value in the table and lights position 9. The next entry is 0,
			// not 254 or 255. Values 254 and 255 therefore have no entry here.
			olc.add(this,ItemStatus.Normal,253,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N),new KeyValuePair<int, Image>(9, imageN));
			olc.add(this,ItemStatus.Recommended,253,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R),new KeyValuePair<int, Image>(9, imageR));
			olc.add(this,ItemStatus.Custom,253,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C),new KeyValuePair<int, Image>(9, imageC));
			olc.add(this,ItemStatus.Description,253,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D),new KeyValuePair<int, Image>(9, imageD));
			// The sequence continues at 0, three positions after 248 as with any other step of 8.
			// Value 0 lands on position 10, the centre mark at x 107. Nine marks lie to its left
			// (232 to 253) and nine to its right (3 to 24).
			olc.add(this,ItemStatus.Normal,0,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N),new KeyValuePair<int, Image>(10, imageN));
			olc.add(this,ItemStatus.Recommended,0,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R),new KeyValuePair<int, Image>(10, imageR));
			olc.add(this,ItemStatus.Custom,0,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C),new KeyValuePair<int, Image>(10, imageC));
			olc.add(this,ItemStatus.Description,0,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D),new KeyValuePair<int, Image>(10, imageD));
			// From 0 the same pattern repeats upward. 3 (0 + 3) lights position 11, one to the
			// right of the centre. Values 1 and 2 are not registered.
			olc.add(this,ItemStatus.Normal,3,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N),new KeyValuePair<int, Image>(11, imageN));
			olc.add(this,ItemStatus.Recommended,3,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R),new KeyValuePair<int, Image>(11, imageR));
			olc.add(this,ItemStatus.Custom,3,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C),new KeyValuePair<int, Image>(11, imageC));
			olc.add(this,ItemStatus.Description,3,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D),new KeyValuePair<int, Image>(11, imageD));
			// 4 (0 + 4) lights positions 11 and 12 together, mirroring 252 on the other side of
			// the centre, which lights 8 and 9.
			olc.add(this,ItemStatus.Normal,4,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N),new KeyValuePair<int, Image>(11, imageN),new KeyValuePair<int, Image>(12, imageN));
			olc.add(this,ItemStatus.Recommended,4,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R),new KeyValuePair<int, Image>(11, imageR),new KeyValuePair<int, Image>(12, imageR));
			olc.add(this,ItemStatus.Custom,4,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C),new KeyValuePair<int, Image>(11, imageC),new KeyValuePair<int, Image>(12, imageC));
			olc.add(this,ItemStatus.Description,4,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D),new KeyValuePair<int, Image>(11, imageD),new KeyValuePair<int, Image>(12, imageD));
			// 5 (0 + 5) lights position 12 alone, the last in-between step before 8.
			olc.add(this,ItemStatus.Normal,5,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N),new KeyValuePair<int, Image>(12, imageN));
			olc.add(this,ItemStatus.Recommended,5,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R),new KeyValuePair<int, Image>(12, imageR));
			olc.add(this,ItemStatus.Custom,5,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C),new KeyValuePair<int, Image>(12, imageC));
			olc.add(this,ItemStatus.Description,5,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D),new KeyValuePair<int, Image>(12, imageD));
			// 8 lights position 13, three positions after 0 at position 10.
			olc.add(this,ItemStatus.Normal,8,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N),new KeyValuePair<int, Image>(13, imageN));
			olc.add(this,ItemStatus.Recommended,8,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R),new KeyValuePair<int, Image>(13, imageR));
			olc.add(this,ItemStatus.Custom,8,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C),new KeyValuePair<int, Image>(13, imageC));
			olc.add(this,ItemStatus.Description,8,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D),new KeyValuePair<int, Image>(13, imageD));
			olc.add(this,ItemStatus.Normal,11,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N),new KeyValuePair<int, Image>(14, imageN));
			olc.add(this,ItemStatus.Recommended,11,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R),new KeyValuePair<int, Image>(14, imageR));
			olc.add(this,ItemStatus.Custom,11,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C),new KeyValuePair<int, Image>(14, imageC));
			olc.add(this,ItemStatus.Description,11,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D),new KeyValuePair<int, Image>(14, imageD));
			// 12 (8 + 4) lights positions 14 and 15; 11 and 13 on either side light 14 and 15 one
			// at a time.
			olc.add(this,ItemStatus.Normal,12,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N),new KeyValuePair<int, Image>(14, imageN),new KeyValuePair<int, Image>(15, imageN));
			olc.add(this,ItemStatus.Recommended,12,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R),new KeyValuePair<int, Image>(14, imageR),new KeyValuePair<int, Image>(15, imageR));
			olc.add(this,ItemStatus.Custom,12,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C),new KeyValuePair<int, Image>(14, imageC),new KeyValuePair<int, Image>(15, imageC));
			olc.add(this,ItemStatus.Description,12,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D),new KeyValuePair<int, Image>(14, imageD),new KeyValuePair<int, Image>(15, imageD));
			olc.add(this,ItemStatus.Normal,13,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N),new KeyValuePair<int, Image>(15, imageN));
			olc.add(this,ItemStatus.Recommended,13,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R),new KeyValuePair<int, Image>(15, imageR));
			olc.add(this,ItemStatus.Custom,13,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C),new KeyValuePair<int, Image>(15, imageC));
			olc.add(this,ItemStatus.Description,13,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D),new KeyValuePair<int, Image>(15, imageD));
			// 16 lights position 16. The value and the position number match here only because 16
			// = 10 + 3 × (16 / 8) − 0; it is not a general rule.
			olc.add(this,ItemStatus.Normal,16,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N),new KeyValuePair<int, Image>(16, imageN));
			olc.add(this,ItemStatus.Recommended,16,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R),new KeyValuePair<int, Image>(16, imageR));
			olc.add(this,ItemStatus.Custom,16,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C),new KeyValuePair<int, Image>(16, imageC));
			olc.add(this,ItemStatus.Description,16,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D),new KeyValuePair<int, Image>(16, imageD));
			olc.add(this,ItemStatus.Normal,19,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N),new KeyValuePair<int, Image>(17, imageN));
			olc.add(this,ItemStatus.Recommended,19,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R),new KeyValuePair<int, Image>(17, imageR));
			olc.add(this,ItemStatus.Custom,19,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C),new KeyValuePair<int, Image>(17, imageC));
			olc.add(this,ItemStatus.Description,19,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D),new KeyValuePair<int, Image>(17, imageD));
			// 20 (16 + 4) lights positions 17 and 18; 19 and 21 light each of them alone.
			olc.add(this,ItemStatus.Normal,20,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N),new KeyValuePair<int, Image>(17, imageN),new KeyValuePair<int, Image>(18, imageN));
			olc.add(this,ItemStatus.Recommended,20,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R),new KeyValuePair<int, Image>(17, imageR),new KeyValuePair<int, Image>(18, imageR));
			olc.add(this,ItemStatus.Custom,20,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C),new KeyValuePair<int, Image>(17, imageC),new KeyValuePair<int, Image>(18, imageC));
			olc.add(this,ItemStatus.Description,20,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D),new KeyValuePair<int, Image>(17, imageD),new KeyValuePair<int, Image>(18, imageD));
			olc.add(this,ItemStatus.Normal,21,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N),new KeyValuePair<int, Image>(18, imageN));
			olc.add(this,ItemStatus.Recommended,21,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R),new KeyValuePair<int, Image>(18, imageR));
			olc.add(this,ItemStatus.Custom,21,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C),new KeyValuePair<int, Image>(18, imageC));
			olc.add(this,ItemStatus.Description,21,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D),new KeyValuePair<int, Image>(18, imageD));
			// 24 is the largest value and lights position 19, the last location at x 206. There is
			// no position 20, so a higher value would need a new child location before it could be
			// given an entry.
			olc.add(this,ItemStatus.Normal,24,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N),new KeyValuePair<int, Image>(19, imageN));
			olc.add(this,ItemStatus.Recommended,24,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R),new KeyValuePair<int, Image>(19, imageR));
			olc.add(this,ItemStatus.Custom,24,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C),new KeyValuePair<int, Image>(19, imageC));
			// The table ends with the Description entry for 24. Every value from 232 to 24 in this
			// list has all four statuses, so a status change can always find a matching image set
			// for any registered value.
			olc.add(this,ItemStatus.Description,24,new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D),new KeyValuePair<int, Image>(19, imageD));
		}
	}
}
