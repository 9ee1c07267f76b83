/*
 * Holds one filer's state tax choices: filing status, joint-filing type, which credits and taxes
 * to include, a tax multiplier, a custom amount and a link to the federal settings. The
 * married-status flags are not stored; each read recomputes them from StateFilingStatus and
 * StateMfjType, so they follow every change to those two properties. The constructor fixes the
 * starting values, and callers change them through the setters afterwards.
 */
using System;
using west.support;
using west.tax.us;

namespace west.tax.state
{
    public class StateTaxSettings : IStateTaxSettings, ITaxSettings
    {
        /// <summary>
        /// Starting values are a single filer, every include flag on, a multiplier of 1.0, no
        /// custom amount and no domestic-partner rules; StateMfjType and SplitFilingStatus keep
        /// their type defaults.
        /// </summary>
        public StateTaxSettings()
        {
            StateFilingStatus = FilingStatus.Single;
            IncludeCasdi = true;
            IncludeDependentCredit = true;
            IncludeJchhCredit = true;
            IncludeRentCredit = true;
            IncludeCcCredit = true;
            IncludeEarnedIncomeCredit = true;
            IncludeMentalHealthTax = true;
            StateTaxMultiplier = 1.0;
            CustomStateTaxAmount = 0.0M;
            UseDomesticPartnerRules = false;
        }

        #region StateTaxSettings
        public FilingStatus StateFilingStatus { get; set; }
        public MfjType StateMfjType { get; set; }
        public bool SplitFilingStatus { get; set; }
        /// <summary>
        /// For a joint filer exactly one of IsStateMfjOut and IsStateMfjIn is true, chosen by
        /// StateMfjType; for any other status both are false.
        /// </summary>
        public bool IsStateMfjOut { get { return IsStateMfj && StateMfjType == MfjType.Out; } }
        public bool IsStateMfjIn { get { return IsStateMfj && !IsStateMfjOut; } }
        public bool IsStateMfj { get { return StateFilingStatus == FilingStatus.MarriedFilingJoint; } }
        /// <summary>
        /// StateMfjType is read here under separate filing too, so it matters for both married
        /// statuses and not only for joint filing.
        /// </summary>
        public bool IsStateMfsOut { get { return StateFilingStatus == FilingStatus.MarriedFilingSeparate && StateMfjType == MfjType.Out; } }
        /// <summary>
        /// Returns StateFilingStatus unchanged; SplitFilingStatus plays no part in this value.
        /// </summary>
        public FilingStatus EffectiveStateFilingStatus { get { return StateFilingStatus; } }
        public bool IncludeCasdi { get; set; }
        public bool IncludeDependentCredit { get; set; }
        public bool IncludeJchhCredit { get; set; }
        public bool IncludeRentCredit { get; set; }
        public bool IncludeCcCredit { get; set; }
        public bool IncludeEarnedIncomeCredit { get; set; }
        public bool IncludeMentalHealthTax { get; set; }
        public double StateTaxMultiplier { get; set; }
        public decimal CustomStateTaxAmount { get; set; }
        /// <summary>
        /// The constructor does not set this, so it stays null until a caller assigns it.
        /// </summary>
        public IUsTaxSettings FederalTaxSettings { get; set; }
        /// <summary>
        /// True for joint or separate married filing; single and any other status give false.
        /// </summary>
        public bool IsFilingAsMarried
        {
            get { return StateFilingStatus == FilingStatus.MarriedFilingSeparate ||
                         StateFilingStatus == FilingStatus.MarriedFilingJoint; }
        }
        public bool UseDomesticPartnerRules { get; set; }
        #endregion

        #region INoChildSupportStateTaxSettings
        public DeductibilityMode StateSupportIsDeductible
        {
            get { throw new NotImplementedException(); }
        }

        public DeductibilityMode StateSupportOtherMarriagesIsDeductible
        {
            get { throw new NotImplementedException(); }
        }

        public TaxabilityMode StateSupportIsTaxable
        {
            get { throw new NotImplementedException(); }
        }

        DeductibilityMode IStateTaxSettings.StateSupportIsDeductible
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        DeductibilityMode IStateTaxSettings.StateSupportOtherMarriagesIsDeductible
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        TaxabilityMode IStateTaxSettings.StateSupportIsTaxable
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public decimal GetCustodialTime()
        {
            throw new NotImplementedException();
        }

        public decimal GetCustodialTime(ITaxDependent k)
        {
            throw new NotImplementedException();
        }

        public bool IsCustodianOf(ITaxDependent k)
        {
            throw new NotImplementedException();
        }

        public bool ReceivesExemption(ITaxDependent k)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
