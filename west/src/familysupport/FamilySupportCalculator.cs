/*
 * Works out a family support arrangement for a support case: a deductible and a nondeductible
 * payment between the two partners, with taxes, savings over guideline results, withholding and
 * paychecks. Setting BaseCase clones the case into a working copy, mOptCase, and the search then
 * edits that copy's child releases and attaches or detaches its spousal support order around each
 * tax run. Each trial run builds a fresh mResults, so the field always holds the latest trial
 * until the search stores the winning run back into it. Calculate must run in this order: store
 * guideline results and case, search over dependent-exemption releases, fill per-partner values
 * and withholding, compute paychecks from the winning run's finances, then raise Calculated.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using west.support;
using west.support.state;
using west.support.util;

namespace west.familysupport
{
    public class FamilySupportCalculator
    {
        public delegate void CalculateEvent(FamilySupportResults results);

        #region fields
        /// <summary>
        /// The attribute targets the event's delegate field, so subscribers are left out when a
        /// calculator is serialized.
        /// </summary>
        [field: NonSerialized]
        public event CalculateEvent Calculated;

        /// <summary>
        /// The case exactly as given; results and guideline comparisons read the partner settings
        /// from here.
        /// </summary>
        protected SupportCase mBaseCase;
        /// <summary>
        /// Working copy that every tax run reads; the search changes its child releases and its
        /// spousal support order.
        /// </summary>
        protected SupportCase mOptCase;
        /// <summary>
        /// Results of the latest trial run; after the search it holds the winning run, which
        /// withholding and paycheck steps read.
        /// </summary>
        protected FamilySupportResults mResults;
        /// <summary>
        /// Optional; while null, every trace call does nothing.
        /// </summary>
        protected FsTracer mTracer;
        /// <summary>
        /// Guideline results used as the baseline for all savings and for tactics 6 to 8;
        /// Calculate() with the one-argument constructor works them out from the case.
        /// </summary>
        protected IGdlSupportResults mGdlResults;
        #endregion fields

        public FamilySupportCalculator(SupportCase suppCase, IGdlSupportResults gdlResults)
        {
            // Going through the property also builds the working clone.
            BaseCase = suppCase;
            mGdlResults = gdlResults;
        }

        public FamilySupportCalculator(SupportCase suppCase)
        {
            BaseCase = suppCase;
            mGdlResults = null;
        }

        /// <summary>
        /// Each assignment builds a fresh working clone, so edits made by an earlier search never
        /// carry into the next.
        /// </summary>
        public SupportCase BaseCase
        {
            get
            {
                return mBaseCase;
            }
            set
            {
                mBaseCase = value;
                // The clone also gets its own child and partner settings from CloneChildSettings
                // and ClonePartnerSettings, which the release search then edits.
                mOptCase = cloneCaseWithDeepSettings(value);
            }
        }

        public FamilySupportResults Calculate()
        {
            // Guideline results are built from the jurisdiction's calculator only when none are
            // stored; because the two-argument overload stores them, later calls reuse them even
            // after BaseCase changes.
            return Calculate(mBaseCase, mGdlResults ?? ((GdlSupportCalculatorBase)GdlSupportCalculatorFactory.Create(mBaseCase.Jurisdiction)).CalculateSupportResults(mBaseCase));
        }

        public FamilySupportResults Calculate(SupportCase suppCase, IGdlSupportResults gdlResults)
        {
            trace(FsTracePoint.Start);
            // Guideline results are stored before the case so both are in place when the search
            // starts.
            mGdlResults = gdlResults;
            BaseCase = suppCase;

            CalculateOptimzedFamilySupport();
            // Must follow the search, which sets the tax liability and tax package each paycheck
            // reads.
            computePaychecks();

            FireCalculatedEvent(mResults);
            trace(FsTracePoint.End);

            return mResults;
        }

        protected void computePaychecks()
        {
            // Finances are keyed by partner Id, while settings are keyed by the Partner itself.
            foreach(Partner p in mOptCase.PrimaryRelationship.Partners)
            {
                mResults.Finances.PartnerFinances[p.Id].Paycheck = computePaycheck(p);
            }
        }

        protected Paycheck computePaycheck(Partner p)
        {
            // The prorated federal and state taxes read here come from the guideline tax liability
            // set during the search.
            FsPartnerFinances pf = mResults.Finances.PartnerFinances[ p.Id ];
            // A new tax calculator is built on the settings of the chosen run, so the paycheck
            // reflects the releases and settings of that run.
            return new MasterTaxCalculator(mResults.OptimizedSupportCase).ComputePaycheck(p, pf.TaxLiability.ProratedFedIncomeTax, pf.TaxLiability.ProratedStateIncomeTax, pf.TaxPackage);
        }

        /// <summary>
        /// Joint filers skip the release search. Otherwise the case is first run with no releases,
        /// then once per custodial child of each partner, releasing that partner's children cumulatively,
        /// keeping the run whose combined NSI gains most over the guideline.
        /// </summary>
        protected FamilySupportResults CalculateOptimzedFamilySupport()
        {
            trace(FsTracePoint.OptimizationStart);

            FamilySupportResults results = null;
            // Overwritten by the first run's savings, so a release run must strictly beat the
            // no-release run to win.
            decimal optSavings = 0;
            // Each partner's NSI from the run without releases; the baseline for
            // PartnerDependentExemptionValue.
            Dictionary<string, decimal> nonReleasedNsis = new Dictionary<string, decimal>();

            // Joint filing is decided from the first partner's settings only.
            if (mOptCase.P1Settings.IsMfjIn )
            {
                results = CalculateMfjFamilySupport();
                results.OptimizedSupportCase = mOptCase;
                optSavings = results.CombinedNsi - mGdlResults.GetCombinedNsi(mOptCase.P1Settings, mOptCase.P2Settings);
                foreach(Partner p in mOptCase.PrimaryRelationship.Partners)
                {
                    nonReleasedNsis[p.Id] = results.GetNsi( p, (PartnerSettings)mOptCase.PartnerSettings[p] );
                }
            }
            else
            {
                // When the option is off, any releases already on the children stay for this run
                // and no search follows.
                if (mOptCase.FamilySupportSettings.ReleaseDependentExemptions)
                {
                    clearUser8332Releases(mOptCase.PrimaryRelationship.ChildArray);
                }

                trace(FsTracePoint.OptimizationDepReleaseTestStart);
                FamilySupportResults firstTestResults = CalculateFamilySupport();
                // Snapshot of the case with no releases, since mOptCase keeps changing during the
                // search; a winning run keeps its own snapshot.
                SupportCase testCase = cloneCaseWithDeepSettings(mOptCase);
                results = firstTestResults;
                results.OptimizedSupportCase = testCase;
                // Both settings come from the first snapshot and serve as the guideline baseline
                // for every later trial, so each savings figure is measured against the same
                // values.
                IPartnerSettings p1Settings = testCase.P1Settings;
                IPartnerSettings p2Settings = testCase.P2Settings;
                foreach (Partner p in mOptCase.PrimaryRelationship.Partners)
                {
                    nonReleasedNsis[p.Id] = results.GetNsi(p, (PartnerSettings)mOptCase.PartnerSettings[p]);
                }
                trace(FsTracePoint.OptimizationDepReleaseTestEnd, firstTestResults);
                optSavings = firstTestResults.CombinedNsi - mGdlResults.GetCombinedNsi(p1Settings, p2Settings);

                // Skipped when either partner's exemption count is set by the user.
                if (mOptCase.FamilySupportSettings.ReleaseDependentExemptions && mOptCase.P1Settings.ExemptionCountMethod != west.tax.us.ExemptionCountMethod.User && mOptCase.P2Settings.ExemptionCountMethod != west.tax.us.ExemptionCountMethod.User)
                {
                    // Now test each parent with the release
                    foreach (Partner p in mOptCase.PrimaryRelationship.Partners)
                    {
                        // Cleared once per partner, so that partner's children are released one by
                        // one, cumulatively.
                        clearUser8332Releases(mOptCase.PrimaryRelationship.ChildArray);
                        // Only this partner's custodial support children are released in this
                        // pass.
                        IList custodialKids = mOptCase.GetCustodialSupportChildren(p);
                        foreach (Child child in custodialKids)
                        {
                            // Releases pile up: for children A and B the runs are A alone, then A
                            // and B; the clear above restarts them for the next partner.
                            mOptCase.ChildSettings[child].User8332Release = ThreeWayOption.Yes;
                            trace(FsTracePoint.OptimizationDepReleaseTestStart);
                            FamilySupportResults testResults = CalculateFamilySupport();
                            // Points at the live case only while this run is tested; a winner is
                            // repointed to a snapshot below.
                            testResults.OptimizedSupportCase = mOptCase;
                            // This variable tracks the TOTAL FSO for BOTH parties - so it is NOT an "individual" FSO for the non-releasing party...
                            decimal testSavings = testResults.CombinedNsi - mGdlResults.GetCombinedNsi(p1Settings, p2Settings);
                            // Strict comparison: if no releases save 500 and releasing A also
                            // saves 500, the earlier run is kept.
                            if (testSavings > optSavings)
                            {
                                // Snapshot taken now because later iterations change the releases
                                // on mOptCase.
                                testCase = cloneCaseWithDeepSettings(mOptCase);
                                results = testResults;
                                results.OptimizedSupportCase = testCase;
                                optSavings = testSavings;
                            }
                            trace(FsTracePoint.OptimizationDepReleaseTestEnd, testResults);
                        }
                    }
                }
                // Makes the winning run current, so the withholding and paycheck steps read its
                // finances.
                mResults = results;
            }
            
            results.CombinedNsiSavings = optSavings;

            // Calculate individual values
            foreach( Partner partner in results.OptimizedSupportCase.PrimaryRelationship.Partners )
            {
                // Settings of the winning run's snapshot, which can differ from the base case in
                // child releases.
                PartnerSettings partnerSet = (PartnerSettings) results.OptimizedSupportCase.PartnerSettings[ partner ];
                decimal optimizedNsi = results.GetNsi(partner, partnerSet);

                // Guideline NSI is read with the base case settings, not those of the winning run.
                results.PartnerNsiSavings[ partner ] = optimizedNsi - mGdlResults.GetNsi(partner, results.BaseCase.PartnerSettings[ partner ] );
                // With 40,000 NSI without releases and 41,200 in the winning run the value is
                // 1,200; it is zero when the no-release run wins.
                results.PartnerDependentExemptionValue[partner] = optimizedNsi - nonReleasedNsis[partner.Id];
                results.Finances.PartnerFinances[ partner.Id ].TaxLiability = SupportUtility.ComputeGuidelineTaxLiability(partner, partnerSet, results.Finances.PartnerFinances[ partner.Id ].TaxPackage);
            }

            // Runs after tax liability is set above and uses the settings of the winning run.
            calculateOptimalWithholding();

            trace(FsTracePoint.OptimizationEnd);

            return results;
        }


        private void calculateOptimalWithholding()
        {
            foreach (Partner p in mOptCase.PrimaryRelationship.Partners)
                calculateOptimalWithholding(p);
        }

        /// <summary>
        /// Federal withholding is worked out only for partners whose working settings include
        /// federal taxes; the others get none.
        /// </summary>
        private void calculateOptimalWithholding(Partner p)
        {
            FsPartnerFinances pf = mResults.Finances.PartnerFinances[p.Id];
            if (mOptCase.PartnerSettings[p].IncludeFederalTaxes)
            {
                // The tax calculator is built on the winning run's case, with the prorated federal
                // tax set during the search.
                pf.WithholdingDetails = new west.support.util.MasterTaxCalculator(mResults.OptimizedSupportCase).CalculateOptimalWithholding(p, pf.TaxLiability.ProratedFedIncomeTax, pf.TaxPackage);
            }
            else
            {
                pf.WithholdingDetails = null;
            }
        }

        /// <summary>
        /// Clears the user 8332 release of each of the given children.
        /// </summary>
        /// <param name="kids"></param>
        protected void clearUser8332Releases(IList kids)
        {
            IEnumerator ie = kids.GetEnumerator();
            while(ie.MoveNext())
            {
                // Each item is cast to Child, so the list must hold only children.
                Child c = (Child) ie.Current;
                // Set to No rather than left unset, so these children count as not released in
                // later runs.
                mOptCase.ChildSettings[c].User8332Release = ThreeWayOption.No;
            }
        }

        /// <summary>
        /// One trial run: a fresh results object, taxes and payments for the chosen tactic; joint
        /// filers take the joint path.
        /// </summary>
        protected FamilySupportResults CalculateFamilySupport()
        {
            if (mOptCase.PartnerSettings[ mOptCase.PrimaryRelationship.Partner1 ].IsMfjIn)
            {
                return CalculateMfjFamilySupport();
            }

            // A fresh object per trial keeps payments from earlier trials from leaking into this
            // one.
            mResults = new FamilySupportResults(mBaseCase.Year, mBaseCase, mGdlResults);
            trace(FsTracePoint.CalculationStart, mResults);

            switch (mOptCase.FamilySupportSettings.Tactic)
            {
                // Both payments are taken straight from the settings and taxes run once with them.
                case Tactic.T1:
                    mResults.SetDeductibleSupportPayment(mOptCase.FamilySupportSettings.T1DeductiblePayment);
                    mResults.SetNondeductibleSupportPayment(mOptCase.FamilySupportSettings.T1NondeductiblePayment);
                    calculateTaxesWithDeductible();
                    break;

                // Returns the new results without any tax run.
                case Tactic.T9:
                    // not used.
                    break;
                default:
                    // Taxes with no support payment come first, so the high earner's gross income
                    // can be checked.
                    calculateTaxes();
                    // With no positive gross income there is no table to search and the deductible
                    // payment is zero.
                    if (mResults.EffectiveHiNetEarner.GrossIncome > 0)
                    {
                        createFsTaxTable();
                        if (mOptCase.FamilySupportSettings.Subtactic == Subtactic.d)
                        {
                            mResults.SetDeductibleSupportPayment(mOptCase.FamilySupportSettings.SubtacticDPayment);
                        }
                        else
                        {
                            findDeductibleSupportForSubtactic();
                        }
                    }
                    else
                    {
                        // The cast selects the overload that takes a payer.
                        mResults.SetDeductibleSupportPayment((Partner)null, 0);
                    }
                    calculateTaxesWithDeductible();
                    // The nondeductible payment is worked out last, from the NSI that results
                    // after the deductible payment.
                    calculateNondeductiblePayment();
                    break;
            }

            trace(FsTracePoint.CalculationEnd);
            return mResults;
        }

        /// <summary>
        /// Joint path: taxes with no payments, the nondeductible need set by the tactic, a split by
        /// subtactic, then taxes again with the final payments.
        /// </summary>
        protected FamilySupportResults CalculateMfjFamilySupport()
        {
            mResults = new FamilySupportResults(mBaseCase.Year, mBaseCase, mGdlResults);
            trace(FsTracePoint.CalculationStart, mResults);

            calculateTaxesWithDeductible();

            FsSettings fsSettings = mOptCase.FamilySupportSettings;
            switch (fsSettings.Tactic)
            {
                case Tactic.T1:
                    mResults.SetDeductibleSupportPayment(fsSettings.T1DeductiblePayment);
                    mResults.SetNondeductibleSupportPayment(fsSettings.T1NondeductiblePayment);
                    break;
                case Tactic.T9:
                    // not used.
                    break;
                default:
                    {
                        // Gives the amount and payer needed to reach the tactic's NSI target
                        // before any split.
                        calculateNondeductiblePayment();
                        decimal nslSupport = mResults.NetNondeductibleSupport;
                        Partner nslPayor = mResults.NondeductiblePayor;

                        switch (fsSettings.Subtactic)
                        {
                            // The whole need is paid as nondeductible support.
                            case Subtactic.a:
                            case Subtactic.b:
                            case Subtactic.c:
                                {
                                    mResults.SetDeductibleSupportPayment(0);
                                    mResults.SetNondeductibleSupportPayment(nslPayor, nslSupport);
                                    break;
                                }
                            case Subtactic.d:
                                {
                                    // The fixed deductible payment, relative to the high earner,
                                    // is taken out of the need: a need of 10,000 and a payment of
                                    // 4,000 leave 6,000 from the high earner; a payment of 12,000
                                    // gives -2,000 and picks the low earner.
                                    decimal payment = fsSettings.SubtacticDPayment.GetRelativePayment(mResults.BaseHiEarner);
                                    decimal deductiblePayment = nslSupport - payment;
                                    Partner nondeductibleParty = deductiblePayment >= 0 ? mResults.BaseHiEarner : mResults.BaseLoEarner;
                                    mResults.SetNondeductibleSupportPayment(nondeductibleParty, deductiblePayment);
                                    mResults.SetDeductibleSupportPayment(fsSettings.SubtacticDPayment);
                                    break;
                                }
                            case Subtactic.e:
                                {
                                    // The fixed nondeductible payment is taken out of the need;
                                    // the high earner pays the rest as deductible, so a need of
                                    // 10,000 and 3,000 fixed leave 7,000.
                                    decimal payment = fsSettings.SubtacticEPayment.GetRelativePayment(mResults.BaseHiEarner);
                                    mResults.SetNondeductibleSupportPayment(fsSettings.SubtacticEPayment);
                                    mResults.SetDeductibleSupportPayment(mResults.BaseHiEarner, nslSupport - payment);
                                    break;
                                }
                            case Subtactic.f:
                                {
                                    // The whole need is paid as deductible support by the party
                                    // who would have paid it as nondeductible.
                                    mResults.SetNondeductibleSupportPayment(null, 0);
                                    mResults.SetDeductibleSupportPayment(nslPayor, nslSupport);
                                    break;
                                }
                        }
                        break;
                    }
            }
            calculateTaxesWithDeductible();

            trace(FsTracePoint.CalculationEnd);
            return mResults;
        }

        /// <summary>
        /// Starts from the lowest-tax payment found by createFsTaxTable and adjusts it to the
        /// subtactic; positive amounts are paid by the high earner, negative ones by the other
        /// partner. The nondeductible payment is cleared at the end so the caller can work it out
        /// again.
        /// </summary>
        protected decimal findDeductibleSupportForSubtactic()
        {
            decimal currentResult = mResults.OptimalFs.DeductiblePayment;
            mResults.SetDeductibleSupportPayment(mResults.BaseHiEarner, currentResult);
            FsSettings fsSettings = mOptCase.FamilySupportSettings;
            calculateTaxesWithDeductible();
            switch (mOptCase.FamilySupportSettings.Subtactic)
            {
                case Subtactic.a:
                    calculateNondeductiblePayment();
                    // When the lowest-tax payment and the nondeductible support point in opposite
                    // directions, the deductible payment is set to zero or searched so the
                    // nondeductible support becomes zero.
                    if (mResults.RelativeNetNondeductibleSupport > 0 && currentResult <= 0)
                    {
                        currentResult = 0;
                        mResults.SetDeductibleSupportPayment(mResults.BaseHiEarner, currentResult);
                        calculateTaxesWithDeductible();
                        calculateNondeductiblePayment();
                    }
                    else if (mResults.RelativeNetNondeductibleSupport < 0 && currentResult >= 0)
                    {
                        currentResult = findDeductibleResultingInSpecificNonDeductible(0);
                    }
                    break;
                case Subtactic.b:
                    // Refines the table's optimum between its neighbouring entries.
                    currentResult = findOptimumDeductiblePayment();
                    break;
                case Subtactic.f:
                    currentResult = findDeductibleResultingInSpecificNonDeductible(0);
                    break;
                case Subtactic.c:
                    // The cap applies only when it names the high earner and the lowest-tax
                    // payment exceeds it.
                    if (currentResult > fsSettings.SubtacticCPayment.Payment
                        &&
                        mResults.BaseHiEarner == fsSettings.SubtacticCPayment.Partner)
                    {
                        currentResult = fsSettings.SubtacticCPayment.Payment;
                    }
                    break;
                case Subtactic.d:
                    currentResult = fsSettings.SubtacticDPayment.Payment;
                    if (fsSettings.SubtacticDPayment.Partner != mResults.BaseHiEarner)
                    {
                        // Amounts are relative to the high earner, so a payment by the other
                        // partner becomes negative.
                        currentResult *= -1;
                    }
                    break;
                case Subtactic.e:
                    decimal amount = fsSettings.SubtacticEPayment.Payment;
                    if (fsSettings.SubtacticEPayment.Partner != mResults.BaseHiEarner)
                    {
                        // Same sign rule as above, applied to the nondeductible target.
                        amount *= -1;
                    }
                    currentResult = findDeductibleResultingInSpecificNonDeductible(amount);
                    break;
            }
            mResults.SetDeductibleSupportPayment(mResults.BaseHiEarner, currentResult);
            // Leaves the nondeductible payment for the caller to compute from the final taxes.
            mResults.ClearNondeductibleSupportPayment();
            return currentResult;
        }

        /// <summary>
        /// Moves the deductible payment by half the current gap each step until the nondeductible
        /// support is within 0.05 of the target. When the gap widens it reverses direction: always
        /// during the first four reversals, and after that only on a sign change or after more than
        /// five widening steps in a row. After 500 loops it stops at the payment reached, as a
        /// target lying inside a jump of the support (from rounded tax) can never be met.
        /// </summary>
        private decimal findDeductibleResultingInSpecificNonDeductible(decimal nondeductibleTarget)
        {
            decimal currentResult = mResults.OptimalFs.DeductiblePayment;
            // This overload takes no payer, unlike the calls in the table search.
            mResults.SetDeductibleSupportPayment(currentResult);
            mResults.ClearNondeductibleSupportPayment();
            calculateTaxesWithDeductible();
            calculateNondeductiblePayment();
            bool increasing = true;
            int numAttempts = 0;
            int numOvershotsInARow = 0;
            int numLoops = 0;
            // One above the first gap, so the first pass never counts as widening; with a first
            // gap of -300 lastDiff is 301.
            decimal lastDiff = Math.Abs(mResults.RelativeNetNondeductibleSupport - nondeductibleTarget) + 1;
            // The loop counter advances only while the gap exceeds 0.05, since the second test is
            // skipped otherwise.
            while (Math.Abs(mResults.RelativeNetNondeductibleSupport - nondeductibleTarget) > 0.05M && numLoops++ < 500)
            {
                decimal diff = mResults.RelativeNetNondeductibleSupport - nondeductibleTarget;

                bool bothNegative = !west.util.Math.CompareSign(diff, lastDiff);
                bool increasedDiff = Math.Abs(diff) > Math.Abs(lastDiff);
                if (increasedDiff)
                {
                    if (bothNegative || (increasedDiff && numAttempts < 4) || numOvershotsInARow > 5)
                    {
                        increasing = !increasing;
                        numAttempts++;
                    }
                    // Counts widening steps in a row; the count feeds the reversal test after four
                    // reversals have been used.
                    numOvershotsInARow++;
                }
                else
                {
                    numOvershotsInARow = 0;
                }

                // A gap of 800 moves the deductible payment by 400, although the gap is measured
                // in nondeductible support.
                decimal change = Math.Abs(diff) / 2;
                decimal sign = increasing ? 1 : -1;
                currentResult += (sign * change);
                mResults.SetDeductibleSupportPayment(currentResult);
                calculateTaxesWithDeductible();
                calculateNondeductiblePayment();
                lastDiff = diff;
            }
            return currentResult;
        }

        /// <summary>
        /// Walks in steps of 12 between the entries next to the table's optimum, inserting each
        /// payment whose tax beats the best so far by at least 0.01, and returns the best payment.
        /// </summary>
        private decimal findOptimumDeductiblePayment()
        {
            List<FsTaxRecord> testArray = mResults.FsTaxTable;
            bool ableToTestZero = true;
            int trackOptimalPayment = mResults.OptimalFsTaxIndex;
            // At the first entry the walk starts from the optimum itself, since no lower neighbour
            // exists.
            if (mResults.OptimalFsTaxIndex != 0)
                trackOptimalPayment--;
            else
                ableToTestZero = false;
            int testIndex = mResults.OptimalFsTaxIndex;
            // At the last entry the walk ends at the optimum itself; with a single entry start and
            // end coincide and the loop does not run.
            if (mResults.OptimalFsTaxIndex != testArray.Count-1)
                testIndex++;
            else
                ableToTestZero = false;
            if (ableToTestZero)
            {
                // With both neighbours present the optimum entry is removed; the walk passes its
                // payment again, so it returns only by beating the lower neighbour's tax.
                testArray.RemoveAt(mResults.OptimalFsTaxIndex);
                testIndex--;
            }
            mResults.OptimalFsTaxIndex = trackOptimalPayment;
            // The walk starts from the lower neighbour's tax, so only payments that beat it are
            // kept.
            decimal lowestTax = testArray[trackOptimalPayment].TotalTax;
            decimal delta = 12;
            if (testArray[trackOptimalPayment].DeductiblePayment > testArray[testIndex].DeductiblePayment)
                delta *= -1;

            decimal endpoint = testArray[testIndex].DeductiblePayment;
            decimal currentPayment = testArray[trackOptimalPayment].DeductiblePayment;
            // From neighbours 2,400 and 3,600 the walk tests 2,400, 2,412 and so on up to 3,588,
            // which is 100 tax runs.
            while (currentPayment != endpoint)
            {
                mResults.SetDeductibleSupportPayment(mResults.BaseHiEarner, currentPayment);
                decimal currentTax = calculateTaxesWithDeductible();

                if (currentTax < lowestTax && Math.Abs(currentTax - lowestTax) >= 0.01M)
                {
                    // Inserted just before the upper neighbour; testIndex then moves up so it
                    // keeps pointing at that neighbour.
                    testArray.Insert(testIndex, new FsTaxRecord(currentPayment, currentTax));
                    lowestTax = currentTax;
                    mResults.OptimalFsTaxIndex = testIndex;
                    testIndex++;
                }
                currentPayment += delta;
            }
            // The last tax run was for a walk payment, so taxes are run again for the chosen
            // payment to keep finances in step with the returned value.
            mResults.SetDeductibleSupportPayment(mResults.BaseHiEarner, mResults.OptimalFs.DeductiblePayment);
            calculateTaxesWithDeductible();
            return mResults.OptimalFs.DeductiblePayment;
        }

        /// <summary>
        /// Works out the nondeductible payment that brings one party to the tactic's NSI target;
        /// the other party pays it. T1, T9 and any other tactic give zero with no payer.
        /// </summary>
        private void calculateNondeductiblePayment()
        {
            mResults.ClearNondeductibleSupportPayment();
            PersonalRelationship pr = mOptCase.PrimaryRelationship;
            Partner p1 = pr.Partner1;
            Partner p2 = pr.Partner2;
            FsSettings fs = mOptCase.FamilySupportSettings;
            Partner nsp = null;
            decimal nsl = 0;
            switch (fs.Tactic)
            {
                case Tactic.T2:
                    {
                        nsl = fs.T2Nsi - mResults.GetNsi(p1);
                        nsp = p2;
                        break;
                    }
                case Tactic.T3:
                    {
                        nsl = fs.T3Nsi - mResults.GetNsi(p2);
                        nsp = p1;
                        break;
                    }
                case Tactic.T4:
                    {
                        // With a 0.4 share of a combined 100,000 and P1 at 35,000, P2 pays 5,000.
                        nsl = fs.T4PercentCombinedNsiToParty1 * mResults.CombinedNsi - mResults.GetNsi(p1);
                        nsp = p2;
                        break;
                    }
                case Tactic.T5:
                    {
                        nsl = fs.T5PercentCombinedNsiToParty2 * mResults.CombinedNsi - mResults.GetNsi(p2);
                        nsp = p1;
                        break;
                    }
                case Tactic.T6:
                    {
                        decimal increase = mResults.CombinedNsi - mGdlResults.GetCombinedNsi(mOptCase.P1Settings, mOptCase.P2Settings);
                        // With guideline NSI of 30,000 for P1, an increase of 4,000 and a share of
                        // 0.5, P1's target is 32,000; if P1 now has 31,000, P2 pays 1,000.
                        nsl = mGdlResults.GetNsi(p1, mOptCase.P1Settings) + fs.T6PercentIncreaseOverGdlToParty1 * increase - mResults.GetNsi(p1);
                        nsp = p2;
                        break;
                    }
                case Tactic.T7:
                    {
                        decimal increase = mResults.CombinedNsi - mGdlResults.GetCombinedNsi(mOptCase.P1Settings, mOptCase.P2Settings);
                        nsl = mGdlResults.GetNsi(p2, mOptCase.P2Settings) + fs.T7PercentIncreaseOverGdlToParty2 * increase - mResults.GetNsi(p2);
                        nsp = p1;
                        break;
                    }
                case Tactic.T8:
                    {
                        decimal totalSharedNsi = mGdlResults.GetCombinedNsi(mOptCase.P1Settings, mOptCase.P2Settings);
                        // P1's share of the combined guideline NSI applied to today's combined
                        // NSI; when that combined guideline NSI is zero the share is zero.
                        nsl = ((totalSharedNsi == 0) ? 0 : (mGdlResults.GetNsi(p1, mOptCase.P1Settings) / totalSharedNsi)) * mResults.CombinedNsi - mResults.GetNsi(p1);
                        nsp = p2;
                        break;
                    }
            }
            // Amounts within 0.05 of zero get no payer, though the amount is still passed on.
            if (Math.Abs(nsl) <= .05M)
                nsp = null;
            mResults.SetNondeductibleSupportPayment(nsp, nsl);
        }

        public FsTracer Tracer
        {
            get
            {
                return mTracer;
            }
            set
            {
                mTracer = value;
            }
        }

        protected decimal getCurrentPartialTaxLiability()
        {
            return mResults.Finances.GetPartialTaxLiability(mOptCase.PartnerSettings);
        }

        /// <summary>
        /// Lists partial tax against deductible payments in steps of 600, from minus half the low
        /// earner's gross to the high earner's gross, and marks the lowest-tax entry.
        /// </summary>
        protected void createFsTaxTable()
        {
            trace(FsTracePoint.CreateFsTaxTableStart);
            mResults.FsTaxTable.Clear();

            // For Spousal, we have to remove the spousal support order to use the normal
            // tax calculator.
            mOptCase.PrimaryRelationship.SpousalSupportOrder = null;
            // Taxes with no support set the starting point that lastTax compares against.
            calculateTaxes();

            decimal maxDeductible = mResults.BaseHiEarner.GrossIncome;
            // A low earner's gross of 50,000 gives 20.833 blocks of 1,200, rounded to 21, so the
            // start is -25,200; a negative gross gives zero. Decimal Math.Round rounds halves to
            // even.
            decimal minDeductible = -Math.Round(Math.Max(mResults.BaseLoEarner.GrossIncome, 0) / 2 / 1200) * 1200;
            decimal lastTax = getCurrentPartialTaxLiability();
            int localMinCount = 0;
            for (decimal deduct = minDeductible; deduct <= maxDeductible; deduct += 600)
            {
                mResults.SetDeductibleSupportPayment(mResults.BaseHiEarner, deduct);
                decimal tax = calculateTaxesWithDeductible();
                mResults.FsTaxTable.Add(new FsTaxRecord(deduct,  tax ));
                // The index moves to the newest record whenever its tax is below the TotalTax of
                // OptimalFs.
                if (tax < mResults.OptimalFs.TotalTax)
                {
                    mResults.OptimalFsTaxIndex = mResults.FsTaxTable.Count - 1;
                }
                if (tax > lastTax)
                {
                    // Post-increment means the scan stops on the twelfth rise in a row, after that
                    // record is added; any equal or lower tax resets the count.
                    if (localMinCount++ > 10)
                    {
                        break;
                    }
                }
                else
                {
                    localMinCount = 0;
                }
                lastTax = tax;
            }
            // reset the state back to the original case settings.
            calculateTaxes();
            trace(FsTracePoint.CreateFsTaxTableEnd);
        }

        /// <summary>
        /// Computes taxes for one payment and records the total tax liability, not the partial one;
        /// an index below zero inserts at the front, the last index appends, any other inserts
        /// after it.
        /// </summary>
        protected void insertNewFsTaxTableItem(int afterThisIndex, decimal newDeductible)
        {
            PersonalRelationship pr = mOptCase.PrimaryRelationship;
            mResults.SetDeductibleSupportPayment(newDeductible);
            calculateTaxesWithDeductible();
            FsTaxRecord item = new FsTaxRecord( newDeductible, mResults.Finances.TotalTaxLiability);
            
            if (afterThisIndex == mResults.FsTaxTable.Count - 1)
                mResults.FsTaxTable.Add(item);
            else if (afterThisIndex < 0)
                mResults.FsTaxTable.Insert(0, item);
            else
                mResults.FsTaxTable.Insert(afterThisIndex + 1, item);
            // Runs taxes again without support, since the order was detached after the run above.
            calculateTaxes();
        }

        /// <summary>
        /// Attaches the current results as the relationship's spousal support order for one tax run
        /// and detaches them afterwards, so plain calculateTaxes calls give taxes with no support.
        /// </summary>
        protected virtual decimal calculateTaxesWithDeductible()
        {
            mOptCase.PrimaryRelationship.SpousalSupportOrder = mResults;
            calculateTaxes();
            decimal pclTax = getCurrentPartialTaxLiability();
            mOptCase.PrimaryRelationship.SpousalSupportOrder = null;
            return pclTax;
        }

        protected virtual void calculateTaxes()
        {
            // A new tax calculator is built on the working case each call; packages are keyed by
            // Partner, finances by partner Id.
            Dictionary<Partner, west.tax.MasterTaxPackage> packages = new MasterTaxCalculator(mOptCase).Calculate();
            foreach (Partner p in mOptCase.PrimaryRelationship.Partners)
            {
                mResults.Finances.PartnerFinances[p.Id].TaxPackage = packages[p];
            }
        }

        protected decimal calcGrossTaxableIncome(Partner p)
        {
            // Operating losses are the only term subtracted; alimony received counts as income.
            return p.Wages + p.SelfEmployedIncome + p.OtherTaxableIncome + p.ShortTermCapitalGain + p.LongTermCapitalGain + p.UnrecapturedSec1250Gain + p.NonqualifiedDividends + p.TaxableInterest + p.SocialSecurityBenefits + p.UnemploymentCompensation + p.RentalIncome + p.RoyaltiesEtcIncome - p.OperatingLosses + p.AlimonyReceived;
        }

        protected virtual SupportCase cloneCaseWithDeepSettings(SupportCase suppCase)
        {
            SupportCase clone = (SupportCase)suppCase.Clone();
            clone.ChildSettings = suppCase.CloneChildSettings();
            clone.PartnerSettings = suppCase.ClonePartnerSettings();
            return clone;
        }

        protected void trace(FsTracePoint tp, FamilySupportResults results)
        {
            if(mTracer != null)
            {
                mTracer.Trace(tp, results);
            }
        }

        protected void trace(FsTracePoint tp)
        {
            // Passes the current results, which are still null at the Start trace of the first
            // calculation.
            trace(tp, mResults);
        }

        public virtual void FireCalculatedEvent(FamilySupportResults results)
        {
            if(Calculated != null)
            {
                Calculated(results);
            }
        }

        #region Enums

        /// <summary>
        /// Each Description is one more than the stored value. T1 uses fixed payments, T2 to T8 set
        /// the nondeductible target in calculateNondeductiblePayment, and T9 skips the calculation.
        /// </summary>
        public enum Tactic
        {
            [Description("1")]
            T1 = 0,
            [Description("2")]
            T2 = 1,
            [Description("3")]
            T3 = 2,
            [Description("4")]
            T4 = 3,
            [Description("5")]
            T5 = 4,
            [Description("6")]
            T6 = 5,
            [Description("7")]
            T7 = 6,
            [Description("8")]
            T8 = 7,
            [Description("9")]
            T9 = 8
        }

        /// <summary>
        /// For Tactic = 2, these are the subtactics.
        /// </summary>
        public enum Subtactic
        {
            /// <summary>
            /// Read for every tactic other than T1 and T9, in both the separate and the joint path.
            /// </summary>
            a = 0,
            b = 1,
            c = 2,
            d = 3,
            e = 4,
            f = 5
        }

        #endregion Enums
    }
}
