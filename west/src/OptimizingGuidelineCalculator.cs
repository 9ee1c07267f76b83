/*
 * Searches for dependent exemption releases that raise the partners' combined NSI, by rerunning a
 * wrapped guideline calculator on a working copy of the case. CalculateSupportResults first runs
 * the wrapped calculator on an unchanged copy. If partner one's settings say IsMfjIn, it stops
 * there; otherwise it releases a growing run of each partner's custodial children and keeps the
 * best-scoring copy as checkerCase. The chosen results are wrapped in OptimizedGuidelineResults
 * with combined and per-partner savings. cloneCaseWithDeepSettings gives each snapshot its own
 * settings, because the working case keeps changing after a snapshot is taken.
 */
using System;
using System.Collections.Generic;
using west.support;
using west.support.state;
using west.tax.us;

namespace west
{
    public class OptimizingGuidelineCalculator : GdlSupportCalculatorBase
    {
        private GdlSupportCalculatorBase mBaseCalculator;

        public OptimizingGuidelineCalculator(GdlSupportCalculatorBase baseCalculator)
        {
            mBaseCalculator = baseCalculator;
        }

        public override IGdlSupportResults CalculateSupportResults(SupportCase baseCase)
        {
            IGdlSupportResults results = null;

            // suppCase is the working copy that every later edit goes to; baseCase itself is only
            // read.
            SupportCase suppCase = cloneCaseWithDeepSettings(baseCase);
            SupportCase checkerCase = null;
            // Starts at zero, so only a strictly positive gain can replace the base results; it
            // stays zero in the IsMfjIn branch and when no release helps.
            decimal maxSavings = 0;

            IGdlSupportResults baseResults = mBaseCalculator.CalculateSupportResults(suppCase);
            IGdlSupportResults optResults;

            // Keyed by partner Id, it holds each partner's NSI from the starting run; the end
            // subtracts it to give PartnerDependentExemptionValue.
            Dictionary <string, Decimal> nsiSavingsPerPartner = new Dictionary<string, decimal>();

            //optimize for each partner one at a time
            OptimizedGuidelineResults finalResults;
            if (suppCase.P1Settings.IsMfjIn)
            {
                //no optimization possible
                checkerCase = cloneCaseWithDeepSettings(baseCase);
                results = new OptimizedGuidelineResults(baseResults, suppCase, baseCase);

                foreach (Partner p in suppCase.PrimaryRelationship.Partners)
                {
                    nsiSavingsPerPartner[p.Id] = results.GetNsi(p, suppCase.PartnerSettings[p]);
                }
            }
            else
            {
                //start with filing status with no kids, keeping all deps, as default optimal setup
                clearUser8332Releases(suppCase);
                checkerCase = cloneCaseWithDeepSettings(suppCase);
                // Both partners are switched to automatic exemptions and releases are enabled
                // before any run; the starting NSI stored below is read with these changed
                // settings.
                suppCase.P1Settings.ExemptionCountMethod = suppCase.P2Settings.ExemptionCountMethod = ExemptionCountMethod.AutomaticForDependents;
                suppCase.FamilySupportSettings.ReleaseDependentExemptions = true;

                //for future comparison for use in calculating differences in reported nsi
                foreach (Partner p in suppCase.PrimaryRelationship.Partners)
                {
                    nsiSavingsPerPartner[p.Id] = baseResults.GetNsi(p, suppCase.PartnerSettings[p]);
                }

                results = baseResults;   //start with base case.

                // Taken from checkerCase before the loop and reused for every comparison,
                // including the base side, even after checkerCase is replaced by a later snapshot.
                IPartnerSettings p1Settings = checkerCase.P1Settings;
                IPartnerSettings p2Settings = checkerCase.P2Settings;

                if (suppCase.FamilySupportSettings.ReleaseDependentExemptions)
                {
                    // Releases are cleared once per partner and not between that partner's
                    // children, so each run adds one more release: for custodial children A and B
                    // the runs are {A} and then {A, B}.
                    foreach(Partner p1 in suppCase.PrimaryRelationship.Partners)
                    {
                        //start from scratch
                        clearUser8332Releases(suppCase);
                        foreach (Child c in suppCase.GetCustodialSupportChildren(p1))
                        {
                            suppCase.ChildSettings[c].User8332Release = ThreeWayOption.Yes;
                            optResults = mBaseCalculator.CalculateSupportResults(suppCase);

                            decimal savings = optResults.GetCombinedNsi(p1Settings, p2Settings)
                                - baseResults.GetCombinedNsi(p1Settings, p2Settings);

                            // Each gain is measured against baseResults, not against the previous
                            // best, so the largest gain of all runs wins; with gains 120, 90 and
                            // 150 the third run is kept. Ties keep the earlier run, and rounding
                            // to four places drops tiny differences.
                            if (Math.Round(savings, 4) > maxSavings)
                            {
                                // A snapshot is needed because suppCase keeps being changed by the
                                // following iterations.
                                checkerCase = cloneCaseWithDeepSettings(suppCase);
                                results = optResults;
                                maxSavings = savings;
                            }
                        }
                    }
                }
            }

            //save final result;
            finalResults = new OptimizedGuidelineResults(results, checkerCase, baseCase);

            finalResults.CombinedNsiSavings = maxSavings;
            foreach (Partner p in checkerCase.PrimaryRelationship.Partners)
            {
                Decimal adjustedNsi = results.GetNsi(p, checkerCase.PartnerSettings[p]);
                // Savings compare against the unoptimized run read with baseCase's own settings,
                // while the exemption value below compares against the NSI stored before the
                // search.
                finalResults.PartnerNsiSavings[p] = 
                    adjustedNsi - baseResults.GetNsi(p, baseCase.PartnerSettings[p]);

                finalResults.PartnerDependentExemptionValue[p] = adjustedNsi - nsiSavingsPerPartner[p.Id];
            }

            return finalResults;
        }

        /// <summary>
        /// Resets the release on every child of the primary relationship, not only the custodial
        /// children of one partner.
        /// </summary>
        protected void clearUser8332Releases(SupportCase suppCase)
        {
            foreach (Child child in suppCase.PrimaryRelationship.ChildArray)
            {
                suppCase.ChildSettings[child].User8332Release = ThreeWayOption.No;
            }
        }

        /// <summary>
        /// Besides Clone, the copy gets its own child and partner settings from CloneChildSettings
        /// and ClonePartnerSettings; checkerCase snapshots rely on this while suppCase's settings
        /// keep changing.
        /// </summary>
        protected virtual SupportCase cloneCaseWithDeepSettings(SupportCase suppCase)
        {
            SupportCase clone = (SupportCase)suppCase.Clone();
            clone.ChildSettings = suppCase.CloneChildSettings();
            clone.PartnerSettings = suppCase.ClonePartnerSettings();
            return clone;
        }
    }
}
