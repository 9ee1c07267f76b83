using west.tax.state;
using west.tax.us;

namespace west.tax.state
{
    /// <summary>
    /// State settings extend the shared tax settings and link back to the federal ones through
    /// FederalTaxSettings.
    /// </summary>
    public interface IStateTaxSettings : ITaxSettings
    {
        /// <summary>
        /// State's tax status.
        /// </summary>
        FilingStatus StateFilingStatus { get; set; }

        /// <summary>
        /// State mfj type.
        /// </summary>
        west.support.MfjType StateMfjType { get; set; }

        /// <summary>
        /// Are the filing statii split?
        /// </summary>
        bool SplitFilingStatus { get; }

        /// <summary>
        /// This settings object represents a separated spouse who files jointly out.
        /// </summary>
        bool IsStateMfjOut { get; }

        /// <summary>
        /// This settings object represents a separated spouse who files jointly in.
        /// </summary>
        bool IsStateMfjIn { get; }

        /// <summary>
        /// This setting object represents a married spouse who files jointly.
        /// </summary>
        bool IsStateMfj { get; }

        /// <summary>
        /// This settings object represents a separated spouse who files separately out.
        /// </summary>
        bool IsStateMfsOut { get; }

        /// <summary>
        /// If considering a state filing state, use this one.
        /// </summary>
        FilingStatus EffectiveStateFilingStatus { get; }

        /// <summary>
        /// Determines if we should perform California Adjusted Supportive Disposable
        /// Income calculation for use in determining the self support reserve.
        /// </summary>
        bool IncludeCasdi { get; set; }

        /// <summary>
        /// Include Dependent Care Credit
        /// </summary>
        bool IncludeDependentCredit { get; }

        /// <summary>
        /// Include CA JCHH Credit
        /// </summary>
        bool IncludeJchhCredit { get; }

        /// <summary>
        /// Include CA Rent Credit
        /// </summary>
        bool IncludeRentCredit { get; }

        /// <summary>
        /// Include CA California Working Familes credit for child care
        /// </summary>
        bool IncludeCcCredit { get; }

        /// <summary>
        /// Include CA California Working Familes credit
        /// </summary>
        bool IncludeEarnedIncomeCredit { get; }

        /// <summary>
        /// Include Mental Health Services Tax
        /// </summary>
        bool IncludeMentalHealthTax { get; }

        /// <summary>
        /// A double, unlike the other amounts, so mixing it with decimal values needs an explicit
        /// cast.
        /// </summary>
        double StateTaxMultiplier { get; }
        /// <summary>
        /// Read with StateTaxMultiplier to give a state tax figure other than the calculated one.
        /// </summary>
        decimal CustomStateTaxAmount { get; }

        /// <summary>
        /// Gives state code the federal settings the state calculation is based on.
        /// </summary>
        IUsTaxSettings FederalTaxSettings { get; }

        /// <summary>
        /// Determines if the Child Support is deductible and who the payment is made to.
        /// </summary>
        DeductibilityMode StateSupportIsDeductible { get; set; }

        /// <summary>
        /// Determines if support paid for other marriages is deductible for state purposes.
        /// </summary>
        DeductibilityMode StateSupportOtherMarriagesIsDeductible { get; set; }

        /// <summary>
        /// Determines if support received is taxable for state purposes.
        /// </summary>
        TaxabilityMode StateSupportIsTaxable { get; set; }
    }
}
