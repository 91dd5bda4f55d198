/*
 * Event data carrying one color as separate red, green and blue values, fixed at construction and
 * exposed through read-only properties.
 */
using System;

namespace EOSUtility
{
    public class ColorEventArgs : EventArgs
    {
        /// <summary>
        /// No range is enforced; each channel holds whatever uint the caller passes.
        /// </summary>
        private uint red;
        private uint green;
        private uint blue;

        public ColorEventArgs(uint red, uint green, uint blue)
        {
            this.red = red;
            this.green = green;
            this.blue = blue;
        }
        public uint Red
        {
            get
            {
                return red;
            }
        }
        public uint Green
        {
            get
            {
                return green;
            }
        }
        public uint Blue
        {
            get
            {
                return blue;
            }
        }

    }
}
