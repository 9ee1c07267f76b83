using System;
using System.Globalization;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xceed.Grid;

namespace dissomaster
{
    public partial class CaseView2
    {
        private GridControl mResultsGrid;

        /// <summary>
        /// Shows the case results (guideline and proposed support, and each party's cash flow) in a
        /// grid on the results page, from the JSON the result pages are fed with. The grid is used
        /// only where the web panes have no HTML engine (their Document stays null, as under Mono);
        /// elsewhere the results page shows them.
        /// </summary>
        public void ShowResults(string resultsJson)
        {
            if (resultsJson == null || WebResults.Document != null) return;
            JObject results;
            try
            {
                results = JObject.Parse(resultsJson);
            }
            catch (Newtonsoft.Json.JsonException)
            {
                return;
            }
            if (mResultsGrid == null)
            {
                mResultsGrid = new GridControl { Dock = DockStyle.Fill };
                mResultsGrid.Columns.Add(new Column("item", typeof(string)) { Width = 260, ReadOnly = true });
                mResultsGrid.Columns.Add(new Column("p1", typeof(string)) { Width = 110, ReadOnly = true, HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right });
                mResultsGrid.Columns.Add(new Column("p2", typeof(string)) { Width = 110, ReadOnly = true, HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right });
                // In a narrow pane (the Classic theme's results column) the item column gives way, so both parties' figures stay in view.
                mResultsGrid.Resize += (s, e) => mResultsGrid.Columns["item"].Width = Math.Min(260, mResultsGrid.ClientSize.Width - 2 * 110 - SystemInformation.VerticalScrollBarWidth);
                // The grid takes the results page's second row; the empty web pane's row is closed.
                TlpResults.RowCount = 2;
                TlpResults.RowStyles[0].SizeType = SizeType.Absolute;
                TlpResults.RowStyles[0].Height = 0;
                TlpResults.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
                TlpResults.Controls.Add(mResultsGrid, 0, 1);
            }
            mResultsGrid.BeginInit();
            foreach (DataRow r in mResultsGrid.DataRows) r.Remove();
            AddBlock(results["guideline"] as JObject, "Guideline");
            AddBlock(results["optimized"] as JObject, "Proposed");
            mResultsGrid.EndInit();
        }

        private ListBox mTaxDataList;

        /// <summary>
        /// Shows the loaded tax data (the JSON the tax data page is fed with) as indented lines on the
        /// tax data page, where the web panes have no HTML engine (as under Mono).
        /// </summary>
        public void ShowTaxData(string taxDataJson)
        {
            if (taxDataJson == null || webTaxData.Document != null) return;
            string text;
            try
            {
                text = JToken.Parse(taxDataJson).ToString(Newtonsoft.Json.Formatting.Indented);
            }
            catch (Newtonsoft.Json.JsonException)
            {
                text = taxDataJson;
            }
            if (mTaxDataList == null)
            {
                mTaxDataList = new ListBox { Dock = DockStyle.Fill, HorizontalScrollbar = true, IntegralHeight = false };
                Control page = webTaxData.Parent;
                page.Controls.Remove(webTaxData);
                page.Controls.Add(mTaxDataList);
            }
            mTaxDataList.BeginUpdate();
            mTaxDataList.Items.Clear();
            mTaxDataList.Items.AddRange(text.Replace("\r\n", "\n").Split('\n'));
            mTaxDataList.EndUpdate();
        }

        private void AddBlock(JObject block, string title)
        {
            if (block == null) return;
            // Family support tactics write their figures under "familysupport", guideline results under "guideline".
            JToken body = block["guideline"] ?? block["familysupport"];
            JToken r = body?["results"];
            JArray partners = body?.SelectToken("couple.partners") as JArray;
            string[] names = { (string)partners?[0]?["name"] ?? "Party 1", (string)partners?[1]?["name"] ?? "Party 2" };
            AddRow(string.Format("{0} ({1}, {2})", title, (string)r?["period"], (string)block["taxyear"]), names[0], names[1], true);
            if (r?["deductible"] != null)
            {
                AddSupportRow("Deductible support", r["deductible"], r["deductiblePayor"]);
                AddSupportRow("Non-deductible support", r["nondeductible"], r["nondeductiblePayor"]);
            }
            else
            {
                AddSupportRow("Child support", r?["childsupport"], r?["csPayor"]);
                AddSupportRow("Spousal support (" + (string)r?["ssmethod"] + ")", r?["spousalsupport"], r?["ssPayor"]);
            }
            AddSupportRow("Total support", r?["total"], r?["totalPayor"]);
            if (block["tactic"] != null) AddRow("Tactic", (string)block["tactic"], "", false);
            JArray finances = body?.SelectToken("finances.partners") as JArray;
            if (finances == null) return;
            string[][] lines =
            {
                new[] { "Net income (GNI)", "intResults.gni" },
                new[] { "Net income for child support", "intResults.csGni" },
                new[] { "Taxes", "taxDetails.totalTaxes" },
                new[] { "Support paid (+) / received (-)", "intResults.paymentCost" },
                new[] { "Net spendable income", "intResults.nsi" },
                new[] { "% of combined net spendable income", "intResults.percentOfCombinedNsi" },
            };
            foreach (string[] line in lines)
            {
                if (finances[0]?.SelectToken(line[1]) == null && finances[1]?.SelectToken(line[1]) == null) continue;
                AddRow("  " + line[0], Format(finances[0]?.SelectToken(line[1])), Format(finances[1]?.SelectToken(line[1])), false);
            }
        }

        private void AddSupportRow(string label, JToken amount, JToken payor)
        {
            int index = payor == null || payor.Type != JTokenType.Integer ? -1 : (int)payor;
            AddRow(label, index == 0 ? Format(amount) : "", index == 1 ? Format(amount) : "", false);
        }

        private static string Format(JToken value)
        {
            if (value == null || value.Type == JTokenType.Null) return "";
            if (value.Type == JTokenType.Integer || value.Type == JTokenType.Float)
            {
                decimal d = value.Value<decimal>();
                return d == Math.Round(d) ? d.ToString("#,0", CultureInfo.CurrentCulture) : d.ToString("#,0.##", CultureInfo.CurrentCulture);
            }
            return value.ToString();
        }

        private void AddRow(string label, string p1, string p2, bool heading)
        {
            DataRow row = mResultsGrid.DataRows.AddNew();
            row.Cells[0].Value = label;
            row.Cells[1].Value = p1;
            row.Cells[2].Value = p2;
            if (heading)
            {
                row.Font = new System.Drawing.Font(mResultsGrid.Font, System.Drawing.FontStyle.Bold);
                row.BackColor = System.Drawing.Color.FromArgb(235, 248, 254);
            }
        }
    }
}
