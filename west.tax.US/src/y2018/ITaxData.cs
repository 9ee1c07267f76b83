using System.Collections.Generic;

namespace west.tax.us.y2018
{
    /// <summary>
    /// Values follow declaration order, so TwoKids is 3 and ThreeOrMoreKids 4.
    /// </summary>
    public enum EicFormulaType { NoKids, OneKid, TwoOrMoreKids, TwoKids, ThreeOrMoreKids };

    /// <summary>
    /// Number of qualifying children an EIC formula applies to; the int value is the key of
    /// ITaxData.EicFormulas (three stands for three or more).
    /// </summary>
    public enum EicCreditClass { None, One, Two, ThreeOrMoreChildren };

    /**
      * This class holds the data associated with a particular state and year.  For data
      * that is always an array, the codes are always 0-relative and always go from lowest to
      * highest .  For data that is sometimes singular and sometimes an array (e.g. tax rates),
      * arrays will be 1-relative and will always have one more entry than the highest possible code.
      * (This is so it can also represent the higher levels of tax.)
      */
    public interface ITaxData
    {
        // See: http://kb.irs.gov/faq.aspx?code=TXW029

        //20XX Withholding tables:

        // Indexed by Marital status. Periods are semi-monthly, for all others the index is the withholding allowances, with special case for > 10
        Dictionary<MaritalStatus, TaxRateSchedule> WithholdingTables { get; }
        
        // $1,500 for 1, $3,000 otherwise
        TaxRateSchedule Cdcc { get; }

        // http://www.bankrate.com/brm/news/pf/peak-picking-your-marginal-tax-rate-a1.asp -- state dependent?
        decimal Urecap1250GainsRate { get; }

        //http://www.law.cornell.edu/uscode/26/24.html
        decimal FicaRate { get; }

        //http://www.irs.gov/publications/p596/
        // Indexed by MaritalStatus.  0 indicates could claim as qualifying child,
        // 1 indicates could not.
        Dictionary<MaritalStatus, CreditFormula> AeicFormulas { get; }

        /// <summary>
        /// CccBase is always an array, so by the header rule its index starts at 0 and entries run
        /// lowest to highest.
        /// </summary>
        decimal[] CccBase { get; }
        decimal MedicareWageRate { get; }

        // EIC is indexed by the number of kids.
        Dictionary<int, EarnedIncomeCreditFormula> EicFormulas { get; }
        decimal ElderlyBlindStdExemptionUnmarried { get; }
        decimal CtcRefundRate { get; }
        decimal MedicareSelfEmpRate { get; }
        /// <summary>
        /// Reading a FilingStatus that has no entry through the indexer throws
        /// KeyNotFoundException, so every status in use needs an entry.
        /// </summary>
        Dictionary<FilingStatus, FilingStatusData> FilingStatusData { get; }
        decimal CtcCredit { get; }
        decimal[] CccRate { get; }
        decimal SelfEmpHeaInsDed { get; }

        // FICA
        decimal SelfEmpRate { get; }
        decimal ElderlyBlindStdExemptionMarried { get; }
        decimal SelfEmpFloor { get; }
        decimal SelfEmpNetMult { get; }
        decimal CtcRefundThreshhold { get; }
        decimal PersonalExemption { get; }
        decimal FicaBasis { get; }
        decimal EicInvestCap { get; }
        decimal MedicalDeductionCap { get; } // [DEDMIN]
        decimal StuLoanIntDedSingle { get; }
        /// <summary>
        /// Only a Single and an MFJ amount exist, so code for any other status has to choose one of
        /// the two itself.
        /// </summary>
        decimal StuLoanIntDedMFJ { get; }
        decimal EducatorExpenseMax { get; }
        decimal EducatorExpenseMaxMFJ { get; }
    }
}
