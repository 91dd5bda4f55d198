/*
 * Builds the drawing table for an exposure compensation panel on the shared olc control: first
 * fourteen drawing positions, then one image set per key value and item status. Position 0, at the
 * origin, holds the panel image, and positions 1 to 13 form a row of point slots. Each of the
 * seventeen key values is registered four times, once for each status (none, reduced, added,
 * decimal). Each registration pairs that status's panel image at position 0 with one or two point
 * images of the same status. The integers in the image pairs, 0 to 13, line up with the positions
 * registered at the top, so both parts must be changed together.
 */
using System.Collections.Generic;
using System.Drawing;

namespace EOSUtility {
  /// <summary>
  /// The panel item for exposure compensation.
  /// </summary>
  internal partial class OLCExposureCompensationStep3 : OLCItem {
    /// <summary>
    /// To create exposure compensation control.
    /// </summary>
    private void createExposureCompStep2() {
      // The position list is emptied before any position is added, so the first point added below
      // becomes index 0 and the indices used by the add calls start from this layout's own
      // positions.
      this.olc.clearChildLocation();
      // Index 0 sits at the panel origin and is the slot every registration below fills with the
      // full panel image for its status.
      this.olc.addChildLocation(new Point(0, 0));
      // Indices 1 to 13 all sit at y = 22 and step 16 pixels to the right, so index n is at x = 11
      // + 16 × (n − 1). For example, index 7 is at x = 107 and index 13 is at x = 203. Inserting
      // or removing a point here shifts every later index used in the add calls.
      this.olc.addChildLocation(new Point(11, 22));
      this.olc.addChildLocation(new Point(27, 22));
      this.olc.addChildLocation(new Point(43, 22));
      this.olc.addChildLocation(new Point(59, 22));
      this.olc.addChildLocation(new Point(75, 22));
      this.olc.addChildLocation(new Point(91, 22));
      this.olc.addChildLocation(new Point(107, 22));
      this.olc.addChildLocation(new Point(123, 22));
      this.olc.addChildLocation(new Point(139, 22));
      this.olc.addChildLocation(new Point(155, 22));
      this.olc.addChildLocation(new Point(171, 22));
      this.olc.addChildLocation(new Point(187, 22));
      this.olc.addChildLocation(new Point(203, 22));

      // These four point images, one per status, are reused by every key. They always go with the
      // panel image carrying the same N, R, C or D suffix, so a key never mixes images from two
      // statuses.
      Image imgNumber = CaptureResource.EU_EXP_POINT_STEP2_N;
      Image imgReduced = CaptureResource.EU_EXP_POINT_STEP2_R;
      Image imgAdded = CaptureResource.EU_EXP_POINT_STEP2_C;
      Image imgDecimal = CaptureResource.EU_EXP_POINT_STEP2_D;

      // exposure compensation
      this.olc.add(this, ItemStatus.STATUS_NONE, 240u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_N), new KeyValuePair<int, Image>(1, imgNumber));
      // Key 240 uses the same pattern as every block of four below: the same key and the same
      // point position, once for each status. Each call swaps only the panel image and the point
      // image, so a status added later needs its own line in every block.
      this.olc.add(this, ItemStatus.STATUS_REDUCED, 240u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_R), new KeyValuePair<int, Image>(1, imgReduced));
      this.olc.add(this, ItemStatus.STATUS_ADDED, 240u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_C), new KeyValuePair<int, Image>(1, imgAdded));
      this.olc.add(this, ItemStatus.STATUS_DECIMAL, 240u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_D), new KeyValuePair<int, Image>(1, imgDecimal));

      // The keys step 3, then 1, then 1, then 3 again. Here 243 moves the marker one slot right,
      // from index 1 to index 2 (x = 27).
      this.olc.add(this, ItemStatus.STATUS_NONE, 243u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_N), new KeyValuePair<int, Image>(2, imgNumber));
      this.olc.add(this, ItemStatus.STATUS_REDUCED, 243u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_R), new KeyValuePair<int, Image>(2, imgReduced));
      this.olc.add(this, ItemStatus.STATUS_ADDED, 243u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_C), new KeyValuePair<int, Image>(2, imgAdded));
      this.olc.add(this, ItemStatus.STATUS_DECIMAL, 243u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_D), new KeyValuePair<int, Image>(2, imgDecimal));

      // Key 244 is the one key in each group of 8 that gets two point images. It draws both index
      // 2 (x = 27) and index 3 (x = 43), so its marker straddles the two neighbouring slots
      // instead of filling one.
      this.olc.add(this, ItemStatus.STATUS_NONE, 244u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_N), new KeyValuePair<int, Image>(2, imgNumber), new KeyValuePair<int, Image>(3, imgNumber));
      this.olc.add(this, ItemStatus.STATUS_REDUCED, 244u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_R), new KeyValuePair<int, Image>(2, imgReduced), new KeyValuePair<int, Image>(3, imgReduced));
      this.olc.add(this, ItemStatus.STATUS_ADDED, 244u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_C), new KeyValuePair<int, Image>(2, imgAdded), new KeyValuePair<int, Image>(3, imgAdded));
      this.olc.add(this, ItemStatus.STATUS_DECIMAL, 244u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_D), new KeyValuePair<int, Image>(2, imgDecimal), new KeyValuePair<int, Image>(3, imgDecimal));

      // Key 245 drops back to a single point, index 3, which completes the run from 240: slots 1,
      // 2, 2+3, 3.
      this.olc.add(this, ItemStatus.STATUS_NONE, 245u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_N), new KeyValuePair<int, Image>(3, imgNumber));
      this.olc.add(this, ItemStatus.STATUS_REDUCED, 245u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_R), new KeyValuePair<int, Image>(3, imgReduced));
      this.olc.add(this, ItemStatus.STATUS_ADDED, 245u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_C), new KeyValuePair<int, Image>(3, imgAdded));
      this.olc.add(this, ItemStatus.STATUS_DECIMAL, 245u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_D), new KeyValuePair<int, Image>(3, imgDecimal));

      // Key 248 lies 8 above 240 and lands three slots further on, at index 4 (x = 59). Every key
      // that is a multiple of 8 (240, 248, 0, 8, 16) gets one point, on indices 1, 4, 7, 10 and
      // 13.
      this.olc.add(this, ItemStatus.STATUS_NONE, 248u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_N), new KeyValuePair<int, Image>(4, imgNumber));
      this.olc.add(this, ItemStatus.STATUS_REDUCED, 248u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_R), new KeyValuePair<int, Image>(4, imgReduced));
      this.olc.add(this, ItemStatus.STATUS_ADDED, 248u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_C), new KeyValuePair<int, Image>(4, imgAdded));
      this.olc.add(this, ItemStatus.STATUS_DECIMAL, 248u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_D), new KeyValuePair<int, Image>(4, imgDecimal));

      // Key 251 repeats the +3 step from the previous group and moves the marker to index 5 (x =
      // 75).
      this.olc.add(this, ItemStatus.STATUS_NONE, 251u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_N), new KeyValuePair<int, Image>(5, imgNumber));
      this.olc.add(this, ItemStatus.STATUS_REDUCED, 251u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_R), new KeyValuePair<int, Image>(5, imgReduced));
      this.olc.add(this, ItemStatus.STATUS_ADDED, 251u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_C), new KeyValuePair<int, Image>(5, imgAdded));
      this.olc.add(this, ItemStatus.STATUS_DECIMAL, 251u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_D), new KeyValuePair<int, Image>(5, imgDecimal));

      // Key 252 is the paired case for this group and draws index 5 and index 6 together.
      this.olc.add(this, ItemStatus.STATUS_NONE, 252u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_N), new KeyValuePair<int, Image>(5, imgNumber), new KeyValuePair<int, Image>(6, imgNumber));
      this.olc.add(this, ItemStatus.STATUS_REDUCED, 252u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_R), new KeyValuePair<int, Image>(5, imgReduced), new KeyValuePair<int, Image>(6, imgReduced));
      this.olc.add(this, ItemStatus.STATUS_ADDED, 252u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_C), new KeyValuePair<int, Image>(5, imgAdded), new KeyValuePair<int, Image>(6, imgAdded));
      this.olc.add(this, ItemStatus.STATUS_DECIMAL, 252u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_D), new KeyValuePair<int, Image>(5, imgDecimal), new KeyValuePair<int, Image>(6, imgDecimal));

      // Key 253 is the largest key. The next block continues at 0, so the keys form one ascending
      // run only if they wrap past 255.
      this.olc.add(this, ItemStatus.STATUS_NONE, 253u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_N), new KeyValuePair<int, Image>(6, imgNumber));
      this.olc.add(this, ItemStatus.STATUS_REDUCED, 253u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_R), new KeyValuePair<int, Image>(6, imgReduced));
      this.olc.add(this, ItemStatus.STATUS_ADDED, 253u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_C), new KeyValuePair<int, Image>(6, imgAdded));
      this.olc.add(this, ItemStatus.STATUS_DECIMAL, 253u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_D), new KeyValuePair<int, Image>(6, imgDecimal));

      // Key 0 draws index 7 at x = 107, the middle of the thirteen point slots, with six slots on
      // each side. Keys from 240 upward fill the left half and small keys fill the right half.
      this.olc.add(this, ItemStatus.STATUS_NONE, 0u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_N), new KeyValuePair<int, Image>(7, imgNumber));
      this.olc.add(this, ItemStatus.STATUS_REDUCED, 0u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_R), new KeyValuePair<int, Image>(7, imgReduced));
      this.olc.add(this, ItemStatus.STATUS_ADDED, 0u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_C), new KeyValuePair<int, Image>(7, imgAdded));
      this.olc.add(this, ItemStatus.STATUS_DECIMAL, 0u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_D), new KeyValuePair<int, Image>(7, imgDecimal));

      // Key 3 mirrors 243 on the right side and moves the marker to index 8 (x = 123).
      this.olc.add(this, ItemStatus.STATUS_NONE, 3u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_N), new KeyValuePair<int, Image>(8, imgNumber));
      this.olc.add(this, ItemStatus.STATUS_REDUCED, 3u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_R), new KeyValuePair<int, Image>(8, imgReduced));
      this.olc.add(this, ItemStatus.STATUS_ADDED, 3u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_C), new KeyValuePair<int, Image>(8, imgAdded));
      this.olc.add(this, ItemStatus.STATUS_DECIMAL, 3u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_D), new KeyValuePair<int, Image>(8, imgDecimal));

      // Key 4 is the paired case after 0. It draws index 8 and index 9 together, just as 244 draws
      // indices 2 and 3.
      this.olc.add(this, ItemStatus.STATUS_NONE, 4u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_N), new KeyValuePair<int, Image>(8, imgNumber), new KeyValuePair<int, Image>(9, imgNumber));
      this.olc.add(this, ItemStatus.STATUS_REDUCED, 4u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_R), new KeyValuePair<int, Image>(8, imgReduced), new KeyValuePair<int, Image>(9, imgReduced));
      this.olc.add(this, ItemStatus.STATUS_ADDED, 4u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_C), new KeyValuePair<int, Image>(8, imgAdded), new KeyValuePair<int, Image>(9, imgAdded));
      this.olc.add(this, ItemStatus.STATUS_DECIMAL, 4u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_D), new KeyValuePair<int, Image>(8, imgDecimal), new KeyValuePair<int, Image>(9, imgDecimal));

      // Key 5 leaves only index 9 lit, which ends the group that started at 0.
      this.olc.add(this, ItemStatus.STATUS_NONE, 5u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_N), new KeyValuePair<int, Image>(9, imgNumber));
      this.olc.add(this, ItemStatus.STATUS_REDUCED, 5u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_R), new KeyValuePair<int, Image>(9, imgReduced));
      this.olc.add(this, ItemStatus.STATUS_ADDED, 5u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_C), new KeyValuePair<int, Image>(9, imgAdded));
      this.olc.add(this, ItemStatus.STATUS_DECIMAL, 5u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_D), new KeyValuePair<int, Image>(9, imgDecimal));

      // Key 8 starts the next group of 8 with a single point at index 10 (x = 155).
      this.olc.add(this, ItemStatus.STATUS_NONE, 8u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_N), new KeyValuePair<int, Image>(10, imgNumber));
      this.olc.add(this, ItemStatus.STATUS_REDUCED, 8u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_R), new KeyValuePair<int, Image>(10, imgReduced));
      this.olc.add(this, ItemStatus.STATUS_ADDED, 8u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_C), new KeyValuePair<int, Image>(10, imgAdded));
      this.olc.add(this, ItemStatus.STATUS_DECIMAL, 8u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_D), new KeyValuePair<int, Image>(10, imgDecimal));

      // Key 11 is the +3 step within this group and moves the marker to index 11 (x = 171).
      this.olc.add(this, ItemStatus.STATUS_NONE, 11u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_N), new KeyValuePair<int, Image>(11, imgNumber));
      this.olc.add(this, ItemStatus.STATUS_REDUCED, 11u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_R), new KeyValuePair<int, Image>(11, imgReduced));
      this.olc.add(this, ItemStatus.STATUS_ADDED, 11u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_C), new KeyValuePair<int, Image>(11, imgAdded));
      this.olc.add(this, ItemStatus.STATUS_DECIMAL, 11u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_D), new KeyValuePair<int, Image>(11, imgDecimal));

      // Key 12 is this group's paired case and draws index 11 and index 12 together.
      this.olc.add(this, ItemStatus.STATUS_NONE, 12u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_N), new KeyValuePair<int, Image>(11, imgNumber), new KeyValuePair<int, Image>(12, imgNumber));
      this.olc.add(this, ItemStatus.STATUS_REDUCED, 12u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_R), new KeyValuePair<int, Image>(11, imgReduced), new KeyValuePair<int, Image>(12, imgReduced));
      this.olc.add(this, ItemStatus.STATUS_ADDED, 12u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_C), new KeyValuePair<int, Image>(11, imgAdded), new KeyValuePair<int, Image>(12, imgAdded));
      this.olc.add(this, ItemStatus.STATUS_DECIMAL, 12u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_D), new KeyValuePair<int, Image>(11, imgDecimal), new KeyValuePair<int, Image>(12, imgDecimal));

      // Key 13 leaves only index 12 lit (x = 187).
      this.olc.add(this, ItemStatus.STATUS_NONE, 13u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_N), new KeyValuePair<int, Image>(12, imgNumber));
      this.olc.add(this, ItemStatus.STATUS_REDUCED, 13u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_R), new KeyValuePair<int, Image>(12, imgReduced));
      this.olc.add(this, ItemStatus.STATUS_ADDED, 13u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_C), new KeyValuePair<int, Image>(12, imgAdded));
      this.olc.add(this, ItemStatus.STATUS_DECIMAL, 13u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_D), new KeyValuePair<int, Image>(12, imgDecimal));

      // Key 16 is the last key and uses the last slot, index 13 at x = 203. This table gives no
      // entry to any key outside the seventeen listed, such as 1, 2, 6 or anything above 16 and
      // below 240.
      this.olc.add(this, ItemStatus.STATUS_NONE, 16u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_N), new KeyValuePair<int, Image>(13, imgNumber));
      this.olc.add(this, ItemStatus.STATUS_REDUCED, 16u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_R), new KeyValuePair<int, Image>(13, imgReduced));
      this.olc.add(this, ItemStatus.STATUS_ADDED, 16u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_C), new KeyValuePair<int, Image>(13, imgAdded));
      this.olc.add(this, ItemStatus.STATUS_DECIMAL, 16u, new KeyValuePair<int, Image>(0, CaptureResource.EU_EXP_PANEL_STEP2_D), new KeyValuePair<int, Image>(13, imgDecimal));
    }
  }
}
