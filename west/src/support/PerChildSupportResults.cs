/*
 * Stores one child's addon support owed and child support allocation, with methods to reset either
 * or both. PartnerSupportResults keeps one of these per child and sums their AddonsOwed.
 */
using System;

namespace west.support {
    [Serializable]
    public class PerChildSupportResults : ICloneable {
        // NOTE: these are negative numbers
        protected decimal mAddonsOwed;
        protected decimal mCsAllocated;

        private Child mChild;

        /// <summary>
        /// Leaves Child null.
        /// </summary>
        public PerChildSupportResults() { }

        public PerChildSupportResults(Child k) { mChild = k; }

        public decimal AddonsOwed {
            get { return mAddonsOwed; }
            set { mAddonsOwed = value; }
        }

        public decimal CsAllocated {
            get { return mCsAllocated; }
            set { mCsAllocated = value; }
        }

        public Child Child {
            get { return mChild; }
            set { mChild = value; }
        }

        public void Clear() {
            ClearAddonsOwed();
            ClearCsAllocated();
        }

        public void ClearAddonsOwed() { mAddonsOwed = 0; }

        public void ClearCsAllocated() { mCsAllocated = 0; }

        /// <summary>
        /// Shallow copy: the two amounts are copied, but the Child reference is shared.
        /// </summary>
        public object Clone() { return MemberwiseClone(); }
    }
}
