using System;
using System.Collections.Generic;
using west.tax.us;

namespace west.support
{
    /// <summary>
    /// Base implementation of the IGdlSupportFinances interface.
    /// </summary>
    [Serializable]
    public class SupportFinancesBase : IGdlSupportFinances, ICloneable
    {
        /// <summary>
        /// The relationship's partners and children are read once, at construction. Partners or
        /// children added later get no finances entry, so looking up their id throws
        /// KeyNotFoundException.
        /// </summary>
        protected PersonalRelationship mRelationship;
        protected Dictionary<string, PartnerSupportFinances> mPartnerFinances = new Dictionary<string, PartnerSupportFinances>();
        protected Dictionary<string, ChildFinances> mChildFinances = new Dictionary<string, ChildFinances>();

        /// <summary>
        /// Initializes a new instance of SupportFinancesBase with the given personal 
        /// relationship.  See the PersonalRelationship class for more details.
        /// </summary>
        public SupportFinancesBase(PersonalRelationship personalRelationship)
        {
            mRelationship = personalRelationship;

            foreach (Partner partner in mRelationship.Partners)
            {
                // Keyed by partner id, so two partners with the same id share one entry and the
                // later one wins.
                this.PartnerFinances[partner.Id] = new PartnerSupportFinances(partner);
            }

            foreach (Child child in mRelationship.Children.Values)
            {
                this.ChildFinances[child.Id] = new ChildFinances(child);
            }
        }

        /// <summary>
        /// Gets a dictionary of PartnerFinances indexed by partner id.
        /// </summary>
        public Dictionary<string, PartnerSupportFinances> PartnerFinances
        {
            get
            {
                return mPartnerFinances;
            }
        }

        /// <summary>
        /// Gets a dictionary of ChildFinances indexed by child id.
        /// </summary>
        public Dictionary<string, ChildFinances> ChildFinances
        {
            get
            {
                return mChildFinances;
            }
        }

        /// <summary>
        /// Gets the first partner's finances.  The first partner is the starting partner 
        /// from a parental relationship or partner 1 from a marital relationship.
        /// </summary>
        public PartnerSupportFinances P1Finances
        {
            get
            {
                // P1Finances and P2Finances look up by id at every call. They throw if Partner1 or
                // Partner2 was replaced after construction with a partner whose id was never
                // added.
                return mPartnerFinances[mRelationship.Partner1.Id];
            }
        }

        /// <summary>
        /// Gets the second partner's finances.  The second partner is the ending partner 
        /// from a parental relationship or partner 2 from a marital relationship.
        /// </summary>
        public PartnerSupportFinances P2Finances
        {
            get
            {
                return mPartnerFinances[mRelationship.Partner2.Id];
            }
        }

        /// <summary>
        /// Gets the personal relationship this instance was constructed from.  See the
        /// PersonalRelationship class for more details.
        /// </summary>
        public PersonalRelationship Relationship
        {
            get
            {
                return mRelationship;
            }
        }

        /// <summary>
        /// Gets the combined guideline gross income of the partners in 
        /// the personal relationship.
        /// </summary>
        public decimal Gni
        {
            get
            {
                return P1Finances.Gni + P2Finances.Gni;
            }
        }

        /// <summary>
        /// Gets the combined child support gross income of the partners in
        /// the personal relationship.
        /// </summary>
        public decimal CsGni
        {
            get
            {
                return P1Finances.CsGni + P2Finances.CsGni;
            }
        }

        /// <summary>
        /// Gets the combined spousal support gross income of the partners in 
        /// the personal relationship.
        /// </summary>
        public decimal SsGni
        {
            get
            {
                return P1Finances.SsGni + P2Finances.SsGni;
            }
        }

        /// <summary>
        /// Gets the combined hardship value of the partners.
        /// </summary>
        public double HardshipValue
        {
            get
            {
                // Both hardship values are double while the incomes are decimal, so this sum is
                // binary floating point and is not rounded like the decimal totals.
                return P1Finances.HardshipValue + P2Finances.HardshipValue;
            }
        }

        /// <summary>
        /// Gets the net spendable income of the personal relationship.
        /// </summary>
        public virtual decimal Nsi
        {
            get
            {
                // The base class treats net spendable income as the combined guideline income.
                // Subclasses override this to take taxes and deductions out.
                return this.Gni;
            }
        }

        /// <summary>
        /// Determines which partner is the higher earner between the two with 
        /// incomes in first and second parameters.
        /// </summary>
        /// <param name="p1Income">The income of partner 1.</param>
        /// <param name="p2Income">The income of partner 2.</param>
        /// <returns>Returns the high earner partner.</returns>
        public Partner calcHiEarner(decimal p1Income, decimal p2Income)
        {
            // A tie returns null rather than either partner, so callers must handle null or use
            // the Effective* properties, which break ties.
            if (p1Income == p2Income)
            {
                return null;
            }

            if (p1Income > p2Income)
            {
                return mRelationship.Partner1;
            }

            return mRelationship.Partner2;
        }

        /// <summary>
        /// Determines which partner is the lower earner between the two with 
        /// incomes passed in as the first and second parameters.
        /// </summary>
        /// <param name="p1Income">The income of partner 1.</param>
        /// <param name="p2Income">The income of partner 2.</param>
        /// <returns>Returns the low earner partner.</returns>
        public Partner calcLoEarner(decimal p1Income, decimal p2Income)
        {
            Partner hiEarner = calcHiEarner(p1Income, p2Income);

            if (hiEarner == null)
            {
                return null;
            }

            // Lo earner is defined as the other partner of the hi earner, so the two are never the
            // same partner and are both null on a tie.
            return mRelationship.GetMyPartner(hiEarner);
        }

        /// <summary>
        /// Gets the higher earner between the two partners.
        /// </summary>
        public Partner HiEarner
        {
            get
            {
                // The overall ranking uses the sum of child and spousal support income. It can
                // pick a different partner than HiCsEarner or HiSsEarner. Example: P1 has CsGni
                // 100 and SsGni 0, P2 has CsGni 50 and SsGni 60. Then HiEarner is P2 (110 against
                // 100) but HiCsEarner is P1.
                return calcHiEarner(P1Finances.SsGni + P1Finances.CsGni, P2Finances.SsGni + P2Finances.CsGni);
            }
        }

        /// <summary>
        /// Gets the lo earner between the two partners.
        /// </summary>
        public Partner LoEarner
        {
            get
            {
                return calcLoEarner(P1Finances.SsGni + P1Finances.CsGni, P2Finances.SsGni + P2Finances.CsGni);
            }
        }

        /// <summary>
        /// Gets the high child support earner between the two partners.
        /// </summary>
        public Partner HiCsEarner
        {
            get
            {
                return calcHiEarner(P1Finances.CsGni, P2Finances.CsGni);
            }
        }

        /// <summary>
        /// Gets the low child support earner between the two partners.
        /// </summary>
        public Partner LoCsEarner
        {
            get
            {
                return calcLoEarner(P1Finances.CsGni, P2Finances.CsGni);
            }
        }

        /// <summary>
        /// Gets the high spousal support earner between the two partners.
        /// </summary>
        public Partner HiSsEarner
        {
            get
            {
                return calcHiEarner(P1Finances.SsGni, P2Finances.SsGni);
            }
        }

        /// <summary>
        /// Gets the low spousal support earner between the two partners.
        /// </summary>
        public Partner LoSsEarner
        {
            get
            {
                return calcLoEarner(P1Finances.SsGni, P2Finances.SsGni);
            }
        }

        /// <summary>
        /// Gets the effective higher earner.  If HiEarner returns null, then this
        /// partner1.  Partner 1 dominates if they are earning an equal amount as 
        /// partner 2.  It is the responsibility of the caller to test for that 
        /// condition and act accordingly.
        /// </summary>
        public Partner EffectiveHiEarner
        {
            get
            {
                // On a tie Partner1 is chosen here and Partner2 in EffectiveLoEarner, so the
                // effective hi and lo earners are always two different partners.
                Partner earner = this.HiEarner;
                if (earner == null)
                {
                    return mRelationship.Partner1;
                }
                return earner;
            }
        }

        /// <summary>
        /// Gets the effective lower earner.  If LoEarner returns null, i.e. both
        /// partners earn an equal amount, then this is partner 2.
        /// </summary>
        public Partner EffectiveLoEarner
        {
            get
            {
                Partner earner = this.LoEarner;

                if (earner == null)
                {
                    return mRelationship.Partner2;
                }

                return earner;
            }
        }

        /// <summary>
        /// Same tie rule as EffectiveHiEarner, applied to child support income alone: Partner1 wins
        /// a tie.
        /// </summary>
        public Partner EffectiveHiCsEarner
        {
            get
            {
                Partner earner = this.HiCsEarner;
                if (earner == null)
                {
                    return mRelationship.Partner1;
                }
                return earner;
            }
        }

        /// <summary>
        /// On a child support income tie this is Partner2, the counterpart of EffectiveHiCsEarner.
        /// </summary>
        public Partner EffectiveLoCsEarner
        {
            get
            {
                Partner earner = this.LoCsEarner;
                if (earner == null)
                {
                    return mRelationship.Partner2;
                }
                return earner;
            }
        }

        /// <summary>
        /// Same tie rule applied to spousal support income alone: Partner1 wins a tie.
        /// </summary>
        public Partner EffectiveHiSsEarner
        {
            get
            {
                Partner earner = this.HiSsEarner;
                if (earner == null)
                {
                    return mRelationship.Partner1;
                }
                return earner;
            }
        }

        /// <summary>
        /// On a spousal support income tie this is Partner2, the counterpart of
        /// EffectiveHiSsEarner.
        /// </summary>
        public Partner EffectiveLoSsEarner
        {
            get
            {
                Partner earner = this.LoSsEarner;
                if (earner == null)
                {
                    return mRelationship.Partner2;
                }
                return earner;
            }
        }

        /// <summary>
        /// Never null, because it goes through the tie-breaking Effective* earner. On equal incomes
        /// it returns Partner1's finances and LoEarnerFinances returns Partner2's.
        /// </summary>
        public PartnerSupportFinances HiEarnerFinances
        {
            get
            {
                return this.PartnerFinances[this.EffectiveHiEarner.Id];
            }
        }

        public PartnerSupportFinances LoEarnerFinances
        {
            get
            {
                return this.PartnerFinances[this.EffectiveLoEarner.Id];
            }
        }

        public PartnerSupportFinances HiCsEarnerFinances
        {
            get
            {
                return this.PartnerFinances[this.EffectiveHiCsEarner.Id];
            }
        }

        public PartnerSupportFinances LoCsEarnerFinances
        {
            get
            {
                return this.PartnerFinances[this.EffectiveLoCsEarner.Id];
            }
        }

        public PartnerSupportFinances HiSsEarnerFinances
        {
            get
            {
                return this.PartnerFinances[this.EffectiveHiSsEarner.Id];
            }
        }

        public PartnerSupportFinances LoSsEarnerFinances
        {
            get
            {
                return this.PartnerFinances[this.EffectiveLoSsEarner.Id];
            }
        }

        public virtual object Clone()
        {
            // MemberwiseClone copies field references, so mRelationship stays shared with the
            // original while both finance dictionaries are rebuilt below with cloned entries.
            SupportFinancesBase clone = (SupportFinancesBase)this.MemberwiseClone();

            // Without a fresh dictionary the clone and the original would share one map, and
            // changing either one's finances would change both.
            clone.mPartnerFinances = new Dictionary<string, PartnerSupportFinances>();
            foreach (string key in mPartnerFinances.Keys)
            {
                clone.mPartnerFinances[key] = (PartnerSupportFinances)mPartnerFinances[key].Clone();
            }

            clone.mChildFinances = new Dictionary<string, ChildFinances>();
            foreach (string key in mChildFinances.Keys)
            {
                clone.mChildFinances[key] = (ChildFinances)mChildFinances[key].Clone();
            }

            return clone;
        }

        public string PrintProperties()
        {
            // The label text "SupportFinanceBase" is printed as written.
            return string.Format("SupportFinanceBase -> \nGni : {0}, CsGni : {1}, HardshipValue : {2}, Nsi : {3}",
                this.Gni, this.CsGni, this.HardshipValue, this.Nsi);
        }
    }
}
