/*
 * Event data carrying a single read-only flag that tells handlers whether to recalculate.
 */
using System;

namespace west.support {
    public class SupportCaseEventArgs : EventArgs {
        private bool mRecalculate = true;

        public SupportCaseEventArgs(bool recalc) { mRecalculate = recalc; }

        public bool Recalculate => mRecalculate;
    }
}
