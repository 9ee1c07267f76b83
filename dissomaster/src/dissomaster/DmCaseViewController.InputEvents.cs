/*
 * Routes input events from the case view's controls into the case model. Each handler reads the
 * control that raised the event and finds its target through the control's Tag, which holds either
 * a field-name string or a ChildComposite. It then writes the new value and notifies the case, in
 * most handlers with a recalculation. Most handlers first return when ChangeEventsSuspended is
 * set, so values that code pushes into controls are not written back into the model. A modal
 * dialog, built once and reused, picks a Santa Clara timeshare option and is synced from the child
 * before each showing. Undo recording is suspended during hardship numeric edits and settled when
 * focus leaves.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using west;
using west.familysupport;
using west.forms;
using west.support;
using west.util;
using timeshare = west.support.timeshare;

namespace dissomaster
{
    public partial class DmCaseViewController : DmControllerBase
    {
        #region Event Handlers

        /// <summary>
        /// Flips a value named by the sender's string Tag through toggleValue. A sender without a
        /// string Tag, or a click while change events are suspended, does nothing.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void toggleCaseRole_Click(object sender, EventArgs e)
        {
            var lbl = sender as Control;
            if (ChangeEventsSuspended) return;
            if (lbl != null && lbl.Tag is string) toggleValue((string)lbl.Tag);
        }

        /// <summary>
        /// Updates the view's RelationshipInformation caption from the selected item's text, then
        /// passes the selection to valueChanged under the combo's string Tag.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void CmbLegalRepType_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cb = sender as ComboBox;
            // Matching is on the exact display text. An item not listed here leaves the current
            // caption unchanged.
            switch (cb.SelectedItem.ToString())
            {
                case "Party without attorney":
                    mCaseView.RelationshipInformation = "Unrepresented Party";
                    break;
                case "Mediator":
                    mCaseView.RelationshipInformation = "Mediator Information";
                    break;
                case "Prepared by":
                    mCaseView.RelationshipInformation = "Preparer Information";
                    break;
                case "Attorney for":
                    mCaseView.RelationshipInformation = "Attorney Information";
                    break;
                case "Judicial Officer":
                    mCaseView.RelationshipInformation = "Judicial Officer Information";
                    break;
            }
            // The caption update above runs before this check, so it also follows selections that
            // code makes while change events are suspended. Only the model write is skipped.
            if (ChangeEventsSuspended) return;
            // The combo's SelectedIndex is cast straight to LegalRepresentationType. The item
            // order in the combo must therefore match the enum's numeric order: index 0 becomes
            // the enum member with value 0, and so on.
            if (cb != null && cb.Tag is string) valueChanged((string)cb.Tag, (LegalRepresentationType)cb.SelectedIndex);
        }

        /// <summary>
        /// Sends the control's full current Text to valueChanged under its string Tag on every text
        /// change, not only when editing finishes.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void DmidTextValue_TextChanged(object sender, EventArgs e)
        {
            var box = sender as Control;
            if (ChangeEventsSuspended) return;
            if (box != null && box.Tag is string) valueChanged((string)box.Tag, box.Text);
        }

        /// <summary>
        /// Opens the Santa Clara option dialog. The dialog is created on first use and kept in
        /// mScSelectionDialog, so later clicks reuse the same instance.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void LnkSelectScOption_Click(object sender, EventArgs e)
        {
            // Click handlers are attached only when the dialog is created. If they were attached
            // on every open, each radio click would run its handler once per earlier opening.
            if (mScSelectionDialog == null)
            {
                mScSelectionDialog = new SantaClaraSelectionDialog();

                mScSelectionDialog.RadScNone.Click += RadScNone_Click;
                mScSelectionDialog.RadScA.Click += RadScA_Click;
                mScSelectionDialog.RadScB.Click += RadScB_Click;
                mScSelectionDialog.RadScC.Click += RadScC_Click;
                mScSelectionDialog.RadScD.Click += RadScD_Click;
                mScSelectionDialog.RadScE.Click += RadScE_Click;
                mScSelectionDialog.RadScF.Click += RadScF_Click;
                mScSelectionDialog.RadScG.Click += RadScG_Click;
                mScSelectionDialog.RadScG2.Click += RadScG2_Click;
                mScSelectionDialog.RadScH.Click += RadScH_Click;
                mScSelectionDialog.RadScI.Click += RadScI_Click;
                mScSelectionDialog.RadScJ.Click += RadScJ_Click;
                mScSelectionDialog.RadScK.Click += RadScK_Click;
                mScSelectionDialog.RadScL.Click += RadScL_Click;
                mScSelectionDialog.RadScM.Click += RadScM_Click;
                mScSelectionDialog.RadScN.Click += RadScN_Click;
                mScSelectionDialog.RadScO.Click += RadScO_Click;
                mScSelectionDialog.RadScP.Click += RadScP_Click;
                mScSelectionDialog.RadScQ.Click += RadScQ_Click;
                mScSelectionDialog.RadScR.Click += RadScR_Click;
                mScSelectionDialog.RadScS.Click += RadScS_Click;
                mScSelectionDialog.RadScT.Click += RadScT_Click;
                mScSelectionDialog.RadScU.Click += RadScU_Click;
                mScSelectionDialog.RadScV.Click += RadScV_Click;
                mScSelectionDialog.RadScW.Click += RadScW_Click;
            }

            // Syncing must come before ShowDialog, because ShowDialog blocks until the modal
            // dialog closes.
            updateScSelectionDialog();
            mScSelectionDialog.ShowDialog();
        }

        [ExcludeFromCodeCoverage]
        protected void updateScSelectionDialog()
        {
            // Setting Checked from code happens while change events are suspended. Any handler
            // that checks ChangeEventsSuspended, including RadScOpt_Click, then returns early
            // instead of writing the option back.
            SuspendChangeEvents();
            // The child is read from the Tag of the view's RadTsSantaClaraOption radio. If that
            // Tag holds no ChildComposite, no radio is changed and the dialog keeps whatever it
            // showed last time.
            if (mCaseView.RadTsSantaClaraOption.Tag is ChildComposite cc)
            {
                switch (cc.NcpSantaClaraOption)
                {
                    case timeshare.SantaClaraTimeshareOption.A:
                        mScSelectionDialog.RadScA.Checked = true;
                        break;

                    case timeshare.SantaClaraTimeshareOption.B:
                        mScSelectionDialog.RadScB.Checked = true;
                        break;

                    case timeshare.SantaClaraTimeshareOption.C:
                        mScSelectionDialog.RadScC.Checked = true;
                        break;

                    case timeshare.SantaClaraTimeshareOption.D:
                        mScSelectionDialog.RadScD.Checked = true;
                        break;

                    case timeshare.SantaClaraTimeshareOption.E:
                        mScSelectionDialog.RadScE.Checked = true;
                        break;

                    case timeshare.SantaClaraTimeshareOption.F:
                        mScSelectionDialog.RadScF.Checked = true;
                        break;

                    case timeshare.SantaClaraTimeshareOption.G:
                        mScSelectionDialog.RadScG.Checked = true;
                        break;

                    case timeshare.SantaClaraTimeshareOption.G2:
                        mScSelectionDialog.RadScG2.Checked = true;
                        break;

                    case timeshare.SantaClaraTimeshareOption.H:
                        mScSelectionDialog.RadScH.Checked = true;
                        break;

                    case timeshare.SantaClaraTimeshareOption.I:
                        mScSelectionDialog.RadScI.Checked = true;
                        break;

                    case timeshare.SantaClaraTimeshareOption.J:
                        mScSelectionDialog.RadScJ.Checked = true;
                        break;

                    case timeshare.SantaClaraTimeshareOption.K:
                        mScSelectionDialog.RadScK.Checked = true;
                        break;

                    case timeshare.SantaClaraTimeshareOption.L:
                        mScSelectionDialog.RadScL.Checked = true;
                        break;

                    case timeshare.SantaClaraTimeshareOption.M:
                        mScSelectionDialog.RadScM.Checked = true;
                        break;

                    case timeshare.SantaClaraTimeshareOption.N:
                        mScSelectionDialog.RadScN.Checked = true;
                        break;

                    case timeshare.SantaClaraTimeshareOption.O:
                        mScSelectionDialog.RadScO.Checked = true;
                        break;

                    case timeshare.SantaClaraTimeshareOption.P:
                        mScSelectionDialog.RadScP.Checked = true;
                        break;

                    case timeshare.SantaClaraTimeshareOption.Q:
                        mScSelectionDialog.RadScQ.Checked = true;
                        break;

                    case timeshare.SantaClaraTimeshareOption.R:
                        mScSelectionDialog.RadScR.Checked = true;
                        break;

                    case timeshare.SantaClaraTimeshareOption.S:
                        mScSelectionDialog.RadScS.Checked = true;
                        break;

                    case timeshare.SantaClaraTimeshareOption.T:
                        mScSelectionDialog.RadScT.Checked = true;
                        break;

                    case timeshare.SantaClaraTimeshareOption.U:
                        mScSelectionDialog.RadScU.Checked = true;
                        break;

                    case timeshare.SantaClaraTimeshareOption.V:
                        mScSelectionDialog.RadScV.Checked = true;
                        break;

                    case timeshare.SantaClaraTimeshareOption.W:
                        mScSelectionDialog.RadScW.Checked = true;
                        break;

                    case timeshare.SantaClaraTimeshareOption.None:
                        mScSelectionDialog.RadScNone.Checked = true;
                        break;
                }
            }

            ResumeChangeEvents();
        }

        /// <summary>
        /// Each dialog radio handler passes one fixed enum value to RadScOpt_Click. For example,
        /// clicking RadScG2 stores SantaClaraTimeshareOption.G2 on the child.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private void RadScNone_Click(object sender, EventArgs e)
        {
            RadScOpt_Click(timeshare.SantaClaraTimeshareOption.None);
        }

        [ExcludeFromCodeCoverage]
        private void RadScW_Click(object sender, EventArgs e)
        {
            RadScOpt_Click(timeshare.SantaClaraTimeshareOption.W);
        }

        [ExcludeFromCodeCoverage]
        private void RadScV_Click(object sender, EventArgs e)
        {
            RadScOpt_Click(timeshare.SantaClaraTimeshareOption.V);
        }

        [ExcludeFromCodeCoverage]
        private void RadScU_Click(object sender, EventArgs e)
        {
            RadScOpt_Click(timeshare.SantaClaraTimeshareOption.U);
        }

        [ExcludeFromCodeCoverage]
        private void RadScT_Click(object sender, EventArgs e)
        {
            RadScOpt_Click(timeshare.SantaClaraTimeshareOption.T);
        }

        [ExcludeFromCodeCoverage]
        private void RadScS_Click(object sender, EventArgs e)
        {
            RadScOpt_Click(timeshare.SantaClaraTimeshareOption.S);
        }

        [ExcludeFromCodeCoverage]
        private void RadScR_Click(object sender, EventArgs e)
        {
            RadScOpt_Click(timeshare.SantaClaraTimeshareOption.R);
        }

        [ExcludeFromCodeCoverage]
        private void RadScQ_Click(object sender, EventArgs e)
        {
            RadScOpt_Click(timeshare.SantaClaraTimeshareOption.Q);
        }

        [ExcludeFromCodeCoverage]
        private void RadScP_Click(object sender, EventArgs e)
        {
            RadScOpt_Click(timeshare.SantaClaraTimeshareOption.P);
        }

        [ExcludeFromCodeCoverage]
        private void RadScO_Click(object sender, EventArgs e)
        {
            RadScOpt_Click(timeshare.SantaClaraTimeshareOption.O);
        }

        [ExcludeFromCodeCoverage]
        private void RadScN_Click(object sender, EventArgs e)
        {
            RadScOpt_Click(timeshare.SantaClaraTimeshareOption.N);
        }

        [ExcludeFromCodeCoverage]
        private void RadScM_Click(object sender, EventArgs e)
        {
            RadScOpt_Click(timeshare.SantaClaraTimeshareOption.M);
        }

        [ExcludeFromCodeCoverage]
        private void RadScL_Click(object sender, EventArgs e)
        {
            RadScOpt_Click(timeshare.SantaClaraTimeshareOption.L);
        }

        [ExcludeFromCodeCoverage]
        private void RadScK_Click(object sender, EventArgs e)
        {
            RadScOpt_Click(timeshare.SantaClaraTimeshareOption.K);
        }

        [ExcludeFromCodeCoverage]
        private void RadScJ_Click(object sender, EventArgs e)
        {
            RadScOpt_Click(timeshare.SantaClaraTimeshareOption.J);
        }

        [ExcludeFromCodeCoverage]
        private void RadScI_Click(object sender, EventArgs e)
        {
            RadScOpt_Click(timeshare.SantaClaraTimeshareOption.I);
        }

        [ExcludeFromCodeCoverage]
        private void RadScH_Click(object sender, EventArgs e)
        {
            RadScOpt_Click(timeshare.SantaClaraTimeshareOption.H);
        }

        [ExcludeFromCodeCoverage]
        private void RadScG2_Click(object sender, EventArgs e)
        {
            RadScOpt_Click(timeshare.SantaClaraTimeshareOption.G2);
        }

        [ExcludeFromCodeCoverage]
        private void RadScG_Click(object sender, EventArgs e)
        {
            RadScOpt_Click(timeshare.SantaClaraTimeshareOption.G);
        }

        [ExcludeFromCodeCoverage]
        private void RadScF_Click(object sender, EventArgs e)
        {
            RadScOpt_Click(timeshare.SantaClaraTimeshareOption.F);
        }

        [ExcludeFromCodeCoverage]
        private void RadScE_Click(object sender, EventArgs e)
        {
            RadScOpt_Click(timeshare.SantaClaraTimeshareOption.E);
        }

        [ExcludeFromCodeCoverage]
        private void RadScD_Click(object sender, EventArgs e)
        {
            RadScOpt_Click(timeshare.SantaClaraTimeshareOption.D);
        }

        [ExcludeFromCodeCoverage]
        private void RadScC_Click(object sender, EventArgs e)
        {
            RadScOpt_Click(timeshare.SantaClaraTimeshareOption.C);
        }

        [ExcludeFromCodeCoverage]
        private void RadScB_Click(object sender, EventArgs e)
        {
            RadScOpt_Click(timeshare.SantaClaraTimeshareOption.B);
        }

        [ExcludeFromCodeCoverage]
        private void RadScA_Click(object sender, EventArgs e)
        {
            RadScOpt_Click(timeshare.SantaClaraTimeshareOption.A);
        }

        [ExcludeFromCodeCoverage]
        private void RadScOpt_Click(timeshare.SantaClaraTimeshareOption opt)
        {
            if (ChangeEventsSuspended) return;
            if (mCaseView.RadTsSantaClaraOption.Tag is ChildComposite cc)
            {
                cc.NcpSantaClaraOption = opt;
                // Marking the case modified raises CaseModified, whose handler recalculates, so a
                // child already in the Santa Clara timeshare mode picks up the new option at once.
                NotifyCaseModified();
            }
        }

        [ExcludeFromCodeCoverage]
        private void RadTsSantaClaraOption_Click(object sender, EventArgs e)
        {
            var rad = sender as Control;
            if (ChangeEventsSuspended) return;
            var cc = rad.Tag as ChildComposite;
            if (cc != null)
            {
                // The Santa Clara option is stored under the SantaClaraOption mode. The Schedule and
                // User (fixed percentage) modes below are set by their own radios.
                cc.TimeWithNcpMode = TimeWithNcpMode.SantaClaraOption;
                NotifyCaseModifiedAndCalculate();
            }
        }

        [ExcludeFromCodeCoverage]
        private void RadTsSched_Click(object sender, EventArgs e)
        {
            var rad = sender as Control;
            if (ChangeEventsSuspended) return;
            var cc = rad.Tag as ChildComposite;
            if (cc != null)
            {
                cc.TimeWithNcpMode = TimeWithNcpMode.Schedule;
                NotifyCaseModifiedAndCalculate();
            }
        }

        [ExcludeFromCodeCoverage]
        private void RadTsFixedPct_Click(object sender, EventArgs e)
        {
            var rad = sender as Control;
            if (ChangeEventsSuspended) return;
            var cc = rad.Tag as ChildComposite;
            if (cc != null)
            {
                cc.TimeWithNcpMode = TimeWithNcpMode.User;
                NotifyCaseModifiedAndCalculate();
            }
        }

        [ExcludeFromCodeCoverage]
        private void NumKidTsPct_ValueChanged(object sender, EventArgs e)
        {
            var num = (Xceed.Editors.WinNumericTextBox)sender;
            if (ChangeEventsSuspended) return;
            if (num != null && num.Tag is ChildComposite cc)
            {
                // Value is parsed through its string form into a decimal. For example, a Value of
                // 37.5 becomes 37.5m.
                var val = num.Value != null ? decimal.Parse(num.Value.ToString()) : 0.0m;
                cc.TimeWithNcp = val;

                // Warn the user if the non-custodian's timeshare percentage exceeds 50%.
                if (val > 50)
                {
                    // The alert does not reject the value. A value of 60 is already stored on the
                    // child before the message appears, and the recalculation still follows. The
                    // check runs on every change, so typing 55 and then 56 shows the alert twice.
                    MessageBox.Show(Properties.Resources.PercentageExceededAlert, "Percentage Limit Exceeded");
                }

                NotifyCaseModifiedAndCalculate();
            }
        }

        [ExcludeFromCodeCoverage]
        private void NumTsUnits_ValueChanged(object sender, EventArgs e)
        {
            var num = (Xceed.Editors.WinNumericTextBox)sender;
            if (ChangeEventsSuspended) return;
            if (num != null && num.Tag is ChildComposite cc)
            {
                cc.DaysPerCurrentTimeUnit = num.Value != null ? decimal.Parse(num.Value.ToString()) : 0.0m;
                NotifyCaseModifiedAndCalculate();
            }
        }

        [ExcludeFromCodeCoverage]
        private void CmbNcpTimeUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cb = (ComboBox)sender;
            if (ChangeEventsSuspended) return;
            if (cb.Tag is ChildComposite cc)
            {
                // Stores the selected item's display text rather than its index. Renaming the
                // combo's items changes the string that NcpPeriodUnitStr receives.
                cc.NcpPeriodUnitStr = cb.SelectedItem.ToString();
                NotifyCaseModifiedAndCalculate();
            }
        }

        [ExcludeFromCodeCoverage]
        private void toggleDmidValue_Click(object sender, EventArgs e)
        {
            var lnk = sender as LinkLabel;
            if (lnk != null && lnk.Tag is string) toggleValue((string)lnk.Tag);
        }

        [ExcludeFromCodeCoverage]
        // For now, only implementing non-custodial sub-tacticCs that don't
        // Mess with Guideline.
        private void RadSubtacticF_Click(object sender, EventArgs e)
        {
            // Each subtactic radio passes one fixed FamilySupportCalculator.Subtactic value to
            // changeSubactic.
            changeSubactic(FamilySupportCalculator.Subtactic.f);
        }

        [ExcludeFromCodeCoverage]
        private void RadSubtacticE_Click(object sender, EventArgs e)
        {
            changeSubactic(FamilySupportCalculator.Subtactic.e);
        }

        [ExcludeFromCodeCoverage]
        private void RadSubtacticD_Click(object sender, EventArgs e)
        {
            changeSubactic(FamilySupportCalculator.Subtactic.d);
        }

        [ExcludeFromCodeCoverage]
        private void RadSubtacticC_Click(object sender, EventArgs e)
        {
            changeSubactic(FamilySupportCalculator.Subtactic.c);
        }

        [ExcludeFromCodeCoverage]
        private void RadSubtacticB_Click(object sender, EventArgs e)
        {
            changeSubactic(FamilySupportCalculator.Subtactic.b);
        }

        [ExcludeFromCodeCoverage]
        private void RadSubtacticA_Click(object sender, EventArgs e)
        {
            changeSubactic(FamilySupportCalculator.Subtactic.a);
        }

        [ExcludeFromCodeCoverage]
        protected void changeTactic(FamilySupportCalculator.Tactic t)
        {
            CaseComposite.FamilySupportSettings.Tactic = t;
            NotifyCaseModifiedAndCalculate();
        }

        [ExcludeFromCodeCoverage]
        private void RadTactic9_Click(object sender, EventArgs e)
        {
            changeTactic(FamilySupportCalculator.Tactic.T9);
        }

        [ExcludeFromCodeCoverage]
        private void RadTactic8_Click(object sender, EventArgs e)
        {
            changeTactic(FamilySupportCalculator.Tactic.T8);
        }

        [ExcludeFromCodeCoverage]
        private void RadTactic7_Click(object sender, EventArgs e)
        {
            changeTactic(FamilySupportCalculator.Tactic.T7);
        }

        [ExcludeFromCodeCoverage]
        private void RadTactic6_Click(object sender, EventArgs e)
        {
            changeTactic(FamilySupportCalculator.Tactic.T6);
        }

        [ExcludeFromCodeCoverage]
        private void RadTactic5_Click(object sender, EventArgs e)
        {
            changeTactic(FamilySupportCalculator.Tactic.T5);
        }

        [ExcludeFromCodeCoverage]
        private void RadTactic4_Click(object sender, EventArgs e)
        {
            changeTactic(FamilySupportCalculator.Tactic.T4);
        }

        [ExcludeFromCodeCoverage]
        private void RadTactic3_Click(object sender, EventArgs e)
        {
            changeTactic(FamilySupportCalculator.Tactic.T3);
        }

        [ExcludeFromCodeCoverage]
        private void RadTactic2_Click(object sender, EventArgs e)
        {
            changeTactic(FamilySupportCalculator.Tactic.T2);
        }

        [ExcludeFromCodeCoverage]
        private void RadTactic1_Click(object sender, EventArgs e)
        {
            // Only the T1 handler resets label75's font to 9 points, and it does so before
            // changing the tactic. The other tactic handlers leave that font as it is.
            mCaseView.label75.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            changeTactic(FamilySupportCalculator.Tactic.T1);
        }

        [ExcludeFromCodeCoverage]
        private void BtnRemoveChild_Click(object sender, EventArgs e)
        {
            // The child to remove comes from the button's Tag. If the Tag holds no ChildComposite,
            // the click has no effect.
            if (mCaseView.BtnRemoveChild.Tag is ChildComposite cc)
            {
                CaseComposite.RemoveChild(cc);
                NotifyCaseModifiedAndCalculate();
            }
        }

        [ExcludeFromCodeCoverage]
        private void TreKidsList_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The clicked node is compared by reference against five "add" nodes. Each one adds a
            // different kind of child: a guideline child, or a hardship or step child for p1 or
            // p2. Clicks on any other node are ignored here.
            if (e.Node == mInKidAdd)
            {
                var child = CaseComposite.AddGuidelineChild();
                NotifyCaseModifiedAndCalculate();
                // The new child is selected only after the case has been notified and
                // recalculated.
                SelectTreKidsChildNode(child);
            }
            else if (e.Node == mP1HsKidAdd)
            {
                var child = CaseComposite.AddHardshipChild(CaseComposite.p1);
                NotifyCaseModifiedAndCalculate();
                SelectTreKidsChildNode(child);
            }
            else if (e.Node == mP2HsKidAdd)
            {
                var child = CaseComposite.AddHardshipChild(CaseComposite.p2);
                NotifyCaseModifiedAndCalculate();
                SelectTreKidsChildNode(child);
            }
            else if (e.Node == mP1StepKidAdd)
            {
                var child = CaseComposite.AddStepChild(CaseComposite.p1);
                NotifyCaseModifiedAndCalculate();
                SelectTreKidsChildNode(child);
            }
            else if (e.Node == mP2StepKidAdd)
            {
                var child = CaseComposite.AddStepChild(CaseComposite.p2);
                NotifyCaseModifiedAndCalculate();
                SelectTreKidsChildNode(child);
            }
        }

        [ExcludeFromCodeCoverage]
        private void CmbKidEic_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ChangeEventsSuspended) return;
            if (mCaseView.CmbKidEic.Tag is ChildComposite cc)
            {
                // The combo's SelectedIndex is mapped by convertIndexToCreditQualMode. The item
                // order in this combo and in the CTC and CCC combos below must match what that
                // converter expects.
                cc.EnableEarnedIncomeCredit = convertIndexToCreditQualMode(mCaseView.CmbKidEic.SelectedIndex);
                NotifyCaseModifiedAndCalculate();
            }
        }

        [ExcludeFromCodeCoverage]
        private void CmbKidCtc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ChangeEventsSuspended) return;
            if (mCaseView.CmbKidCtc.Tag is ChildComposite cc)
            {
                cc.EnableChildTaxCredit = convertIndexToCreditQualMode(mCaseView.CmbKidCtc.SelectedIndex);
                NotifyCaseModifiedAndCalculate();
            }
        }

        [ExcludeFromCodeCoverage]
        private void CmbKidCcc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ChangeEventsSuspended) return;
            if (mCaseView.CmbKidCcc.Tag is ChildComposite cc)
            {
                cc.EnableChildCareCredit = convertIndexToCreditQualMode(mCaseView.CmbKidCcc.SelectedIndex);
                NotifyCaseModifiedAndCalculate();
            }
        }

        [ExcludeFromCodeCoverage]
        private void ChkHsKidDependentExemption_CheckedChanged(object sender, EventArgs e)
        {
            if (ChangeEventsSuspended) return;
            if (mCaseView.ChkHsKidDependentExemption.Tag is ChildComposite cc)
            {
                cc.HardshipExemption = mCaseView.ChkHsKidDependentExemption.Checked;
                NotifyCaseModifiedAndCalculate();
            }
        }

        [ExcludeFromCodeCoverage]
        private void NumHsKidChildCare_ValueChanged(object sender, EventArgs e)
        {
            if (ChangeEventsSuspended) return;
            if (mCaseView.NumHsKidChildCare.Tag is ChildComposite cc)
            {
                // Undo recording is suspended while the value is applied. The finally block makes
                // sure ResumeUndo runs even if the conversion or recalculation throws.
                SuspendUndo();
                try
                {
                    // The control's value passes through double before becoming a decimal. For
                    // example, 125.50 becomes 125.5m.
                    double d = (double)mCaseView.NumHsKidChildCare.Value;
                    cc.HsChildCareExpenses = Convert.ToDecimal(d);
                    NotifyCaseModifiedAndCalculate();
                }
                finally
                {
                    ResumeUndo();
                }
            }
        }

        [ExcludeFromCodeCoverage]
        private void NumHsKidChildCare_Leave(object sender, EventArgs e)
        {
            // Pairs with the ValueChanged handler. If changes were applied while undo was
            // suspended (DidSkippedUndos), ReplaceUndoPoint runs once when focus leaves, instead
            // of once per value change.
            if (DidSkippedUndos)
            {
                ReplaceUndoPoint();
            }
        }

        [ExcludeFromCodeCoverage]
        private void NumHsKidFactor_ValueChanged(object sender, EventArgs e)
        {
            if (ChangeEventsSuspended) return;
            if (mCaseView.NumHsKidFactor.Tag is ChildComposite cc)
            {
                SuspendUndo();
                try
                {
                    // HardshipValue is stored as a double. As with the child-care field, undo is
                    // suspended around the write and settled in the matching Leave handler.
                    cc.HardshipValue = (double)mCaseView.NumHsKidFactor.Value;
                    NotifyCaseModifiedAndCalculate();
                }
                finally
                {
                    ResumeUndo();
                }
            }
        }

        [ExcludeFromCodeCoverage]
        private void NumHsKidFactor_Leave(object sender, EventArgs e)
        {
            if (DidSkippedUndos)
            {
                ReplaceUndoPoint();
            }
        }

        [ExcludeFromCodeCoverage]
        private void NumHsKidFactor_Validated(object sender, EventArgs e)
        {
            // Clears the error icon by setting an empty message. This runs only after Validating
            // has passed.
            MainForm.MainErrorProvider.SetError(mCaseView.NumHsKidFactor, "");
        }

        [ExcludeFromCodeCoverage]
        private void NumHsKidFactor_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The accepted range is 0.0 to 1.0, inclusive. A value of 1.0 passes; 1.2 or -0.1
            // cancels validation, which keeps focus on the control and shows the error. Validation
            // runs on focus loss, after ValueChanged has already handled each value.
            if ((double)mCaseView.NumHsKidFactor.Value > 1.0 ||
                (double)mCaseView.NumHsKidFactor.Value < 0.0)
            {
                e.Cancel = true;
                MainForm.MainErrorProvider.SetError(mCaseView.NumHsKidFactor,
                    string.Format("The hardship value must be between {0} and {1}, inclusive.",
                        0.0, 1.0));
            }
        }

        [ExcludeFromCodeCoverage]
        private void CmbKidCustodian_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ChangeEventsSuspended) return;
            if (mCaseView.CmbKidCustodian.Tag is ChildComposite cc)
            {
                // The combo index is mapped to a parent, and that parent's Partner is stored as
                // the child's RawCustodian.
                Partner par = convertIndexToParent(mCaseView.CmbKidCustodian.SelectedIndex).Partner;
                cc.RawCustodian = par;
                ChildComposite chcmp = ((ChildComposite)mCaseView.CmbKidCustodian.Tag);
                // The child's settings are looked up in the case's ChildSettings, keyed by the
                // child, after the custodian has been set. The dependent-exemption override is
                // then applied for the new custodian before the recalculation.
                IChildSettings childSetting = chcmp.Case.ChildSettings[chcmp.Child];
                CaseComposite.OverrideReleaseDependentExemption(par, childSetting);
                NotifyCaseModifiedAndCalculate();
            }
        }

        [ExcludeFromCodeCoverage]
        private void DtpKidDob_ValueChanged(object sender, EventArgs e)
        {
            if (ChangeEventsSuspended) return;
            if (mCaseView.DtpKidDob.Tag is ChildComposite cc)
            {
                // Stores the picker's full DateTime value on the child as RawDateOfBirth, then
                // recalculates.
                cc.RawDateOfBirth = mCaseView.DtpKidDob.Value;
                NotifyCaseModifiedAndCalculate();
            }
        }
        #endregion
    }
}
