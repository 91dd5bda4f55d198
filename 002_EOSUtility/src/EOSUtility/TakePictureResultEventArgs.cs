using System;

namespace EOSUtility
{
    /// <summary>
    /// Immutable result of a shot. The bulb flags are meaningful only when IsBulb is true.
    /// </summary>
    public class TakePictureResultEventArgs : EventArgs
    {
        /// Result Code Value
        private uint result;

        /// Bulb Flag
        private bool isBulb;

        /// Bulb Begin Flag
        private bool bulbStart;

        /// Constructor, No Bulb Flag
        /// <param name="result">Result Code Value</param>
        public TakePictureResultEventArgs(uint result) {
            this.result = result;
            // bulbStart is never set here, so it keeps its default of false.
            this.isBulb = false;
        }
        /// <param name="result">Result Code Value</param>
        /// <param name="bulbStart">Bulb Begin Flag</param>
        public TakePictureResultEventArgs(uint result, bool bulbStart) {
            this.result = result;
            // This overload always marks the result as a bulb exposure.
            this.isBulb = true;
            this.bulbStart = bulbStart;
        }

        /// <summary>
        /// Both flags are taken as given, so bulbStart may be true even when isbulb is false.
        /// </summary>
        public TakePictureResultEventArgs(uint result, bool isbulb, bool bulbStart) {
            this.result = result;
            this.isBulb = isbulb;
            this.bulbStart = bulbStart;
        }

        /// <summary>
        /// Result [index]
        /// </summary>
        public uint Result {
            get { return result; }
        }
        /// <summary>
        /// Bulb flag [index]
        /// </summary>
        public bool IsBulb {
            get { return isBulb; }
        }
        /// <summary>
        /// Bulb Begin flag [Index]
        /// </summary>
        public bool BulbStart {
            get { return bulbStart; }
        }
    }
}
