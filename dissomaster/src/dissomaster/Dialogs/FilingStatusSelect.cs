/*
 * Builds a modal dialog with one group of radio buttons per party, each listing the filing
 * statuses of FedChoices, with a leading "Same as federal" entry when the dialog edits the state
 * status. Each party's buttons start on the status IsCurrent finds stored, which mInitial
 * remembers. OK runs Apply, which passes each changed choice to the case controller's setters and
 * then recalculates the case once. The two public subclasses only fix the title and whether the
 * state status is edited.
 */
using System.Drawing;
using System.Windows.Forms;
using west.forms;
using west.support;
using west.tax.us;
using west.util;

namespace dissomaster
{
    /// <summary>
    /// Chooses the federal filing status of each party. The married statuses say whom the party is
    /// married to: the other party of the case, or a new spouse.
    /// </summary>
    public class FedFilingStatusSelect : FilingStatusSelectBase
    {
        public FedFilingStatusSelect(DmCaseViewController controller)
            : base(controller, "Federal filing status", false)
        {
        }
    }

    /// <summary>
    /// Chooses the California filing status of each party, or the federal one.
    /// </summary>
    public class StateFilingStatusSelect : FilingStatusSelectBase
    {
        public StateFilingStatusSelect(DmCaseViewController controller)
            : base(controller, "California filing status", true)
        {
        }
    }

    /// <summary>The filing status dialog of both parties; OK applies the choices and recalculates.</summary>
    public class FilingStatusSelectBase : Form
    {
        /// <summary>One choice of the dialog: a filing status, with whom a married party is married.</summary>
        private class Choice
        {
            public string Text;
            public FilingStatus Status;
            /// <summary>
            /// Null for statuses where the spouse does not matter; IsCurrent then accepts whatever
            /// MfjType is stored.
            /// </summary>
            public MfjType? Mfj;
            /// <summary>
            /// Set only on the state dialog's first entry; such a choice carries no Status.
            /// </summary>
            public bool UseFederal;
        }

        /// <summary>
        /// Shared by both parties and both dialogs; the two married statuses each come twice, told
        /// apart by Mfj: In for the other party, Out for a new spouse.
        /// </summary>
        private static readonly Choice[] FedChoices =
        {
            new Choice { Text = "Single", Status = FilingStatus.Single },
            new Choice { Text = "Head of household", Status = FilingStatus.HeadOfHousehold },
            new Choice { Text = "Married filing jointly with the other party", Status = FilingStatus.MarriedFilingJoint, Mfj = MfjType.In },
            new Choice { Text = "Married filing separately from the other party", Status = FilingStatus.MarriedFilingSeparate, Mfj = MfjType.In },
            new Choice { Text = "Married filing jointly with a new spouse", Status = FilingStatus.MarriedFilingJoint, Mfj = MfjType.Out },
            new Choice { Text = "Married filing separately from a new spouse", Status = FilingStatus.MarriedFilingSeparate, Mfj = MfjType.Out },
            new Choice { Text = "Surviving spouse", Status = FilingStatus.SurvivingSpouse },
        };

        private readonly DmCaseViewController mController;
        /// <summary>
        /// True edits the California status and offers "Same as federal"; false edits the federal
        /// status.
        /// </summary>
        private readonly bool mState;
        /// <summary>
        /// Per party (index 0 for p1, 1 for p2), the buttons in the order of Choices, so the same
        /// index gives the same choice.
        /// </summary>
        private readonly RadioButton[][] mRadios = new RadioButton[2][];
        /// <summary>
        /// Button checked when the dialog opened; stays null for a party whose stored status
        /// matches no choice.
        /// </summary>
        private readonly RadioButton[] mInitial = new RadioButton[2];

        public FilingStatusSelectBase(DmCaseViewController controller, string title, bool state)
        {
            mController = controller;
            mState = state;
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            var layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            SupportCaseComposite c = controller.CaseComposite;
            PartnerComposite[] partners = { c.p1, c.p2 };
            for (int i = 0; i < 2; i++)
            {
                var box = new GroupBox { Text = partners[i].NameOrRole, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
                // Each party's buttons sit in their own FlowLayoutPanel, so WinForms keeps one
                // button checked per party without tying the two parties together.
                var flow = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Location = new Point(6, 18), WrapContents = false };
                var choices = Choices;
                mRadios[i] = new RadioButton[choices.Length];
                for (int j = 0; j < choices.Length; j++)
                {
                    mRadios[i][j] = new RadioButton { Text = choices[j].Text, Tag = choices[j], AutoSize = true, Checked = IsCurrent(partners[i], choices[j]) };
                    // Status and Mfj pairs are distinct among the choices, so at most one button
                    // per party starts checked and becomes its initial choice.
                    if (mRadios[i][j].Checked) mInitial[i] = mRadios[i][j];
                    flow.Controls.Add(mRadios[i][j]);
                }
                box.Controls.Add(flow);
                layout.Controls.Add(box, i, 0);
            }
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            // Apply runs in the OK button's Click handler, before the form closes with
            // DialogResult.OK; Cancel applies nothing.
            ok.Click += (s, e) => Apply();
            var buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            layout.Controls.Add(buttons, 0, 1);
            layout.SetColumnSpan(buttons, 2);
            Controls.Add(layout);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private Choice[] Choices
        {
            get
            {
                // The federal dialog returns the shared array itself; the state dialog builds a
                // new array on each call, with "Same as federal" at index 0.
                if (!mState) return FedChoices;
                var list = new System.Collections.Generic.List<Choice> { new Choice { Text = "Same as federal", UseFederal = true } };
                list.AddRange(FedChoices);
                return list.ToArray();
            }
        }

        private bool IsCurrent(PartnerComposite p, Choice choice)
        {
            // While the party's state status is not split from the federal one, only "Same as
            // federal" counts as current.
            if (mState && !p.SplitFilingStatus) return choice.UseFederal;
            if (choice.UseFederal) return false;
            FilingStatus fs = mState ? p.RawStateFilingStatus : p.RawFilingStatus;
            MfjType mfj = mState ? p.StateMfjType : p.MfjType;
            // Example: a party stored as MarriedFilingJoint with MfjType.Out matches "jointly with
            // a new spouse" but not "jointly with the other party"; Single matches whatever
            // MfjType is stored.
            return fs == choice.Status && (choice.Mfj == null || choice.Mfj == mfj);
        }

        private void Apply()
        {
            SupportCaseComposite c = mController.CaseComposite;
            PartnerComposite[] partners = { c.p1, c.p2 };
            bool changed = false;
            // Per party, the first checked button decides; the break statements end the scan
            // whether or not it was applied.
            for (int i = 0; i < 2; i++)
            {
                foreach (RadioButton r in mRadios[i])
                {
                    if (!r.Checked) continue;
                    var choice = (Choice)r.Tag;
                    // A party whose choice was left as it was is not set again: the other party's
                    // new status may already have changed it to a compatible one (e.g. joint filing).
                    if (mInitial[i] == r || IsCurrent(partners[i], choice)) break;
                    changed = true;
                    if (choice.UseFederal)
                        mController.SetUseFedFilingStatus(partners[i]);
                    else if (mState)
                    {
                        // Choices with an Mfj pass it to the setter; the others use the overload
                        // without one.
                        if (choice.Mfj.HasValue) mController.SetStateFilingStatus(partners[i], choice.Status, choice.Mfj.Value);
                        else mController.SetStateFilingStatus(partners[i], choice.Status);
                    }
                    else
                    {
                        if (choice.Mfj.HasValue) mController.SetFilingStatus(partners[i], choice.Status, choice.Mfj.Value);
                        else mController.SetFilingStatus(partners[i], choice.Status);
                    }
                    break;
                }
            }
            // One calculation after both parties are set, and none when nothing changed.
            if (changed) mController.calculate();
        }
    }
}
