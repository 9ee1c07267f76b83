using System;
using System.Drawing;
using System.Windows.Forms;
using west.support;
using west.util;
using Xceed.Editors;

namespace dissomaster.WinForms
{
    /// <summary>
    /// The case screen's qualified business income deduction page: the deduction of each partner,
    /// entered by the user for the case's display period.
    /// </summary>
    public class QbidView : UserControl
    {
        public delegate void DataChangedHandler();

        private CaseModel mModel;
        private bool mLoading;
        private readonly Label[] mNames = new Label[2];
        private readonly WinNumericTextBox[] mAmounts = new WinNumericTextBox[2];

        /// <summary>Raised after the user changed a deduction.</summary>
        public event DataChangedHandler DataChanged;

        public QbidView()
        {
            var table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Top, Padding = new Padding(6) };
            table.Controls.Add(new Label { Text = "Qualified business income deduction", AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
            table.SetColumnSpan(table.Controls[0], 2);
            for (int i = 0; i < 2; i++)
            {
                mNames[i] = new Label { Text = "Party " + (i + 1), AutoSize = true, Margin = new Padding(3, 6, 3, 3) };
                mAmounts[i] = new WinNumericTextBox { Width = 110, Height = 22 };
                int idx = i;
                mAmounts[i].ValueChanged += (s, e) => Amount_ValueChanged(idx);
                table.Controls.Add(mNames[i]);
                table.Controls.Add(mAmounts[i]);
            }
            Controls.Add(table);
        }

        /// <summary>The case model whose partners' deductions are shown and edited.</summary>
        public CaseModel DataModel
        {
            get { return mModel; }
            set
            {
                mModel = value;
                RefreshData();
            }
        }

        /// <summary>Shows the partners' names and deductions from the model.</summary>
        public void RefreshData()
        {
            if (mModel == null) return;
            mLoading = true;
            try
            {
                var composite = new SupportCaseComposite(mModel.SupportCase);
                for (int i = 0; i < 2; i++)
                {
                    PartnerComposite p = composite.Partners[i];
                    mNames[i].Text = p.NameOrRole;
                    mAmounts[i].Value = System.Math.Round(p.QualifiedBusinessIncomeDeduction);
                }
            }
            finally
            {
                mLoading = false;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible) RefreshData();
        }

        private void Amount_ValueChanged(int index)
        {
            if (mLoading || mModel == null) return;
            var composite = new SupportCaseComposite(mModel.SupportCase);
            composite.Partners[index].QualifiedBusinessIncomeDeduction = mAmounts[index].Value ?? 0M;
            DataChanged?.Invoke();
        }
    }
}
