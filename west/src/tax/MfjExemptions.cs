/*
 * Presents two Exemptions objects as one set of counts for a married-filing-jointly return. Each
 * count getter adds the matching value from both wrapped objects, and each setter writes to the
 * first object. The constructor stores references to the two objects rather than copies, so later
 * changes to either one show up in the combined counts.
 */
using System;
using west.tax.us;

namespace west.tax
{
    [Serializable()]
    public class MfjExemptions : Exemptions
    {
        /// <summary>
        /// First wrapped set of exemptions from the constructor, which also receives every write.
        /// It is not null-checked, so a null argument makes the first getter read throw
        /// NullReferenceException.
        /// </summary>
        private Exemptions mP1Exemptions;
        /// <summary>
        /// Second wrapped set of exemptions. It is only ever read, so its counts reach this object
        /// solely through the sums in the getters.
        /// </summary>
        private Exemptions mP2Exemptions;

        public MfjExemptions(Exemptions p1Exemptions, Exemptions p2Exemptions) : base()
        {
            mP1Exemptions = p1Exemptions; mP2Exemptions = p2Exemptions;
        }

        public override int Personal
        {
            get { return mP1Exemptions.Personal + mP2Exemptions.Personal; }
            set { mP1Exemptions.Personal = value; }
        }

        public override int Special
        {
            get { return mP1Exemptions.Special + mP2Exemptions.Special; }
            set { mP1Exemptions.Special = value; }
        }

        public override int Spouse
        {
            get { return mP1Exemptions.Spouse + mP2Exemptions.Spouse; }
            set { mP1Exemptions.Spouse = value; }
        }

        public override int Dependent
        {
            get { return mP1Exemptions.Dependent + mP2Exemptions.Dependent; }
            set { mP1Exemptions.Dependent = value; }
        }

        public override int CccKids
        {
            get { return mP1Exemptions.CccKids + mP2Exemptions.CccKids; }
            set { mP1Exemptions.CccKids = value; }
        }

        public override int CtcKids
        {
            get { return mP1Exemptions.CtcKids + mP2Exemptions.CtcKids; }
            set { mP1Exemptions.CtcKids = value; }
        }

        public override int EicKids
        {
            get { return mP1Exemptions.EicKids + mP2Exemptions.EicKids; }
            set { mP1Exemptions.EicKids = value; }
        }

        /// <summary>
        /// Adds each side's own Total instead of recomputing one from the combined counts above.
        /// Whatever rule each Exemptions object uses for its total is kept as is.
        /// </summary>
        public override int Total
        {
            get { return mP1Exemptions.Total + mP2Exemptions.Total; }
        }
            

    }
}
