/*
 * Lays out a one-page DissoMaster PDF report with DynamicPDF: a header from the base class, then
 * three borderless tables side by side. The left table holds input data, the middle one holds
 * guideline and proposed support results, and the right one holds the cash-flow analysis followed
 * by a list of changed settings. Generate fixes the report period on the shared case data first,
 * then fills each table through helper methods that read mCaseData. Input and cash-flow figures
 * come from line generators as string arrays, which addToTable turns into rows. The
 * changed-settings list is added last, after the right table is already on the page, so it can
 * detect page overflow and cut itself short.
 */
using System.Collections.Generic;
using System.Linq;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using west.support.state;
using west.support;
using west.util;
using west.tax.us;
using NLog;
using west.tax;
using System;
using west.support.state.ca;
using west.familysupport;

namespace west.reports
{
	internal class DissoMasterScreenReport : DissomasterReportBase
	{
		/// <summary>
		/// Report period used for the template title, the first-page subtitle and
		/// mCaseData.TargetPeriod. It stays Monthly unless the four-argument constructor supplies
		/// another period.
		/// </summary>
		TimePeriod mReportPeriod = TimePeriod.Monthly;
		public DissoMasterScreenReport(CaseReportComposite data, string dmver, string caseFilepath)
			: base(data, dmver, caseFilepath)
		{
			init();
		}
		public DissoMasterScreenReport(CaseReportComposite data, string dmver, string caseFilepath, TimePeriod reportPeriod)
			: base(data, dmver, caseFilepath)
		{
			mReportPeriod = reportPeriod;
			init();
		}

		/// <summary>
		/// Runs after the base constructor, so these layout values replace whatever the base set.
		/// The three column widths and colors are for one label column and two partner columns; the
		/// label column has no color.
		/// </summary>
		private void init()
		{
			mDefaultVSpacing = 7;
			mDefaultColWidths = new float[] { 351.36f, 94.32f, 94.32f };
			mDefaultColColors = new string[] { null, mDefaultP1Color, mDefaultP2Color };
			mHeaderSectionFontSize = 9;
		}

		/// <summary>
		/// Each inner array becomes one row, in order. The first cell keeps the table's default
		/// alignment and every later cell is right-aligned, so a line {"Wages", "5,000", "4,200"}
		/// shows a left label and two right-aligned figures. An empty outer array adds no rows, and
		/// inner arrays of different lengths give rows with different cell counts.
		/// </summary>
		void addToTable(Table tbl, string[][] data)
		{
			foreach (string[] line in data)
			{
				Row row = tbl.Rows.Add();
				for (int i = 0; i < line.Length; i++)
				{
					string col = line[i];
					Cell newCell = row.Cells.Add(col);
					if (i > 0) newCell.Align = CellAlign.Right;
				}
			}
		}

		string getPayorName(PartnerComposite p)
		{
			return p.NameOrRole;
		}
		
		/// <summary>
		/// Uses guideline results when isGuideline is true and optimized results otherwise. It
		/// lists the support roles this partner pays in the fixed order SS, CS, Add, so a partner
		/// paying spousal and add-on support gets "SS, Add", and a partner paying nothing gets an
		/// empty string.
		/// </summary>
		string getPayorLine(PartnerComposite p, bool isGuideline)
		{
			string ss = string.Empty;
			string cs = string.Empty;
			string addon = string.Empty;

			IGdlSupportResults r = isGuideline ? this.mCaseData.GdlResults : this.mCaseData.OptResults;

			
			ss = p.EqualsPartner(r.SsPayor)?"SS":"";
			cs = p.EqualsPartner(r.CsPayor)?"CS":"";
			addon = p.EqualsPartner(r.AddonPayor)?"Add":"";

			List<string> payorCodes = new List<string>();
			foreach (string s in new string[] { ss, cs, addon })
			{
				if (!string.IsNullOrEmpty(s)) payorCodes.Add(s);
			}

			return string.Join(", ", payorCodes.ToArray());
		}

		string getPayorText(PartnerComposite p, bool isGuideline)
		{
			IGdlSupportResults r = isGuideline ? this.mCaseData.GdlResults : this.mCaseData.OptResults;

			// Gives an empty string when there is no total-support payor at all; otherwise the
			// partner is "Payor" if it matches that payor and "Payee" in every other case.
			return r.TotalSupportPayor==null?string.Empty:(p.EqualsPartner(r.TotalSupportPayor)?"Payor":"Payee");
		}

        public override void Generate(ceTe.DynamicPDF.Document doc)
        {
			// The target period is set on the case data before base.Generate runs and before any
			// figure is read below.
			mCaseData.TargetPeriod = this.mReportPeriod;
            base.Generate(doc);

			// The section title carries the period, for example "DissoMaster Report (Monthly)".
			Template template = createFormTemplate(string.Format("DissoMaster Report ({0})", this.mReportPeriod));
			doc.Sections.Begin(template);

			Page newPage = null;

			Table headerTable = null;

			// addFirstPage hands back the header table through the out parameter, and its position
			// is needed below to place the three column tables under it.
			newPage = addFirstPage(doc, "DISSOMASTER REPORT", this.mCaseData.Year.ToString() + ", " + this.mReportPeriod.ToString(), true, out headerTable);
			newPage.Dimensions.LeftMargin = 15.25f;
			newPage.Dimensions.RightMargin = 15.25f;

			// Columns start one spacing below the header and stop one spacing above the footer;
			// with a header ending at 100, mFooterTop at 700 and spacing 7, colY is 107 and
			// colHeight is 700 - 107 - 7 = 586.
			float colY = headerTable.Y + headerTable.Height + mDefaultVSpacing;
			float colHeight = mFooterTop - colY - mDefaultVSpacing;

			// Left table at x 0 (width 223.2), middle at x 226.49 (width 115.2), right at x 366
			// (width 230.4); all three share the same top and height.
			Table resultLeftOfTable = new Table(0f, colY, 223.2f, colHeight);
			Table resultsTable = new Table(226.49f, colY, 96f*1.2f, colHeight);
			Table resultRightOfTable = new Table(366, colY, 96f * 1.2f * 2, colHeight);

			foreach(Table t in new Table[]{resultLeftOfTable, resultsTable, resultRightOfTable}){
				t.BorderWidth = 0f;
				// Font size is the base data size plus the case's relative size, so one case
				// setting scales all three tables together.
				t.FontSize = mDataFontSize+ this.mCaseData.RelativeReportFontSize;
			}

			// One 126-point label column followed by two 47.52-point partner columns.
			resultLeftOfTable.Columns.Add(126f);
			resultLeftOfTable.Columns.Add(39.6f*1.2f);
			resultLeftOfTable.Columns.Add(39.6f * 1.2f);

			resultsTable.Columns.Add(90);
			resultsTable.Columns.Add(46.8f);

			resultRightOfTable.Columns.Add(90);
			resultRightOfTable.Columns.Add(46.8f);
			resultRightOfTable.Columns.Add(46.8f);

			// input + footers
			Row inputHeader = resultLeftOfTable.Rows.Add();
			inputHeader.Font = Font.HelveticaBold;
			inputHeader.TextColor = RgbColor.Blue;
			inputHeader.Align = CellAlign.Center;
			inputHeader.Cells.Add("Input Data");
			
			foreach (BasePartnerReportComposite c in this.mCaseData.PartnerCompositeList)
			{
				// Each partner name goes into a bold, blue, right-aligned text area in the header
				// row. Its height is set to the measured required height, and its width is then
				// trimmed to the first partner column's width minus 2.
				TextArea partnerTextArea = new TextArea(c.NameOrRole, 0f, 0f, resultLeftOfTable.Width, inputHeader.ActualRowHeight, inputHeader.Font, resultLeftOfTable.FontSize, TextAlign.Right, inputHeader.TextColor);

				partnerTextArea.Height = partnerTextArea.GetRequiredHeight();
				partnerTextArea.Width = resultLeftOfTable.Columns[1].Width - 2f;
				inputHeader.Cells.Add(partnerTextArea);

			}
			
			// Input lines are appended under the header after HideNonInputtedLines has filtered
			// them in makeInputLines.
			addToTable(resultLeftOfTable, makeInputLines());

			//guideline + cashflow

			// st or basic support
			Row supportSectionHeader = resultsTable.Rows.Add();
			Cell tmpCell = supportSectionHeader.Cells.Add(string.Format("Guideline ({0})", this.mCaseData.Year));
			tmpCell.Align = CellAlign.Center;
			tmpCell.ColumnSpan = 2;
			tmpCell.TextColor = RgbColor.Blue;
			tmpCell.Font = Font.HelveticaBold;

			// nets, whether adjusted or not
			Row netHeader = resultsTable.Rows.Add();
			// The nets count as adjusted whenever the spousal support adjustment method is
			// anything other than None.
			string nethdr = "Nets " + (this.mCaseData.SSAdjustmentMethod != west.support.state.SSAdjustmentMethod.None ?" (adjusted)" : "(unadjusted)");
			Cell netHeaderCell =netHeader.Cells.Add( nethdr, 2);
			netHeaderCell.ColumnSpan = 2;
			netHeaderCell.TextColor = RgbColor.Blue;
			netHeaderCell.Font = Font.HelveticaBold;

			Row p1NetRow = resultsTable.Rows.Add();
			p1NetRow.Cells.Add(this.mCaseData.p1.NameOrRole);
			// Each partner's net is its SsGni, and the total row adds the two, for example 5,000 +
			// 3,000 gives 8,000 before Report.format.
			Cell p1NetCell = p1NetRow.Cells.Add(Report.format(this.mCaseData.P1ReportComposite.SsGni));
			p1NetCell.Align = CellAlign.Right;

			Row p2NetRow = resultsTable.Rows.Add();
			p2NetRow.Cells.Add(this.mCaseData.p2.NameOrRole);
			Cell p2NetCell = p2NetRow.Cells.Add(Report.format(this.mCaseData.P2ReportComposite.SsGni));
			p2NetCell.Align = CellAlign.Right;

			Row totalNetRow = resultsTable.Rows.Add();
			totalNetRow.Cells.Add("Total");
			Cell totalNetCell = totalNetRow.Cells.Add(Report.format(this.mCaseData.P1ReportComposite.SsGni + this.mCaseData.P2ReportComposite.SsGni));
			totalNetCell.Align = CellAlign.Right;

			// support payor if there is one
			Row supportPayorHeader = resultsTable.Rows.Add() ;

			string supPayHdrStr = "Support";
			// Reading the deductibility setting walks several objects from the spousal-support
			// payor. Any exception is logged and the header simply stays "Support"; when it
			// succeeds with the Deductible mode the header reads "Support (SS Deductible)".
			try
			{
				if (mCaseData.GdlResultsComposite.SsPayor != null)
				{
					west.tax.DeductibilityMode deductible = mCaseData.GdlResultsComposite.SsPayor.Settings.FederalTaxSettings.MaritalSupportPaidIsDeductible;
					supPayHdrStr += " (" + getDeductibilityText(deductible) + ")";
				}
			}
			catch (Exception e)
			{
				LogManager.GetCurrentClassLogger().Error(e, e.StackTrace);
			}
			Cell supportPayorHeaderCell = supportPayorHeader.Cells.Add(supPayHdrStr, 2);
			supportPayorHeaderCell.ColumnSpan = 2;
			supportPayorHeaderCell.TextColor = RgbColor.Blue;
			supportPayorHeaderCell.Font = Font.HelveticaBold;
			// support section
			addSupportRows(resultsTable, mCaseData.GdlResultsComposite);

			//proposed
			Row propHeader = resultsTable.Rows.Add();
			// Substring(1) drops the first character of the tactic's enum name, so
			// "T9" prints as "9". The subtactic is
			// appended in parentheses except for tactics 1 and 9.
			Cell fsSysCell = propHeader.Cells.Add("Proposed, tactic " +this.mCaseData.FamilySupportSettings.Tactic.ToString().Substring(1) + (this.mCaseData.FamilySupportSettings.Tactic != FamilySupportCalculator.Tactic.T1 && this.mCaseData.FamilySupportSettings.Tactic != FamilySupportCalculator.Tactic.T9?string.Format("({0})", this.mCaseData.FamilySupportSettings.Subtactic):"") , 2);
			fsSysCell.ColumnSpan = 2;
			fsSysCell.TextColor = RgbColor.Blue;
			fsSysCell.Font = Font.HelveticaBold;

			// Under tactic 9 this reuses addSupportRows; under any other tactic it writes the
			// family-support rows.
			addProposedRows(resultsTable);

			//cashflow section
			Row cashFlowHeader = resultRightOfTable.Rows.Add();
			cashFlowHeader.TextColor = RgbColor.Blue;
			cashFlowHeader.Font = Font.HelveticaBold;
			cashFlowHeader.Cells.Add("Cash Flow Analysis");
			// Cash-flow header gets the same per-partner name cells as the input header, sized to
			// the right table's first partner column.
			foreach (BasePartnerReportComposite c in this.mCaseData.PartnerCompositeList)
			{
				TextArea cNameOrRole = new TextArea(c.NameOrRole, 0f, 0f, resultRightOfTable.Width, cashFlowHeader.ActualRowHeight, cashFlowHeader.Font, resultRightOfTable.FontSize, TextAlign.Right, cashFlowHeader.TextColor);
				cNameOrRole.Height = cNameOrRole.GetRequiredHeight();
				cNameOrRole.Width = resultRightOfTable.Columns[1].Width - 2f;
				cashFlowHeader.Cells.Add(cNameOrRole);
			}

			AddCashFlowRows(resultRightOfTable);
					
			// The left table goes through addTableToPage with the header table, while the middle
			// and right tables are added to the page directly.
			addTableToPage(doc, newPage, resultLeftOfTable, headerTable);

			newPage.Elements.Add(resultsTable);
			newPage.Elements.Add(resultRightOfTable);
			// Must run after the right table is on the page, because addSettingsChanges appends
			// rows to that table and checks GetOverflowRows after each one to decide where to
			// stop.
			addSettingsChanges(resultRightOfTable);
        }

		/// <summary>
		/// Writes the guideline block, its combined net spendable income, the proposed block, its
		/// combined figure and the percent change, in that order. The combined figures span both
		/// partner columns and are centered.
		/// </summary>
		private void AddCashFlowRows(Table cashFlowTable)
		{
			// guideline
			Cell gdlHeader = cashFlowTable.Rows.Add().Cells.Add("Guideline");
			gdlHeader.TextColor = RgbColor.Blue;
			gdlHeader.Font = Font.HelveticaBold;
			addToTable(cashFlowTable, MakeGdlCashflowLines());

			// combined NSI
			Row gdlCnsi = cashFlowTable.Rows.Add();
			gdlCnsi.Cells.Add("Comb. net spendable");
			
			// "N0" rounds to whole units with group separators, so 12345.6 prints as " 12,346 " in
			// an en-US culture.
			Cell gdlCnsiCell = gdlCnsi.Cells.Add(string.Format(" {0} ", mCaseData.GdlResultsComposite.CombinedNSI.ToString("N0")));
			gdlCnsiCell.Align = CellAlign.Center;
			gdlCnsiCell.ColumnSpan = 2;
			
			//proposed
			Cell proposedHeader = cashFlowTable.Rows.Add().Cells.Add("Proposed");
			proposedHeader.TextColor = RgbColor.Blue;
			proposedHeader.Font = Font.HelveticaBold;
			addToTable(cashFlowTable, MakePartnerCashFlowLinesForProposed());

			// combined NSI
			Row proposedCnsi = cashFlowTable.Rows.Add();
			proposedCnsi.Cells.Add("Comb. net spendable");
			
			Cell proposedCnsiCell = proposedCnsi.Cells.Add(string.Format(" {0} ", this.mCaseData.OptResultComposite.CombinedNSI.ToString("N0")));
			proposedCnsiCell.Align = CellAlign.Center;
			proposedCnsiCell.ColumnSpan = 2;

			// percent change
			Row proposedPercentChange = cashFlowTable.Rows.Add();
			proposedPercentChange.Cells.Add("Percent change");

			// The value is already a percentage, for example 3.45 is shown as "3.5%".
			Cell proposedPercentChangeCell = proposedPercentChange.Cells.Add(string.Format("{0:0.#}%", this.mCaseData.OptResultComposite.PercentCombinedSavedNsiOverGuideline));
			proposedPercentChangeCell.Align = CellAlign.Center;
			proposedPercentChangeCell.ColumnSpan = 2;
		}

		private string getDeductibilityText(west.tax.DeductibilityMode mode)
		{
			// Only the Deductible mode gets an "SS " prefix. Every other mode prints its enum
			// name as is.
			if (mode != DeductibilityMode.Deductible)
				return mode.ToString();
			else
				return "SS "+mode.ToString();
		}

		/// <summary>
		/// Compares the case model with the default case for the same year. With no changes the
		/// header reads "Default Case Settings" in blue; otherwise it counts them in red, for
		/// example "1 Setting Changed" or "3 Settings Changed". The parameter receives the
		/// right-hand cash-flow table.
		/// </summary>
		private void addSettingsChanges(Table resultsTable)
		{
			string desc = "Default Case Settings";

			List<TrackedSettingChange> changes = mCaseData.CaseModel.getChangedSettings(CaseModel.DefaultCase(mCaseData.Year));
			RgbColor blue = RgbColor.Blue;
			if (changes.Count > 0)
			{
				desc = string.Format("{0} Setting{1} Changed", changes.Count, changes.Count>1?"s":"");
				blue = RgbColor.Red;
			}

			Cell det = resultsTable.Rows.Add().Cells.Add(desc);
			det.Align = CellAlign.Center;
			det.ColumnSpan = 2;
			det.TextColor = blue;
			for (int i=0;i<changes.Count;i++)
			{
				TrackedSettingChange tsc = changes[i];

				object val = tsc.Value;

				// The child-care allocation value is replaced with readable text, and booleans are
				// shown as Yes or No; every other value prints through its own ToString.
				val = val.Equals(ChildCareMethod.AllocatePerFc4061b) ? "Allocated Per FC 4061(b)" : val;

				if (val is bool)
					val = ((bool)val) ? "Yes" : "No";

				// A context of "case" is left out, so a change in context "P1" reads "P1,
				// Description: Yes" while a case-level change reads just "Description: Yes".
				string chg = string.Format("{0}{1}: {2}", tsc.Context=="case"?"":tsc.Context + ", ", tsc.Description, val);
				Cell newcell = resultsTable.Rows.Add().Cells.Add(chg);
				newcell.Align = CellAlign.Left;
				newcell.ColumnSpan = 2;
				// Change lines are set at 7 points plus the case's relative font size, smaller
				// than the table's data font.
				newcell.FontSize = 7 + this.mCaseData.RelativeReportFontSize;
				Table overflow = resultsTable.GetOverflowRows();
				if (overflow != null)
				{
					// Only the row just added is left over, so the note goes in the row before it,
					// the last one shown; that change and the ones from i on are not listed.
					int extra = changes.Count - i + 1;
					int eRowto = resultsTable.Rows.Count - 2;
					resultsTable.Rows[eRowto].Cells[0].Text = string.Format("{0} more change{1}...", extra, extra > 1 ? "s" : "");
					// The overflowing row is blanked, and the loop stops so no further rows are
					// added.
					newcell.Text = "";
					break;
				}
			}
		}
		
		/// <summary>
		/// Both callers must pass a GdlResultsReportComposite, or this cast throws. Child-support
		/// rows appear only when the case has children. Each figure shows "blocked" when that
		/// support type is excluded from the case, "undefined" when the result is not valid, and
		/// the formatted amount otherwise.
		/// </summary>
		private void addSupportRows(Table table, IResultsReportComposite results)
		{
			GdlResultsReportComposite grc = (GdlResultsReportComposite)results; 

			if (mCaseData.Children.Count > 0)
			{
				// The payor row is added first so it sits above the amounts. It stays empty when
				// child support is blocked or undefined, or when there is no child-support payor.
				Row payorRow = table.Rows.Add();

				Row csRow = table.Rows.Add();
				Row basicRow = table.Rows.Add();
				Row addonRow = table.Rows.Add();

				csRow.Cells.Add("Presumed");
				// The basic line is labelled "User CS" when the child-support method is User and
				// "Basic CS" otherwise.
				basicRow.Cells.Add(this.mCaseData.ChildSupportMethod == ChildSupportMethod.User ? "  User CS" : "  Basic CS");

				addonRow.Cells.Add("  Add-ons");

				if (mCaseData.IncludeChildSupport)
				{
					if (grc.CsIsValid)
					{
						if (grc.CsPayor != null)
						{
							string p = grc.Case.NameOrRole(grc.CsPayor);
							payorRow.Cells.Add("CS Payor");
							payorRow.Cells.Add(p).Align = CellAlign.Right;
						}
						csRow.Cells.Add(Report.format(grc.RelativeNetPresumedChildSupport)).Align = CellAlign.Right;
						basicRow.Cells.Add(Report.format(grc.RelativeNetChildSupport)).Align = CellAlign.Right;
						addonRow.Cells.Add(Report.format(grc.RelativeNetAddonSupport)).Align = CellAlign.Right;

						// Under a "Presumed Per Kid" heading, each child in the results gets a row
						// with its own presumed child support.
						table.Rows.Add().Cells.Add("Presumed Per Kid", 2);

						foreach (ChildComposite kcp in grc.ChildrenCompositeList)
						{
							Row kidRow = table.Rows.Add();
							kidRow.Cells.Add("  " + kcp.Name);

							kidRow.Cells.Add(Report.format(grc.GetRelativePresumedChildSupportForChild(kcp.Child))).Align = CellAlign.Right;

						}
					}
					else
					{
						csRow.Cells.Add("undefined", this.mDefaultFont, this.mDataFontSize).Align = CellAlign.Right;
						basicRow.Cells.Add("undefined", this.mDefaultFont, this.mDataFontSize).Align = CellAlign.Right;
						addonRow.Cells.Add("undefined", this.mDefaultFont, this.mDataFontSize).Align = CellAlign.Right;
					}
				}
				else
				{
					csRow.Cells.Add("blocked", this.mDefaultFont, this.mDataFontSize).Align = CellAlign.Right;
					basicRow.Cells.Add("blocked", this.mDefaultFont, this.mDataFontSize).Align = CellAlign.Right;
					addonRow.Cells.Add("blocked", this.mDefaultFont, this.mDataFontSize).Align = CellAlign.Right;
				}

			}
			// The low-income range bounds are printed with plain ToString, so there are no group
			// separators, for example "$1500 to $2000".
			if (grc.QualifiesForLirAdjustment)
			{
				Cell rangeCell = table.Rows.Add().Cells.Add("CA FAM 4055(b)(7) CS LIA range");
				rangeCell.ColumnSpan = 2;
				rangeCell.Align = CellAlign.Justify;

				Cell rangeCell2 = table.Rows.Add().Cells.Add(
					string.Format("${0} to ${1}"
					, grc.ChildSupportLowIncomeRange[0].ToString()
					, grc.ChildSupportLowIncomeRange[1].ToString())
					);
				rangeCell2.ColumnSpan = 2;
				rangeCell2.Align = CellAlign.Right;
			}
			
			// The spousal-support payor row appears only when spousal support is included, the
			// result is valid and a payor exists.
			if (this.mCaseData.IncludeSpousalSupport && grc.SsIsValid)
			{
				if (grc.SsPayor != null)
				{
					Row ssPayorRow = table.Rows.Add();
					ssPayorRow.Cells.Add("SS Payor");
					ssPayorRow.Cells.Add(grc.Case.NameOrRole(grc.SsPayor)).Align = CellAlign.Right;
				}
			}

			Row spousalRow = table.Rows.Add();
			if (this.mCaseData.IncludeSpousalSupport)
			{
				// The method is shown as it stands, except "User-specified Payment", which is
				// shortened to "User-specified SS".
				spousalRow.Cells.Add(this.mCaseData.SpousalSupportMethod.ToString() == "User-specified Payment" ? "User-specified SS" : this.mCaseData.SpousalSupportMethod);
				if (grc.SsIsValid)
				{
					spousalRow.Cells.Add(Report.format(grc.RelativeNetSpousalSupport)).Align = CellAlign.Right;
				}
				else
				{
					spousalRow.Cells.Add("undefined", this.mDefaultFont, this.mDataFontSize).Align = CellAlign.Right;
				}
			}
			else
			{
				spousalRow.Cells.Add("Spousal support");
				spousalRow.Cells.Add("blocked", this.mDefaultFont, this.mDataFontSize).Align = CellAlign.Right;
			}

			Row totalSupportRow = table.Rows.Add();
			totalSupportRow.Cells.Add("Total");
			// The total is blocked when spousal support is excluded and child support is either
			// absent or excluded. Otherwise it needs both results valid and adds spousal to
			// presumed child support, for example 1,200 + 800 gives 2,000; if either is invalid it
			// shows "undefined".
			if(!mCaseData.IncludeSpousalSupport && (mCaseData.Children.Count ==0 || (mCaseData.Children.Count >0 && !mCaseData.IncludeChildSupport)))
				totalSupportRow.Cells.Add("blocked", this.mDefaultFont, this.mDataFontSize).Align = CellAlign.Right;
			else if (grc.CsIsValid && grc.SsIsValid)
			{ 
				totalSupportRow.Cells.Add(Report.format(grc.RelativeNetSpousalSupport + grc.RelativeNetPresumedChildSupport)).Align = CellAlign.Right;
			}
			else
				totalSupportRow.Cells.Add("undefined", this.mDefaultFont, this.mDataFontSize).Align = CellAlign.Right;

			// Only an OptGdlResultsComposite, which reaches here through the tactic 9 proposed
			// path, gets the savings and releases rows.
			if (results is OptGdlResultsComposite)
			{
				var ogrc = (OptGdlResultsComposite)results;
				var savingsRow = table.Rows.Add();
				savingsRow.Cells.Add("Savings");
				savingsRow.Cells.Add(ogrc.CombinedNsiSavings.ToString("#,0")).Align = CellAlign.Right;

				// per kid split
				if (ogrc.ChildrenCompositeList.Length < 9)
				{
					for (int i = 0; i < 2; i++)
					{
						string parentLabel = i == 1 ? "Father" : "Mother";
						Row partnerLine = table.Rows.Add();
						partnerLine.Cells.Add("  " + parentLabel);
						partnerLine.Cells.Add(ogrc.PartnerNsiSavings.Values.ToList()[i].ToString("#,0")).Align = CellAlign.Right;
					}
				}

				var exemptionReleasesToPartner = ogrc.OptimalExemptionReleases;
				var releasesRow = table.Rows.Add();

				// Releases show "blocked" when release of dependent exemptions is turned off, "No
				// releases" across both columns when the count is zero, and otherwise the count
				// next to the receiving partner's name, looked up by its SupportPartner.Id.
				if (mCaseData.FamilySupportSettings.ReleaseDependentExemptions == false)
				{ 
					releasesRow.Cells.Add("Releases");
					releasesRow.Cells.Add("blocked", this.mDefaultFont, this.mDataFontSize).Align = CellAlign.Right;
				}
				else if (exemptionReleasesToPartner.Releases == 0)
				{
					releasesRow.Cells.Add("No releases").ColumnSpan = 2;
				}
				else
				{
					releasesRow.Cells.Add("Total releases to " + mCaseData.PartnerComposites[exemptionReleasesToPartner.Partner.SupportPartner.Id].NameOrRole);
					releasesRow.Cells.Add(exemptionReleasesToPartner.Releases.ToString()).Align = CellAlign.Right;
				}
			}
		}
		/// <summary>
		/// For tactics other than 9, writes the nondeductible, deductible and total support rows,
		/// the combined savings and the exemption releases. The total is the sum of the two parts,
		/// so 600 nondeductible plus 400 deductible prints 1,000.
		/// </summary>
		private void addProposedRows(Table table)
		{
			// Tactic 9 produces guideline-style results, so it reuses the
			// guideline layout. Every other tactic must yield an FsResultsReportComposite, or the
			// cast below throws.
			if (mCaseData.FamilySupportSettings.Tactic == FamilySupportCalculator.Tactic.T9)
			{
				addSupportRows(table, mCaseData.OptResultComposite);
				return;
			}

			FsResultsReportComposite fsrc = (FsResultsReportComposite)mCaseData.OptResultComposite;
			
			Row dedndSupportRow = table.Rows.Add();
			dedndSupportRow.Cells.Add("Nondeductible");
			dedndSupportRow.Cells.Add(Report.format(fsrc.RelativeNetNondeductibleSupport)).Align = CellAlign.Right;

			Row insuranceRow = table.Rows.Add();
			insuranceRow.Cells.Add("Deductible");
			insuranceRow.Cells.Add(Report.format(fsrc.RelativeNetDeductibleSupport)).Align = CellAlign.Right;

			Row totalSupportRow = table.Rows.Add();
			totalSupportRow.Cells.Add("Total");
			totalSupportRow.Cells.Add(Report.format(fsrc.RelativeNetNondeductibleSupport + fsrc.RelativeNetDeductibleSupport)).Align = CellAlign.Right;

			Row savingsRow = table.Rows.Add();
			savingsRow.Cells.Add("Combined Savings");
			savingsRow.Cells.Add(Report.format(fsrc.CombinedNsiSavings)).Align = CellAlign.Right;

			var exemptionReleasesToPartner = fsrc.OptimalExemptionReleases;
			var releasesRow = table.Rows.Add();

			// Uses the same three release cases as the guideline-style layout: blocked, no
			// releases, or a count for one partner.
			if (mCaseData.FamilySupportSettings.ReleaseDependentExemptions == false)
			{
				releasesRow.Cells.Add("Releases");
				releasesRow.Cells.Add("blocked", this.mDefaultFont, this.mDataFontSize).Align = CellAlign.Right;
			}
			else if (exemptionReleasesToPartner.Releases == 0)
			{
				releasesRow.Cells.Add("No releases").ColumnSpan = 2;
			}
			else
			{
				releasesRow.Cells.Add("Total releases to " + mCaseData.PartnerComposites[exemptionReleasesToPartner.Partner.SupportPartner.Id].NameOrRole);
				releasesRow.Cells.Add(exemptionReleasesToPartner.Releases.ToString()).Align = CellAlign.Right;
			}

		}

		/// <summary>
		/// Builds the input rows as a label plus one value per partner. Each MakeLine names the
		/// value to show, and dollar signs are turned off. An asterisk is appended to a partner's
		/// exemption count when that partner's exemption count method is User. The hardship line is
		/// built directly from the used deductions, with an asterisk when that partner has
		/// CalculateHardshipDeduction on.
		/// </summary>
		private string[][] makeInputLines()
		{
			DlgFormat superscript = new DlgFormat();

			superscript.P1Suffix = mCaseData.P1Settings.ExemptionCountMethod == ExemptionCountMethod.User ? "*" : "";
			superscript.P2Suffix = mCaseData.P2Settings.ExemptionCountMethod == ExemptionCountMethod.User ? "*" : "";

			string sup1 = mCaseData.P1Settings.CalculateHardshipDeduction ? "*" : "";
			string sup2 = mCaseData.P2Settings.CalculateHardshipDeduction ? "*" : "";


			var maker = new DissoMasterScreenReport.DataLineGenerator(mCaseData);
			maker.DollarSign = false;

			string[][] inputLines = new string[][] { 
			maker.MakeLine("Number of children", "CustodialChildrenCount"),
			maker.MakeLine("% time with Second Parent", "TimeWithNcKids", new DlgFormat("%")),
			maker.MakeLine("Filing status", "AnnotatedFilingStatus"),
			maker.MakeLine("# Federal exemptions","SuperExemptions", superscript),

			maker.MakeLine("Wages + salary", "Wages"),
			maker.MakeLine("401(k) employee contrib", "VoluntaryRetirement"),

			maker.MakeLine("Self-employment income", "SelfEmployedIncome"),

			maker.MakeLine("Other taxable income", "SuperOtherTaxableIncome"),
			maker.MakeLine("   Short-term cap. gains", "ShortTermCapitalGain"),
			maker.MakeLine("   Long-term cap. gains", "TotalLongTermCapitalGain"),
			maker.MakeLine("   Other gains (and losses)", "OtherGains"),
			maker.MakeLine("   Ordinary dividends", "OrdinaryDividends"),
			maker.MakeLine("   Tax. interest received", "TaxableInterest"),
			maker.MakeLine("   Social Security received", "SocialSecurityBenefits"),
			maker.MakeLine("   Unemployment compensation", "UnemploymentCompensation"),
			maker.MakeLine("   Operating losses", "OperatingLosses"),
			maker.MakeLine("   Ca. operating loss adj.", "CaNetOperatingLoss"),
			maker.MakeLine("   Roy, partnerships, S corp, trusts", "RoyaltiesEtcIncome"),
			maker.MakeLine("   Rental income", "RentalIncome"),
			maker.MakeLine("   Misc ordinary tax. inc.", "MiscTaxableIncome"),

			maker.MakeLine("Other nontaxable income", "SuperNontaxableIncome"),
			maker.MakeLine("New-spouse income", "SuperNewSpouseIncome"),
			maker.MakeLine("SS paid other marriage", "MaritalSupportOutPaid"),
			maker.MakeLine("CS paid other relationship", "ChildSupportOutPaid"),
			maker.MakeLine("Adj. to income (ATI)", "TotalAdjustments"),
			maker.MakeLine("9.3% elective PTE payment", "ElectivePtePayment"),

			maker.MakeLine("Ptr Support Pd. other P'ships", "PartnerSupportPaidOther"),

			maker.MakeLine("Health insurance", "SuperHealthInsurance"),
			maker.MakeLine("Qual. Bus. Inc. Ded.", "QualifiedBusinessIncomeDeduction"),
			
			maker.MakeLine("Itemized deductions", "SuperItemizedDeductions"),
			maker.MakeLine("   Other medical expenses", "MedicalExpenses"),
			maker.MakeLine("   Property tax expenses", "PropertyTax"),
			maker.MakeLine("   Ded. interest expense", "DeductibleInterestExpense"),
			maker.MakeLine("   Charitable contribution", "CharitableContributions"),
			maker.MakeLine("   Miscellaneous itemized", "MiscellaneuosItemizedDeductions"),
			maker.MakeLine("   State sales tax paid", "CaStateSalesTaxPaid"),
			maker.MakeLine("Required union dues", "RequiredUnionDues"),
			maker.MakeLine("Mandatory retirement", "SuperMandatoryRetirementContributions"),

			new string[]{"Hardship deduction",
				Report.format(mCaseData.P1ReportComposite.UsedHardshipDeduction)+sup1,
				Report.format(mCaseData.P2ReportComposite.UsedHardshipDeduction)+sup2
				 },

			maker.MakeLine("Other gdl. adjustments", "SuperOtherGuidelineDeductions"),

			maker.MakeLine("AMT info (IRS Form 6251)", "SuperAmtInfo"),
			maker.MakeLine("Child support add-ons", "Addons"),
			maker.MakeLine("TANF,SSI and CS received", "ChildSupportOutReceived")
			};
			// HideNonInputtedLines filters the complete list before it is returned.
			return HideNonInputtedLines(inputLines);
		}

		/// <summary>
		/// Builds cash-flow lines through a generator bound to a single partner number, including
		/// withholding allowances and net paycheck.
		/// </summary>
		private string[][] makePartnerCashFlowLines(int partnerNumber )
		{
			var maker = new DissoMasterScreenReport.DataLineGeneratorByPartner(mCaseData, partnerNumber);
			maker.DollarSign = false;

			return new string[][] { 
				maker.MakeLine("Payment (cost)/benefit", "PaymentCost"),
				maker.MakeLine("Net spendable income", "Nsi"),
				maker.MakeLine("NSI change from gdl", "NsiChangeFromGdl"),
				maker.MakeLine("% combined spendable", "PercentOfCombinedSpendable", new DlgFormat("%")),
				maker.MakeLine("% of saving over gdl", "PercentSavedNsiOverGuideline", new DlgFormat("%")),
				maker.MakeLine("Total taxes", "TotalTaxesDue"),
				maker.MakeLine("# WHA", "WithholdingAllowances"),
				maker.MakeLine("Net wage paycheck/mo", "PaycheckNetPay")
			};
		}
		
		/// <summary>
		/// Builds the proposed cash-flow block, which adds change-from-guideline and
		/// saving-over-guideline percentages. It uses the same generator type as the guideline
		/// block, constructed with true.
		/// </summary>
		private string[][] MakePartnerCashFlowLinesForProposed()
		{
			var maker = new DissoMasterScreenReport.DataLineGenerator(mCaseData,true);
			maker.DollarSign = false;

			return new string[][] { 
				maker.MakeLine("Payment (cost)/benefit", "PaymentCost"),
				maker.MakeLine("Net spendable income", "Nsi"),
				maker.MakeLine("NSI change from gdl", "NsiChangeFromGdl"),
				maker.MakeLine("% combined spendable", "PercentOfCombinedSpendable", new DlgFormat("%")),
				maker.MakeLine("% of saving over gdl", "PercentSavedNsiOverGuideline", new DlgFormat("%")),
				maker.MakeLine("Total taxes", "TotalTaxesDue")
			};
		}

		/// <summary>
		/// Builds the guideline block with four lines and no change-from-guideline rows.
		/// </summary>
		private string[][] MakeGdlCashflowLines()
		{
			var maker = new DissoMasterScreenReport.DataLineGenerator(mCaseData);
			maker.DollarSign = false;

			return new string[][] { 
				maker.MakeLine("Payment (cost)/benefit", "PaymentCost"),
				maker.MakeLine("Net spendable income", "Nsi"),
				maker.MakeLine("% combined spendable", "PercentOfCombinedSpendable", new DlgFormat("%")),
				maker.MakeLine("Total taxes", "TotalTaxesDue")
			};
		}

		/// <summary>
		/// Builds the same lines as the proposed block plus withholding allowances and monthly net
		/// paycheck.
		/// </summary>
		private string[][] makeFsCashflowLines()
		{
			var maker = new DissoMasterScreenReport.DataLineGenerator(mCaseData,true);
			maker.DollarSign = false;

			return new string[][] { 
				maker.MakeLine("Payment (cost)/benefit", "PaymentCost"),
				maker.MakeLine("Net spendable income", "Nsi"),
				maker.MakeLine("NSI change from gdl", "NsiChangeFromGdl"),
				maker.MakeLine("% combined spendable", "PercentOfCombinedSpendable", new DlgFormat("%")),
				maker.MakeLine("% of saving over gdl", "PercentSavedNsiOverGuideline", new DlgFormat("%")),
				maker.MakeLine("Total taxes", "TotalTaxesDue"),
				maker.MakeLine("# withholding allowances", "WithholdingAllowances"),
				maker.MakeLine("Net wage paycheck/mo", "PaycheckNetPay")
			};
		}
	}
}
