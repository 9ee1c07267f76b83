/*
 * Computes a California 2010 resident return and derives state payroll withholding from one
 * payer's data and the already-computed federal 2010 package. Calculate fills the state package,
 * then calcForm540 walks the form lines in order and calls Schedule CA, the AGI-limitation
 * worksheet, Schedule P and their sub-worksheets, each of which reads lines the caller has already
 * set. The year's constants come from the static mData, which the TaxCalculator2010 static
 * constructor loads. The withholding methods work on monthly wages and turn the same constants
 * into a withholding amount or an allowance count.
 */
using System;
using west.support;
using west.tax;
using west.util;

using Math = System.Math;
using west.tax.us;
using west.tax.state;

using x2010F540ns = west.tax.state.ca.y2010.Form540;
using x2010SchedCA540ns = west.tax.state.ca.y2010.SchedCa540;
using x2010SchedP540ns = west.tax.state.ca.y2010.SchedP540;
using x2010F540ItemDeducWsns = west.tax.state.ca.y2010.Form540ItemDeducWs;
using x2010AmtExemptWsns = west.tax.state.ca.y2010.AmtExemptWs;
using x2010AmtiWsns = west.tax.state.ca.y2010.AmtiWs;
using west.tax.state.ca;

namespace west.tax.state.ca.y2010
{
    public class TaxCalculator<TaxDataType> : StateTaxCalculator where TaxDataType:class,ITaxData
    {
        /// <summary>
        /// Static per closed generic type, so every calculator built on the same data type shares
        /// this one instance; it is assigned only in TaxCalculator2010's static constructor, and
        /// every calculation method reads it.
        /// </summary>
        protected static TaxDataType mData = default(TaxDataType);

        protected static readonly decimal OnePercentSurchargeThreshhold = 1000000;
        /// <summary>
        /// The renters credit is allowed only when the payer's property tax is at or below this
        /// amount.
        /// </summary>
        protected static readonly decimal sRentersCreditPropertyTaxThreshhold = 1200;
        
        public TaxCalculator(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, System.Collections.Generic.Dictionary<Child,support.IChildSettings> childSettings ) : base(Jurisdiction.CA, tp, payer, settings, childSettings, 2010)
        {
            // Runs during base construction; TaxCalculator2010's constructors call it again
            // afterwards, so an override must tolerate being called twice.
            this.initData();
        }

        public TaxCalculator(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, System.Collections.Generic.Dictionary<Child,support.IChildSettings> childSettings, int year)
            : base(Jurisdiction.CA, tp, payer, settings, childSettings,year)
        {
            this.initData();
        }

        protected virtual void initData()
        {

        }

	    public override west.tax.TaxPackage CreateTaxPackage()
	    {
            return new TaxPackage(this.Year);
	    }

	    /// <summary>
	    /// Casts the state package created by CreateTaxPackage, so it is valid only once Calculate
	    /// has ensured the package exists.
	    /// </summary>
	    protected TaxPackage catp {get{return (TaxPackage) this.MasterTaxPackage.StateTaxPackage;}}

        protected IStateTaxSettings caSettings
        {
            get { return (IStateTaxSettings) this.Settings; }
        }

        /// <summary>
        /// The federal package must already hold a y2010 TaxPackage; a different type makes this
        /// cast throw InvalidCastException.
        /// </summary>
        protected us.y2010.TaxPackage ustp {get{return ((us.y2010.TaxPackage) this.mMasterTp.UsTaxPackage);}}
        protected us.IUsTaxSettings fedSettings { get { return this.caSettings.FederalTaxSettings; } }

    #region Filing Status
        protected FilingStatusData getFsData()
        {
            // Looks up the per-status constants by the effective state status, which can differ
            // from the federal filing status.
            return mData.FilingStatusData[this.caSettings.EffectiveStateFilingStatus];
        }
    #endregion

    #region Payers

        protected ITaxPayer payer {get{return base.Payer;}}
        
    #endregion

        /// <summary>
        /// Order matters: the package must exist before catp is used, and payer liabilities are
        /// computed only after every Form 540 line is final.
        /// </summary>
        public override MasterTaxPackage Calculate()
        {
            if (this.mMasterTp.StateTaxPackage == null)
            {
                this.mMasterTp.StateTaxPackage = this.CreateTaxPackage();
            }
            this.catp.Multiplier = this.caSettings.StateTaxMultiplier;
            // CASDI for the primary payer, computed only when the settings ask for it.
            this.catp.CasdiOwed = this.caSettings.IncludeCasdi? this.calculateCasdi(this.payer.PrimaryPayer.SdiWages) : 0;
            // The spouse's CASDI is counted only on a state joint return, where the settings are
            // the joint type and carry the spouse's own settings.
            this.catp.SpouseCasdiOwed = this.caSettings.IsStateMfjIn
                    && ((MfjTaxSettings) this.caSettings).SpouseSettings.IncludeCasdi
                ? this.calculateCasdi(this.payer.TaxSpouse.SdiWages) : 0;
            this.calcForm540();
            
            			//calculate tax payer liabilities
			var payerLiabilities = mMasterTp.StateTaxPackage.PayerLiability;
			this.calculatePayerLiabilites(ref payerLiabilities);
            return this.mMasterTp;
        }

        private decimal calculateCasdi(decimal wages)
        {
            // Wages above the cap are taxed only up to the cap; zero or negative wages give 0.
            return (wages > 0) ? (mData.CasdiRate*Math.Min(wages, mData.CasdiCap)) : 0;
        }

        private void calcForm540()
        {
            var F540 = this.catp.F540;
            // Clearing a package that is already in use stops values from an earlier run from
            // surviving into this one.
            if (F540.Used) {F540.Clear();}
            F540.Used = true;

		#region Filing Status
         switch (caSettings.EffectiveStateFilingStatus)
          {
              case FilingStatus.Single:
                F540.line1 = true;
                break;
            case FilingStatus.MarriedFilingJoint:
                F540.line2 = true;
                break;
            case FilingStatus.MarriedFilingSeparate:
                F540.line3 = true;
                break;
            case FilingStatus.HeadOfHousehold:
                F540.line4 = true;
                break;
            case FilingStatus.SurvivingSpouse:
                F540.line5 = true;
                break;
        }
		#endregion Filing Status

		#region Personal Exemptions (Lines 6-9)
        // Line 6 - Exemptions
		bool isMarried = caSettings.EffectiveStateFilingStatus==FilingStatus.MarriedFilingJoint;
        // Joint and surviving-spouse returns get two personal exemption credits; every other
        // status gets one.
        this.catp.PersonalExemptions = isMarried || caSettings.EffectiveStateFilingStatus == FilingStatus.SurvivingSpouse ? 2 : 1;
		decimal personalExemption = mData.FilingStatusData[FilingStatus.Single].PersonalExemption;
		F540.line7 = this.catp.PersonalExemptions*personalExemption;

        // Line 8 - Blind
		int blindCount = 0;
		if(this.payer.Blind) blindCount++;
		// The spouse's blind and age credits count only on a joint return.
		if(isMarried && this.payer.TaxSpouse.Blind) blindCount++;
		F540.line8 = blindCount*personalExemption;

		// Line 9 - Over 65
		int over65Count = 0;
        // Age is measured on December 31 of the calculator's year.
        DateTime asOf = new DateTime(this.Year,12,31);
        if(this.payer.GetAgeAsOf(asOf) >= 65) over65Count++;
		if(isMarried && this.payer.TaxSpouse.GetAgeAsOf(asOf) >= 65) over65Count++;
		F540.line9 = over65Count*personalExemption;
		#endregion

	    // Dependents and special exemptions earn the same credit each. For example, 2 dependents
	    // and 1 special exemption give 3 times DependentExemption.
	    F540.line10 = this.caSettings.IncludeDependentCredit
	         ? this.ustp.EffectiveDependentCount*mData.DependentExemption 
	         + this.ustp.SpecialExemptions * mData.DependentExemption
	         : 0;
        F540.line11 = F540.SumRangeDec(x2010F540ns.L7,x2010F540ns.L10);
        F540.line12 = this.payer.Wages;
        F540.line13 = this.ustp.Agi;
        // Runs Schedule CA, which also fills the itemized total used below, and returns its column
        // B total, the subtractions from federal AGI.
        F540.line14 = this.calcSchedCa540();
        F540.line15 = F540.line13 - F540.line14;
        // Column C of Schedule CA holds the additions to federal AGI.
        F540.line16 = this.catp.SchedCa540.line37C;
        F540.line17 = F540.line15 + F540.line16;

        #region Deductions (Lines 18-19)
        FilingStatusData fsData = this.getFsData();
        this.catp.StandardDeduction = fsData.StandardDeduction;
        this.catp.ItemizedDeduction = this.catp.SchedCa540.line44;
           
        // Automatic mode itemizes only when itemized strictly exceeds standard; an explicit
        // Itemized choice always itemizes. Either way, Schedule P later reads catp.Itemized.
        if((this.fedSettings.EffectiveDeductionMethod== DeductionMethod.Automatic && catp.ItemizedDeduction-catp.StandardDeduction > 0) 
            || this.fedSettings.EffectiveDeductionMethod== DeductionMethod.Itemized)         
		{
			F540.line18 = this.catp.ItemizedDeduction;
			this.catp.Itemized = true;
		}
		else
		{
			F540.line18 = this.catp.StandardDeduction;
			this.catp.Itemized = false;
		}
        F540.line19 = this.NotLessThanZero(F540.line17 - F540.line18);
        #endregion

		#region Tax Computation (Lines 31-42)
        Bracket incomeTaxBracket;
        // Looks up the tax on taxable income and keeps the bracket it fell in.
        F540.line31 = fsData.IncomeTaxSchedule.getTax(F540.line19, out incomeTaxBracket);
        this.catp.IncomeTaxBracket = incomeTaxBracket;

        F540.line32 = F540.line13 > fsData.ExemptionPhaseout
           ? this.calcAgiLimitationWorksheet() : F540.line11;

        F540.line33 = this.NotLessThanZero(F540.line31-F540.line32);
        F540.line34 = 0;
        F540.line40 = F540.line35 = F540.line33+F540.line34;
        
        F540.line41 = 0;
        F540.line42 = 0;
        
        // why skip heads of household?
        if(caSettings.EffectiveStateFilingStatus!=FilingStatus.HeadOfHousehold && caSettings.EffectiveStateFilingStatus!=FilingStatus.SurvivingSpouse && 
            this.testIfQualifiesForJchhCredit() && caSettings.IncludeJchhCredit)
        {
            this.catp.QualifiesForJchhCredit = true;
            F540.line43 = Math.Min(mData.JchhCredit, .30m*F540.line35);
            this.catp.Annotate(F540.Lines[x2010F540ns.L43], "JCHH Credit");
        }else
        {
            this.catp.QualifiesForJchhCredit = false;
            F540.line43 = 0;
        }

        F540.line44 = 0;
        F540.line45 = 0;
        if(this.caSettings.IncludeRentCredit 
            && this.payer.PropertyTax <= sRentersCreditPropertyTaxThreshhold 
            && F540.line17 <= fsData.RentersCreditCap)
        {
            this.catp.QualifiesForRentCredit = true;
            F540.line46 = fsData.RentersCredit;
        }else
        {
            this.catp.QualifiesForRentCredit = false;
            F540.line46 = 0;
        }
        F540.line47 = F540.SumRangeDec(x2010F540ns.L42,x2010F540ns.L46);
        // Credits can reduce tax to zero but not below.
        F540.line48 = this.NotLessThanZero(F540.line40 - F540.line47);
		#endregion

		#region Other Taxes (Lines 61-64)
        // Schedule P reads line31 and the deduction choice, so it has to run after both are set.
        F540.line61 = this.calcScheduleP540();

        #region One Percent Surcharge
        F540.line62 = 0;
        if ( F540.line19 > OnePercentSurchargeThreshhold)
        {
            // For example, line19 of 1,250,000 gives (1,250,000 - 1,000,000) × 1% = 2,500.
            F540.line63 = ( F540.line19 - OnePercentSurchargeThreshhold)*.01m;
            this.catp.Annotate(F540.Lines[x2010F540ns.L63], 
                string.Format("1% surcharge for income over {0}: {1:0.##} - {0} * 1%", 
                    OnePercentSurchargeThreshhold, 
                    F540.line19));
        }
        else
        {
            F540.line63 = 0;
        }
        #endregion
        F540.line64 = F540.line48 + F540.SumRangeDec(x2010F540ns.L61,x2010F540ns.L63);
		#endregion

        #region Payments
        F540.line71 = 0;
		F540.line72 = 0;
		F540.line73 = 0;
        F540.line74 = 0;
        // The dependent care credit is computed only when it is enabled and the state status is
        // not married filing jointly.
        if (caSettings.IncludeCcCredit && caSettings.EffectiveStateFilingStatus!= FilingStatus.MarriedFilingJoint)
        {
            F540.line77 = Math.Max(0,ustp.F2441.line9);
            decimal cdccAmt = F540.line77*mData.CdccWorksheet.getRate(F540.line17);
            if (cdccAmt > 0 && Year >= 2011 && cdccAmt > F540.line48)
            {
                this.catp.Annotate(F540.Lines[x2010F540ns.L78],
                      string.Format("CDCC has been limited because it is nonrefundable starting in 2011. CDCC before limitation = {0:0}.",
                                    cdccAmt));
                F540.line78 = F540.line48;
            }
            else
            {
                F540.line78 = cdccAmt;
            }
        }
        else
        {
            F540.line77 = 0;
            F540.line78 = 0;
        }
        F540.line79 = F540.line71+F540.line72+F540.line73+F540.line74+F540.line78;
        // Tax minus payments; the result is negative when payments exceed tax.
        F540.line94 = F540.line64-F540.line79;
        #endregion
	}

    /// <summary>
    /// This is used to determine if the taxpayer qualifies for the joint custodial household head credit.
    /// The taxpayer's custodial time for any child must be between 40% and 60%.
    /// Note: According to my interpretation of the 540 2010, if child custodial time for both parents 
    /// is equal, both parents qualify for JCHH.
    /// </summary>
    /// <returns>Returns true the taxpayer qualifies for JCHH; otherwise, false.</returns>
    protected bool testIfQualifiesForJchhCredit()
    {
        // Stays false when there are no dependents or every dependent is omitted.
        var hasJointChildren = false;
        // Head of household and joint filers never qualify; with the caller's own filter, only
        // Single and MFS returns can reach the loop.
        if (this.caSettings.EffectiveStateFilingStatus != FilingStatus.HeadOfHousehold && 
            this.caSettings.EffectiveStateFilingStatus != FilingStatus.MarriedFilingJoint)
        {
            foreach(ITaxDependent dep in this.payer.Dependents.Values)
            {
                if (!dep.Omit)
                {
                    var ct = this.caSettings.GetCustodialTime(dep);
                    // Both bounds are inclusive: 0.40 and 0.60 qualify, 0.61 does not, and one
                    // qualifying child is enough.
                    if (ct >= .40m && ct <= .60m) hasJointChildren = true;
                }
            }
        }
        return hasJointChildren;
    }

    protected decimal calcSchedCa540()
    {
        var fsData = this.getFsData();
        var ustp = this.ustp;
        var Form1040 = ustp.F1040;
        var SchedA = ustp.SchedA;
        var F540 = this.catp.F540;
        
        var schedCA540 = this.catp.SchedCa540;
        // Clears and marks the schedule in use so a repeat calculation starts from empty lines.
        if (schedCA540.Used) {schedCA540.Clear();}
        schedCA540.Used = true;
        
        schedCA540.line7A = Form1040.line7;
        schedCA540.line8A = Form1040.line8a;
        schedCA540.line9aA = Form1040.line9a;
        schedCA540.line10A = Form1040.line10;
        schedCA540.line11A = Form1040.line11;
        schedCA540.line12A = Form1040.line12;
        schedCA540.line13A = Form1040.line13;
        schedCA540.line14A = Form1040.line14;
        schedCA540.line15bA = Form1040.line15b;
        schedCA540.line16bA = Form1040.line16b;
        schedCA540.line17A = Form1040.line17;
        schedCA540.line18A = Form1040.line18;
        schedCA540.line19A = schedCA540.line19B = Form1040.line19;
        schedCA540.line20a = this.payer.SocialSecurityBenefits;
        schedCA540.line20bA = schedCA540.line20bB = Form1040.line20b;
        schedCA540.line21A = Form1040.line21;
        schedCA540.line21cC = this.payer.OperatingLosses;
        schedCA540.line21dB = this.payer.OperatingLosses + this.payer.CaNetOperatingLoss;
        
        // A CA adjustment of -500 puts 500 in line7B, a subtraction; +300 puts 300 in line7C, an
        // addition.
        decimal adjustments = this.payer.CaAdjustmentToAgi;
        if(adjustments < 0) 
        {
            // negative goes in B as positive
            schedCA540.line7B = Math.Abs(adjustments);
            schedCA540.line7C = 0;
        }
        else
        {
            schedCA540.line7B = 0;
            // positive goes in C
            schedCA540.line7C = adjustments;
        }
        schedCA540.line22A = schedCA540.line7A + schedCA540.line8A + schedCA540.line9aA
                            + schedCA540.line10A + schedCA540.line11A + schedCA540.line12A
                            + schedCA540.line13A + schedCA540.line14A + schedCA540.line15bA
                            + schedCA540.line16bA + schedCA540.line17A + schedCA540.line18A
                            + schedCA540.line19A + schedCA540.line20bA + schedCA540.line21A;
        schedCA540.line22B = schedCA540.line7B + schedCA540.line19B + schedCA540.line20bB + schedCA540.line21dB;
        schedCA540.line22C = schedCA540.line7C + schedCA540.line21cC;


        schedCA540.line23A = Form1040.line23;
        schedCA540.line24A = Form1040.line24;
        schedCA540.line25A = Form1040.line25;
        schedCA540.line26A = Form1040.line26;
        schedCA540.line27A = Form1040.line27;
        schedCA540.line28A = Form1040.line28;
        schedCA540.line29A = Form1040.line29;
        schedCA540.line30A = Form1040.line30;

        schedCA540.line31aA = Form1040.line31a;

        schedCA540.line32A = Form1040.line32;
        schedCA540.line33A = Form1040.line33;
        schedCA540.line34A = Form1040.line34;
    
        schedCA540.line36A = schedCA540.line23A + schedCA540.line24A + schedCA540.line25A
                            + schedCA540.line26A + schedCA540.line27A + schedCA540.line28A
                            + schedCA540.line29A + schedCA540.line30A + schedCA540.line31aA
                            + schedCA540.line32A + schedCA540.line33A + schedCA540.line34A;
        
        // domestic partner rules apply to every filing status except married filing jointly
        if ( this.caSettings.EffectiveStateFilingStatus!=FilingStatus.MarriedFilingJoint
		     && this.Settings.UseDomesticPartnerRules
            )
		{
			schedCA540.line31aC = payer.CalculateSupportPaid(fedSettings) - Form1040.line31a;
		}
        // Only the column C adjustments this method can touch are summed.
        schedCA540.line36C = schedCA540.line24C + schedCA540.line31aC + schedCA540.line33C;
        // Each column's net is income minus adjustments, so column B and column C give the CA
        // subtraction and addition totals.
        schedCA540.line37A = schedCA540.line22A - schedCA540.line36A;
        schedCA540.line37B = schedCA540.line22B - schedCA540.line36B;
        decimal tmp;
        tmp = 0;
        schedCA540.line37C = schedCA540.line22C - schedCA540.line36C + tmp;

        var lessMortgageInterest = SchedA.line4 + SchedA.line9 + SchedA.line15 + SchedA.line19 + SchedA.line20 + SchedA.line27 + SchedA.line28;
        schedCA540.line38 = lessMortgageInterest;
        schedCA540.line39 = SchedA.line5 + SchedA.line7 + SchedA.line8;
        schedCA540.line40 = schedCA540.line38 - schedCA540.line39;
        schedCA540.line41 = this.payer.CaAdjustmentToItemizedDeductions;
        schedCA540.line42 = schedCA540.line40 + schedCA540.line41;
        if (F540.line13 > fsData.ItemizedDeductionPhaseout)
        {
            schedCA540.line43 = this.calcItemizedDeductionWs();
        }else
        {
            schedCA540.line43 = schedCA540.line42;
            
        }
        schedCA540.line44 = Math.Max(schedCA540.line43,fsData.StandardDeduction);
        return schedCA540.line37B;
    }

    /// <summary>
    /// The phaseout steps are the AGI excess over ItemizedDeductionPhaseout divided by 2,500, or by
    /// 1,250 when the federal status is MFS, rounded up; each step is worth 6. For example, an
    /// excess of 5,000 for a non-MFS filer is exactly 2 steps, or 12 per credit.
    /// </summary>
    protected decimal calcAgiLimitationWorksheet()
    {
        var F540 = this.catp.F540;
        FilingStatusData fsData = this.getFsData();
        FilingStatus status = this.caSettings.FederalTaxSettings.FilingStatus;

        decimal agi = F540.line13;
        decimal excess = agi - fsData.ItemizedDeductionPhaseout;
        decimal excessUnits = west.util.Math.RoundUp(
                                excess/
                              ((status == FilingStatus.MarriedFilingSeparate) ? 1250m
                             : 2500m
                                ),1);                               
        decimal perUnit = 6;
        decimal phaseOutAmt = excessUnits * perUnit;

        decimal exemptions = (F540.line7 + F540.line8 + F540.line9) / mData.FilingStatusData[FilingStatus.Single].PersonalExemption * phaseOutAmt;
        decimal exemptionTotals = F540.line7 + F540.line8 + F540.line9;


        decimal exemptionDiff = this.NotLessThanZero(exemptionTotals - exemptions);
        decimal dependents = ustp.EffectiveDependentCount * phaseOutAmt;
        decimal dependentTotal = F540.line10;
        // Each part is floored separately, so a large dependent reduction cannot eat into the
        // personal credits.
        decimal dependentsDiff = this.NotLessThanZero(dependentTotal - dependents);

        return exemptionDiff+dependentsDiff;
    }

    /// <summary>
    /// The AMTI at which the exemption is fully phased out, since it falls by 25 cents per dollar
    /// over the phaseout. For example, an exemption of 100 and a phaseout of 1,000 give 1,000 +
    /// 100/0.25 = 1,400.
    /// </summary>
    protected decimal MaxAmtExemptionPhaseout {get
    {
        var fsData = this.getFsData();
        return fsData.AmtExemptionPhaseout+(fsData.AmtExemption/.25m);
    }}

    protected decimal calcScheduleP540()
    {
        FilingStatusData fsData = this.getFsData();
        us.y2010.SchedA SchedA = this.ustp.SchedA;
        
        var schedP540 = this.catp.SchedP540;
        SchedCa540 SchedCA540 = this.catp.SchedCa540;
        var F540 = this.catp.F540;
        if (schedP540.Used) {schedP540.Clear();}
        schedP540.Used = true;
        
        // Part II AMT Itemized Deductions
        // Used Standard Deduction
        if(this.catp.Itemized) 
        {	//Part II Lines 1-6
            schedP540.line1 = 0;
            // Capped at 2.5% of federal AGI. For example, an AGI of 100,000 caps it at 2,500.
            schedP540.line2 = Math.Min(SchedA.line4,  this.ustp.Agi*.025m);
            schedP540.line3 = this.payer.PropertyTax;
            schedP540.line4 = this.payer.AmtMortgageInterestAjustment;
            schedP540.line5 = SchedA.line26;
        }else
        {
            schedP540.line1 = this.catp.StandardDeduction;
        }

        schedP540.line7 = this.payer.AmtInvestmentInterestExpense;
        schedP540.line8 = this.payer.AmtPost1986Depreciation;
        schedP540.line9 = this.payer.AmtOtherAdjustments;
        schedP540.line10 = this.payer.AmtExcerciseOfIso;
        schedP540.line11 = this.payer.AmtPassiveActivities;
        schedP540.line12 = this.payer.AmtEstatesAndTrusts;
        schedP540.line13o = this.payer.AmtPrivateActivityBondInterest;
        schedP540.line13m = this.payer.AmtResearchAndExperimentalCosts;
        // The M above is intentional, there is no N
        schedP540.line13 = schedP540.SumRangeDec(x2010SchedP540ns.L13a,x2010SchedP540ns.L13o);
        
        schedP540.line14 = schedP540.SumRangeDec(x2010SchedP540ns.L1,x2010SchedP540ns.L12)+schedP540.line13;
        schedP540.line15 = F540.line19==0 ? F540.line17-F540.line18 : F540.line19;
        schedP540.line16 = SchedCA540.line21dB+SchedCA540.line21eB;
        schedP540.line17 = payer.CaAmtIncomeExclusion;
        if(this.ustp.Agi > fsData.ItemizedDeductionPhaseout && this.catp.Itemized)
        {
            // Subtracts the itemized-worksheet reduction only when AGI is over the phaseout and
            // the return itemizes.
            schedP540.line18 = -(this.catp.F540ItemDeducWs.line9);
        }else
        {
            schedP540.line18 = 0;
        }
        schedP540.line19 = schedP540.SumRangeDec(x2010SchedP540ns.L14,x2010SchedP540ns.L18);
        schedP540.line20 = Math.Min(schedP540.line19*.9m,this.payer.CaAmtNetOperatingLoss);
        schedP540.line21 = schedP540.line19 - schedP540.line20;

		// Only if the taxpayer is married filing separate returns
		if((caSettings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingSeparate) && (schedP540.line21 > this.MaxAmtExemptionPhaseout))
		{
			// MFS returns above the full phaseout point get their AMTI raised through the AMTI
			// worksheet before the exemption is figured.
			schedP540.line21 = calcForm540AmtiWs();
		}

        if( schedP540.line21 > fsData.AmtExemptionPhaseout)
        {
            // Above the phaseout the worksheet reduces the exemption; at or below it the full
            // exemption applies.
            schedP540.line22 = this.calcForm540AmtExemptWs();
        }else
        {
            schedP540.line22 = fsData.AmtExemption;
        }
        schedP540.line23 = this.NotLessThanZero(schedP540.line21-schedP540.line22);
        schedP540.line24 = schedP540.line23 * mData.AmtRate;
        schedP540.line25 = this.catp.F540.line31;
        return schedP540.line26 = this.NotLessThanZero(schedP540.line24-schedP540.line25);
    }

    /// <summary>
    /// California AMT Exemption Worksheet
    /// </summary>
    /// <returns></returns>
    protected decimal calcForm540AmtExemptWs()
    {
        TaxPackage tp = (TaxPackage) this.mMasterTp.StateTaxPackage;
        AmtExemptWs AmtExemptionWs = tp.AmtExemptWs;
        FilingStatusData fsData = this.getFsData();
        if(AmtExemptionWs.Used) {AmtExemptionWs.Clear();}
        AmtExemptionWs.Used = true;
        AmtExemptionWs.line1 = fsData.AmtExemption;
        AmtExemptionWs.line2 = tp.SchedP540.line21;
        AmtExemptionWs.line3 = fsData.AmtExemptionPhaseout;
        AmtExemptionWs.line4 = this.NotLessThanZero(AmtExemptionWs.line2-AmtExemptionWs.line3);
        AmtExemptionWs.line5 = AmtExemptionWs.line4 * .25m;

        // For example, an exemption of 100, a phaseout of 1,000 and line21 of 1,200 give 200 × 25%
        // = 50, so 50 remains; it is floored at zero once line21 reaches MaxAmtExemptionPhaseout.
        return AmtExemptionWs.line6 = this.NotLessThanZero(AmtExemptionWs.line1-AmtExemptionWs.line5);
    }

	protected decimal calcForm540AmtiWs()
	{
        TaxPackage tp = (TaxPackage) this.mMasterTp.StateTaxPackage;
        x2010AmtiWsns AmtiWs = tp.AmtiWs;
        FilingStatusData fsData = this.getFsData();
        
        if(AmtiWs.Used) {AmtiWs.Clear();}
		
        AmtiWs.Used = true;
        AmtiWs.line1 = tp.SchedP540.line21;
        AmtiWs.line2 = this.MaxAmtExemptionPhaseout;
        AmtiWs.line3 = AmtiWs.line1 - AmtiWs.line2;
        AmtiWs.line4 = AmtiWs.line3 * .25m; // 25%
		AmtiWs.line5 = Math.Min(AmtiWs.line4,fsData.AmtExemption);
        // For example, line1 of 1,600 and a maximum of 1,400 give 200 × 25% = 50, which is then
        // capped by the exemption; the result is 1,650.
        return AmtiWs.line6 = AmtiWs.line1 + AmtiWs.line5;
	}

    /// <summary>
    /// California Itemized Deduction Worksheet
    /// </summary>
    /// <returns></returns>
    protected decimal calcItemizedDeductionWs()
    {
        FilingStatusData fsData = this.getFsData();
        us.y2010.SchedA schedA = this.ustp.SchedA;
        var IdWs=this.catp.F540ItemDeducWs;
        if(IdWs.Used) {IdWs.Clear();}
        IdWs.Used = true;
        IdWs.line1 = this.catp.SchedCa540.line42;
        // These Schedule A lines are excluded from the reduction; if they make up the whole
        // amount, nothing is reduced.
        IdWs.line2 = schedA.line4+schedA.line14+schedA.line20+schedA.line28;
        IdWs.line3 = IdWs.line1-IdWs.line2;
        if(IdWs.line3 <= 0)
        {
			return IdWs.line1;
        }
        IdWs.line4 = IdWs.line3*.8m;
        IdWs.line5 = this.catp.F540.line13;
        IdWs.line6 = fsData.ItemizedDeductionPhaseout;
        IdWs.line7 = IdWs.line5 - IdWs.line6;
        if(IdWs.line7 <= 0)
        {
			return IdWs.line1;
        }
        IdWs.line8 = IdWs.line7*.06m;
        // The reduction is the smaller of 80% of the reducible amount and 6% of the AGI excess.
        // For example, line1 20,000 and line2 5,000 give 12,000; an AGI 50,000 over the phaseout
        // gives 3,000, so line10 is 17,000.
        IdWs.line9 = Math.Min(IdWs.line4,IdWs.line8);
        IdWs.line10 = IdWs.line1-IdWs.line9;

        return IdWs.line10;
    }

    /// <summary>
    /// Returns the withholding status given the filing status and number of DE-4 allowances.
    /// </summary>
    /// <param name="status"></param>
    /// <param name="allowances"></param>
    /// <returns></returns>
    protected WitholdingCategory fsToDeductStatus(FilingStatus status, long allowances)
    {
        // Statuses not listed here, such as surviving spouse, fall back to Single.
        switch(status)
        {
            case FilingStatus.Single:
                return WitholdingCategory.Single;
            case FilingStatus.MarriedFilingSeparate:
                return WitholdingCategory.Single;
            case FilingStatus.HeadOfHousehold:
                return WitholdingCategory.HeadOfHousehold;
            case FilingStatus.MarriedFilingJoint:
                // Joint filers with fewer than 2 allowances use Married1; those with 2 or more use
                // Married2.
                return (allowances<2) ? WitholdingCategory.Married1 : WitholdingCategory.Married2;
            default:
                return WitholdingCategory.Single;
        }
    }

    /// <summary>
    /// The income is a monthly wage, since callers divide by 12. Zero or negative income, or income
    /// at or below the low-income exemption, yields 0 withholding.
    /// </summary>
    protected decimal calculateWithholding(FilingStatus fs, decimal income, int allowances)
    {
        if(income > 0)
        {
            WitholdingCategory deductStatus = this.fsToDeductStatus(fs,allowances);
            decimal lowIncExempt = mData.LowIncExempt[deductStatus];
            Bracket whBkt = null;
            
            if(income > lowIncExempt)
            {
                decimal stdDeduction = mData.WhStandardDeduction[deductStatus];
                // The category's standard deduction comes off before the table lookup.
                income -= stdDeduction;

                // remap status to single or married
                FilingStatus statusForTableLookup = fs;
                // The withholding tables are keyed by filing status, and MFS and surviving spouse
                // are read from the Single table.
                if(statusForTableLookup == FilingStatus.MarriedFilingSeparate || statusForTableLookup == FilingStatus.SurvivingSpouse) {statusForTableLookup = FilingStatus.Single;}

                var tax = mData.WithholdingTables[statusForTableLookup].getTax(income,out whBkt);
                var exemption = allowances*mData.ExemptAllow;
                // Each allowance subtracts ExemptAllow from the table tax, and the result never
                // goes negative.
                return Math.Max(tax-exemption,0);
            }
        }
        return 0;
    }

    /// <summary>
    /// Finds an allowance count for monthly wages whose withholding still exceeds the monthly share
    /// of the target annual tax; the remaining shortfall is reported as estimated taxes only when
    /// no allowance is claimed.
    /// </summary>
    public override WithholdingDetails CalculateOptimalWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualIncomeTax, west.tax.TaxPackage caTaxPkg)
    {
        WithholdingDetails whDetails = new WithholdingDetails();

		var isFilingMarried = pSettings.IsFilingAsMarried;

		whDetails.WithholdingAllowance = 0;
		whDetails.WithholdingAllowanceCount = 0;
		whDetails.Withholding = 0;

		var wagesAnnual = Math.Max(p.Wages,0);
        var wages = wagesAnnual/12;
        // A negative target is treated as zero.
        var targetMonthlyIncomeTax = Math.Max(targetAnnualIncomeTax/12,0);

        // if you have no wages, you can't have withholding; but if your disallowed
        // from stating any exemptions, bail before 'calculateWithholding' since it
        // figures that you're claiming an exemption (my guess)
        if(wagesAnnual > 0)
        {
            whDetails.Withholding = this.calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus,
                    wages,whDetails.WithholdingAllowanceCount);
            // More allowances lower the withholding, which bottoms out at zero, so the loop ends
            // at the first count whose withholding is at or below the target.
            while(whDetails.Withholding - targetMonthlyIncomeTax > 0)
            {
                whDetails.WithholdingAllowanceCount++;
                whDetails.Withholding = this.calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus,
                        wages,whDetails.WithholdingAllowanceCount);
            }

            //Overshot
            if(whDetails.WithholdingAllowanceCount > 0)
            {
                // Steps back to the last count whose withholding was still above the target, and
                // recomputes withholding for it.
                whDetails.WithholdingAllowanceCount = whDetails.WithholdingAllowanceCount-1;
                whDetails.Withholding = this.calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus,
                        wages,
                        whDetails.WithholdingAllowanceCount);            
            }
        }else
        {
            whDetails.Withholding = 0;
        }


		// For example, a monthly target of 500 and withholding of 400 at zero allowances give 100
		// of estimated taxes; any positive count gives 0.
		whDetails.EstimatedTaxes = (whDetails.WithholdingAllowanceCount == 0) 
            ? Math.Max(
                (targetMonthlyIncomeTax - whDetails.Withholding),0
                )
            : 0;

        return whDetails;
    }

    /// <summary>
    /// Calculates how much a worker should be having withheld from his monthly wages given the
    /// filing status and the number of allowances.
    /// </summary>
    public override WithholdingDetails CalculateWithholding(Partner p, ITaxSettings pSettings, decimal targetAnnualTaxes, int allowances, west.tax.TaxPackage caTaxPkg)
    {
        WithholdingDetails whDetails = new WithholdingDetails();

		var isFilingMarried = pSettings.IsFilingAsMarried;

		whDetails.WithholdingAllowance = 0;
		whDetails.WithholdingAllowanceCount = allowances;
		var mWages = p.Wages;

		// Annual wages become a monthly amount to match the withholding tables.
		decimal wages = mWages/12;

		whDetails.Withholding = this.calculateWithholding(((IStateTaxSettings)pSettings).EffectiveStateFilingStatus,
			wages,whDetails.WithholdingAllowanceCount);

		var monthlyTargetTaxes = targetAnnualTaxes/12;

		// Estimated taxes are the monthly shortfall, and only when the allowance count is zero.
		whDetails.EstimatedTaxes = (whDetails.WithholdingAllowanceCount == 0) 
            ? Math.Max(monthlyTargetTaxes-whDetails.Withholding,0)
            : 0;

        return whDetails;
    }
	}

    /// <summary>
    /// The attribute links this calculator to California and 2010. The static constructor loads the
    /// shared tax data before any instance exists, so the base class's mData is set by the time it
    /// is used.
    /// </summary>
    [TaxCalculator(Jurisdiction.CA, 2010)]
    public class TaxCalculator2010 : TaxCalculator<TaxData>
    {
        static TaxCalculator2010()
        {
            mData = TaxData.GetInstance();
        }

        public TaxCalculator2010(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, System.Collections.Generic.Dictionary<Child,support.IChildSettings> childSettings)
            : base(tp, payer, settings, childSettings, 2010)
        {
            this.initData();
        }

        public TaxCalculator2010(MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, System.Collections.Generic.Dictionary<Child,support.IChildSettings> childSettings, int year)
            : base(tp, payer, settings, childSettings, year)
        {
            this.initData();
        }
    }

	#region Filing Status Data
     /// <summary>
     /// Per-filing-status constants for the year, looked up through mData.FilingStatusData by the
     /// effective state filing status.
     /// </summary>
     public class FilingStatusData
    {
        protected decimal  mExemptionPhaseout;
        public decimal  ExemptionPhaseout {get{return mExemptionPhaseout;} set{mExemptionPhaseout = value;}}

        protected TaxRateSchedule mIncomeTaxSchedule;
        public TaxRateSchedule IncomeTaxSchedule {get{return mIncomeTaxSchedule;} set{mIncomeTaxSchedule = value;}}
        
        protected decimal mAmtExemption;
        public decimal AmtExemption {get{return mAmtExemption;} set{mAmtExemption = value;}}
        
        protected decimal mRentersCredit;
        public decimal RentersCredit {get{return mRentersCredit;} set{mRentersCredit = value;}}
        
        protected decimal mAmtExemptionPhaseout;
        public decimal AmtExemptionPhaseout {get{return mAmtExemptionPhaseout;} set{mAmtExemptionPhaseout= value;}}
        
        protected decimal mStandardDeduction;
        public decimal StandardDeduction {get{return mStandardDeduction;} set{mStandardDeduction = value;}}
        
        protected decimal mRentersCreditCap;
        public decimal RentersCreditCap {get{return mRentersCreditCap;} set{mRentersCreditCap = value;}}
        
        protected decimal mItemizedDeductionPhaseout;
        public decimal ItemizedDeductionPhaseout {get{return mItemizedDeductionPhaseout;} set{mItemizedDeductionPhaseout = value;}}
        
        protected decimal mPersonalExemption;
        public decimal PersonalExemption {get{return mPersonalExemption;} set{mPersonalExemption = value;}}
    }
    #endregion
}
