using west.support;

namespace west.tax.us
{
    /// <summary>
    /// Unmarried is zero and so is the default status.
    /// </summary>
    public enum MaritalStatus
    {
        Unmarried,
        Married,
    }

    /// <summary>
    /// Most members can be set, so the optimiser and the UI can change them on the case while it is
    /// calculated.
    /// </summary>
    public interface IUsTaxSettings : ITaxSettings
    {
        /// <summary>
        /// Federal tax filing status.
        /// </summary>
        FilingStatus FilingStatus { get; set; }

        /// <summary>
        /// Each Include flag turns one tax or credit on or off in the federal calculation.
        /// </summary>
        bool IncludeFederalTaxes { get; set; }

        bool IncludeSocialSecurity { get; set; }

        bool IncludeSet { get; set; }

        bool IncludeMedicare { get; set; }

        bool IncludeCcdc { get; set; }

        bool IncludeCtc { get; set; }

        bool IncludeRefundableCtc { get; set; }

        bool IncludeEic { get; set; }

        bool IncludeAeic { get; set; }

        bool IncludeNonTaxableCombatPayForEic { get; set; }

        /// <summary>
        /// Read-only, unlike the other Include and deduction settings.
        /// </summary>
        bool ItemizeStateTaxes { get;  }

        /// <summary>
        /// When false, CustomNiiBasis is used in place of the calculated net investment income.
        /// </summary>
        bool UseCalculatedNII { get; }
        decimal CustomNiiBasis { get; }

        bool IncludeStateTaxes { get; set; }

        /// <summary>
        /// This is the option set by the user; EffectiveDeductionMethod below may differ after
        /// adjustments.
        /// </summary>
        DeductionMethod DeductionMethod { get; set; }

        /// <summary>
        /// Calculate effective dedection method after adjustments
        /// for long distance child visitation adjustments.
        /// </summary>
        DeductionMethod EffectiveDeductionMethod { get; }

        /// <summary>
        /// A default that a child's ReleaseTaxExemption flag may override.
        /// </summary>
        bool ReleaseDependentExemptionDefault { get; }

        /// <summary>
        /// Is CP household's Support Paid to this Payee Deductible?
        /// </summary>
        DeductibilityMode DpSupportPaidIsDeductible { get; set; }

        /// <summary>
        /// Is CP household's Support Paid to this Payee Deductible?
        /// </summary>
        DeductibilityMode DpSupportPaidIsStateDeductible { get; set; }

        /// <summary>
        /// Is PP household's marriage support received from CP Taxable?
        /// </summary>
        TaxabilityMode DpSupportReceivedIsTaxable { get; set; }

        /// <summary>
        /// Is PP household's marriage support received from CP Taxable?
        /// </summary>
        TaxabilityMode DpSupportReceivedIsStateTaxable { get; set; }

        /// <summary>
        /// Is this household's Support Paid to others Deductible?
        /// </summary>
        DeductibilityMode MaritalSupportPaidIsDeductible { get; set; }

        /// <summary>
        /// Is this household's Support Paid to others Deductible?
        /// </summary>
        DeductibilityMode MaritalSupportPaidOtherMarriagesIsDeductible { get; set; }

        /// <summary>
        /// Is this household's Support Received Taxable?
        /// </summary>
        TaxabilityMode MaritalSupportReceivedIsTaxable { get; set; }

        /// <summary>
        /// Get user-defined exemptions.
        /// </summary>
        Exemptions UserExemptions { get; }

        /// <summary>
        /// Set to User for UserExemptions to be used.
        /// </summary>
        ExemptionCountMethod ExemptionCountMethod { get;  set; }        

        // 102.10: MFS ded now only applies to in.
        DeductionOption MfsInDeductionOption { get;  set; }

        /// <summary>
        /// Its zero value is Automatic, so the choice between sales and income tax defaults to
        /// automatic.
        /// </summary>
        StateSalesTaxDeductionOption StateSalesTaxDeductionOption { get; set; }

        /// <summary>
        /// The Is flags below are read-only views of MfjType and FilingStatus.
        /// </summary>
        west.support.MfjType MfjType { get;  set; }
        bool IsMfjOut { get;  }
        bool IsMfjIn { get;  }
        bool IsMfj { get;  }
        bool IsMfsOut { get;  }
        bool IsMfsIn { get;  }
        bool TaxPartnerIsMfsIn { get;  }        

        /// <summary>
        /// Settable here, while ITaxPayer exposes the same name read-only.
        /// </summary>
        bool SeparatedButQualifiedForFedEITCStatus { get;  set; }
    }
}
