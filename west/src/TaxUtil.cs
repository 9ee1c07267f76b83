/*
 * Adjusts partner 2's filing status so that it fits partner 1's. Each filing status is wrapped in
 * FsComposite together with its MfjType, which counts only for married statuses. A static table
 * maps partner 1's composite to the statuses allowed for partner 2 and to a fallback.
 * GetCompatibleFilingStatus looks up partner 1's entry, keeps partner 2's status if it is listed,
 * and otherwise replaces it with the fallback.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using west.tax.us;
using west.support;

namespace west
{
    public class TaxUtil
    {
        [ExcludeFromCodeCoverage]
        private class FsComposite : IComparable, IEquatable<FsComposite>
        {
            FilingStatus mFilingStatus;

            MfjType mMfjType;

            public FsComposite()
            {
            }

            public FsComposite(FilingStatus fs)
            {
                mFilingStatus = fs;
            }

            public FsComposite(FilingStatus fs, MfjType mfjType)
            {
                mFilingStatus = fs;
                mMfjType = mfjType;
            }            

            public FilingStatus FilingStatus { get { return mFilingStatus; } set { mFilingStatus = value; } }

            public MfjType MfjType { get { return mMfjType; } set { mMfjType = value; } }

            public bool IsMarried { get { return mFilingStatus == FilingStatus.MarriedFilingJoint || 
                mFilingStatus == FilingStatus.MarriedFilingSeparate; } }

            public static bool operator ==(FsComposite l, FsComposite r) 
            {
                return l.Equals(r);
            }

            public static bool operator !=(FsComposite l, FsComposite r)
            {
                return !l.Equals(r);
            }


            /// <summary>
            /// Returns 0 when equal and 1 otherwise; it gives equality only, not an ordering.
            /// </summary>
            public int CompareTo(object obj)
            {
                if (obj is FsComposite)
                    return this.Equals(obj) ? 0 : 1;
                else
                    return 1;
            }

            public override bool Equals(object obj) { return (obj is FsComposite) && Equals((FsComposite) obj); }

            /// <summary>
            /// Hashes MfjType only when married, matching Equals, so dictionary lookups and
            /// List.Contains agree.
            /// </summary>
            public override int GetHashCode()
            {
                return IsMarried ? mFilingStatus.GetHashCode() ^ mMfjType.GetHashCode() :
                    mFilingStatus.GetHashCode();
            }

            public bool Equals(FsComposite other)
            {
                if (mFilingStatus == other.mFilingStatus)
                {
                    if (!IsMarried)
                        return true;
                    else
                        return mMfjType == other.mMfjType;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// FsSingle uses the default values of both enums; FsHoh, FsMfjIn and FsMfsIn take
        /// MfjType's default value.
        /// </summary>
        static FsComposite FsSingle = new FsComposite();
        static FsComposite FsHoh = new FsComposite(FilingStatus.HeadOfHousehold);
        static FsComposite FsMfjIn = new FsComposite(FilingStatus.MarriedFilingJoint);
        static FsComposite FsMfsIn = new FsComposite(FilingStatus.MarriedFilingSeparate);
        static FsComposite FsMfjOut = new FsComposite(FilingStatus.MarriedFilingJoint, MfjType.Out);
        static FsComposite FsMfsOut = new FsComposite(FilingStatus.MarriedFilingSeparate, MfjType.Out);

        /// <summary>
        /// Check returns the tested composite when it is in the allowed list, and the fallback
        /// otherwise.
        /// </summary>
        private class CompatibleFsPairs
        {
            private FsComposite mTargetFs = new FsComposite();
            private List<FsComposite> mFsList = new List<FsComposite>();

            private FsComposite mDefaultFs = new FsComposite();

            public CompatibleFsPairs(FsComposite tgtFs, 
                FsComposite defFs, params FsComposite[] fsList)
            {
                mTargetFs = tgtFs;
                mDefaultFs = defFs;
                mFsList.AddRange(fsList);
            }

            public FsComposite Check(FilingStatus fs, MfjType mfjType)
            {
                return Check(new FsComposite(fs, mfjType));
            }

            public FsComposite Check(FsComposite testFs)
            {
                if (!mFsList.Contains(testFs))
                    return mDefaultFs;
                else
                    return testFs;
            }
        }

        static Dictionary<FsComposite, CompatibleFsPairs> FsPairs;

        static TaxUtil()
        {
            FsPairs = new Dictionary<FsComposite, CompatibleFsPairs>();

            // Arguments are the target, then the fallback, then the allowed statuses; a partner 2
            // status outside the list becomes the fallback, here FsHoh.
            FsPairs[FsSingle] = new CompatibleFsPairs(
                FsSingle,
                FsHoh,
                FsSingle,
                FsHoh,
                FsMfjOut,
                FsMfsOut);

            FsPairs[FsHoh] = new CompatibleFsPairs(
                FsHoh,
                FsHoh,
                FsSingle,
                FsHoh,
                FsMfsIn,
                FsMfsOut,
                FsMfjOut);

            // Forces partner 2 to match. Example: partner 2 HeadOfHousehold is not listed, so it
            // becomes MarriedFilingJoint with MfjType's default value.
            FsPairs[FsMfjIn] = new CompatibleFsPairs(
                FsMfjIn,
                FsMfjIn,
                FsMfjIn);

            FsPairs[FsMfjOut] = new CompatibleFsPairs(
                FsMfjOut,
                FsHoh,
                FsSingle,
                FsHoh,
                FsMfjOut,
                FsMfsOut);

            // The allowed list holds FsMfsIn twice, which has the same effect as holding it once.
            FsPairs[FsMfsIn] = new CompatibleFsPairs(
                FsMfsIn,
                FsMfsIn,
                FsMfsIn,
                FsMfsIn);

            FsPairs[FsMfsOut] = new CompatibleFsPairs(
                FsMfsOut,
                FsHoh,
                FsSingle,
                FsHoh,
                FsMfjOut,
                FsMfsOut);
        }

        /// <summary>
        /// Adjusts the second partner's filing status to one that is compatible
        /// with the first partner's filing status.
        /// </summary>
        /// <param name="p1Fs"></param>
        /// <param name="p1MfjStatus"></param>
        /// <param name="p2Fs"></param>
        /// <param name="p2MfjStatus"></param>
        public static void GetCompatibleFilingStatus(
            FilingStatus p1Fs, 
            MfjType p1MfjStatus,
            ref FilingStatus p2Fs, 
            ref MfjType p2MfjStatus)
        {
            FsComposite p1 = new FsComposite(p1Fs, p1MfjStatus);
            // The indexer throws KeyNotFoundException when partner 1's composite is not a table
            // key, such as a married status whose MfjType is neither the default nor Out. For an
            // unmarried partner 1, the MfjType argument is ignored in the lookup.
            FsComposite p2 = FsPairs[p1].Check(p2Fs, p2MfjStatus);

            // When the fallback is chosen, partner 2 also takes the fallback's MfjType; otherwise
            // both ref values come back unchanged.
            p2Fs = p2.FilingStatus;
            p2MfjStatus = p2.MfjType;
        }
    }
}
