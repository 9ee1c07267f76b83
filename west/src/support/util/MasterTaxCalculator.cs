/*
 * Computes federal and, when enabled, California state tax packages for each partner of a support
 * case's primary relationship, and derives monthly paycheck and withholding figures from a package
 * computed earlier. Calculate seeds mResults, may run an RDP pro forma pass on cloned settings,
 * and then runs the regular pass with the case's own settings. Both passes go through the
 * dictionary overload of calculateTaxes, which can call itself once and sends each return to the
 * three-argument overload. mResults is the state these steps share: a package left by an earlier
 * pass is handed back to the calculators instead of being started afresh.
 */
using System.Collections.Generic;
using west.support.state;
using west.tax;
using west.tax.state;
using west.tax.us;

namespace west.support.util
{
    public class MasterTaxCalculator
    {
        protected SupportCase mSupportCase;

        /// <summary>
        /// Runs LoadModules once, before the first instance is created or a static member is used.
        /// </summary>
        static MasterTaxCalculator()
        {
            west.module.Modules.LoadModules();
        }

        public MasterTaxCalculator() : this(new SupportCase())
        {
        }

        /// <summary>
        /// Holds one tax package per partner, is filled by Calculate and its helpers, and is kept
        /// across calls; in the MFJ-in case both partners map to the same package object.
        /// </summary>
        protected Dictionary<Partner, MasterTaxPackage> mResults = new Dictionary<Partner, MasterTaxPackage>();

        public MasterTaxCalculator(SupportCase suppCase)
        {
            mSupportCase = suppCase;
        }

        public SupportCase SupportCase
        {
            get { return mSupportCase; }
            set { mSupportCase = value; }
        }

        /// <summary>
        /// Returns the dictionary object the instance keeps, so a later Calculate changes a result
        /// a caller already holds.
        /// </summary>
        public Dictionary<Partner, MasterTaxPackage> Calculate()
        {
            PartnerSettings p1Settings = (PartnerSettings) mSupportCase.P1Settings;
            PartnerSettings p2Settings = (PartnerSettings) mSupportCase.P2Settings;

            // Clears the primary partners' packages so this run does not build on a package from
            // an earlier call; entries for any other partners stay.
            foreach (Partner p in mSupportCase.PrimaryRelationship.Partners)
            {
                mResults[p] = null;
            }

            // first, evaluate the case for rdp pro forma
            if (p1Settings.IncludeStateTaxes || p2Settings.IncludeStateTaxes)
            {
                // The pro forma pass runs only when partner 1 splits federal and state filing
                // status and files state MFJ within the support relationship; this check reads
                // partner 1's settings only.
                if (p1Settings.IsSplitFilingStatus && p1Settings.IsStateMfjIn)
                {
                    Dictionary<string, PartnerSettings> flipSettings = new Dictionary<string, PartnerSettings>();
                    // Cloning leaves the case's settings unchanged; each clone takes its state
                    // filing status as its federal one and drops the split.
                    flipSettings[p1Settings.Partner.Id] = createRdpProFormaSettingsClone(p1Settings);
                    flipSettings[p2Settings.Partner.Id] = createRdpProFormaSettingsClone(p2Settings);

                    // State taxes are forced on for partner 1's clone because the outer test also
                    // passes when only partner 2 includes them.
                    flipSettings[p1Settings.Partner.Id].IncludeStateTaxes = true;
                    calculateTaxes(flipSettings);
                    // The pro forma pass leaves its package under partner 1, and its federal
                    // figures are moved into the RDP pro forma; partner 2 then gets a clone, so
                    // the two partners no longer share one package object.
                    mResults[mSupportCase.PrimaryRelationship.Partner1].FedTaxPackageToRdpProForma();
                    mResults[mSupportCase.PrimaryRelationship.Partner2] = (MasterTaxPackage)mResults[mSupportCase.PrimaryRelationship.Partner1].Clone(true);
                }

            }

            // The regular pass uses the case's own settings objects, not clones, so later writes
            // to settings, such as the MFS deduction option, change the case.
            Dictionary<string, PartnerSettings> settings = new Dictionary<string, PartnerSettings>();
            settings[p1Settings.Partner.Id] = p1Settings;
            settings[p2Settings.Partner.Id] = p2Settings;

            calculateTaxes(settings);
            return mResults;
        }

        /// <summary>
        /// Throws KeyNotFoundException for a partner that no calculation has added.
        /// </summary>
        public MasterTaxPackage TaxPackageForParter(Partner p)
        {
            return mResults[p];
        }

        /// <summary>
        /// partnerSettings maps a partner id to settings: an id that is absent falls back to the
        /// case's settings, and an id mapped to null causes that partner to be skipped.
        /// </summary>
        protected void calculateTaxes(Dictionary<string, PartnerSettings> partnerSettings)
        {
            Partner p1 = mSupportCase.PrimaryRelationship.Partner1;
            Partner p2 = mSupportCase.PrimaryRelationship.Partner2;
            PartnerSettings p1Settings = partnerSettings.ContainsKey(p1.Id) ? partnerSettings[p1.Id] : (PartnerSettings) mSupportCase.P1Settings;
            PartnerSettings p2Settings = partnerSettings.ContainsKey(p2.Id) ? partnerSettings[p2.Id] : (PartnerSettings) mSupportCase.P2Settings;
            
            // if partner1's settings are MFJ in, we can handle all the tax calculating here
            if ( p1Settings != null && p1Settings.IsMfjIn )
            {
                // Under MFJ in, one joint return covers the whole primary relationship; it is
                // built from both partners' settings and reuses partner 1's package when one
                // exists.
                MasterTaxPackage mfjTp = calculateTaxes(mSupportCase.PrimaryRelationship, new MfjTaxSettings(p1Settings, p2Settings), mResults.ContainsKey(p1) ? mResults[p1] : null);

                // Both partners then point at the same package object.
                foreach (Partner p in mSupportCase.PrimaryRelationship.Partners)
                {
                    mResults[p] = mfjTp;
                }
            }
            else
            {
                // each partner's settings are handled separately
                foreach (Partner p in mSupportCase.PrimaryRelationship.Partners)
                {
                    ITaxPayer taxPayer = null;
                    // ContainsKey, not a null test, decides where the settings come from, so an
                    // explicit null entry is kept and makes the next check skip the partner.
                    IPartnerSettings settings = (!partnerSettings.ContainsKey(p.Id)) ? (IPartnerSettings) mSupportCase.PartnerSettings[p] : (IPartnerSettings) partnerSettings[p.Id];
                    
                    // Null settings, as set for the support partner in the recursive pro forma
                    // call, leave that partner's package as it is.
                    if (settings != null)
                    {
                        // if including state taxes and leaning mfj in,
                        // we make a different call
                        if (settings.IncludeStateTaxes && settings.SplitFilingStatus && settings.EffectiveStateFilingStatus != settings.FilingStatus)
                        {
                            // Partners filing state MFJ within the support relationship are excluded from the
                            // pro forma step and go straight to the normal calculation below.
                            if (!(settings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint && settings.StateMfjType == MfjType.In))
                            {
                                // calculate mfj using spouse with higher deductions
                                if (settings.EffectiveStateFilingStatus == FilingStatus.MarriedFilingJoint)
                                {
                                    //  we have to do this to ensure the proper personal exemptions
                                    //  get accounted for
                                    taxPayer = p.NewRelationship;
                                    taxPayer.PrimaryPayer = p;
                                    // newSpouse is p's partner in the new relationship, not the
                                    // support partner.
                                    Partner newSpouse = p.NewRelationship.GetMyPartner(p);

                                     PartnerSettings ps1 = new PartnerSettings(newSpouse, mSupportCase);
                                     // The new spouse is forced to joint filing outside the support relationship at both
                                     // levels, so the recursive call below treats the new
                                     // household as a single MFJ return.
                                     ps1.StateFilingStatus = ps1.FilingStatus = FilingStatus.MarriedFilingJoint;
                                     ps1.StateMfjType = ps1.MfjType = MfjType.Out;

                                    // p's clone drops the split, takes its state MFJ as its
                                    // federal status and is set to MFJ out, so the recursive call
                                    // taxes p jointly with the new household.
                                    PartnerSettings rdpAndMfj = createRdpProFormaSettingsClone((PartnerSettings) settings);
                                    rdpAndMfj.StateMfjType = rdpAndMfj.MfjType = MfjType.Out;

                                    Dictionary<string, PartnerSettings> flipSettings = new Dictionary<string, PartnerSettings>();
                                    flipSettings[p.Id] = rdpAndMfj;
                                    flipSettings[newSpouse.Id] = createRdpProFormaSettingsClone(ps1);
                                    // Mapping the support partner to null makes the recursive call
                                    // skip that partner. p's clone has SplitFilingStatus false, so
                                    // the pro forma branch is not entered again and the recursion
                                    // goes only one level deep.
                                    flipSettings[p.SupportRelationship.GetMyPartner(p).Id] = null;

                                    calculateTaxes(flipSettings);

                                    // having calculated the taxes for
                                    // this payer id rdp pro forma,
                                    // we now move the liabilities from
                                    // the taxes for state/fed calcs
                                    mResults[p].FedTaxPackageToRdpProForma();
                                }
                                else // otherwise the rdp pro forma is calculated for this partner alone
                                {
                                    // For any other state status, p is taxed alone with no tax
                                    // spouse, using its pro forma clone and its existing package.
                                    p.TaxSpouse = null;
                                    taxPayer = p;
                                    mResults[p] = calculateTaxes(taxPayer, (IPartnerSettings) this.createRdpProFormaSettingsClone((PartnerSettings) settings), mResults[p]);
                                    mResults[p].FedTaxPackageToRdpProForma();
                                }
                            }
                        }

                        // When filing MFJ, the new relationship is the tax payer and
                        //  the settings cover both spouses.
                        if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
                        {
                            taxPayer = p.NewRelationship;
                            taxPayer.PrimaryPayer = p;
                            PartnerSettings ps2 = new PartnerSettings(p.NewRelationship.GetMyPartner(p), mSupportCase);
                            // The new spouse's user personal exemptions are set to zero on this
                            // new settings object; the joint settings then pair it with p's
                            // settings.
                            ps2.UserExemptions.Personal = 0;

                            ps2.FilingStatus = FilingStatus.MarriedFilingJoint;
                            settings = new MfjTaxSettings(settings, ps2);
                        }
                        else
                        {
                            if (p1Settings.IsMfsIn || p2Settings.IsMfsIn)
                            {
                                // settings for mfs are on p1.  If mfs is being used,
                                // make the tax spouse the partner receiving support
                                // so it genererates a support adjustment for MFS

                                // Needed when both spouses are X w/2-5 Kids and Mom has all custody
                                // t/m date of dissolution and files as Married Filing Sep.
                                p2Settings.MfsInDeductionOption = p1Settings.MfsInDeductionOption;

                                p.TaxSpouse = p.SupportPartner;
                            }
                            else
                            {
                                p.TaxSpouse = p.NewRelationship.GetMyPartner(p);
                            }
                            taxPayer = p;
                        }

                        // The result replaces p's entry, and an existing package, such as one that
                        // holds a pro forma, is passed in to be built upon.
                        mResults[p] = calculateTaxes(taxPayer, settings, mResults.ContainsKey(p) ? mResults[p] : null);
                    }
                }
            }
        }

        protected virtual MasterTaxPackage calculateTaxes(ITaxPayer taxPayer, IPartnerSettings settings)
        {
            return calculateTaxes(taxPayer, settings, null);
        }

        /// <summary>
        /// When settings include no taxes at all, masterTp is returned unchanged and may be null.
        /// Otherwise a missing package is created, the state calculator is built first so it can be
        /// passed to the federal one, and the federal calculator's Calculate result becomes the
        /// returned package.
        /// </summary>
        protected virtual MasterTaxPackage calculateTaxes(ITaxPayer taxPayer, IPartnerSettings settings, MasterTaxPackage masterTp)
        {
            if (settings.IncludesAnyTaxes)
            {
                if (masterTp == null)
                {
                    masterTp = new MasterTaxPackage();
                }
                TaxCalculator stateCalc = null;

                // start by creating the state calculator if set.  the US tax
                // calculator is given the state tax calculator instance.
                if (settings.IncludesAnyStateTaxes)
                {
                    // The state jurisdiction here is always California.
                    stateCalc = StateTaxCalculator.CreateTaxCalculator(Jurisdiction.CA, masterTp, taxPayer, settings,  this.mSupportCase.ChildSettings, this.mSupportCase.Year);
                }
                TaxCalculator taxCalc = USTaxCalculatorBase.CreateTaxCalculator(masterTp, taxPayer, settings, this.mSupportCase.ChildSettings,  stateCalc,  this.mSupportCase.Year);
                // Set after both calculators are built but before Calculate runs, according to
                // whether the primary relationship is a domestic partnership.
                settings.UseDomesticPartnerRules = mSupportCase.PrimaryRelationship.RelationshipType == RelationshipType.DomesticPartners;
                masterTp = taxCalc.Calculate();
            }

            return masterTp;
        }
        
        /// <summary>
        /// Example: federal Single with state MFJ and split status on gives a clone that is MFJ at
        /// both levels with the split off; the settings passed in are not changed.
        /// </summary>
        protected virtual PartnerSettings createRdpProFormaSettingsClone(PartnerSettings ps)
        {
            PartnerSettings clone = (PartnerSettings) ps.Clone();
            clone.SplitFilingStatus = false;
            clone.FilingStatus = clone.StateFilingStatus;
            return clone;
        }

        /// <summary>
        /// Builds calculators for p from the case's settings and reads monthly amounts from
        /// masterTaxPkg by dividing annual figures by 12, so wages of 60000 give MonthlyWages of
        /// 5000.
        /// </summary>
        public Paycheck ComputePaycheck(Partner p, decimal targetAnnualFedIncomeTax, decimal targetAnnualStateIncomeTax, MasterTaxPackage masterTaxPkg)
        {
            Paycheck paycheck = new Paycheck();

            PartnerSettings settings = (PartnerSettings)mSupportCase.PartnerSettings[p];
            TaxCalculator stCalc = null;
            if (settings.IncludeStateTaxes)
            {
                stCalc = StateTaxCalculator.CreateTaxCalculator(Jurisdiction.CA, masterTaxPkg, p, settings, mSupportCase.ChildSettings, mSupportCase.Year);
            }

            TaxCalculator calc = USTaxCalculatorBase.CreateTaxCalculator(masterTaxPkg, p, settings, mSupportCase.ChildSettings, stCalc, mSupportCase.Year);
            paycheck.MonthlyWages = p.Wages / 12;
            if (settings.IncludeFederalTaxes && masterTaxPkg != null && masterTaxPkg.UsTaxPackage != null)
            {
                paycheck.FedWhDetails = ((USTaxCalculatorBase)calc).CalculateOptimalWithholding(p, settings, targetAnnualFedIncomeTax, masterTaxPkg.UsTaxPackage);

                UsTaxPackage usTaxPkg = (UsTaxPackage)masterTaxPkg.UsTaxPackage;
                // Under MFJ in the joint package holds both spouses, so partner 2 of the support
                // relationship reads the spouse payroll figures.
                PayrollAndSETaxes payrollAndSe = (settings.IsMfjIn && p.Id == p.SupportRelationship.Partner2.Id) ? usTaxPkg.SpousePayrollSeTaxes : usTaxPkg.PayrollSeTaxes;

                if (settings.IncludeSocialSecurity)
                {
                    paycheck.Fica = payrollAndSe.SocialSecurity / 12;
                }

                if (settings.IncludeMedicare)
                {
                    paycheck.Medicare = payrollAndSe.MedicareDueToWages / 12;
                }
            }

            // only calculate state witholding if state settings included
            if (settings.IncludeStateTaxes && masterTaxPkg != null && masterTaxPkg.StateTaxPackage != null)
            {
                // State withholding uses the federal allowance count from the FedWhDetails set
                // above.
                StateTaxPackage stTaxPkg = (StateTaxPackage) masterTaxPkg.StateTaxPackage;
                paycheck.StateWhDetails = ((StateTaxCalculator) stCalc).CalculateWithholding(p, settings, targetAnnualStateIncomeTax, paycheck.FedWhDetails.WithholdingAllowanceCount, stTaxPkg);

                if (settings.IncludeCasdi)
                {
                    // CASDI follows the same spouse rule as payroll taxes under MFJ in.
                    paycheck.Casdi = ((settings.IsMfjIn && p.Id == p.SupportRelationship.Partner2.Id) ? stTaxPkg.SpouseCasdiOwed : stTaxPkg.CasdiOwed) / 12m;
                }
            }

            return paycheck;
        }

        /// <summary>
        /// Builds calculators the same way as ComputePaycheck and returns only the federal
        /// withholding details; masterTaxPkg is dereferenced directly here, with no null check.
        /// </summary>
        public WithholdingDetails CalculateOptimalWithholding(Partner p, decimal monthlyIncomeTax, MasterTaxPackage masterTaxPkg)
        {
            PartnerSettings settings = (PartnerSettings)mSupportCase.PartnerSettings[p];

            TaxCalculator stCalc = null;
            if (settings.IncludeStateTaxes)
            {
                stCalc = StateTaxCalculator.CreateTaxCalculator(Jurisdiction.CA, masterTaxPkg, p, settings, mSupportCase.ChildSettings, mSupportCase.Year);
            }
            USTaxCalculatorBase calc = (USTaxCalculatorBase)USTaxCalculatorBase.CreateTaxCalculator(masterTaxPkg, p, settings, mSupportCase.ChildSettings, stCalc, mSupportCase.Year);
            return calc.CalculateOptimalWithholding(p, settings, monthlyIncomeTax, masterTaxPkg.UsTaxPackage);
        }
    }
}
