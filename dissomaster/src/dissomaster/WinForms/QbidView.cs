using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using west.support;
using west.tax;
using west.util;
using Xceed.Editors;

namespace dissomaster.WinForms
{
    /// <summary>
    /// The case screen's qualified business income page: each partner's businesses, one QBI deduction
    /// worksheet a business, with the inputs the federal calculators and the QBI worksheet report read.
    /// Once a partner has a business, the worksheets replace the deduction entered on the Case tab.
    /// </summary>
    public class QbidView : UserControl
    {
        public delegate void DataChangedHandler();

        private static readonly string[] Labels = { "Business name", "Qualified business income", "Specified service business", "W-2 wages",
            "Unadjusted basis of property", "REIT dividends", "Qualified cooperative dividends" };

        private CaseModel mModel;
        private readonly GroupBox[] mGroups = new GroupBox[2];
        private readonly TableLayoutPanel[] mTables = new TableLayoutPanel[2];
        private readonly List<QualifiedBusinessIncomeDeduction>[] mShown = new List<QualifiedBusinessIncomeDeduction>[2];

        /// <summary>The buttons that add a business to the first and the second partner.</summary>
        public readonly Button[] BtnAddBusiness = new Button[2];

        /// <summary>Raised after the user changed a partner's businesses.</summary>
        public event DataChangedHandler DataChanged;

        public QbidView()
        {
            var page = new TableLayoutPanel { ColumnCount = 1, AutoScroll = true, Dock = DockStyle.Fill };
            page.Controls.Add(new Label { Text = "Each party's businesses for the qualified business income deduction (yearly amounts).", AutoSize = true, Margin = new Padding(3, 6, 3, 3) });
            for (int i = 0; i < 2; i++)
            {
                int idx = i;
                mTables[i] = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Dock = DockStyle.Top };
                BtnAddBusiness[i] = new Button { Text = "Add business", AutoSize = true };
                BtnAddBusiness[i].Click += (s, e) => AddBusiness(idx);
                mGroups[i] = new GroupBox { Text = "Party " + (i + 1), AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Dock = DockStyle.Top };
                mGroups[i].Controls.Add(mTables[i]);
                page.Controls.Add(mGroups[i]);
            }
            Controls.Add(page);
        }

        /// <summary>The case model whose partners' businesses are shown and edited.</summary>
        public CaseModel DataModel
        {
            get { return mModel; }
            set
            {
                mModel = value;
                RefreshData();
            }
        }

        /// <summary>
        /// Shows the partners' names and businesses from the model. A partner's rows are built again
        /// only when the model holds other worksheets than those shown (a business added or removed,
        /// an undo, another case), so a box being typed in keeps the focus.
        /// </summary>
        public void RefreshData()
        {
            if (mModel == null) return;
            var composite = new SupportCaseComposite(mModel.SupportCase);
            for (int i = 0; i < 2; i++)
            {
                PartnerComposite p = composite.Partners[i];
                mGroups[i].Text = p.NameOrRole;
                List<QualifiedBusinessIncomeDeduction> worksheets = p.Partner.QbidWorksheets;
                if (mShown[i] == null || !mShown[i].SequenceEqual(worksheets)) ShowBusinesses(i, worksheets);
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible) RefreshData();
        }

        private void ShowBusinesses(int index, List<QualifiedBusinessIncomeDeduction> worksheets)
        {
            TableLayoutPanel t = mTables[index];
            t.SuspendLayout();
            t.Controls.Clear();
            for (int b = 0; b < worksheets.Count; b++)
                AddBusinessRows(t, worksheets, worksheets[b], "Business " + (b + 1));
            t.Controls.Add(BtnAddBusiness[index]);
            t.ResumeLayout();
            mShown[index] = new List<QualifiedBusinessIncomeDeduction>(worksheets);
        }

        /// <summary>One business: a heading with its Remove button, then its inputs, each written to the worksheet as it is edited.</summary>
        private void AddBusinessRows(TableLayoutPanel t, List<QualifiedBusinessIncomeDeduction> worksheets, QualifiedBusinessIncomeDeduction ws, string heading)
        {
            var name = new TextBox { Name = "BusinessName", Text = ws.BusinessName, Width = 160 };
            name.TextChanged += (s, e) => { ws.BusinessName = name.Text; OnDataChanged(); };
            var service = new CheckBox { Name = "IsServiceBusiness", Checked = ws.IsServiceBusiness, AutoSize = true };
            service.CheckedChanged += (s, e) => { ws.IsServiceBusiness = service.Checked; OnDataChanged(); };
            var remove = new Button { Text = "Remove business", AutoSize = true };
            remove.Click += (s, e) => { worksheets.Remove(ws); RefreshData(); OnDataChanged(); };
            Control[] inputs =
            {
                name,
                NewNumber("QualifiedBusinessIncome", ws.QualifiedBusinessIncome, v => ws.QualifiedBusinessIncome = v),
                service,
                NewNumber("BusinessWages", ws.BusinessWages, v => ws.BusinessWages = v),
                NewNumber("UnadjustedTaxBasisInProperty", ws.UnadjustedTaxBasisInProperty, v => ws.UnadjustedTaxBasisInProperty = v),
                NewNumber("QbiREIT", ws.QbiREIT, v => ws.QbiREIT = v),
                NewNumber("QualifiedCooperativeDividends", ws.QualifiedCooperativeDividends, v => ws.QualifiedCooperativeDividends = v)
            };
            t.Controls.Add(new Label { Text = heading, AutoSize = true, Font = new Font(Font, FontStyle.Bold), Margin = new Padding(3, 9, 3, 3) });
            t.Controls.Add(remove);
            for (int r = 0; r < inputs.Length; r++)
            {
                t.Controls.Add(new Label { Text = Labels[r], AutoSize = true, Margin = new Padding(3, 6, 3, 3) });
                t.Controls.Add(inputs[r]);
            }
        }

        private WinNumericTextBox NewNumber(string name, decimal value, Action<decimal> store)
        {
            var box = new WinNumericTextBox { Name = name, Width = 100, Height = 22, Value = value };
            box.ValueChanged += (s, e) => { store(box.Value ?? 0M); OnDataChanged(); };
            return box;
        }

        private void AddBusiness(int index)
        {
            new SupportCaseComposite(mModel.SupportCase).Partners[index].Partner.QbidWorksheets.Add(new QualifiedBusinessIncomeDeduction());
            RefreshData();
            OnDataChanged();
        }

        private void OnDataChanged()
        {
            DataChanged?.Invoke();
        }
    }
}
