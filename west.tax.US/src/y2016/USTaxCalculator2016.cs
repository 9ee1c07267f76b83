using System;
using System.Text;
using System.Collections.Generic;
using west;
using west.tax;
using west.support;

namespace west.tax.us.y2016
{
	/// <summary>
	/// Registered for the US jurisdiction and 2016, but the Year value can differ through the
	/// second constructor, and the checks on Year throughout the class (Year &gt; 2017, Year &lt;=
	/// 2016, Year &lt; 2011) then pick between rule sets in the same code.
	/// </summary>
	[TaxCalculator( Jurisdiction.US, 2016 )]
	public class USTaxCalculator2016 : USTaxCalculatorBase
	{
		#region Constructors
		/// <summary>
		/// Fixes the year at 2016 for the base class.
		/// </summary>
		public USTaxCalculator2016( MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator )
			: base( Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, 2016 )
		{
		}
		/// <summary>
		/// Takes the year from the caller; every Year test below then follows that value rather
		/// than 2016.
		/// </summary>
		public USTaxCalculator2016( MasterTaxPackage masterTp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year )
			: base( Jurisdiction.US, masterTp, payer, settings, childSettings, stateTaxCalculator, year )
		{
		}

		/// <summary>
		/// Has no body here; a subclass may override it.
		/// </summary>
		protected virtual void initData()
		{
		}
		#endregion
       
		#region Accessors
		/// <summary>
		/// Returns the shared TaxData instance; Data returns this by default, so a subclass can
		/// override Data to supply other figures while PersonalExemtpion still falls back to this
		/// instance.
		/// </summary>
		public static ITaxData TaxDataClass
		{
			get
			{ 
				return TaxData.GetInstance();    
			}
		}
		public virtual ITaxData Data
		{
			get
			{ 
				return TaxDataClass;
			}
		}
       
		/// <summary>
		/// Calculate calls this first, so each run starts from an empty package; UsTaxPackage casts
		/// the result to TaxPackage2016, so an override must return that type or a subclass of it.
		/// </summary>
		public override TaxPackage CreateTaxPackage()
		{
			return new TaxPackage2016();
		}
       
		/// <summary>
		/// Looked up on every access from the current filing status; calcAmtTax and the AMT
		/// exemption worksheet read their limits through it.
		/// </summary>
		public FilingStatusData fsData
		{
			get
			{ 
				return Data.FilingStatusData[settings.FilingStatus];
  			}
		}
       
		/// <summary>
		/// The cast throws InvalidCastException if the master package holds a US package of another
		/// type, which is why CreateTaxPackage must return a TaxPackage2016.
		/// </summary>
		public TaxPackage2016 UsTaxPackage
		{
			get
			{ 
				return (TaxPackage2016)mMasterTp.UsTaxPackage;
			}
		}
		public TaxPackage2016 ustp
		{
			get
			{ 
				return UsTaxPackage;
			}
		}
       
		/// <summary>
		/// Null when no state calculator ran; Schedule A and Form 8960 both test for null before
		/// using state figures.
		/// </summary>
		public TaxPackage StateTaxPackage
		{
			get
			{ 
				return mMasterTp.StateTaxPackage;
			}
		}
		public TaxPackage statetp
		{
			get
			{ 
				return StateTaxPackage;
			}
		}
        
		/// <summary>
		/// Settings is cast to the US interface here; the lower-case aliases below return the same
		/// objects and exist only as shorter names.
		/// </summary>
		public IUsTaxSettings UsTaxSettings
		{
			get
			{ 
				return (IUsTaxSettings)Settings;
			}
		}
		public IUsTaxSettings settings
		{
			get
			{ 
				return UsTaxSettings;
			}
		}
       
		public ITaxPayer payer
		{
			get
			{ 
				return Payer;
			}
		}
       /// <summary>
       /// True only for married filing jointly; gates spouse age and income in the AMT age test and
       /// in the additional Medicare split.
       /// </summary>
       bool IncludeSpouse
       {
           get
           {
               return settings.FilingStatus == FilingStatus.MarriedFilingJoint;
           }
       }
     
		public TaxPayerBase currentPartner { get; set; }
		#endregion
       
		#region Tax Calculation
		public override MasterTaxPackage Calculate()
		{
		    // Replacing the package discards every form from a previous run, so calling Calculate
		    // twice recomputes from scratch.
		    mMasterTp.UsTaxPackage = CreateTaxPackage();  

            // Joint filers get one payroll record per spouse; any other status puts the whole
            // payer into the primary record and leaves the spouse record as created, which
            // calculateSeTaxDeduction still adds in.
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {              
                calculatePayrollAndSeTaxes( payer.PrimaryPayer, ustp.PayrollSeTaxes );
                calculatePayrollAndSeTaxes(payer.TaxSpouse, ustp.SpousePayrollSeTaxes );
            }
            else
            {
                calculatePayrollAndSeTaxes(payer, ustp.PayrollSeTaxes );
            }
			qualifyDependents();
			determineDependentCount();
			calcForm1040();             
			return mMasterTp;
		}

        #region Payroll and SE
        /// <summary>
        /// The Social Security wage base is shared by wages and self-employment income: wages use
        /// it first and SetBasis records what is left for SE tax. Example: with FicaBasis 100000,
        /// wages 60000 and no HSA, SocialSecurity is 60000 × FicaRate and SetBasis is 40000, so
        /// 50000 of net SE income is taxed on only 40000. Wages at or above the base leave SetBasis
        /// 0 and no SE tax.
        /// </summary>
        protected void calculatePayrollAndSeTaxes( ITaxPayer p, PayrollAndSETaxes pseTaxes )
        {
            IUsTaxSettings actuals = settings;
            
            // With per-partner joint settings, the partner's own include flags replace the shared
            // ones for the rest of this method; p as Partner yields null when p is not a Partner.
            if( settings.IsMfjIn ) // Replace settings with those belonging in this Partner
                actuals = ((MfjTaxSettings)settings).GetPartnerSettings(p as Partner);
            
            decimal wages = p.PayrollTaxableWages;

            decimal hsa = p.HealthSavingsAccountDeduction;

            decimal fica = Data.FicaBasis;

            // Starting SetBasis at the full base means that when Social Security is excluded or
            // wages are zero, SE income can still use the whole base below.
            pseTaxes.SetBasis = Data.FicaBasis;   
            // fica has to be calculated before set, because "wages" have to be compared with "fica"
            // wages from salary or partner are included in fica, but LLC income IS NOT
            // LLC or other self-employed income are handled in the set equation            
            if( actuals.IncludeSocialSecurity && wages > 0 )
            {                            
                // Wages equal to the base take this branch and leave SetBasis at 0, the same
                // result as the else branch; the HSA deduction is subtracted only here.
                if( wages <= fica )
                {
                    pseTaxes.SocialSecurity = ( wages - hsa ) * Data.FicaRate;
                    pseTaxes.SetBasis = fica - wages;
                }
                else
                {
                    pseTaxes.SocialSecurity = fica * Data.FicaRate;
                    pseTaxes.SetBasis = 0;
                }
            }
            else
            {
                pseTaxes.SocialSecurity = 0;
            }

            ///// SE Tax
            decimal se = getSEincome( p ) * Data.SelfEmpNetMult;   // LLC / Selfemployed Income

            // The net multiplier is applied before the floor test, so gross SE income just above
            // SelfEmpFloor can still fall below it and pay no SE tax and no SE Medicare.
            bool isSet = actuals.IncludeSet && se > Data.SelfEmpFloor;

            // Medicare on SE income below has no cap, but the Social Security part of SE tax is
            // held to SetBasis.
            if( isSet  )
            {               
               // only charge SE up to what's left of fica after taking out *payroll* wages
               pseTaxes.SeTax = se <= pseTaxes.SetBasis 
                                 ? Data.SelfEmpRate * se 
                                 : Data.SelfEmpRate * pseTaxes.SetBasis;
            }
            else
            {
                pseTaxes.SeTax = 0;
            }

            /////Medicare 
            if( actuals.IncludeMedicare )
            {
			   // Medicare on wages has no wage base and uses wages less the HSA deduction; a zero
			   // or negative wage gives zero rather than a negative tax.
			   pseTaxes.MedicareDueToWages = wages > 0
                                                 ? Data.MedicareWageRate * ( wages - (decimal) hsa )
                                                 : Decimal.Zero;

               // SE Medicare depends on isSet, so it is charged only when SE tax is charged, and
               // only when that is enabled.
               pseTaxes.MedicareDueToSe = isSet && se > 0
                                            ? Data.MedicareSelfEmpRate * se
                                            : Decimal.Zero;
            }
            else
            {
                pseTaxes.MedicareDueToWages = 0;
                pseTaxes.MedicareDueToSe = 0;
            }
        }
        #endregion Payroll and SE

        #region Additional Medicare taxes
		/// <summary>
		/// Computes one combined surtax on wages plus SE income above the filing-status threshold
		/// and splits it between the primary and spouse payroll records by each one's share of that
		/// income. Example: primary 150000, spouse 100000, threshold 200000 gives an excess of
		/// 50000 × rate, of which 60% goes to the primary and 40% to the spouse. Negative wages or
		/// SE income count as zero; SE income counts only when SE tax is enabled.
		/// </summary>
		protected decimal calculateAdditionalMedicareTaxes()
		{
		    PayrollAndSETaxes x = ustp.PayrollSeTaxes;
		    ITaxPayer p = payer.PrimaryPayer;
		    ITaxPayer s = IncludeSpouse ? payer.TaxSpouse : null;
			decimal result = (decimal)0.0;
			Bracket brac = Data.FilingStatusData[settings.FilingStatus].AdditionalMedicareBracket;
			// With no bracket or with Medicare excluded, 0 is returned and neither payroll record
			// is written.
			if( brac != null && settings.IncludeMedicare)
			{
				// 1.0 is the primary's share used when there is no spouse. For joint filers it is
				// replaced by the primary's fraction of combined Medicare income, unless both
				// incomes are zero.
				decimal maxSplitRatio = (decimal) 1.0;
				decimal threshold = brac.IncomeThreshold;
				decimal primarySeUsed = settings.IncludeSet ? Math.Max(p.SelfEmployedIncome, (decimal)0.0) : (decimal)0.0;
				decimal primaryMedIncome = Math.Max(p.Wages, (decimal)0.0) + primarySeUsed;
				decimal taxSpouseMedIncome = (decimal)0.0;
				if( IncludeSpouse )
				{
				    decimal taxSpouseSeUsed = settings.IncludeSet ? Math.Max(s.SelfEmployedIncome, 0) : 0;
				    taxSpouseMedIncome = Math.Max(s.Wages, (decimal) 0.0) + taxSpouseSeUsed                               
                                            ;
					if(primaryMedIncome != (decimal)0.0 || taxSpouseMedIncome != (decimal)0.0)
						maxSplitRatio = primaryMedIncome  / (primaryMedIncome + taxSpouseMedIncome);
				}
				// The threshold is applied once to the combined income, not to each spouse.
				result = Math.Max(primaryMedIncome + taxSpouseMedIncome - threshold, Decimal.Zero) * brac.TaxRate;
				x.AdditionalMedicare = result * maxSplitRatio;
				if( IncludeSpouse && s != null )
				    ustp.SpousePayrollSeTaxes.AdditionalMedicare = result - x.AdditionalMedicare;
			}
			return result;
		}

        protected decimal calculateAdditionalMedicare()
        {
            Form8959 f8959 = ustp.F8959;
   
            FilingStatusData fsd = Data.FilingStatusData[ustp.FilingStatus];
            // Clearing before the Medicare test means an excluded Medicare leaves no values from
            // an earlier pass on the form.
            f8959.Clear();
            
            if( !settings.IncludeMedicare )
            {                
                return 0;
            }
            
            f8959.line1 = NotLessThanZero( payer.Wages );
            f8959.line2 = 0;
            f8959.line3 = 0;
            f8959.line4 = f8959.SumRangeDec( Form8959.L1, Form8959.L3 );
            f8959.line5 = fsd.AdditionalMedicareBracket.IncomeThreshold;
            f8959.line6 = NotLessThanZero( f8959.line4 - f8959.line5 );
            f8959.line7 = f8959.line6 * fsd.AdditionalMedicareBracket.TaxRate;
            // Uses the same SE income and net multiplier as calculatePayrollAndSeTaxes, so both
            // methods work from one SE base.
            f8959.line8 = NotLessThanZero( getSEincome(payer) * Data.SelfEmpNetMult );
            f8959.line9 = fsd.AdditionalMedicareBracket.IncomeThreshold;
            f8959.line10 = f8959.line4;
            f8959.line11 = NotLessThanZero( f8959.line9 - f8959.line10 );
            f8959.line12 = NotLessThanZero( f8959.line8 - f8959.line11 );
            f8959.line13 = f8959.line12 * fsd.AdditionalMedicareBracket.TaxRate;
            f8959.line18 = f8959.line7 + f8959.line13 + f8959.line17;

            f8959.line19 = 0;
            f8959.line20 = f8959.line1;
            f8959.line21 = f8959.line20 * Data.MedicareWageRate;
            f8959.line22 = NotLessThanZero(f8959.line19 - f8959.line21);
            f8959.line23 = 0;
            f8959.line24 = f8959.line22 + f8959.line23;
            f8959.Used = f8959.line18 > 0 || f8959.line24 > 0;
            return f8959.line18;
        }

        /// <summary>
        /// Adds SE-taxable royalties to self-employment income; both the payroll pass and Form 8959
        /// call this so they see the same amount.
        /// </summary>
        private decimal getSEincome( ITaxPayer payer )
        {
            return payer.SelfEmployedIncome + payer.RoyaltiesEtcIncomeSEtaxable;
        }
        
        protected decimal calculateMedicareFromNII()
        {
            Form8960 f8960 = ustp.F8960;
            FilingStatusData fsd = Data.FilingStatusData[ustp.FilingStatus];
            f8960.Clear();
            
            if( !settings.IncludeMedicare )
            {                
                return 0;
            }
            
            // Interest and dividends come straight from the already filled Form 1040 lines.
            f8960.line1 = ustp.F1040.line8a;
            f8960.line2 = ustp.F1040.line9a;
            f8960.line3 = payer.IraDistributions + payer.PensionDistributions;
            f8960.line4a = ustp.F1040.line17;
            f8960.line4b = -( payer.RoyaltiesEtcIncome - payer.RoyaltiesEtcIncomePassive );
            f8960.line4c = f8960.line4a + f8960.line4b;
            f8960.line5a = ustp.F1040.line13 + ustp.F1040.line14;
            f8960.line5b = 0;
            f8960.line5c = 0;
            f8960.line5d = f8960.SumRangeDec( Form8960.L5a, Form8960.L5c );
            f8960.line6 = 0;
            f8960.line7 = 0;
            f8960.line8 = f8960.SumDec( Form8960.L1, Form8960.L2, Form8960.L3, Form8960.L4c, Form8960.L5d, Form8960.L6, Form8960.L7 );
            f8960.line9a = 0;
            // The state tax deduction for investment income is the state effective rate applied to
            // line 8, reduced by the itemized phaseout ratio. With no state package it is 0.
            f8960.line9b = settings.IncludeStateTaxes && StateTaxPackage != null && f8960.line8 > 0 ? getStateInvTaxDeduction() * getItemizedPhaseoutRate() : 0;
            f8960.line9c = 0;
            f8960.line9d = f8960.SumRangeDec( Form8960.L9a, Form8960.L9c );
            f8960.line10 = 0;
            f8960.line11 = f8960.SumDec( Form8960.L9d, Form8960.L10 );
            f8960.line12 = NotLessThanZero( f8960.line8 - f8960.line11 );
            f8960.line13 = ustp.Agi;
            f8960.line14 = fsd.UnearnedIncomeMedicareContributionBracket.IncomeThreshold;
            f8960.line15 = NotLessThanZero( f8960.line13 - f8960.line14 );
            
            if ( settings.UseCalculatedNII )
            {
                f8960.line16 = Math.Min( f8960.line12, f8960.line15 );
            }
            else
            {
                f8960.line16 = settings.CustomNiiBasis;

                if( AnnotationMode )
                {
                    ustp.Annotate( f8960[Form8960.L16],
                                   string.Format( "Custom NII tax basis enabled in tax settings.") );
                }
            }
            
            f8960.line17 = f8960.line16 * fsd.UnearnedIncomeMedicareContributionBracket.TaxRate;
            
            f8960.line18a = 0; f8960.line18b = 0; f8960.line18c = 0; 
            f8960.line19a = 0; f8960.line19b = 0; f8960.line19c = 0; 
            f8960.line20 = 0;
            f8960.line21 = 0;  
            f8960.Used = f8960.line17 > 0;
            return f8960.line17;
		}

        private decimal getStateInvTaxDeduction()
        {
            return ustp.F8960.line8 * MasterTaxPackage.StateTaxPackage.EffectiveTaxRate;
        }

        /// <summary>
        /// Ratio of allowed to total itemized deductions from the phaseout worksheet; a zero total
        /// returns the fixed 0.10m. The worksheet is filled only when AGI exceeds the itemizing
        /// threshold.
        /// </summary>
        private decimal getItemizedPhaseoutRate()
        {
            if( ustp.ItemDedWs.line1 != 0 )
                return ustp.ItemDedWs.line10 / ustp.ItemDedWs.line1;
            else
                return 0.10m;   
        }
        #endregion Additional Medicare taxes

        #region Itemized and Standard Deduction
        private decimal calculateSeTaxDeduction()
        {
            return ( ustp.PayrollSeTaxes.SelfEmploymentTaxes + ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes ) / 2;
        }
        #endregion Itemized and Standard Deduction

        #region Form 1040
        private void calcForm1040()
		{
			Form1040 f1040 = ustp.F1040;
            SchedD schedD  = ustp.SchedD;

            // Clearing a form that was already used stops values from a previous run leaking into
            // lines this pass does not set.
            if( f1040.Used )
				f1040.Clear();
			f1040.Used = true;
			
			ustp.FilingStatus = settings.FilingStatus;
			
			// Start calculating up to AGI
			calcForm1040UpToAGI();
			
			#region 	Filing Status Checkboxes
			// Additional standard deduction for elderly or blind
			// Filing status checkboxes are automatically selected by FilingStatus class
			// but for 1040 color scheme, set the ones added up

			// Primary Taxpayer Checkbox
			DateTime newYear = new DateTime( Year + 1,1,1 );
			// The primary, like the spouse below, counts at 65 or older by the first day of the
			// next year. Each box adds one to the count that raises the standard deduction.
			if( payer.GetAgeAsOf ( newYear ) >= 65)
			{
				f1040.line39aBox1 = true;
				f1040.line39a++;
			}
			if ( payer.Blind )
			{
				f1040.line39aBox2 = true;
				f1040.line39a++;
			}

			//  Tax spouse Checkbox
			if( settings.FilingStatus == FilingStatus.MarriedFilingJoint )
			{
				ITaxPayer ts = payer.TaxSpouse;
				if( ts.GetAgeAsOf(newYear) >= 65 )
				{
					f1040.line39aBox3 = true;
					f1040.line39a++;
				}
				if( ts.Blind )
				{
					f1040.line39aBox4 = true;
					f1040.line39a++;
				}
			}
			
			f1040.line39b = false;
			
			#endregion

			#region State Itemized Calculation
			// 1040 line44 uses amt.  amt uses line38 and itemized deduction, which uses mortgage interest from st.
			// Hence we need to calculate itemized deduction by calculating state taxes first			
			if ( mStateTaxCalculator != null )
			{
				// The state calculator runs only when no state package exists yet; an existing
				// package is reused as is. Schedule A and Form 2441 are first computed with
				// annotations off so their values are in the package when the state calculator
				// runs, and both are recomputed below with annotations back on.
				if ( MasterTaxPackage.StateTaxPackage == null )
				{
					MasterTaxPackage.StateTaxPackage = mStateTaxCalculator.CreateTaxPackage();
					bool oldAnnotationMode = AnnotationMode;
					try
					{
						// The finally block restores the annotation mode even if a helper throws.
						AnnotationMode = false;
						calcForm1040SchedA();
                        if( settings.IncludeCcdc && ustp.EffectiveCccCount > 0)
                        {
                            calcForm2441();
                        }
					}
					finally
					{
						AnnotationMode = oldAnnotationMode;
					}
					mStateTaxCalculator.Calculate();
				}
			}
			else
			{
				// With no state calculator the state package is set to null, which makes Schedule
				// A and Form 8960 leave out state taxes.
				MasterTaxPackage.StateTaxPackage = null;
			}
			#endregion
			
			#region Standard Deduction
			ustp.StandardDeduction = calcStandardDeduction();

			// This second Schedule A pass sees the state liability; a negative total is taken as
			// zero.
			ustp.ItemizedDeduction = NotLessThanZero(calcForm1040SchedA());

			decimal deduction ;

			deduction = 0;
			// Under Automatic, ties go to the standard deduction; the Itemized method forces
			// itemizing even when it is smaller.
			if ( shouldItemize() )
			{
				deduction = ustp.ItemizedDeduction;
				ustp.Itemized = true;
			}
			else
			{
				deduction = ustp.StandardDeduction;
				ustp.Itemized = false;
			}
			ustp.SchedA.line30 = ustp.Itemized && ( deduction < ustp.StandardDeduction );

			f1040.line40 = ustp.DeductionsTotal = deduction;
			
			f1040.line41 = f1040.line38 - f1040.line40;

			f1040.line42 = Year > 2017 ? calcQBID()
						 : calcPersonalExemption();

			f1040.line43 = NotLessThanZero(f1040.line41 - f1040.line42);
			
			#endregion
			
			#region Tax Owed
			Bracket bracket = null;

			SchedDTaxWs sdws = ustp.SchedDTaxWs;
			DivCgWs dcws = ustp.DivCgWs;
			// When Schedule D ran, it already chose the worksheet; otherwise qualified dividends
			// select the dividend worksheet and none leaves the plain schedule. The chosen
			// worksheet also steers Part III of the AMT.
			if( !schedD.Used )
				ustp.TaxWorksheet = payer.QualifiedDividends > 0 ? dcws : null;
			if( ustp.TaxWorksheet == sdws )
			{
				f1040.line44 = calcSchedDTaxWorksheet( out bracket );
			}
			else if( ustp.TaxWorksheet == dcws )
			{
				f1040.line44 = calcForm1040QualDivCapGainTaxWorksheet( out bracket );
			}
			else
			{
				f1040.line44 = getTaxOwed(settings.FilingStatus, f1040.line43, out bracket) ;
			}
			ustp.IncomeTaxBracket = bracket;
			#endregion
			
			#region Other Taxes
			// pass on the calculation of form 6251 because AMT refers to other lines
			f1040.line45 = calcForm6251();
			
			f1040.line46 = 0.0m;
			
			f1040.line47 = f1040.SumRangeDec( Form1040.L44 , Form1040.L46 );
			#endregion

			#region Credits
			// Credits don't use AMT, so calculate credits before AMT
			f1040.line48 = 0.0m;
            if (settings.IncludeCcdc && ustp.EffectiveCccCount > 0)
            {
                f1040.line49 = calcForm2441();
            }
            else
            {
                f1040.line49 = 0.0m;
            }
			f1040.line50 = 0.0m;
			f1040.line51 = 0.0m;
			f1040.line52 = shouldCalculateCtc() ? calcCtc() : 0.0M; 
			f1040.line53 = 0.0m;
			f1040.line54 = 0.0m;
			f1040.line55 = f1040.SumRangeDec(Form1040.L48, Form1040.L54, true);
			#endregion

			#region Taxes, Posttax Credits & Other Taxes
			// Credits cannot push tax below zero.
			f1040.line56 = NotLessThanZero( f1040.line47 - f1040.line55 );
			
			f1040.line57  = ustp.PayrollSeTaxes.SelfEmploymentTaxes + 
			                ustp.SpousePayrollSeTaxes.SelfEmploymentTaxes;
			
			f1040.line58 = 0.0m;
			f1040.line59 = 0.0m;
			f1040.line60a = 0.0m;
			f1040.line60b = 0.0m;
			f1040.line61 = CaculateHealthCareIndividualResponsibilityTax();
			f1040.line62 = calculateAdditionalMedicare() + calculateMedicareFromNII();
			f1040.line62a = ustp.F8959.Used;
			f1040.line62b = ustp.F8960.Used;
			
			f1040.line63 = f1040.SumRangeDec( Form1040.L56, Form1040.L62, true);
			#endregion
			
			#region Payments
			f1040.line64 = 0.0m;
			f1040.line65 = 0.0m;
			f1040.line66a = settings.IncludeEic ? calcSchedEic() : 0.0m;
			f1040.line66b = payer.NonTaxableCombatPay; 
			ustp.NonTaxableEarnedIncome = payer.NonTaxableIncome;
			f1040.line67 = settings.IncludeCtc ? calcForm8812() : 0.0m;
			f1040.line68 = 0.0m;
			f1040.line69 = 0.0m;
			f1040.line70 = 0.0m;
			f1040.line71 = 0.0m;
			f1040.line72 = 0.0m;
			f1040.line73 = 0.0m;
			f1040.line74 = f1040.SumDec( Form1040.L64, Form1040.L65, Form1040.L66a ) + 
						   f1040.SumRangeDec( Form1040.L67, Form1040.L73 , true);
			#endregion
			
			#region Refund & Amount you owe
			f1040.line75 = 0.0m;
			f1040.line76a = 0.0m;
			f1040.line77 = 0.0m;
			f1040.line78 = (f1040.line63 - f1040.line74);
			#endregion
		}

        private decimal calcQBID()
        {
            if ( payer.QualifiedBusinessIncomeDeduction > 0 )
                ustp.Annotate( ustp.F1040, Form1040.L42, "Qualified Business Income Deduction" );

            return payer.QualifiedBusinessIncomeDeduction;
        }

        /// <summary>
        /// True when the credit is enabled and there is at least one qualifying child or another
        /// dependent; the other dependents matter because calcCtc adds 500 each for them after
        /// 2017.
        /// </summary>
        private bool shouldCalculateCtc()
        {
            return settings.IncludeCtc &&
                    ( ustp.EffectiveCtcCount > 0 ||
                      ustp.EffectiveDependentCount - ustp.EffectiveCtcCount > 0 );
        }
        
        /// <summary>
        /// Returns 0 when there are no qualifying children or when the credit per child, after
        /// removing 500 per other dependent, reaches 1400; otherwise it returns 1400 per child.
        /// Example: two children, CTC 2000 and no other dependents give 1000 per child, below 1400,
        /// so 2800 is returned.
        /// </summary>
        private decimal refundableCtc()
        {
            decimal maxCredit = 1400.0M;
            decimal kidCredit = Convert.ToDecimal( ustp.EffectiveDependentCount - ustp.EffectiveCtcCount ) * 500M;

            if( ustp.EffectiveCtcCount == 0 || ( ustp.CTC - kidCredit ) / Convert.ToDecimal( ustp.EffectiveCtcCount ) >= maxCredit )
            {
                return 0.0M;
            }
            else
            {
                ustp.Annotate( ustp.F1040, Form1040.L69, "Refundable portion of CTC" );
                return maxCredit * ustp.EffectiveCtcCount;   
            }
        }

        private decimal CaculateHealthCareIndividualResponsibilityTax()
        {
            return payer.HeathCareIndividualResponsibilityTax;
        }

        /// <summary>
        /// Only the Automatic and Itemized methods can return true; every other method takes the
        /// standard deduction.
        /// </summary>
        private bool shouldItemize()
        {
            bool result = false;
            // Automatic itemizes only when that beats the standard amount, while Itemized always
            // itemizes.
            if ( ( settings.EffectiveDeductionMethod == DeductionMethod.Automatic &&
                  ustp.ItemizedDeduction > ustp.StandardDeduction ) ||
                  settings.EffectiveDeductionMethod == DeductionMethod.Itemized )
            {
                result =  true;
            }
            else
            {
                result = false;
            }
            return result;
        }
       
		#region Form 1040 up to AGI
		private decimal calcForm1040UpToAGI()
		{
			Form1040 f1040 = ustp.F1040;
            SchedD schedD = ustp.SchedD;
			
			ustp.FilingStatus = settings.FilingStatus;
			
			#region Filing Status Checkboxes
			f1040.line1 = settings.FilingStatus == FilingStatus.Single;
			f1040.line2 = settings.FilingStatus == FilingStatus.MarriedFilingJoint;
			f1040.line3 = settings.FilingStatus == FilingStatus.MarriedFilingSeparate;
			f1040.line4 = settings.FilingStatus == FilingStatus.HeadOfHousehold;
			f1040.line5 = settings.FilingStatus == FilingStatus.SurvivingSpouse;
			#endregion

			#region Exemptions
			f1040.line6c4 = ustp.EffectiveCtcCount;
			f1040.line6d = calculateNumberOfExemptions();
			#endregion

			#region Income
            if ( AnnotationMode && (payer.HealthInsurancePreTaxWageDed > 0)  )
            {
                ustp.Annotate( f1040.Lines[Form1040.L7], string.Format( "Wages reduced by health insurance deduction in the amount of ${0}", payer.HealthInsurancePreTaxWageDed ) );  
            }
			f1040.line7 = Payer.TaxableWages;
			f1040.line8a = payer.TaxableInterest;
			f1040.line8b = payer.TaxExemptInterest;
			f1040.line9a = payer.NonqualifiedDividends + payer.QualifiedDividends;
			f1040.line9b = payer.QualifiedDividends;
			f1040.line10 = payer.TaxableRefunds;
			f1040.line11 = payer.CalculateTaxableSpousalSupportIncome(settings);
			f1040.line12 = payer.SelfEmployedIncome;
			// Schedule D runs only when the payer has gains; otherwise a used Schedule D is
			// cleared so its old lines do not feed the tax worksheet or the AMT.
			if ( payer.hasGain )
			{
				f1040.line13 = calcForm1040SchedD();
			}
			else
			{
				if( schedD.Used )
					schedD.Clear();
				f1040.line13 = 0m;
			}
			f1040.line14 = payer.OtherGains;
			f1040.line15a = 0.0m;
			f1040.line15b = payer.IraDistributions;
			f1040.line16a = 0.0m;
			f1040.line16b = payer.PensionDistributions;
			// All royalties enter here; Form 8960 later takes the nonpassive part back out.
			f1040.line17 = payer.RentalIncome + payer.RoyaltiesEtcIncome;
			f1040.line18 = payer.FarmIncome;
			f1040.line19 = payer.UnemploymentCompensation;
			f1040.line20a = payer.SocialSecurityBenefits;
			f1040.line21 = payer.OtherTaxableIncome - payer.OperatingLosses;
			
			decimal selfEmploymentTax = f1040.line27 = calculateSeTaxDeduction();
			#endregion
			
			#region	Adjustments
			f1040.line23 = AdjustEducatorExpensesCap( payer.EducatorExpenses );
			f1040.line24 = payer.BusinessExpenses;
			f1040.line25 = payer.HealthSavingsAccountDeduction;
			f1040.line31a = payer.CalculateSupportPaid(settings);
			f1040.line26 = payer.MovingExpenses;
			f1040.line28 = payer.SelfEmployedSep;
			f1040.line29 = ustp.HealthInsFromSeToAgi = Math.Min( NotLessThanZero( payer.SelfEmployedIncome - selfEmploymentTax ), 
													 payer.SelfEmployedHealthInsuranceDeduction * Data.SelfEmpHeaInsDed );
            ustp.HealthInsFromSeToSchedA = payer.SelfEmployedHealthInsuranceDeduction - ustp.HealthInsFromSeToAgi;
			f1040.line30 = payer.EarlyWithdrawalPenalty;
			f1040.line32 = payer.IraDeduction + payer.MandatoryRetirementContributions;
			
			f1040.line20b = calculateFicaWorksheet(); 
          
			f1040.line22 = f1040.SumDec( Form1040.L7, Form1040.L8a, Form1040.L9a  ) +
						   f1040.SumRangeDec( Form1040.L10, Form1040.L14 ) +
						   f1040.SumDec( Form1040.L15b, Form1040.L16b, Form1040.L17, Form1040.L18, Form1040.L19, Form1040.L20b, Form1040.L21);
			f1040.line33 = calculateStudentInterestWorksheet();

            if( Year >= 2017 && payer.TuitionAndFees > 0 )
            {
                f1040.line34 = 0m;
                ustp.Annotate( f1040.Lines[Form1040.L34],
                                    "Tuition deduction expires in 2017" );
            }
            else
            {
                f1040.line34 = calculateForm8917();
            }

            f1040.line35 = payer.DomesticProductionDed;
			f1040.line36 = f1040.SumRangeDec( Form1040.L23, Form1040.L35 ) + payer.OtherAdjustmentsToIncome;
        	return f1040.line38 = f1040.line37 = f1040.line22 - f1040.line36;
			#endregion
		}
        
		/// <summary>
		/// Caps educator expenses at 500 for joint filers and 250 otherwise: 400 gives 250 for a
		/// single filer and 400 for joint filers.
		/// </summary>
		private decimal AdjustEducatorExpensesCap( decimal educatorExpenses )
		{
            const decimal educatorExpenseCap = 250.0m;
            const decimal marriedEducatorExpenseCap = 500.0m;
           
			if ( settings.FilingStatus == FilingStatus.MarriedFilingJoint )
			{
				return educatorExpenses < marriedEducatorExpenseCap ? educatorExpenses : marriedEducatorExpenseCap ;
			}
			else
			{
				return educatorExpenses < educatorExpenseCap ? educatorExpenses : educatorExpenseCap;
			}
		}
		
		/// <summary>
		/// Form 8917 tuition deduction: income above the qualifying limit yields 0, income above
		/// the high-deduction limit caps the deduction at 2000, otherwise at 4000. Example: a
		/// single filer with modified income of 70000 and tuition of 3000 deducts 2000. Joint
		/// limits follow the joint-settings flags rather than the filing status.
		/// </summary>
		private decimal calculateForm8917()
		{
			bool filingJoint = settings.IsMfjIn || settings.IsMfjOut;
			
			decimal maxIncomeToQualify = filingJoint ? 160000.0m : 80000.0m;
			decimal maxIncomeForHighDeduction = filingJoint ? 130000.0m : 65000.0m;
			
			Form8917 f8917 = ustp.F8917;
			if( f8917.Used ) f8917.Clear();
			f8917.Used = true;
			
			f8917.line2 = payer.TuitionAndFees;
			f8917.line3 = ustp.F1040.line22;
			f8917.line4 = ustp.F1040.SumRangeDec( Form1040.L23, Form1040.L33 ) + ustp.F1040.line36;
			f8917.line5 = f8917.line3 - f8917.line4;
			
			if( f8917.line5 > maxIncomeToQualify )
			{
				return 0.0m;
			}
			else
			{
				decimal maxTuitionDeductionAmount = f8917.line5 > maxIncomeForHighDeduction ? 2000.0m : 4000.0m;
				return f8917.line6 = Math.Min( f8917.line2, maxTuitionDeductionAmount);
			}
		}
        
        protected decimal calculateStudentInterestWorksheet()
        {
            // Married filing separately or no interest gives 0 with the worksheet cleared;
            // otherwise interest is capped at 2500 and phased out over the filing-status range.
            FedStudentLoanDeductionWs  ws = ustp.FedStudentLoanDeductionWs;
            ws.Clear(); 

            if( payer.StudentLoanInterest <= 0 || settings.FilingStatus == FilingStatus.MarriedFilingSeparate )
            {
                return 0;
            }
            
            bool filingJoint = settings.FilingStatus == FilingStatus.MarriedFilingJoint;
            ws.Used = true;

            ws.line1 = Math.Min( 2500.0m,
                                 NotLessThanZero( payer.StudentLoanInterest ) );
            ws.line2 = ustp.F1040.line22;
            ws.line3 = ustp.F1040.SumRangeDec( Form1040.L23, Form1040.L32, true); 
            ws.line4 = ws.line2 - ws.line3;

            // compare income with the filing status threshold
            ws.line5 = filingJoint ? 130000.0m : 65000.0m;
            
            if( ws.line4 > ws.line5 )
            {
                ws.line6 = ws.line4 - ws.line5;
                //filling status can't be MFS
                //hard coded $ based on filing status
                ws.line7 = ws.line6 / ( filingJoint ? 30000.0m : 15000.0m );
                // The phaseout fraction is rounded to three places and capped at 1.000. With MAGI
                // of 72500 for a single filer, the fraction is 7500/15000 = 0.5, and 1250 of 2500
                // is removed.
                ws.line7 = Math.Min( 1.0m, Math.Round ( ws.line7, 3 ) );
                ws.line8 =  ws.line1 * ws.line7;
            }
            else
            {
                // At or below the threshold nothing is phased out and up to 2500 is deducted.
                ws.line6 = ws.line7 = ws.line8 = 0;
            }
            return ws.line9 = ws.line1 - ws.line8;
        }
        
		protected int calculateNumberOfExemptions()
		{
			int lineD = 0;
			// User mode takes every count and the total from settings. AutomaticForDependents
			// takes personal, spouse and special counts from settings and dependents from the
			// package. Any other mode gives 1 personal, 1 more for joint filers, the dependent
			// count, and special exemptions from settings. Example: joint filers with two
			// dependents and no special exemptions get 4. Each call writes these counts to the
			// package, so calling it again rewrites them.
			if ( settings.ExemptionCountMethod ==  ExemptionCountMethod.User)
			{
				ustp.DependentExemptions = settings.UserExemptions.Dependent;
				ustp.SpecialExemptions = settings.UserExemptions.Special;
				ustp.PersonalExemptions = settings.UserExemptions.Personal ;
				ustp.SpouseExemptions = settings.UserExemptions.Spouse;
				lineD = settings.UserExemptions.Total;
			}
			else if( settings.ExemptionCountMethod == ExemptionCountMethod.AutomaticForDependents )
			{
				// special exemption
				lineD += ustp.SpecialExemptions = settings.UserExemptions.Special;
				// personal exemption
				lineD += ustp.PersonalExemptions = settings.UserExemptions.Personal;
				// spouse exemption
				lineD += ustp.SpouseExemptions = settings.UserExemptions.Spouse;
				// dependent exemption, we count these off of our dependent list
				lineD += ustp.DependentExemptions = ustp.EffectiveDependentCount;
			}
			else
			{
				//personal exemption
				lineD += 1;
			    ustp.PersonalExemptions = 1;
			    if ( settings.FilingStatus == FilingStatus.MarriedFilingJoint )
			    {
			        ustp.SpouseExemptions = 1;
			        lineD += 1;
			    }
			    // dependent exemption, we count these off of our dependent list
			    lineD += ustp.DependentExemptions = ustp.EffectiveDependentCount;
			    // special exemption
			    lineD += ustp.SpecialExemptions = settings.UserExemptions.Special;
			}
			return lineD;
		}

		// internal use
		private decimal getTaxOwed( FilingStatus filingStatus , decimal amount, out Bracket bracket )
		{
			// Returns the tax from the filing status' schedule and passes out the bracket reached.
			return Data.FilingStatusData[filingStatus].IncomeTaxSchedule.getTax( amount, out bracket );
		}
		
		#region 1040 Schedule A
		protected virtual decimal calcForm1040SchedA()
		{
			
			Form1040 f1040 = ustp.F1040;
			SchedA schedA = ustp.SchedA;
			
			if ( schedA.Used  ) schedA.Clear();
			schedA.Used = true;
			
			// get filing status specific data object
			FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];

			schedA.line1 = payer.HealthInsuranceWageDed + ustp.HealthInsFromSeToSchedA +
						 payer.MedicalExpenses + payer.ExtraordinaryHealthExpenses + 
						 payer.UninsuredChildrenHealthExpenses;
			schedA.line2 = ustp.Agi;
			// medical and dental cap
			short age = payer.PrimaryPayer.GetAgeAsOf( LastDayOfTaxYear );
			// For married filers the older spouse's age decides the medical floor.
			if( settings.FilingStatus == FilingStatus.MarriedFilingJoint 
				|| settings.FilingStatus == FilingStatus.MarriedFilingSeparate )
			{
				if( payer.TaxSpouse != null )
                {
                    age = Math.Max( age, payer.TaxSpouse.GetAgeAsOf( LastDayOfTaxYear ));
                }
			}
			// Age 65 or older in years up to 2016 uses a 7.5% floor; otherwise the rate comes from
			// the tax data. Example: AGI 100000 at 7.5% is a 7500 floor, so 10000 of expenses
			// leaves 2500.
			decimal medicalDeductionCap = age >= 65 && Year <= 2016 ? 0.075m : Data.MedicalDeductionCap;
			schedA.line3 = NotLessThanZero( schedA.line2 * medicalDeductionCap );
			schedA.line4 = NotLessThanZero( schedA.line1 - schedA.line3);
			
			// Line 5 - Taxes State and local
			decimal line_stateTaxForCalculations;
			line_stateTaxForCalculations = 0;
			if ( StateTaxPackage != null && settings.ItemizeStateTaxes )
			{
                // prep
			    string pid = ((ObjId)Payer).Id;
			    // A payer-specific state liability is used only for non-joint filers. The switch
			    // below starts from this value.
			    if( settings.FilingStatus != FilingStatus.MarriedFilingJoint
			       && StateTaxPackage.PayerLiability.ContainsKey( pid ) )
			    {
			        line_stateTaxForCalculations = StateTaxPackage.PayerLiability[pid];
			    }
			    else
			    {
                    line_stateTaxForCalculations = StateTaxPackage.TaxLiability;
			    } 


			    // state tax selection
			    decimal stateTax = line_stateTaxForCalculations; 
			    switch( settings.StateSalesTaxDeductionOption )
				{
					case StateSalesTaxDeductionOption.Automatic:
						if( stateTax >= payer.CaStateSalesTaxPaid )
						{
							// in this case, state income tax exceeds actual ca state sales tax
                            line_stateTaxForCalculations = stateTax;
							schedA.line5a = true;
						}
						else
						{
							line_stateTaxForCalculations = payer.CaStateSalesTaxPaid;
							schedA.line5b = true;
						}
					break;
					case StateSalesTaxDeductionOption.Sales:
						line_stateTaxForCalculations = payer.CaStateSalesTaxPaid;
						schedA.line5b = true;
					break;
					case StateSalesTaxDeductionOption.Income:
						line_stateTaxForCalculations = stateTax;
						schedA.line5a = true;
					break;
					default:
						line_stateTaxForCalculations = stateTax;
						schedA.line5a = true;
					break;
				}
			}

            schedA.line5 = line_stateTaxForCalculations;
			schedA.line6 = payer.PropertyTax;
			schedA.line7 = 0;
			schedA.line8 = 0;
			schedA.line9 = schedA.SumRangeDec( SchedA.L5, SchedA.L8 );


			// After 2017, state and local taxes are capped at 10000, or 5000 when married filing
			// separately, and the annotation appears only when the cap actually bites.
			if( Year > 2017 )
			{
			    decimal stateAndLocalTaxCeiling = 10000;
			    if( settings.FilingStatus == FilingStatus.MarriedFilingSeparate )
			        stateAndLocalTaxCeiling = 5000;
			    
                if ( schedA.line9 > stateAndLocalTaxCeiling && AnnotationMode )
                    ustp.Annotate( schedA.Lines[SchedA.L9], "TCJA limits SALT in 2018" );
			    
			    schedA.line9 = Math.Min( stateAndLocalTaxCeiling, schedA.line9 );

			}

			// Line 10 - Interest you paid
			schedA.line10 = payer.DeductibleInterestExpense;
			schedA.line11 = 0;
			schedA.line12 = 0;
			schedA.line13 = 0;    
			schedA.line14 = 0;
			schedA.line15 = schedA.SumRangeDec( SchedA.L10, SchedA.L14 );
			// Line 16
			schedA.line16 = GetCharitableGiving( schedA );
			schedA.line17 = 0;
			schedA.line18 = 0;
			schedA.line19 = schedA.SumRangeDec( SchedA.L16, SchedA.L18 );
			schedA.line20 = 0; // fract'l shares of estates & trusts
			schedA.line22 = 0;   
			schedA.line21 = payer.RequiredUnionDues + payer.JobRelatedExpenses;
			// After 2017, union dues and job expenses are set to zero with an annotation.
			if( Year > 2017 && schedA.line21 > Decimal.Zero )
            {
                schedA.line21 = 0;
                ustp.Annotate( schedA, SchedA.L21, "Eliminated by TCJA in 2018" );
            }
            

			schedA.line23 = payer.MiscellaneuosItemizedDeductions;
			if( Year > 2017 && payer.MiscellaneuosItemizedDeductions > Decimal.Zero )
            {
                schedA.line23 = 0;
                ustp.Annotate( schedA, SchedA.L23, "Eliminated by TCJA in 2018" );
            }

			schedA.line24 = schedA.SumRangeDec( SchedA.L21, SchedA.L23 );
			schedA.line25 = f1040.line38;
			schedA.line26 = NotLessThanZero( schedA.line25 * 0.02m);
			schedA.line27 = NotLessThanZero( schedA.line24 - schedA.line26 );
			
			// deduction phase out
			schedA.line28 = 0.0m;

			if( f1040.line38 > fsData.ItemDedThresh )
			{
				calcItemizedDeductionWorksheet();
			}
			else
			{
				ustp.ItemDedWs.Used = false;
				schedA.line29 = schedA.SumDec( SchedA.L4, SchedA.L9, SchedA.L15, SchedA.L19, SchedA.L20, SchedA.L27, SchedA.L28 );
			}
			return schedA.line29;
		}

        /// <summary>
        /// Giving is capped at 50% of AGI, or 60% after 2017: AGI 80000 with gifts of 50000 allows
        /// 40000.
        /// </summary>
        protected virtual decimal GetCharitableGiving( SchedA schedA )
        {
            // tcja limits giving to 60% in 2018, increasing from 50%
            decimal agiCeilingPercent = Year > 2017 ? 0.6m : 0.5m;
            return Math.Min( payer.CharitableContributions, ustp.Agi * agiCeilingPercent );
        }

        // 1040 Line 20b
        private decimal calculateFicaWorksheet()
        {
            // Taxable Social Security worksheet: half the benefits plus other income and
            // tax-exempt interest, less adjustments 23 to 32, is tested against two filing-status
            // amounts, and the taxable part never exceeds 85% of benefits. Married filing
            // separately while living with the spouse skips the thresholds and takes 85% of the
            // whole excess.
            Form1040 f1040 = ustp.F1040;
            SSBeneWs  ws = ustp.SSBeneWs;
            if( ws.Used ) ws.Clear();
            ws.Used = true;
            
            ws.line1 = f1040.line20a;

            // No benefits returns 0 at once, with the worksheet still marked used.
            if( ws.line1 <= 0 )
            {
                return 0;
            }
            ws.line2 = ( ws.line1 / 2.0m );
            ws.line3 = f1040.SumDec( Form1040.L7, Form1040.L8a, Form1040.L9a, 
                                     Form1040.L10, Form1040.L11, Form1040.L12,
                                     Form1040.L13, Form1040.L14, Form1040.L15b, Form1040.L16b, Form1040.L17, Form1040.L18, Form1040.L19, Form1040.L21 );
            ws.line4 = f1040.line8b;	
            ws.line5 = ws.line2 + ws.line3 + ws.line4;
            ws.line6 = f1040.SumRangeDec( Form1040.L23, Form1040.L32 );
            
            if( ws.line6 < ws.line5 )
            {
                ws.line7 = ws.line5 - ws.line6;
				FilingStatusData fsd = Data.FilingStatusData[settings.FilingStatus];
                
                if( settings.FilingStatus == FilingStatus.MarriedFilingSeparate && payer.LivedWithSpouse )
                {
                    ws.line16 = ws.line7 * .85m;
                }
                else
                {
                    ws.line8 = fsd.FicaWkshtLine8;
                    if( ws.line8 > ws.line7 )
                    {   
                        return 0;
                    }
                    else
                    {
                        ws.line9 = ws.line7 - ws.line8;
                    }  

                    ws.line10 = fsd.FicaWkshtLine10;
                    ws.line11 = Math.Max( ws.line9 - ws.line10, 0 );  
                    ws.line12 = Math.Min( ws.line10, ws.line9 );
                    ws.line13 = ws.line12 / 2.0m;
                    ws.line14 = Math.Min( ws.line2, ws.line13 );
                    ws.line15 = ws.line11 * .85m;
                    ws.line16 = ws.line14 + ws.line15;
                }
                ws.line17 = ws.line1 * .85m;
                ws.line18 = Math.Min( ws.line16, ws.line17 ); 
            }
            return ws.line18; 
        }

		// The calculation of the 3% reduction in itemized deductions on Schedule A
		// is done here. See the itemized deductions worksheet for Form 1040 Line 40.
		protected virtual decimal calcItemizedDeductionWorksheet()
		{
			FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
			ItemDedWs ws = ustp.ItemDedWs;
			SchedA schedA = ustp.SchedA;
            Form1040 f1040 = ustp.F1040;
			if( ws.Used ) ws.Clear();
			ws.Used = true;
			// Total Itemized Deductions
			schedA.line29 = ws.line1 = schedA.SumDec(SchedA.L4, SchedA.L9, SchedA.L15, 
													 SchedA.L19, SchedA.L20, 
													 SchedA.L27, SchedA.L28 ); // line 29 of SchedA

			ws.line2 = schedA.SumDec(SchedA.L4, SchedA.L14, 
										   SchedA.L20);

			if( ws.line2 < ws.line1 )
			{
				ws.line3 = ws.line1 - ws.line2;
				ws.line4 = ws.line3 * 0.80m;

				ws.line5 = f1040.line38; // line 38 of Form1040

				ws.line6 = fsData.ItemDedThresh; // filing status specific
				if( ws.line6 < ws.line5 )
				{
					ws.line7 = ws.line5 - ws.line6;
					ws.line8 = ws.line7 * 0.03m;
					ws.line9 = Math.Min( ws.line4, ws.line8 );

					schedA.line29 = ws.line10 = ws.line1 - ws.line9;
				}
			}
			return schedA.line29;
		}
		#endregion
		
		#region Form 1040 Schedule D
		private decimal calcForm1040SchedD()
		{
			FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];

			SchedD schedD = ustp.SchedD;
			Form1040 f1040 = ustp.F1040;

			schedD.Clear();
			schedD.Used = true;
			schedD.line1a = payer.ShortTermCapitalGain;
			schedD.line5 = payer.ShortTermK1Gain;
			schedD.line6 = -payer.ShortTermLossCarryOver;
			schedD.line7 = schedD.SumRangeDec(SchedD.L1a, SchedD.L6);

			schedD.line8a = payer.LongTermCapitalGain;
			
			schedD.line12 = payer.LongTermK1Gain;
			schedD.line13 = payer.LongTermCapitalDistributions;
			schedD.line14 = -payer.LongTermLossCarryOver;
			schedD.line15 = schedD.SumRangeDec(SchedD.L8a, SchedD.L14);

			schedD.line16 = schedD.SumDec( SchedD.L7, SchedD.L15 );

            // line 17
            if ( schedD.line16 > 0 ) 
            {
                schedD.line17 = schedD.line15 > 0 && schedD.line16 > 0;
                if ( schedD.line17 == true )
                {
				    schedD.line18 = 0;
				    schedD.line19 = payer.UnrecapturedSec1250Gain;
							
                    // determine tax worksheet
                    schedD.line20 = schedD.line19 == 0 && schedD.line18 == 0;
                    ustp.TaxWorksheet = schedD.line20 ?  (CTaxForm) ustp.DivCgWs
                                                    : ustp.SchedDTaxWs;   

				    return schedD.line16;
                }
            }
            
            // A net gain with a zero or negative long-term part also lands here and passes through
            // unchanged, since the maximum keeps it.
            schedD.line21 = Math.Max( schedD.line16, -fsData.CapitalLossCap );
            schedD.line22 = f1040.line9b > 0;
            // Not necessarily SchedD but 1040
            ustp.TaxWorksheet = schedD.line22 ? ustp.DivCgWs : null;

            return schedD.line21;
		}
		
		// Ws stands for worksheet
		// Referrred to as Schedule D Tax Worksheet in 2009 Form 1040 Instructions
		private decimal calcSchedDTaxWorksheet( out Bracket bracket)
		{
			Bracket bracketBase = null;
			Bracket bracket28 = null;
			SchedD schedD = ustp.SchedD;
			SchedDTaxWs ws = ustp.SchedDTaxWs;
			ws.Clear();
			ws.Used = true;
			
			ws.line1 = ustp.TaxableIncome;
			ws.line2 = ustp.F1040.line9b;
			ws.line3 = 0m;
			ws.line4 = 0m;
			ws.line5 = NotLessThanZero(ws.line4 - ws.line3);
			ws.line6 = NotLessThanZero(ws.line2 - ws.line5);
			ws.line7 = Math.Min(schedD.line15, schedD.line16);
			ws.line8 = Math.Min(ws.line3, ws.line4);
			ws.line9 = Math.Max(0, ws.line7 - ws.line8);
			ws.line10 = ws.line6 + ws.line9;
			ws.line11 = schedD.line18 + schedD.line19;
			ws.line12 = Math.Min(ws.line9, ws.line11);
			ws.line13 = ws.line10 - ws.line12;
			ws.line14 = NotLessThanZero(ws.line1 - ws.line13);
			
			ws.line15 = getBracket( 0.15m );

			ws.line16 = Math.Min(ws.line1, ws.line15);
			ws.line17 = Math.Min(ws.line14, ws.line16);
			ws.line18 = NotLessThanZero(ws.line1 - ws.line10);
			ws.line19 = Math.Max(ws.line18, ws.line17);
			ws.line20 = ws.line16 - ws.line17;
			if( ws.line1 != ws.line16 )
			{
				ws.line21 = Math.Min(ws.line1, ws.line13);
				ws.line22 = ws.line20;
				ws.line23 = NotLessThanZero(ws.line21 - ws.line22);
				
				ws.line24 = getBracket( 0.35m );
				ws.line25 = Math.Min(ws.line1, ws.line24);
				ws.line26 = ws.line19 + ws.line20;
				ws.line27 = NotLessThanZero(ws.line25 - ws.line26);
				ws.line28 = Math.Min(ws.line23, ws.line27);
				ws.line29 = ws.line28 * 0.15m;
				ws.line30 = ws.line22 + ws.line28;
				if( ws.line1 != ws.line30 )
				{
					ws.line31 = ws.line21 - ws.line30;
					ws.line32 = ws.line31 * 0.20m;
					if( schedD.line19 != 0.0m )
					{
						ws.line33 = Math.Min(ws.line9, schedD.line19);
						ws.line34 = ws.line10 + ws.line19;
						ws.line35 = ws.line1;
						ws.line36 = NotLessThanZero(ws.line34 - ws.line35);
						ws.line37 = NotLessThanZero(ws.line33 - ws.line36);
						ws.line38 = ws.line37 * 0.25m;
					}
					if( schedD.line18 != 0.0m )
					{
                        ws.line39 = ws.SumDec( SchedDTaxWs.L19, SchedDTaxWs.L20, SchedDTaxWs.L28,
						                      SchedDTaxWs.L31, SchedDTaxWs.L37 );
						ws.line40 = ws.line1 - ws.line39;
						ws.line41 = ws.line40 * 0.28m;
					}
				}
			}
			
			ws.line42 = getTaxOwed(ustp.FilingStatus, ws.line19, out bracketBase);
			ws.line43 = ws.SumDec( SchedDTaxWs.L29, SchedDTaxWs.L32, SchedDTaxWs.L38, SchedDTaxWs.L41, SchedDTaxWs.L42 );

			ws.line44 = getTaxOwed(ustp.FilingStatus, ws.line1, out bracket28);
			if( ws.line43 <= ws.line44 )
			{
				bracket = bracketBase;
				ws.line45 = ws.line43;
			}
			else
			{
				bracket = bracket28;
				ws.line45 = ws.line44;
			}	
			return ws.line45;
		}
		
		// also known as "Qualified Dividend Tax Worksheet"
		private decimal calcForm1040QualDivCapGainTaxWorksheet( out Bracket bracket )
		{
			DivCgWs ws = ustp.DivCgWs;
            Form1040 f1040 = ustp.F1040;
            SchedD schedD = ustp.SchedD;
			
			ws.Clear();
			ws.Used = true;
			ws.line1 = f1040.line43;
			ws.line2 = f1040.line9b;
			ws.line3 = schedD.Used
						? NotLessThanZero(Math.Min(schedD.line15, schedD.line16))
						: f1040.line13;
			ws.line4 = ws.line2 + ws.line3;
			ws.line5 = 0;
			ws.line6 = NotLessThanZero(ws.line4 - ws.line5);
			ws.line7 = NotLessThanZero(ws.line1 - ws.line6);
			ws.line8 = getBracket( 0.15m );
			if( Year > 2017 )
				ustp.Annotate( ws, DivCgWs.L8, "TCJA: new CG brackets in 2018" );
			ws.line9 = Math.Min(ws.line8, ws.line1);

			ws.line10 = Math.Min(ws.line7, ws.line9);
			ws.line11 = ws.line9 - ws.line10;
			ws.line12 = Math.Min(ws.line1, ws.line6);
			ws.line13 = ws.line11;
			ws.line14 = ws.line12 - ws.line13;
			if( Year > 2017 )
				ustp.Annotate( ws, DivCgWs.L15, "TCJA: new CG brackets in 2018" );
			ws.line15 = getBracket( 0.35m );
			ws.line16 = Math.Min(ws.line1, ws.line15);
			ws.line17 = ws.SumDec( DivCgWs.L7, DivCgWs.L11 );
			ws.line18 = NotLessThanZero(ws.line16 - ws.line17);
			ws.line19 = Math.Min(ws.line14, ws.line18);
			ws.line20 = ws.line19 * 0.15m;
			ws.line21 = ws.line11 + ws.line19;
			ws.line22 = ws.line12 - ws.line21;
			ws.line23 = ws.line22 * 0.20m;

			Bracket bracket2b, bracketc;
			bracket2b = bracketc = null;
			ws.line24 = getTaxOwed(settings.FilingStatus, ws.line7, out bracket2b);
			ws.line25 = ws.SumDec( DivCgWs.L20, DivCgWs.L23, DivCgWs.L24 );
			ws.line26 = getTaxOwed(settings.FilingStatus, ws.line1, out bracketc);
			// The bracket from the full-income calculation is reported only when that tax is
			// strictly lower; a tie keeps the ordinary-part bracket.
			bracket = ws.line26 < ws.line25 ? bracketc : bracket2b; 
			return ws.line27 = Math.Min(ws.line25, ws.line26);
		}
		
		private decimal calcStandardDeduction()
		{
			decimal deduction = Data.FilingStatusData[settings.FilingStatus].StandardDeduction;
			int exemptionCount = ustp.F1040.line39a;
			if( exemptionCount > 0 )
			{
			    if( settings.IsFilingAsMarried )
			    {
                    deduction += Data.ElderlyBlindStdExemptionMarried * exemptionCount;
				}
				else
				{
                    deduction += Data.ElderlyBlindStdExemptionUnmarried * exemptionCount;
				}
			}
			return deduction;
		}

		/// <summary>
		/// At or below the phaseout start this returns the full exemption amount and recounts
		/// exemptions. Above it, each 2500 (1250 when married filing separately) of excess, rounded
		/// up, removes 2%. Example: an excess of 10001 gives ceil(4.0004) = 5 steps and a 10% cut.
		/// An excess above 122500 (61250 separately) removes everything.
		/// </summary>
		private decimal calcPersonalExemption()
		{
			FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
			ExemptionPhaseoutWs ws = ustp.ExemptionPhaseoutWs;
			ws.Clear();
			ws.line1 = ustp.Agi > fsData.ExemptionPhaseout;
			if( !ws.line1 )
			{
				return calculateNumberOfExemptions() * Data.PersonalExemption;
			}
			else
			{
				ws.line2 = Data.PersonalExemption * ustp.F1040.line6d;
				ws.line3 = ustp.Agi;
				ws.line4 = fsData.ExemptionPhaseout;

				ws.line5 = ws.line3 - ws.line4;
				// Uses the filing status that calcForm1040 copied onto the package.
				if( ustp.FilingStatus == FilingStatus.MarriedFilingSeparate && ws.line5 > 122500.0m/2m )
				{
					return 0.0m;
				}
				if( ws.line5 > 122500.0m )
				{
					return 0.0m;
				}
				else
				{
					decimal divisor = ustp.FilingStatus == FilingStatus.MarriedFilingSeparate ? 1250.0m : 2500.0m;
					ws.line6 = Math.Ceiling( ws.line5 / divisor );
					ws.line7 = ws.line6 * 0.02m;
					ws.line8 = ws.line2 * ws.line7;
					return ws.line9 = ws.line2 - ws.line8;
				}
			}
		}
		#endregion
        
		#region Pub 972
		private decimal calcPub972()
		{
			FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
			Pub972 ws = ustp.Pub972;
			Form1040 f1040 = ustp.F1040;
			
			ws.Clear();
			ws.Used = true;
			ws.line1 = ustp.EffectiveCtcCount * Data.CtcCredit;
			ws.line2 = f1040.line38;
			ws.line3 = 0.0m;
			ws.line4 = ws.line2 + ws.line3; // modified AGI
			ws.line5 = fsData.CtcPhaseout;
			if( ws.line4 > ws.line5 )
			{
				ws.line6 = west.util.Math.RoundUp( ws.line4 - ws.line5, 1000.0m);
				ws.line7 = ws.line6 * 0.05m;
			}
			else
			{
				ws.line6 = 0;
				ws.line7 = 0;
			}

			if( ws.line1 > ws.line7 )
			{
				ws.line8 = ws.line1 - ws.line7;
				ws.line9 = f1040.line47; // skip to 1040
				ws.line10 = f1040.SumRangeDec(Form1040.L48, Form1040.L51 );
				ws.line11 = ws.line10;
				ws.line12 = ws.line9 - ws.line11;
				ws.line13 = Math.Min( ws.line12, ws.line8 );
			}

			return ws.line13;
		}
		#endregion
		
		/// <summary>
		/// True when the primary, or the spouse for joint filers, has reached the given age by the
		/// last day of the tax year; the spouse test written as "not less than" is the same as at
		/// least.
		/// </summary>
		private bool EitherTaxPayerIsAge( int age )
		{
		    return ( payer.PrimaryPayer.GetAgeAsOf(LastDayOfTaxYear) >= age
		             || ( IncludeSpouse && !( payer.TaxSpouse.GetAgeAsOf(LastDayOfTaxYear) < age ) ) );
		}
		private decimal calcForm6251()
		{
			FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
			Form1040 f1040 = ustp.F1040;
			Form6251 f6251 = ustp.F6251;
			SchedA schedA = ustp.SchedA;
			SchedD schedD = ustp.SchedD;
			
			if( f6251.Used ) f6251.Clear();
			f6251.Used = true;
			
			// Itemizers add back state taxes, miscellaneous deductions, an age-based medical
			// amount and the phaseout reduction.
			if( ustp.Itemized )
			{
				f6251.line1 = f1040.line41;
				f6251.line2 = EitherTaxPayerIsAge(65)
               				    ? Math.Min( 0.025m * ustp.Agi, schedA.line4 )
                                : 0;
				f6251.line3 = schedA.line9;
				f6251.line4 = payer.AmtMortgageInterestAjustment;
				f6251.line5 = schedA.line27;
				// The phaseout reduction is added back as a negative amount only when AGI exceeds
				// the itemizing threshold.
				f6251.line6 = ustp.Agi > fsData.ItemDedThresh ? -ustp.ItemDedWs.line9 : 0;
			}
			else
			{
				f6251.line1 = f1040.line38;
				f6251.line6 = 0;
			}
			f6251.line7 = -f1040.line10 ;
			f6251.line8 = payer.AmtInvestmentInterestExpense;
			f6251.line9 = 0 ;
			f6251.line10 = payer.OperatingLosses;
			f6251.line11 = 0;
			f6251.line12 = payer.AmtPrivateActivityBondInterest;
			f6251.line13 = 0;
			f6251.line14 = payer.AmtExcerciseOfIso;
			f6251.line15 = payer.AmtEstatesAndTrusts;
			f6251.line16 = 0.0m;
			f6251.line17 = 0.0m;
			f6251.line18 = payer.AmtPost1986Depreciation;
			f6251.line19 = payer.AmtPassiveActivities;
			f6251.line20 = 0.0m;
			f6251.line21 = 0.0m;
			f6251.line22 = 0.0m;
			f6251.line23 = 0.0m; // line 9-10 Schedule K-1
			f6251.line24 = payer.AmtResearchAndExperimentalCosts;
			f6251.line25 = 0.0m;
			f6251.line26 = 0.0m;
			f6251.line27 = payer.AmtOtherAdjustments;
			// After 2017 the qualified business income deduction reduces AMTI through line 27.
			if ( payer.QualifiedBusinessIncomeDeduction > 0 && Year > 2017 )
			{
				f6251.line27 -= payer.QualifiedBusinessIncomeDeduction;
				ustp.Annotate( f6251, Form6251.L27, "QBID reduces AMTI in 2018" );
			}
			
			decimal minusPart = f6251.SumRangeDec( Form6251.L1, Form6251.L27 ) 
							  + payer.DomesticProductionDed ;
			// line 11
			f6251.line11 = -Math.Min( payer.AmtNetOperatingLossDeduction, .9m * minusPart );

			f6251.line28 = f6251.SumRangeDec( Form6251.L1, Form6251.L27 );
			// For married filing separately above the ceiling, AMTI is raised by 25% of the
			// excess, up to one exemption amount.
			if( settings.FilingStatus == FilingStatus.MarriedFilingSeparate && f6251.line28 > fsData.AmtCeiling )
			{
				f6251.line28 += Math.Min(fsData.AmtExemption, (f6251.line28 - fsData.AmtCeiling ) * .25m);
			}
			
			// The full exemption applies at or below the phaseout start; above it the worksheet
			// reduces it.
			f6251.line29 = f6251.line28 <= fsData.AmtPhaseoutStart ? fsData.AmtExemption
						 : calculateAmtExemptionWorkSheet();
				
			f6251.line30 = NotLessThanZero( f6251.line28 - f6251.line29 );
			
			if( f6251.line30 <= 0 )
			{
				 return f6251.line35 = f6251.line33 = f6251.line31 = 0;
			}
			
			if( f1040.line13 > 0 || f1040.line9b > 0 || ( schedD.line15 > 0 && schedD.line16 > 0 ) )
			{
				f6251.line31 = calcForm6251PartIII();
			}
			else
			{
				// line_31 = 26% if value less than amt_limit, 28% if more			
				f6251.line31 = calcAmtTax( f6251.line30 );
			}
			
			f6251.line32 = payer.AmtForeignTaxCredit;
			f6251.line33 = f6251.line31 - f6251.line32;
			f6251.line34 = f1040.line44;
			
			return f6251.line35 = NotLessThanZero( f6251.line33 - f6251.line34 );
		}

		// this is needed for the calculation on line 28 of form 6251
		private decimal calcAmtTax( decimal amount )
		{
			// Taxes up to AmtLine30Cap at 26% and all of a larger amount at 28% less
			// AmtLine30Reduction. Example with a cap of 200000 and a reduction of 4000: 250000
			// gives 70000 - 4000 = 66000.
			decimal bracket28 = fsData.AmtLine30Cap;
			decimal amtReduction = fsData.AmtLine30Reduction;
			return amount <= bracket28 
					 ? amount * 0.26m 
					 : amount * 0.28m - amtReduction ;
		}
		#region 6251 Worksheet
		// Form 6251 line 29'ish
		protected decimal calculateAmtExemptionWorkSheet()
		{
			AMTexemptionWS ws = ustp.AMTexemptionWS;
			ws.Clear();
			if( ustp.F6251.line28 > fsData.AmtCeiling )
			{
				return 0;
			}
			ws.Used = true;
			ws.line1 = fsData.AmtExemption;
			ws.line2 = ustp.F6251.line28;
			ws.line3 = fsData.AmtPhaseoutStart;
			ws.line4 = NotLessThanZero( ws.line2 - ws.line3 );
			ws.line5 = ws.line4 * .25m;

			return ws.line6 = NotLessThanZero( ws.line1 - ws.line5 );
		}
		protected virtual decimal calcForm6251PartIII()
		{
			Form6251 f6251 = ustp.F6251;
			DivCgWs dcws = ustp.DivCgWs;
			SchedD schedD = ustp.SchedD;
			SchedDTaxWs sdws = ustp.SchedDTaxWs ;
			
			f6251.line36 = f6251.line30;
			if ( ustp.TaxWorksheet == dcws )
			{
				f6251.line37 = dcws.line6;
			}
			else if( ustp.TaxWorksheet == sdws )
			{
				f6251.line37 = sdws.line13;
			}
			else
			{
				f6251.line37 = 0;
			}
			f6251.line38 = schedD.line19;
			f6251.line39 = ustp.TaxWorksheet == sdws ? 
								Math.Min( f6251.line37 + f6251.line38, sdws.line10 ) :
								 f6251.line37;
			f6251.line40 = Math.Min( f6251.line36, f6251.line39 );
			f6251.line41 = f6251.line36 - f6251.line40; // amount subject to 28% rate
			f6251.line42 = calcAmtTax( f6251.line41 );
			f6251.line43 = getBracket( 0.15m );
			if( Year > 2017 )
			{
				ustp.Annotate( f6251, Form6251.L43, "TCJA: new CG brackets in 2018" );
			}
			if( ustp.TaxWorksheet == dcws )
			{
				f6251.line44 = dcws.line7;
			}
			else if( ustp.TaxWorksheet == sdws )
			{
				 f6251.line44 = sdws.line14;
			}
			else
			{
				f6251.line44 = NotLessThanZero( ustp.F1040.line43 );
			}
			f6251.line45 = NotLessThanZero( f6251.line43 - f6251.line44 );
			f6251.line46 = Math.Min(f6251.line36, f6251.line37);
			f6251.line47 = Math.Min(f6251.line45, f6251.line46);
			f6251.line48 = f6251.line46 - f6251.line47;

			f6251.line49 = getBracket( 0.35m ) ;
			if( Year > 2017 )
			{
				ustp.Annotate( f6251, Form6251.L49, "TCJA: new CG brackets in 2018" );
			}

			f6251.line50 = f6251.line45;
			if( ustp.TaxWorksheet == dcws )
			{
				f6251.line51 = dcws.line7;
			}
			else if( ustp.TaxWorksheet == sdws )
			{
				f6251.line51 = sdws.line19;
			}
			else
			{
				f6251.line51 = NotLessThanZero( ustp.F1040.line43 );
			}
			f6251.line52 = f6251.line50 + f6251.line51;
			f6251.line53 = NotLessThanZero( f6251.line49 - f6251.line52 );
			f6251.line54 = Math.Min( f6251.line48, f6251.line53 );
			f6251.line55 = f6251.line54 * 0.15m;
			f6251.line56 = f6251.line47 + f6251.line54;
			if( f6251.line56 != f6251.line36 )
			{
				f6251.line57 = f6251.line46 - f6251.line56;
				f6251.line58 = f6251.line57 * 0.20m;
				if( f6251.line38 != 0 )
				{
					f6251.line59 = f6251.line41 + f6251.line56 + f6251.line57;
					f6251.line60 = f6251.line36 - f6251.line59;
					f6251.line61 = f6251.line60 * 0.25m;
				}
			}
			f6251.line62 = f6251.line42 + f6251.line55 + f6251.line58 + f6251.line61;
			f6251.line63 = calcAmtTax( f6251.line36 );

			return f6251.line64 = Math.Min(f6251.line62, f6251.line63);
		}
		#endregion			
		/// <summary>
		/// Through 2017, returns the upper income bound of the regular schedule's bracket at the
		/// given rate. After 2017 it reads a fixed table built on each call, which holds only the
		/// 0.15 and 0.35 keys for five filing statuses, so any other rate or status throws
		/// KeyNotFoundException.
		/// </summary>
		private decimal getBracket(decimal rate )
		{
			Dictionary<FilingStatus, Dictionary<decimal, decimal>> brackets =
				new Dictionary<FilingStatus, Dictionary<decimal, decimal>>
			{
				{

					FilingStatus.Single, new Dictionary<decimal, decimal>()
					{
						{0.15m, 38600.0m},
						{0.35m, 425800.0m}
					}
				},
				{

					FilingStatus.MarriedFilingJoint, new Dictionary<decimal, decimal>()
					{
						{0.15m, 77200.0m},
						{0.35m, 479000.0m}
					}
				},
				{

					FilingStatus.MarriedFilingSeparate, new Dictionary<decimal, decimal>()
					{
						{0.15m, 38600.0m},
						{0.35m, 239500.0m}
					}
				},
				{

					FilingStatus.HeadOfHousehold, new Dictionary<decimal, decimal>()
					{
						{0.15m, 51700.0m},
						{0.35m, 452400.0m}
					}
				},
				{
					FilingStatus.SurvivingSpouse, new Dictionary<decimal, decimal>()
					{
						{0.15m, 77200.0m},
						{0.35m, 479000.0m}
					}
				} };
            if( Year <= 2017)
            {
                return Data.FilingStatusData[settings.FilingStatus].IncomeTaxSchedule.getBracketIncomeRange(rate)[1];
            }

			return brackets[settings.FilingStatus][rate];
		}

		#region 2441 - Child and Dependent Care Expenses
		private decimal calcForm2441()
		{
			Form2441 f2441 = ustp.F2441;
            Form1040 f1040 = ustp.F1040;
           
            if( settings.FilingStatus == FilingStatus.MarriedFilingSeparate
                && payer.LivedWithSpouse )
            {
                f2441.Clear();
                return 0;
            }

			f2441.Used = true;

			/*
			(If you have more than two qualifying persons, fill in the required information for the first two
			 persons and enter the total expenses for all persons on line 3.)
			*/
			long childCareCount = ustp.EffectiveCccCount;
			f2441.line2 = ( int) childCareCount;
			// The list of qualifying children is written only when both annotation and QA debug
			// modes are on.
			if( AnnotationMode && Global.QaDebugMode )
			{
				string note = string.Empty;
				if( ustp.OverridingCccCount )
				{
					note = string.Format( "Using user count for CCC of {0} qualifying dependents" , childCareCount );

				}
				else
				{
					StringBuilder children = new StringBuilder("Children qualifying for CCC: ");
					if( ustp.QualifiedCcdcChildIds.Count > 0 )
					{
						int i = 0;
						foreach( string qcbc in ustp.QualifiedCcdcChildIds )
						{
							Child child = payer.Dependents[qcbc];
							if( i > 0 )
							{
								children.Append(", " );
							}
							children.Append( child.Name );
							i++;
						}
					}
					else
					{
						children.Append( "None" );
					}
					note = children.ToString();
				}
				
				ustp.Annotate( f2441.Lines[Form2441.L2], note );
			}
			
			// Qualified expenses come from the base class helper as of the last day of the tax
			// year.
			decimal line2 = CalcQualifiedChildCareExpenses(UsTaxPackage, Payer, LastDayOfTaxYear);
			
			// Maximum for qualifying expense
			if( childCareCount  <= 0 )
			{
				f2441.line3 = 0.0m;
			}
			else if( childCareCount == 1 )
			{
				f2441.line3 = Math.Min(line2, Data.CccBase[0] );
			}
			else
			{
				f2441.line3 = Math.Min(line2, Data.CccBase[1] );
			}
			
			f2441.line4 = NotLessThanZero( Payer.PrimaryPayer.EarnedIncome );
			
			if( settings.FilingStatus == FilingStatus.MarriedFilingJoint )
			{
				f2441.line5 = NotLessThanZero( Payer.TaxSpouse.EarnedIncome );
			}
			else
			{
				f2441.line5 = f2441.line4;
			}

			f2441.line6 = Math.Min(Math.Min( f2441.line3, f2441.line4 ), f2441.line5 );
			
            f2441.line7 = ustp.Agi;
			f2441.line8 = Data.Cdcc.getRate( f2441.line7 );
			
			f2441.line9 = f2441.line6 * f2441.line8;
			
            decimal line48C = f1040.line47;
            decimal line55C = f1040.line48;
			decimal line10 = line48C - line55C;
				
			f2441.line10 = line10;
			if( line10 <= 0 )
			{
				if( AnnotationMode )
				{
					ustp.Annotate(f2441.Lines[Form2441.L10], "Credit disqualified by Line 10, Credit Limit Worksheet");
				}
				f2441.line11 = 0.0m;
			}
			else 
				f2441.line11 = Math.Min(f2441.line9, f2441.line10);

			return f2441.line11;
		}
		#endregion
		
		#region Child Tax Credit
		protected virtual decimal calcCtc()
		{
			// The refundable portion of the credit is calculated on Form 8812

			FilingStatusData fsData = Data.FilingStatusData[settings.FilingStatus];
			CtcWs ws = ustp.CtcWs;
			Form1040 f1040 = ustp.F1040;
			
			ws.Clear();
			ws.Used = true;
			ws.line1 = ustp.EffectiveCtcCount * Data.CtcCredit;

            // modify the maximum child credit
            if ( Year > 2017 
                 && ( ustp.EffectiveDependentCount - ustp.EffectiveCtcCount ) > 0 )
            {
                ws.line1 += Convert.ToDecimal( ustp.EffectiveDependentCount - ustp.EffectiveCtcCount ) * 500M;
                ustp.Annotate( ustp.CtcWs, CtcWs.L1, "TCJA: child and family tax credit" );
            }

			ws.line2 = f1040.line38;
			ws.line3 = fsData.CtcPhaseout;
			if( ws.line2 > ws.line3 )
			{
				ws.line4 = west.util.Math.RoundUp(ws.line2 - ws.line3, 1000.0m);
				ws.line5 = ws.line4 * 0.05m;
			}
			ws.line6 = NotLessThanZero( ws.line1 - ws.line5 );
			ws.line7 = f1040.line47; // literally the sum line47 of Form1040
			ws.line8 = f1040.SumRangeDec( Form1040.L48, Form1040.L51 );
            if( Math.Round(ws.line7) == Math.Round(ws.line8) )
			{
				return 0.0m;
			}
            ws.line9 = ws.line7 - ws.line8;
			ws.line10 = Math.Min( ws.line6, ws.line9 );
			return ws.line10;
		}
		#endregion
		
		#region Form 8812 - Additional Child Tax Credit
		protected virtual decimal calcForm8812()
		{
			// Additional child tax credit: the part of the credit not yet used is refundable up to
			// 15% of earned income above CtcRefundThreshhold. Fewer than three qualifying children
			// use only that figure; three or more can instead use payroll taxes paid less EIC when
			// that is larger. Example: 1200 unused and earned income 20000 over a 3000 threshold
			// give 2550, so 1200 is returned.
			Form8812 ws = ustp.F8812;
			Form1040 f1040 = ustp.F1040;
			Pub972 pub972 = ustp.Pub972;
			CtcWs ctcWs = ustp.CtcWs;
            if( pub972.Used )
            {
			ws.line1 = pub972.line8;
            }
            else
            {
            ws.line1 = ctcWs.line6;
            }
			ws.Used = true;
			ws.line2 = ustp.CTC;
			ws.line3 = ws.line1 - ws.line2;
			if( ws.line3 <= 0 )
			{
				ws.line3 = 0;
				return 0.0m;
			}
			decimal combatPay = payer.NonTaxableCombatPay;
			// Earned income comes from the alternate worksheet when it was used, otherwise from
			// the EIC worksheet when EIC is positive, otherwise from the SE path, otherwise from
			// wages.
			if( pub972.Used )
			{
				ws.line4a = calcPub972TaxableEarnedIncomeWs( );
			}
            else if (ustp.EIC > 0)
            {
                EicWsB s = ustp.EicWsB;
                EicQualWs q = ustp.EicQualWs;

                decimal line4a = 0;
                if (s.Used)
                    line4a = s.line4b;
                else
                    line4a = q.line5_1_9;

                // Combat pay not elected for EIC is not already in the EIC figure, so it is added
                // here.
                if (!settings.IncludeNonTaxableCombatPayForEic)
                    line4a += combatPay;

                ws.line4a = line4a;
            }
            else if( payer.SelfEmployedIncome > 0 )
			{
				ws.line4a = calcPub972TaxableEarnedIncomeWs( );
			}
			else
			{
				decimal line4a = payer.TaxableWages;
				if (!settings.IncludeNonTaxableCombatPayForEic)
					line4a += combatPay;
				ws.line4a = line4a;
			}

			ws.line4b = combatPay;
			decimal ctcRefundable = Data.CtcRefundThreshhold;
			decimal threshhold;
			if( ws.line4a > ctcRefundable )
			{
				ws.line5 = ws.line4a - ctcRefundable;
				ws.line6 = ws.line5 * 0.15m;
			}
			else 
				ws.line6 = ws.line5 = 0;
			
			// With fewer than three qualifying children, a zero 15% amount returns 0 at once.
			if( ustp.EffectiveCtcCount < 3 )
			{
				if( ws.line6 == 0 )
				{
					return ws.line13 = 0;
				}
				else
				{
					return ws.line13 = threshhold = Math.Min(ws.line6, ws.line3);
				}
			}
			else
			{
				if( ws.line6 >= ws.line3 )
				{
					return ws.line13 = threshhold = ws.line3;
				}
				else
				{
					ws.line7 = ustp.PayrollSeTaxes.Fica + ustp.SpousePayrollSeTaxes.Fica;
					ws.line8 = f1040.line27 + f1040.line58;

					ws.line9 = ws.line7 + ws.line8;

				    ws.line10 = f1040.line66a + f1040.line71;
					

					ws.line11 = NotLessThanZero( ws.line9 - ws.line10 );
					ws.line12 = Math.Max( ws.line6, ws.line11 );
					ws.line13 = threshhold = Math.Min( ws.line3, ws.line12 );
				}
			}
			return threshhold;
		}

		protected virtual decimal calcPub972TaxableEarnedIncomeWs( )
		{
			decimal result;

			// pg 26, lines 4a-4c
			decimal line1 = ustp.F1040.line7;
			decimal line2 = payer.NonTaxableCombatPay;
			decimal line3 = payer.SelfEmployedIncome;
			
			// start calc
			decimal line4a_sum = line1 + line2 + line3 ;
			if( line4a_sum > 0 )
			{
				// subtract half of the self-employment tax
				decimal line4b = ustp.SelfEmploymentTax / 2;
			
				result = line4a_sum - line4b ;
			}
			else
				result = 0;
		
			return result;
		}
		#endregion 
		
		/// <summary>
		/// Returns the EIC formula for an exact child count; a count above every key uses the
		/// largest key's formula, and any other missing count gets a new default formula. Example:
		/// with keys 0 to 3, five children use the formula for 3.
		/// </summary>
		protected west.tax.EarnedIncomeCreditFormula getEicFormula( int numberOfKids )
		{
			// First, find out the maximum number of kids for which there is a formula.
		    int maxEicMinors = 0;
			
		    // Scans all keys because the dictionary gives no order to rely on.
		    foreach( int kids in Data.EicFormulas.Keys )
		    {
		        if( kids > maxEicMinors )
					maxEicMinors = kids;
		    }

		    if( Data.EicFormulas.ContainsKey(numberOfKids) )
			{
				return Data.EicFormulas[ numberOfKids ];
			}
			else if( numberOfKids > maxEicMinors )
			{
				return Data.EicFormulas[ maxEicMinors ]; // if 7 minors, but we have a formula for 3
			}
			else
			{
				return new EarnedIncomeCreditFormula();
			}
		}
		
		#region ScheduleEIC
		protected virtual decimal calcSchedEic()
		{
			// Walks the EIC qualification steps and returns 0 at the first failure: AGI at or
			// above the cap, married filing separately, investment income above EicInvestCap, or,
			// with no qualifying child, no filer aged 25 to 64 at year end. Earned income is wages
			// plus elected combat pay; SE income goes to worksheet B, and otherwise worksheet A
			// runs when earned income is below the cap.
			EicQualWs ws = ustp.EicQualWs;
			Form1040 f1040 = ustp.F1040;
			if( ws.Used ) ws.Clear();
			ws.Used = true;
			decimal line66a = 0.0m;
			
			decimal cap = getEicFormula( ustp.EffectiveEicCount ).getEarnedIncomeCap( settings.FilingStatus );
			if( ustp.Agi >= cap )
			{
				ws.line1_1 = false;
				return line66a;
			}
			else
			{
				ws.line1_1 = true;
			}
			ws.line1_2 = true;
			if( settings.FilingStatus == FilingStatus.MarriedFilingSeparate )
			{
				ws.line1_3 = true;
				return line66a;
			}
			
			ws.line1_3 = false;
			ws.line1_4 = false;
			ws.line1_5 = false;
			
			// Investment income is taxable and tax-exempt interest, all dividends and only a
			// positive capital gain.
			ws.line2_1 = f1040.line8a + f1040.line8b + f1040.line9a + NotLessThanZero( f1040.line13 );
			if( ( ws.line2_2 = ws.line2_1 > Data.EicInvestCap ) )
			{
				return line66a;
			}
			else
			{
				ws.line2_3 = false;
			}
			ws.line2_4 = false;

			if( ustp.EffectiveEicCount == 0)
			{
				ws.line3_1 = false;
			}
			else
			{
				ws.line3_1 = true;
				ws.line3_2 = false;
			}
			
			if( ws.line3_1 == false )
			{
				if( f1040.line38 < cap )
				{
					ws.line4_1 = true;
				}
				else
				{
					ws.line4_1 = false;
					return line66a;
				}
				
				// For joint filers either spouse in the 25 to 64 range is enough.
				int age = payer.GetAgeAsOf( LastDayOfTaxYear );
				ws.line4_2 = ( ( 25 <= age && age < 65) ? true : false );
				
				if( settings.FilingStatus == FilingStatus.MarriedFilingJoint )
				{
					ITaxPayer spouse = payer.TaxSpouse;
					int spouseAge = spouse.GetAgeAsOf( LastDayOfTaxYear );
					ws.line4_2 = ws.line4_2 || ( ( 25 <= spouseAge && spouseAge < 65 ) ? true : false );
				}
				
				if( ws.line4_2 == false )
				{
					return line66a;
				}
				ws.line4_3 = true;
				ws.line4_4 = settings.FilingStatus == FilingStatus.MarriedFilingJoint;
				ws.line4_5 = false;
				ws.line4_6 = false;
			}
			ws.line5_1 = false;
			ws.line5_1_9 = f1040.line7;
			if( settings.IncludeNonTaxableCombatPayForEic )
            { 
                // Elected nontaxable combat pay counts as EIC earned income only; line 7 is left
                // as it is.
                ws.line5_1_9 += payer.NonTaxableCombatPay;
			}

			// Any SE income goes to worksheet B before the cap test, because worksheet B applies
			// its own cap to the combined earned income.
			if( payer.SelfEmployedIncome > 0 )
			{
				ws.line5_2 = true;
				return line66a = calcEicWorksheetB();
			}
			else if( ws.line5_1_9 < cap )
			{
				ws.line5_3 = true;
				line66a = calcEicWorksheetA();
			}
			else
			{
				ws.line5_3 = false;
				return line66a;
			}
			ws.line6_1 = false;
			 
			return line66a;
		}

		protected virtual decimal calcEicWorksheetA()
		{
			// Worksheet A takes the credit on earned income; when AGI equals earned income or is
			// below the phaseout start, that credit stands, otherwise the lesser of the
			// earned-income and AGI credits applies. Example: an earned-income credit of 3000 and
			// an AGI credit of 2500 return 2500.
			EicWsA eicWsA = ustp.EicWsA;
			Form1040 f1040 = ustp.F1040;
			if( eicWsA.Used ) eicWsA.Clear();
			eicWsA.Used = true;
			
			decimal ret = 0.00m;
			west.tax.EarnedIncomeCreditFormula formula = getEicFormula( ustp.EffectiveEicCount );

			eicWsA.line1 = ustp.EicQualWs.line5_1_9;
			eicWsA.line2 = formula.GetCredit( eicWsA.line1, settings.FilingStatus );
			if( eicWsA.line2 <= 0)
			{
				return ret;
			}
			eicWsA.line3 = f1040.line38;

			// Equal amounts would give the same credit twice, so the second lookup is skipped.
			if( eicWsA.line1 == eicWsA.line3 )
			{
				return ret = eicWsA.line6 = eicWsA.line2;
			}
			
			if( eicWsA.line3 < formula.StartPhaseOut( settings.FilingStatus ) )
			{
				eicWsA.line6 = eicWsA.line2;
			}
			else
			{
				eicWsA.line5 = formula.GetCredit( eicWsA.line3, settings.FilingStatus );
				eicWsA.line6 = Math.Min( eicWsA.line5, eicWsA.line2 );
			}
			
			return ret = eicWsA.line6;
		}
		
		protected virtual decimal calcEicWorksheetB()
		{
			EicWsB eicWsB = ustp.EicWsB;
			Form1040 f1040 = ustp.F1040;
			if( eicWsB.Used ) eicWsB.Clear();
			eicWsB.Used = true;
			decimal line4 = 0.0m;
			west.tax.EarnedIncomeCreditFormula formula = getEicFormula( ustp.EffectiveEicCount );
			
			// Earned income section
			eicWsB.line1a = payer.SelfEmployedIncome;
			eicWsB.line1b = 0;
			eicWsB.line1c = eicWsB.line1a + eicWsB.line1b;
			// Half of the SE tax comes off SE earnings, so SE tax must already be computed.
			eicWsB.line1d = f1040.line27;
			eicWsB.line1e = eicWsB.line1c - eicWsB.line1d;
			
			eicWsB.line2a = 0;

			eicWsB.line2b = 0;
			eicWsB.line2c = eicWsB.line2b + eicWsB.line2a;
			eicWsB.line4a = ustp.EicQualWs.line5_1_9;
			eicWsB.line4b = eicWsB.line1e + eicWsB.line2c + eicWsB.line3 + eicWsB.line4a;
			decimal earnedIncomeCap = formula.getEarnedIncomeCap( settings.FilingStatus );
			if( eicWsB.line4b <= 0 || eicWsB.line4b >= earnedIncomeCap )
			{
				eicWsB.line5 = false;
				return line4;
			}
			
			eicWsB.line5 = true;
			eicWsB.line6 = eicWsB.line4b;
			eicWsB.line7 = formula.GetCredit( eicWsB.line6, settings.FilingStatus );
			if( eicWsB.line7 <= 0 )
			{
				return line4;
			}
			
			eicWsB.line8 = f1040.line38;
			

			// Matching AGI and earned income, or AGI below the phaseout start, keeps the
			// earned-income credit.
			if( eicWsB.line8 == eicWsB.line6 )
			{
				return eicWsB.line11 = line4 = eicWsB.line7;
			}
			else if( eicWsB.line8 < formula.StartPhaseOut( settings.FilingStatus ) )
			{
				return eicWsB.line11 = line4 = eicWsB.line7;
			}
			else
			{
				eicWsB.line10 = formula.GetCredit( eicWsB.line8, settings.FilingStatus );
				return eicWsB.line11 = line4 = Math.Min( eicWsB.line7, eicWsB.line10 );
			}
		}
		#endregion
		
		#region Dependent qualification and parameter selection
		private void qualifyDependents()
		{
			// Every non-omitted child with an age of at least zero at year end gets a
			// qualification record; a record without flags is still added when the filer is
			// neither custodian nor receives the exemption.
			foreach( Child child in payer.Dependents.Values )
			{
                int age = child.GetAgeAsOf(LastDayOfTaxYear);
				// A negative age at year end leaves the child out entirely.
				if( !child.Omit && age >= 0)
				{
					DependentQualifications dq = ustp.AddDependent(child.Id);
					IChildSettings csettings = ChildSettings[child];
					bool receivesExemption = settings.ReceivesExemption(child);
					if( settings.IsCustodianOf(child) )
					{
						// Custodians get care and EIC by age unless forced, but the child credit
						// needs the exemption too. Example: a 17-year-old in automatic mode
						// qualifies for EIC (limit 18) but not the child credit (limit 16).
						dq.Ccdc = resolveCreditOption(csettings.EnableChildCareCredit, age <= USTaxCalculatorBase.MaxCdccAge);
						dq.Eic = resolveCreditOption(csettings.EnableEarnedIncomeCredit, age <= MaxEicAge);
						// only apply the child tax credit if we can claim the child as an exemption.
						dq.Ctc = resolveCreditOption(csettings.EnableChildTaxCredit, age <= MaxCtcAge) && receivesExemption;
						dq.ExemptionRelease = !receivesExemption;
						dq.Dependent = receivesExemption;
					}
					else if( receivesExemption )
					{
						// not the custodial parent, but the child is claimed as an exemption.
						dq.Ctc = resolveCreditOption(csettings.EnableChildTaxCredit, age <= MaxCtcAge);
						dq.Dependent = true;
						dq.ExemptionRelease = true;
					}
				}
			}
		}

        /// <summary>
        /// Qualify and Exclude override the age rule; any other option returns the age-based
        /// answer.
        /// </summary>
        private static bool resolveCreditOption(CreditQualificationMode option, bool autoAnswer)
		{
            if(option == CreditQualificationMode.Qualify)
			{
				return true;
			}
            else if (option == CreditQualificationMode.Exclude)
			{
				return false;
			}
			else
			{
				return autoAnswer;
			}
		}
		
		/// <summary>
		/// Inclusive age limits: a child aged 18 still qualifies for EIC and one aged 16 for the
		/// child credit.
		/// </summary>
		protected static readonly int MaxEicAge = 18;
		protected static readonly int MaxCtcAge= 16;
		#endregion
		
		private void determineDependentCount()
		{
			// Override fields are reset to -1 at every run so values from a previous settings mode
			// do not remain.
			ustp.HardshipDependents = payer.HardshipDependentChildrenCount;
			
			// -1 marks no override.
			ustp.CtcCountOverride = -1;
			ustp.DependentCountOverride = -1;
			if ( settings.ExemptionCountMethod != ExemptionCountMethod.Automatic )
			{
				ustp.CtcCountOverride = Math.Min( settings.UserExemptions.Dependent, settings.UserExemptions.CtcKids);
				ustp.CccCountOverride = Math.Min( settings.UserExemptions.Dependent, settings.UserExemptions.CccKids);
				ustp.EicCountOverride = settings.UserExemptions.EicKids;
			}
			// In User mode a dependent override is set only when the entered count differs from
			// the qualified count.
			if ( settings.ExemptionCountMethod == ExemptionCountMethod.User
				&& ustp.QualifiedDependentCount != settings.UserExemptions.Dependent )
			{
				ustp.DependentCountOverride = settings.UserExemptions.Dependent;
			}
			
		}
		#endregion
		#endregion
		#endregion
        
        #region Withholding calculations

		// Personal exemption used for withholding, falling back to the default tax data
		public virtual decimal PersonalExemtpion
		{
			// Falls back to the shared TaxData value when the current data's exemption is zero, so
			// the W-4 division by this value uses a nonzero figure when the shared data has one.
			get
			{
				if( Data.PersonalExemption != 0.0m )
				{
					return Data.PersonalExemption ;
				}
				else
				{
					return TaxData.GetInstance().PersonalExemption ;
				}
			}
		}
 
		public override WithholdingDetails CalculateOptimalWithholding( Partner p, ITaxSettings pSettings, decimal targetAnnualIncomeTax, TaxPackage fedTaxPkg )
		{
            // Finds how many monthly withholding allowances keep withholding at or just above a
            // monthly target. The target is annual tax plus EIC over 12, floored at zero.
            // Allowances are added one at a time until withholding falls to the target or below,
            // then one is removed. Example: if zero allowances withhold 500, one 450 and two 390
            // against a target of 400, the result is one allowance withholding 450.
            WithholdingDetails result = new WithholdingDetails();
			bool mfj = pSettings.IsFilingAsMarried;

            result.WithholdingAllowance = 0;
            result.WithholdingAllowanceCount = 0;
            result.Withholding = 0;
           
            // Withholding tables work on monthly amounts, so wages and the target are divided by
            // 12.
            decimal monthlyTaxableWages = p.TaxableWages / 12.0m;
			decimal monthlyTarget = Math.Max((targetAnnualIncomeTax + ((TaxPackage2016)fedTaxPkg).EIC) / 12.0m, 0.0m);
			TaxRateSchedule tables = Data.WithholdingTables[ mfj ? MaritalStatus.Married : MaritalStatus.Unmarried ];

			Bracket bracket = null;
			result.Aeic = 0;
			if( monthlyTaxableWages > 0 )
			{
                result.WithholdingAllowance = PersonalExemtpion/ 12.0m;
                result.Withholding = tables.getTax( monthlyTaxableWages, out bracket );
                // Each step lowers taxable monthly wages by one more monthly exemption amount.
                while( result.Withholding - monthlyTarget > 0 )
                {
                    result.WithholdingAllowanceCount++;
                    result.Withholding = tables.getTax(monthlyTaxableWages - result.WithholdingAllowanceCount * result.WithholdingAllowance,
                                              out bracket);
                }
                // Backing off one allowance keeps withholding above the target rather than below
                // it.
                if (result.WithholdingAllowanceCount > 0)
                {
                    result.WithholdingAllowanceCount -= 1;
                    result.Withholding= tables.getTax(monthlyTaxableWages - result.WithholdingAllowanceCount * result.WithholdingAllowance,
                        out bracket);
                }
			}
			else
			{
				result.Withholding = tables.getTax( monthlyTaxableWages, out bracket );
			}

            // Estimated tax is suggested only when withholding with no allowances still falls
            // short of the target.
            if( result.WithholdingAllowanceCount == 0 && monthlyTarget - result.Withholding > 0 )
            {
                result.EstimatedTaxes = monthlyTarget - result.Withholding;
            }
            else
            {
                result.EstimatedTaxes = 0.0M;
            }
				
			IUsTaxSettings usSettings = (IUsTaxSettings)pSettings;
			// Advance EIC is computed only for years before 2011 and only when the federal package
			// has EIC.
			if( usSettings.IncludeAeic && ( (TaxPackage2016)fedTaxPkg ).EIC > 0 && Year < 2011 )
			{
				MaritalStatus ms = ( usSettings.FilingStatus == FilingStatus.Single || usSettings.FilingStatus == FilingStatus.HeadOfHousehold  ) ? MaritalStatus.Unmarried : MaritalStatus.Married ;
				result.Aeic = Data.AeicFormulas[ ms ].GetCredit( monthlyTaxableWages );
			}
			else
			{
				result.Aeic = 0;
			}

            // The W-4 worksheets are filled from this calculator's own package, not from
            // fedTaxPkg.
            populateW4();
			return result;
		}
        
		private void populateW4()
        {
            // Fills the W-4 allowance and deduction worksheets. Allowances count the payer, single
            // filers or a married spouse earning under 1500, marriage, dependents, head of
            // household, care expenses over 2000, and child credit children weighted by income.
            // The deduction worksheet turns itemized deductions above the standard amount, plus
            // adjustments, less nonwage income, into whole allowances by dividing by the personal
            // exemption and truncating, so 9000 with a 4000 exemption gives 2.
            Form1040 f1040 = ustp.F1040;
            AllowancesWs allowancesWs = ustp.AllowancesWs;
            DedAndAdjWs dedAndAdjWs = ustp.DedAndAdjWs;
 
            dedAndAdjWs.Clear();
            dedAndAdjWs.Used = false;
            allowancesWs.Clear();
            allowancesWs.Used = false;
            
            //  line A
            allowancesWs.lineA = 1;
            
            // line B
            if( !settings.IsFilingAsMarried )
            {
                // A married filer with no tax spouse falls to the last branch and gets 0 for line
                // B.
                allowancesWs.lineB = 1;
			}
			else if( payer.TaxSpouse != null &&  payer.TaxSpouse.Wages < 1500 )
			{
				allowancesWs.lineB = 1;
			}
			else
			{
				allowancesWs.lineB = 0;
			}
			
			// line C
			allowancesWs.lineC = settings.IsFilingAsMarried ? 1 : 0;
			
			// line D
			allowancesWs.lineD = ustp.EffectiveDependentCount;
            
            // line E
            allowancesWs.lineE = settings.FilingStatus == FilingStatus.HeadOfHousehold ? 1 : 0;

            // line F  
            allowancesWs.lineF = ( ustp.F2441.line3 > 2000 ) ? 1 : 0;

            /* Line G
            We multiply the count of dependents qualifying for the credit
            with an allowance bonus according to the level of income.
            */
            
            decimal result = settings.IsFilingAsMarried ? 100000 : 70000;
		    // Income below the first limit doubles each child credit child, below the second
		    // counts each once, and above it counts none; a single filer with 75000 and two
		    // children gets 2 on line G.
		    decimal result2 = settings.IsFilingAsMarried ? 119000 : 84000;
		    int lineCredit = 0;
            if( payer.GrossNonsupportTaxableIncome < result )
            {
                lineCredit = 2;
            }
            else if( payer.GrossNonsupportTaxableIncome < result2 )
            {
                lineCredit = 1;
            }
            // Uses the qualified child credit count, not the effective count used for line D.
            allowancesWs.lineG = ustp.QualifiedCtcCount * lineCredit;
            
            // line H
            allowancesWs.lineH = allowancesWs.SumRangeInt(AllowancesWs.LA, AllowancesWs.LG, true );

            
			// Result worksheet
            
			// line 1
			dedAndAdjWs.line1 = ustp.ItemizedDeduction * 
                ( settings.IsMfj ? PayersProrataShareofTaxableIncome() : 1);
			
			// line 2
			dedAndAdjWs.line2 = ustp.StandardDeduction;
			
			// line 3
			dedAndAdjWs.line3 = NotLessThanZero( dedAndAdjWs.line1 - dedAndAdjWs.line2 );
			
			// line 4
			dedAndAdjWs.line4 = f1040.line36;
			
			// line 5
			dedAndAdjWs.line5 = dedAndAdjWs.SumDec(DedAndAdjWs.L3, DedAndAdjWs.L4);
			
			// line 6
			dedAndAdjWs.line6 = payer.GrossNonWageTaxableIncome;
			
			// line 7
			dedAndAdjWs.line7 = NotLessThanZero( dedAndAdjWs.line5 - dedAndAdjWs.line6 );
			
			// line 8
			dedAndAdjWs.line8 = (int)(dedAndAdjWs.line7 / PersonalExemtpion );
			
			// line 9
			dedAndAdjWs.line9 = allowancesWs.lineH;
			
			// line 10
			dedAndAdjWs.line10 = dedAndAdjWs.line8 + dedAndAdjWs.line9;
		}
        #endregion
	}
}
