/*
 * Carries two native handles, a directory item and a category info reference, as event data; the
 * class only stores and returns them.
 */
using System;

namespace EOSUtility {
    public class CtgInfoEventArgs : EventArgs {
        private nint ctgInfoRef;
        private nint dirItemRef;

        public CtgInfoEventArgs(nint dirItemRef, nint ctgInfoRef) {
            this.ctgInfoRef = ctgInfoRef;
            this.dirItemRef = dirItemRef;
        }

        public nint CtgInfoRef
        {
            get { return ctgInfoRef; }
        }

        public nint DirItemRef
        {
            get { return dirItemRef; }
        }
    }
}
