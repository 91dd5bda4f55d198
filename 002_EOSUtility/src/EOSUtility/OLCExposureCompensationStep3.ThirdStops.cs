/*
 * Builds a table that maps byte codes to panel-and-marker images for a row of 19 slots.
 * createExposureCompStep3 first refills the olc child location list with one panel origin and 19
 * evenly spaced points. It then registers 25 codes, each four times, once per ItemStatus value.
 * Every registration puts the panel image at key 0 and a marker image at one or two keys from 1 to
 * 19, which is the same count as the 20 locations built first. Codes climb by 8 for every three
 * slots. Within each step of 8, offsets 0, 3 and 5 each land on one slot, and offset 4 lights the
 * two slots on either side of it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace EOSUtility{
	internal partial class OLCExposureCompensationStep3 : OLCItem{
		/// <summary>
		/// The method runs with no input and returns nothing. All of its effect goes into this.olc,
		/// first the child locations and then 100 add calls, in 25 groups of four. The numeric slot
		/// keys in the calls below only line up with the points if the location list is built in
		/// this exact order, with index 0 first and then the 19 loop points left to right.
		/// </summary>
		void createExposureCompStep3(){
			// The list is cleared before any point is added, so the first addChildLocation below
			// is the first entry this method counts on as index 0.
			this.olc.clearChildLocation();
			
			// Index 0 is the origin (0,0) where every call below places the panel image under key
			// 0.
			this.olc.addChildLocation(new Point(0, 0));
			// Nineteen points at y = 22, 11 pixels apart, starting at x = 8. i = 0 gives (8,22) as
			// index 1, and i = 18 gives 8 + 18*11 = (206,22) as index 19. If the spacing or count
			// changes here, the slot keys in the add calls no longer match, because they assume
			// indices 1 to 19.
			for(int i=0; i < 19; i++){
				this.olc.addChildLocation(new Point(8 + i * 11, 22));
			}
			
			// The four marker images are read once and reused by all 25 codes. The panel images
			// are read again in each call. The suffixes N, R, C and D follow the NOMAL, FOCUS,
			// CLICK and DISAP order used in every group.
			Image up_n = CaptureResource.EU_EXP_POINT_STEP3_N;
			Image up_r = CaptureResource.EU_EXP_POINT_STEP3_R;
			Image up_c = CaptureResource.EU_EXP_POINT_STEP3_C;
			Image up_d = CaptureResource.EU_EXP_POINT_STEP3_D;
			
			
			// Code 0xE8 is the lowest in the sequence and puts the marker on slot 1, at x = 8.
			// Each group repeats one pattern: four calls that differ only in status, with panel
			// and marker images whose suffixes match that status.
			this.olc.add(this, ItemStatus.NOMAL, 0xE8, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N), new KeyValuePair<int, Image>(1, up_n));
			this.olc.add(this, ItemStatus.FOCUS, 0xE8, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R), new KeyValuePair<int, Image>(1, up_r));
			this.olc.add(this, ItemStatus.CLICK, 0xE8, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C), new KeyValuePair<int, Image>(1, up_c));
			this.olc.add(this, ItemStatus.DISAP, 0xE8, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D), new KeyValuePair<int, Image>(1, up_d));
			
			// 0xEB is 0xE8 + 3, so it moves to the next slot, slot 2, at x = 8 + 1*11 = 19.
			this.olc.add(this, ItemStatus.NOMAL, 0xEB, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N), new KeyValuePair<int, Image>(2, up_n));
			this.olc.add(this, ItemStatus.FOCUS, 0xEB, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R), new KeyValuePair<int, Image>(2, up_r));
			this.olc.add(this, ItemStatus.CLICK, 0xEB, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C), new KeyValuePair<int, Image>(2, up_c));
			this.olc.add(this, ItemStatus.DISAP, 0xEB, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D), new KeyValuePair<int, Image>(2, up_d));
			
			// 0xEC is 0xE8 + 4, and it is the only kind of code given three pairs. It shows
			// markers on both slot 2 and slot 3 (x = 19 and 30), the slots used by +3 and +5. The
			// same two-marker case comes back at 0xF4, 0xFC, 0x04, 0x0C and 0x14.
			this.olc.add(this, ItemStatus.NOMAL, 0xEC, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N), new KeyValuePair<int, Image>(2, up_n), new KeyValuePair<int, Image>(3, up_n));
			this.olc.add(this, ItemStatus.FOCUS, 0xEC, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R), new KeyValuePair<int, Image>(2, up_r), new KeyValuePair<int, Image>(3, up_r));
			this.olc.add(this, ItemStatus.CLICK, 0xEC, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C), new KeyValuePair<int, Image>(2, up_c), new KeyValuePair<int, Image>(3, up_c));
			this.olc.add(this, ItemStatus.DISAP, 0xEC, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D), new KeyValuePair<int, Image>(2, up_d), new KeyValuePair<int, Image>(3, up_d));
			
			// 0xED is 0xE8 + 5 and lands on slot 3 alone, at x = 30. Together with 0xEB this gives
			// two single-slot stops between the whole steps 0xE8 and 0xF0.
			this.olc.add(this, ItemStatus.NOMAL, 0xED, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N), new KeyValuePair<int, Image>(3, up_n));
			this.olc.add(this, ItemStatus.FOCUS, 0xED, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R), new KeyValuePair<int, Image>(3, up_r));
			this.olc.add(this, ItemStatus.CLICK, 0xED, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C), new KeyValuePair<int, Image>(3, up_c));
			this.olc.add(this, ItemStatus.DISAP, 0xED, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D), new KeyValuePair<int, Image>(3, up_d));
			
			// 0xF0 is 0xE8 + 8, three slots on from 0xE8, at slot 4, x = 8 + 3*11 = 41. Each
			// further +8 adds three more slots.
			this.olc.add(this, ItemStatus.NOMAL, 0xF0, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N), new KeyValuePair<int, Image>(4, up_n));
			this.olc.add(this, ItemStatus.FOCUS, 0xF0, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R), new KeyValuePair<int, Image>(4, up_r));
			this.olc.add(this, ItemStatus.CLICK, 0xF0, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C), new KeyValuePair<int, Image>(4, up_c));
			this.olc.add(this, ItemStatus.DISAP, 0xF0, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D), new KeyValuePair<int, Image>(4, up_d));
			
			// 0xF3 is 0xF0 + 3 and lands on slot 5, at x = 52.
			this.olc.add(this, ItemStatus.NOMAL, 0xF3, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N), new KeyValuePair<int, Image>(5, up_n));
			this.olc.add(this, ItemStatus.FOCUS, 0xF3, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R), new KeyValuePair<int, Image>(5, up_r));
			this.olc.add(this, ItemStatus.CLICK, 0xF3, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C), new KeyValuePair<int, Image>(5, up_c));
			this.olc.add(this, ItemStatus.DISAP, 0xF3, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D), new KeyValuePair<int, Image>(5, up_d));
			
			// 0xF4 is 0xF0 + 4 and lights slots 5 and 6 together (x = 52 and 63).
			this.olc.add(this, ItemStatus.NOMAL, 0xF4, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N), new KeyValuePair<int, Image>(5, up_n), new KeyValuePair<int, Image>(6, up_n));
			this.olc.add(this, ItemStatus.FOCUS, 0xF4, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R), new KeyValuePair<int, Image>(5, up_r), new KeyValuePair<int, Image>(6, up_r));
			this.olc.add(this, ItemStatus.CLICK, 0xF4, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C), new KeyValuePair<int, Image>(5, up_c), new KeyValuePair<int, Image>(6, up_c));
			this.olc.add(this, ItemStatus.DISAP, 0xF4, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D), new KeyValuePair<int, Image>(5, up_d), new KeyValuePair<int, Image>(6, up_d));
			
			// 0xF5 is 0xF0 + 5 and lands on slot 6 alone, at x = 63.
			this.olc.add(this, ItemStatus.NOMAL, 0xF5, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N), new KeyValuePair<int, Image>(6, up_n));
			this.olc.add(this, ItemStatus.FOCUS, 0xF5, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R), new KeyValuePair<int, Image>(6, up_r));
			this.olc.add(this, ItemStatus.CLICK, 0xF5, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C), new KeyValuePair<int, Image>(6, up_c));
			this.olc.add(this, ItemStatus.DISAP, 0xF5, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D), new KeyValuePair<int, Image>(6, up_d));
			
			// 0xF8 is 0xF0 + 8 and lands on slot 7, at x = 8 + 6*11 = 74.
			this.olc.add(this, ItemStatus.NOMAL, 0xF8, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N), new KeyValuePair<int, Image>(7, up_n));
			this.olc.add(this, ItemStatus.FOCUS, 0xF8, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R), new KeyValuePair<int, Image>(7, up_r));
			this.olc.add(this, ItemStatus.CLICK, 0xF8, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C), new KeyValuePair<int, Image>(7, up_c));
			this.olc.add(this, ItemStatus.DISAP, 0xF8, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D), new KeyValuePair<int, Image>(7, up_d));
			
			// 0xFB is 0xF8 + 3 and lands on slot 8, at x = 85.
			this.olc.add(this, ItemStatus.NOMAL, 0xFB, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N), new KeyValuePair<int, Image>(8, up_n));
			this.olc.add(this, ItemStatus.FOCUS, 0xFB, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R), new KeyValuePair<int, Image>(8, up_r));
			this.olc.add(this, ItemStatus.CLICK, 0xFB, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C), new KeyValuePair<int, Image>(8, up_c));
			this.olc.add(this, ItemStatus.DISAP, 0xFB, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D), new KeyValuePair<int, Image>(8, up_d));
			
			// 0xFC is 0xF8 + 4 and lights slots 8 and 9 (x = 85 and 96).
			this.olc.add(this, ItemStatus.NOMAL, 0xFC, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N), new KeyValuePair<int, Image>(8, up_n), new KeyValuePair<int, Image>(9, up_n));
			this.olc.add(this, ItemStatus.FOCUS, 0xFC, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R), new KeyValuePair<int, Image>(8, up_r), new KeyValuePair<int, Image>(9, up_r));
			this.olc.add(this, ItemStatus.CLICK, 0xFC, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C), new KeyValuePair<int, Image>(8, up_c), new KeyValuePair<int, Image>(9, up_c));
			this.olc.add(this, ItemStatus.DISAP, 0xFC, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D), new KeyValuePair<int, Image>(8, up_d), new KeyValuePair<int, Image>(9, up_d));
			
			// 0xFD is 0xF8 + 5 and lands on slot 9, at x = 96. It is the highest byte value in the
			// table, and the next whole step wraps past 0xFF.
			this.olc.add(this, ItemStatus.NOMAL, 0xFD, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N), new KeyValuePair<int, Image>(9, up_n));
			this.olc.add(this, ItemStatus.FOCUS, 0xFD, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R), new KeyValuePair<int, Image>(9, up_r));
			this.olc.add(this, ItemStatus.CLICK, 0xFD, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C), new KeyValuePair<int, Image>(9, up_c));
			this.olc.add(this, ItemStatus.DISAP, 0xFD, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D), new KeyValuePair<int, Image>(9, up_d));
			
			// 0xF8 + 8 is 0x100, which is 0x00 once cut to a byte, so 0x00 follows 0xFD here. It
			// lands on slot 10, at x = 8 + 9*11 = 107, the middle of the 19 slots with nine on
			// each side. Read as signed bytes, the codes run from -24 (0xE8) to +24 (0x18) around
			// this point.
			this.olc.add(this, ItemStatus.NOMAL, 0x00, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N), new KeyValuePair<int, Image>(10, up_n));
			this.olc.add(this, ItemStatus.FOCUS, 0x00, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R), new KeyValuePair<int, Image>(10, up_r));
			this.olc.add(this, ItemStatus.CLICK, 0x00, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C), new KeyValuePair<int, Image>(10, up_c));
			this.olc.add(this, ItemStatus.DISAP, 0x00, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D), new KeyValuePair<int, Image>(10, up_d));
			
			// 0x03 is 0x00 + 3 and lands on slot 11, at x = 118.
			this.olc.add(this, ItemStatus.NOMAL, 0x03, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N), new KeyValuePair<int, Image>(11, up_n));
			this.olc.add(this, ItemStatus.FOCUS, 0x03, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R), new KeyValuePair<int, Image>(11, up_r));
			this.olc.add(this, ItemStatus.CLICK, 0x03, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C), new KeyValuePair<int, Image>(11, up_c));
			this.olc.add(this, ItemStatus.DISAP, 0x03, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D), new KeyValuePair<int, Image>(11, up_d));
			
			// 0x04 is 0x00 + 4 and lights slots 11 and 12 (x = 118 and 129), mirroring 0xFC across
			// 0x00.
			this.olc.add(this, ItemStatus.NOMAL, 0x04, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N), new KeyValuePair<int, Image>(11, up_n), new KeyValuePair<int, Image>(12, up_n));
			this.olc.add(this, ItemStatus.FOCUS, 0x04, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R), new KeyValuePair<int, Image>(11, up_r), new KeyValuePair<int, Image>(12, up_r));
			this.olc.add(this, ItemStatus.CLICK, 0x04, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C), new KeyValuePair<int, Image>(11, up_c), new KeyValuePair<int, Image>(12, up_c));
			this.olc.add(this, ItemStatus.DISAP, 0x04, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D), new KeyValuePair<int, Image>(11, up_d), new KeyValuePair<int, Image>(12, up_d));
			
			// 0x05 is 0x00 + 5 and lands on slot 12, at x = 129.
			this.olc.add(this, ItemStatus.NOMAL, 0x05, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N), new KeyValuePair<int, Image>(12, up_n));
			this.olc.add(this, ItemStatus.FOCUS, 0x05, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R), new KeyValuePair<int, Image>(12, up_r));
			this.olc.add(this, ItemStatus.CLICK, 0x05, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C), new KeyValuePair<int, Image>(12, up_c));
			this.olc.add(this, ItemStatus.DISAP, 0x05, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D), new KeyValuePair<int, Image>(12, up_d));
			
			// 0x08 is 0x00 + 8 and lands on slot 13, at x = 8 + 12*11 = 140.
			this.olc.add(this, ItemStatus.NOMAL, 0x08, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N), new KeyValuePair<int, Image>(13, up_n));
			this.olc.add(this, ItemStatus.FOCUS, 0x08, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R), new KeyValuePair<int, Image>(13, up_r));
			this.olc.add(this, ItemStatus.CLICK, 0x08, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C), new KeyValuePair<int, Image>(13, up_c));
			this.olc.add(this, ItemStatus.DISAP, 0x08, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D), new KeyValuePair<int, Image>(13, up_d));
			
			// 0x0B is 0x08 + 3 and lands on slot 14, at x = 151.
			this.olc.add(this, ItemStatus.NOMAL, 0x0B, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N), new KeyValuePair<int, Image>(14, up_n));
			this.olc.add(this, ItemStatus.FOCUS, 0x0B, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R), new KeyValuePair<int, Image>(14, up_r));
			this.olc.add(this, ItemStatus.CLICK, 0x0B, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C), new KeyValuePair<int, Image>(14, up_c));
			this.olc.add(this, ItemStatus.DISAP, 0x0B, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D), new KeyValuePair<int, Image>(14, up_d));
			
			// 0x0C is 0x08 + 4 and lights slots 14 and 15 (x = 151 and 162).
			this.olc.add(this, ItemStatus.NOMAL, 0x0C, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N), new KeyValuePair<int, Image>(14, up_n), new KeyValuePair<int, Image>(15, up_n));
			this.olc.add(this, ItemStatus.FOCUS, 0x0C, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R), new KeyValuePair<int, Image>(14, up_r), new KeyValuePair<int, Image>(15, up_r));
			this.olc.add(this, ItemStatus.CLICK, 0x0C, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C), new KeyValuePair<int, Image>(14, up_c), new KeyValuePair<int, Image>(15, up_c));
			this.olc.add(this, ItemStatus.DISAP, 0x0C, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D), new KeyValuePair<int, Image>(14, up_d), new KeyValuePair<int, Image>(15, up_d));
			
			// 0x0D is 0x08 + 5 and lands on slot 15, at x = 162.
			this.olc.add(this, ItemStatus.NOMAL, 0x0D, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N), new KeyValuePair<int, Image>(15, up_n));
			this.olc.add(this, ItemStatus.FOCUS, 0x0D, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R), new KeyValuePair<int, Image>(15, up_r));
			this.olc.add(this, ItemStatus.CLICK, 0x0D, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C), new KeyValuePair<int, Image>(15, up_c));
			this.olc.add(this, ItemStatus.DISAP, 0x0D, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D), new KeyValuePair<int, Image>(15, up_d));
			
			// 0x10 is 0x08 + 8 and lands on slot 16, at x = 8 + 15*11 = 173.
			this.olc.add(this, ItemStatus.NOMAL, 0x10, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N), new KeyValuePair<int, Image>(16, up_n));
			this.olc.add(this, ItemStatus.FOCUS, 0x10, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R), new KeyValuePair<int, Image>(16, up_r));
			this.olc.add(this, ItemStatus.CLICK, 0x10, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C), new KeyValuePair<int, Image>(16, up_c));
			this.olc.add(this, ItemStatus.DISAP, 0x10, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D), new KeyValuePair<int, Image>(16, up_d));
			
			// 0x13 is 0x10 + 3 and lands on slot 17, at x = 184.
			this.olc.add(this, ItemStatus.NOMAL, 0x13, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N), new KeyValuePair<int, Image>(17, up_n));
			this.olc.add(this, ItemStatus.FOCUS, 0x13, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R), new KeyValuePair<int, Image>(17, up_r));
			this.olc.add(this, ItemStatus.CLICK, 0x13, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C), new KeyValuePair<int, Image>(17, up_c));
			this.olc.add(this, ItemStatus.DISAP, 0x13, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D), new KeyValuePair<int, Image>(17, up_d));
			
			// 0x14 is 0x10 + 4 and lights slots 17 and 18 (x = 184 and 195).
			this.olc.add(this, ItemStatus.NOMAL, 0x14, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N), new KeyValuePair<int, Image>(17, up_n), new KeyValuePair<int, Image>(18, up_n));
			this.olc.add(this, ItemStatus.FOCUS, 0x14, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R), new KeyValuePair<int, Image>(17, up_r), new KeyValuePair<int, Image>(18, up_r));
			this.olc.add(this, ItemStatus.CLICK, 0x14, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C), new KeyValuePair<int, Image>(17, up_c), new KeyValuePair<int, Image>(18, up_c));
			this.olc.add(this, ItemStatus.DISAP, 0x14, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D), new KeyValuePair<int, Image>(17, up_d), new KeyValuePair<int, Image>(18, up_d));
			
			// 0x15 is 0x10 + 5 and lands on slot 18, at x = 195.
			this.olc.add(this, ItemStatus.NOMAL, 0x15, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N), new KeyValuePair<int, Image>(18, up_n));
			this.olc.add(this, ItemStatus.FOCUS, 0x15, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R), new KeyValuePair<int, Image>(18, up_r));
			this.olc.add(this, ItemStatus.CLICK, 0x15, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C), new KeyValuePair<int, Image>(18, up_c));
			this.olc.add(this, ItemStatus.DISAP, 0x15, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D), new KeyValuePair<int, Image>(18, up_d));
			
			// 0x18 is 0x10 + 8 and lands on slot 19, the last loop point, at x = 206. It is the
			// highest code registered, and its 24-unit distance from 0x00 matches that of 0xE8. No
			// registered code refers past index 19, so all 20 locations are used and none is
			// missing.
			this.olc.add(this, ItemStatus.NOMAL, 0x18, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_N), new KeyValuePair<int, Image>(19, up_n));
			this.olc.add(this, ItemStatus.FOCUS, 0x18, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_R), new KeyValuePair<int, Image>(19, up_r));
			this.olc.add(this, ItemStatus.CLICK, 0x18, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_C), new KeyValuePair<int, Image>(19, up_c));
			this.olc.add(this, ItemStatus.DISAP, 0x18, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP3_D), new KeyValuePair<int, Image>(19, up_d));
		}
	}
}
