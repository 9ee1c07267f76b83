/*
 * Renders a PDF report for one target partner. For each additional-income amount the calculator
 * returns, it lists the percentage and amount of extra child and spousal support that amount
 * triggers, plus total support with recipient markers. Generate runs the base generation and
 * begins a section on a form template titled by Title. addDataToDoc then builds the first page: a
 * header form, a legend and an eight-column table. Rows that do not fit spill onto later pages,
 * each with a continuation title and a repeated column header. Virtual text members let derived
 * reports change the labels, and a Title containing "variation report" changes the column order.
 */
using System;
using System.Collections.Generic;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using west.util;
using Math = System.Math;

namespace west.reports
{
	internal class BonusReport : BonusReportBase
	{
		public BonusReport(CaseReportComposite data, string dmver, string caseFilepath, Partner tgtPartner, TimePeriod reportPeriod)
			: base(data, dmver, caseFilepath, tgtPartner, reportPeriod)
		{
			// init runs after the base constructor, so these layout values are in place before
			// Generate reads them.
			init();
		}
		private void init() {
			mDefaultVSpacing = 7;
			// Three default column widths: an uncolored first column, then the first and second
			// party colors. The eight-column data table in addDataToDoc sets its own widths and
			// does not use these.
			mDefaultColWidths = new float[] {351.36f, 94.32f, 94.32f};
			mDefaultColColors = new string[] {null, mDefaultP1Color, mDefaultP2Color};
			mHeaderSectionFontSize = 9;
		}

		public override void Generate(Document doc) {
			// Base generation must run first; the section is then begun on a template carrying
			// Title before any page is added.
			base.Generate(doc);

			Template formTemplate = createFormTemplate(Title);
			doc.Sections.Begin(formTemplate);
			addDataToDoc(doc);
		}

		protected virtual string Title {
			// A monthly period gives the overtime title and any other period gives the annual
			// bonus title, each prefixed by the target's name or role.
			get { return SupportCaseComposite.SupportCase.NameOrRole(mTargetPartner) + " " + (mReportPeriod == TimePeriod.Monthly ? "Monthly Overtime Wages Report" : "Annual Bonus Wages Report"); }
		}

		public override string ReportName {
			get { return Title; }
		}

		/// <summary>
		/// Follows the same monthly-versus-other rule as Title, so the legend and column headers
		/// read "Overtime" exactly when the title does.
		/// </summary>
		protected virtual string VariableText {
			get { return mReportPeriod == TimePeriod.Monthly ? "Overtime" : "Bonus"; }
		}
		
		protected virtual string GrossText {
			get { return "Gross "; }
		}
 
		protected virtual string GrossWages {
			get { return "Gross Wages "; }
		}

		protected virtual string getCsText() {
			return "CS";
		}

		protected virtual string getSsText() {
			return "SS";
		}

		protected virtual string ChildSupport() {
			return "Child Support";
		}

		protected virtual string SpousalSupport() {
			return "Spousal Support";
		}

		/// <summary>
		/// Builds formatted-text markup for four centered 8-point paragraphs explaining the R
		/// marker, the two percentage columns and the total columns. The CS and SS labels and
		/// support names come from the overridable methods, so the legend matches the column
		/// headers.
		/// </summary>
		protected virtual string GetLegendText() {
			return
				@"<P Align='center' SpacingAfter='0'><FONT PointSize='8'>""R"" denotes that "+SupportCaseComposite.SupportCase.NameOrRole(mTargetPartner)+" is a recipient for the corresponding support</FONT>" +
				@"<P Align='center' SpacingAfter='0'><FONT PointSize='8'>""" + getCsText() + @"%"" is the percentage of "+ VariableText +" paid as additional "+ ChildSupport()+"</FONT>" +
				@"<P Align='center' SpacingAfter='0'><FONT PointSize='8'>""" + getSsText() + @"%"" is the percentage of "+ VariableText +" paid as additional "+SpousalSupport()+"</FONT>" +
			        @"<P Align='center' SpacingAfter='0'><FONT PointSize='8'>Total columns indicate the Total support due, support on reported income plus the incremental support due on additional income.</FONT>";
	    }

		protected virtual string YearString()
		{
			// The year followed by the period's enum name, used as the first page's subtitle.
			return SupportCaseComposite.Year+ " " + mReportPeriod;
		}

		private void addDataToDoc(Document doc)
		{
			Page page = null;
			Table tbl = null;
			bool isVariation = false;

			// This class's own Title never contains "variation report", so the flag is true only
			// when a derived Title does. The flag adds a period row above the header and swaps the
			// third and fourth columns.
			isVariation = Title.IndexOf("variation report", StringComparison.OrdinalIgnoreCase) >= 0;
			var csText = this.getCsText();
			var ssText = this.getSsText();

			mDocumentOutline.ChildOutlines.Add(Title);

			// If the worker thread asks for cancellation during the calculation, the method
			// returns before any page is added.
			List<BonusSupportDetails> incValues = Calculator.Calculate();
			if (WorkerThread?.CancellationPending == true)
				return;

			page = addFirstPage(doc, Title
				, YearString()
			      , true, out tbl);

			var outText = this.GetLegendText();

			// vertical spacing for title

			float tableTop = tbl.Y + tbl.Height + (2 * mDefaultVSpacing);
			// The legend box starts two spacing units below the header table and has a fixed
			// height of 70 points.
			FormattedTextArea legendFta = new FormattedTextArea(outText,
				page.Dimensions.LeftMargin,
				tableTop,
				page.Dimensions.Body.Width,
				70,
				new FormattedTextAreaStyle(mDefaultFontFamily, 12, false));

			page.Elements.Add(legendFta);

			float tableTop2 = legendFta.Y + legendFta.Height + mDefaultVSpacing;
                        // The data table fills the page down to the footer top, less one spacing
                        // unit; rows beyond that height become overflow rows.
                        float tableHeight = mFooterTop - tableTop2 - mDefaultVSpacing;
                        Table tbl2 = new Table(0, tableTop2, page.Dimensions.Body.Width, tableHeight);

			// These eight widths sum to 536.4 points. The last three (79.2) match the nested
			// tables built for each row's total cells. The header row, the data rows and the
			// overflow header must all keep this same column order.
			tbl2.Columns.Add(64.8f);
			tbl2.Columns.Add(50.4f);
			tbl2.Columns.Add(54.0f);
			tbl2.Columns.Add(64.8f);
			tbl2.Columns.Add(64.8f);
			tbl2.Columns.Add(79.2f);
			tbl2.Columns.Add(79.2f);
			tbl2.Columns.Add(79.2f);
			Row headerRow = null;
			if (isVariation)
			{
				headerRow = tbl2.Rows.Add();
				headerRow.Cells.Add("");
				headerRow.Cells.Add("");
				headerRow.Cells.Add("");
				// In variation reports a period label spans the last five columns, above the
				// percentage and amount columns, and the first three cells stay blank.
				var cell = headerRow.Cells.Add((mCaseData.EffectiveVariationReportSettings.ReportPeriod).ToString(), Font.TimesBold, mDataFontSize);
				cell.ColumnSpan = 5;
				cell.Align = CellAlign.Center;
				cell.BackgroundColor = RgbColor.LightGrey;
			}
			
			var row = tbl2.Rows.Add();
			row.Cells.Add(SupportCaseComposite.SupportCase.NameOrRole(mTargetPartner) + "'s " + GrossText + VariableText, Font.TimesBold, mDataFontSize).Align = CellAlign.Center;
			row.Cells.Add(string.Format("Basic {0}%", csText), Font.TimesBold, mDataFontSize).Align = CellAlign.Center;
			// Variation reports put the SS percentage before the CS amount. The data rows and the
			// overflow header branch the same way, so values stay under their headers.
			if (isVariation)
			{
				row.Cells.Add(SupportCaseComposite.SpousalSupportMethod + string.Format(" {0}%", ssText), Font.TimesBold, mDataFontSize).Align = CellAlign.Center;
				row.Cells.Add(string.Format("Basic {0}", csText), Font.TimesBold, mDataFontSize).Align = CellAlign.Center;
			}
			else
			{
				row.Cells.Add(string.Format("Basic {0}", csText), Font.TimesBold, mDataFontSize).Align = CellAlign.Center;
				row.Cells.Add(SupportCaseComposite.SpousalSupportMethod + string.Format(" {0}%", ssText), Font.TimesBold, mDataFontSize).Align = CellAlign.Center;
			}

			row.Cells.Add(SupportCaseComposite.SpousalSupportMethod + string.Format(" {0}", ssText), Font.TimesBold, mDataFontSize).Align = CellAlign.Center;
			var hderc4 = row.Cells.Add(string.Format("Total Basic {0}", csText), Font.TimesBold, mDataFontSize);
			hderc4.Align = CellAlign.Center;
			var hderc5 = row.Cells.Add(string.Format("Total {0}", ssText), Font.TimesBold, mDataFontSize);
			hderc5.Align = CellAlign.Center;
			var hderc6 = row.Cells.Add("Total Support CS+SS", Font.TimesBold, mDataFontSize);
			hderc6.Align = CellAlign.Center;

			foreach (var bsd in incValues)
			{
				decimal csPercentage = 0;
				decimal ssPercentage = 0;

				// The percentages divide by Bonus, so a zero bonus leaves both at 0 instead of
				// throwing. For example, a denormalized CsDelta of 150 on a 1,000 bonus gives
				// 15.00.
				if (bsd.Bonus != decimal.Zero)
				{
					csPercentage = calculateDeltaPercentage(bsd.CsDelta, bsd.Bonus);
					ssPercentage = calculateDeltaPercentage(bsd.SsDelta, bsd.Bonus);
				}

				row = tbl2.Rows.Add();
				
				// The bonus is formatted as it stands, while the support amounts go through
				// display, which denormalizes them for the report period.
				row.Cells.Add(bsd.Bonus.ToString("#,0"), Font.TimesBold, mDataFontSize + mCaseData.RelativeReportFontSize).Align = CellAlign.Right;
				// Signs are dropped from the percentages and amounts; who pays is shown only by
				// the R markers in the last three columns.
				row.Cells.Add(Math.Abs(csPercentage).ToString("0.00"), Font.TimesBold, mDataFontSize + mCaseData.RelativeReportFontSize).Align = CellAlign.Right;
				if (isVariation)
				{
					row.Cells.Add(Math.Abs(ssPercentage).ToString("0.00"), Font.TimesBold, mDataFontSize + mCaseData.RelativeReportFontSize).Align = CellAlign.Right;
					row.Cells.Add(display(Math.Abs(bsd.CsDelta)), Font.TimesBold, mDataFontSize + mCaseData.RelativeReportFontSize).Align = CellAlign.Right;
				}
				else
				{
					row.Cells.Add(display(Math.Abs(bsd.CsDelta)), Font.TimesBold, mDataFontSize + mCaseData.RelativeReportFontSize).Align = CellAlign.Right;
					row.Cells.Add(Math.Abs(ssPercentage).ToString("0.00"), Font.TimesBold, mDataFontSize + mCaseData.RelativeReportFontSize).Align = CellAlign.Right;
				}
				row.Cells.Add(display(Math.Abs(bsd.SsDelta)), Font.TimesBold, mDataFontSize + mCaseData.RelativeReportFontSize).Align = CellAlign.Right;

                                // Each total cell is a borderless nested table whose 61.2 and 18
                                // point columns add up to the 79.2 point outer column. It holds
                                // the amount and an optional R.
                                var csCell = new Table(0, 0, 79.2f, 0);
                                csCell.BorderWidth = 0;
                                csCell.Columns.Add(61.2f);
                                csCell.Columns.Add(18f);
				csCell.Padding = 0f;

                                var csRow = csCell.Rows.Add();
				csRow.Cells.Add(display(Math.Abs(bsd.Cs)), Font.TimesBold, mDataFontSize + mCaseData.RelativeReportFontSize).Align = CellAlign.Right;
                                // R appears when a CS payer is set and is not the target; when no
                                // payer is set there is no marker.
                                csRow.Cells.Add((bsd.CsPayer != null && bsd.CsPayer.Id != mTargetPartner.Id) ? " R" : "", Font.TimesBold, mDataFontSize + mCaseData.RelativeReportFontSize).Align = CellAlign.Left;
                                row.Cells.Add(csCell);

                                var ssCell = new Table(0, 0, 79.2f, 0);
                                ssCell.BorderWidth = 0;
                                ssCell.Columns.Add(61.2f);
                                ssCell.Columns.Add(18f);
				ssCell.Padding = 0f;
                                var ssRow = ssCell.Rows.Add();
				ssRow.Cells.Add(display(Math.Abs(bsd.Ss)), Font.TimesBold, mDataFontSize + mCaseData.RelativeReportFontSize).Align = CellAlign.Right;
                                ssRow.Cells.Add((bsd.SsPayer != null && bsd.SsPayer.Id != mTargetPartner.Id) ? " R" : "", Font.TimesBold, mDataFontSize + mCaseData.RelativeReportFontSize).Align = CellAlign.Left;
                                row.Cells.Add(ssCell);

				var totalCell = new Table(0, 0, 79.2f, 0);
				totalCell.BorderWidth = 0;
				totalCell.Columns.Add(61.2f);
				totalCell.Columns.Add(18f);
				totalCell.Padding = 0f;
				var totalRow = totalCell.Rows.Add();
				// The combined total uses the signed sum from GetTotalCSSS. Its absolute value is
				// shown, and R appears when that sum is positive.
				totalRow.Cells.Add(display(Math.Abs(GetTotalCSSS(bsd))), Font.TimesBold, mDataFontSize).Align = CellAlign.Right;
				totalRow.Cells.Add(isParentRecipient(bsd) ? " R" : "", Font.TimesBold, mDataFontSize).Align = CellAlign.Left;
				row.Cells.Add(totalCell);
			}

			page.Elements.Add(tbl2);

			// GetOverflowRows yields the rows that did not fit, or null once all rows are placed;
			// each pass of the loop places one more page of them.
			tbl2 = tbl2.GetOverflowRows();
			for (; tbl2 != null; tbl2 = tbl2.GetOverflowRows())
			{
				float tableTop3 = 0;
				Table overflowHeaderTable = null;
				page = addPage(doc, out tbl);

				// Each continuation page gets a fresh header form from addPage, then a bold
				// centered title ending in ", cont'd".
				tableTop = tbl.Y + tbl.Height + mDefaultVSpacing;
				TextArea overflowTitle = new TextArea(Title + ", cont'd", page.Dimensions.LeftMargin, tableTop, page.Dimensions.Body.Width, 10, Font.TimesBold);
				overflowTitle.Align = TextAlign.Center;
				page.Elements.Add(overflowTitle);

				tableTop3 = overflowTitle.Y + overflowTitle.Height + mDefaultVSpacing;
				overflowHeaderTable = new Table(0, tableTop3, page.Dimensions.Body.Width, tableHeight);
				overflowHeaderTable.Columns.Add(64.8f);
				overflowHeaderTable.Columns.Add(50.4f);
				overflowHeaderTable.Columns.Add(54.0f);
				overflowHeaderTable.Columns.Add(64.8f);
				overflowHeaderTable.Columns.Add(64.8f);
				overflowHeaderTable.Columns.Add(79.2f);
				overflowHeaderTable.Columns.Add(79.2f);
				overflowHeaderTable.Columns.Add(79.2f);

				overflowHeaderTable.Y = overflowTitle.Y + overflowTitle.Height + mDefaultVSpacing;
				overflowHeaderTable.Height = overflowHeaderTable.Y - mDefaultVSpacing;

				tbl2.Height = mFooterTop - tbl2.Y - mDefaultVSpacing;

				// The column header is repeated on every continuation page with the same
				// variation-dependent order, but without the period row.
				var row2 = overflowHeaderTable.Rows.Add();
				row2.Cells.Add(SupportCaseComposite.SupportCase.NameOrRole(mTargetPartner) + "'s " + GrossText + VariableText, Font.TimesBold, mDataFontSize).Align = CellAlign.Center;
				row2.Cells.Add(string.Format("Basic {0}%", csText), Font.TimesBold, mDataFontSize).Align = CellAlign.Center;
				if (isVariation)
				{
					row2.Cells.Add(SupportCaseComposite.SpousalSupportMethod + string.Format(" {0}%", ssText), Font.TimesBold, mDataFontSize).Align = CellAlign.Center;
					row2.Cells.Add(string.Format("Basic {0}", csText), Font.TimesBold, mDataFontSize).Align = CellAlign.Center;
				}
				else
				{ 
					row2.Cells.Add(string.Format("Basic {0}", csText), Font.TimesBold, mDataFontSize).Align = CellAlign.Center;
					row2.Cells.Add(SupportCaseComposite.SpousalSupportMethod + string.Format(" {0}%", ssText), Font.TimesBold, mDataFontSize).Align = CellAlign.Center;
				}
				row2.Cells.Add(SupportCaseComposite.SpousalSupportMethod + string.Format(" {0}", ssText), Font.TimesBold, mDataFontSize).Align = CellAlign.Center;
				row2.Cells.Add(string.Format("Total Basic {0}", csText), Font.TimesBold, mDataFontSize).Align = CellAlign.Center;
				row2.Cells.Add(string.Format("Total {0}", ssText), Font.TimesBold, mDataFontSize).Align = CellAlign.Center;
				row2.Cells.Add("Total Support CS+SS", Font.TimesBold, mDataFontSize).Align = CellAlign.Center;

				page.Elements.Add(overflowHeaderTable);
				// The overflow rows go 28.2 points above the repeated header's bottom edge when
				// the court form header is shown, and 6 points below it otherwise.
				tbl2.Y = mCaseData.ShowCourtFormHeader ? overflowHeaderTable.Y + overflowHeaderTable.Height - 28.2f : overflowHeaderTable.Y + overflowHeaderTable.Height + 6f;
				page.Elements.Add(tbl2);
			}
		}

		private decimal GetTotalCSSS(BonusSupportDetails bsd)
		{
			// Amounts the target pays are forced negative, and all others keep their sign. For
			// example, Cs 300 paid by the target and Ss 100 paid by the other party give -300 +
			// 100 = -200, shown as 200 with no R.
			decimal csValue = (bsd.CsPayer != null && bsd.CsPayer.Id == mTargetPartner.Id) ? -Math.Abs(bsd.Cs) : bsd.Cs;
			decimal ssValue = (bsd.SsPayer != null && bsd.SsPayer.Id == mTargetPartner.Id) ? -Math.Abs(bsd.Ss) : bsd.Ss;
			var amt = csValue + ssValue;

			return amt;
		}

		private bool isParentRecipient(BonusSupportDetails bsd)
		{
			// A positive net total marks the target as recipient; a total of zero does not.
			var isRecipient = GetTotalCSSS(bsd) > 0;

			return isRecipient;
		}
	}
}
