/*
 * Turns support calculation results for a two-partner case into XML elements or LitJson text, and
 * collates tax form lines across several tax packages. The XML path starts at WriteResultsXml,
 * which writes the payment figures and, when DefSerialOpts.ComputationDetails is set, per-partner
 * figures and merged tax forms. The JSON path starts at the toJson overloads. They write a header
 * and then pass the same JsonWriter to the writers for couple, results and finances. Nested
 * writers add properties to the object their caller opened, so each start call must stay paired
 * with its end call. TimePeriod and Round are instance state read by normalizeNumber, so set them
 * before serializing; the static helpers use no instance state.
 */
namespace west.util
{
    using LitJson;
    using NLog;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Xml;
    using support;
    using familysupport;
    using tax;
    using west.support;
    using west.support.state;

	/// <summary>
	/// Each instance carries its own output settings (period, rounding, serialization flags). All
	/// output calls on one instance share them, so two instances configured differently scale the
	/// same results differently.
	/// </summary>
	[ExcludeFromCodeCoverage]
	public class SupportResultsToolkit
	{
		/// <summary>
		/// Shared by all instances and used only by the two toJson writer overloads, which log an
		/// error and then rethrow it.
		/// </summary>
		private static NLog.Logger mLogger = NLog.LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Written as the payer name in the XML payment elements when a payor is null.
		/// </summary>
		public readonly string NoPartnerString = "N/A";
		/// <summary>
		/// Yearly by default, so normalizeNumber leaves figures undivided unless a caller switches
		/// to Monthly.
		/// </summary>
		private TimePeriod mTimePeriod = TimePeriod.Yearly;
		/// <summary>
		/// Off by default, so normalized figures keep their decimals unless a caller enables
		/// rounding.
		/// </summary>
		private bool mRound = false;

		/// <summary>
		/// Holds the flags that gate computation details and pretty printing for every serializer
		/// in this class.
		/// </summary>
		private SerializationOpts mDefSerialOpts = new SerializationOpts();

		/// <summary>
		/// Both flags start false, so output is compact and has no computation details until a
		/// caller changes them through DefSerialOpts.
		/// </summary>
		public SupportResultsToolkit()
		{
			mDefSerialOpts.ComputationDetails = false;
			mDefSerialOpts.PrettyPrint = false;
		}

		/// <summary>
		/// Returns the same options object each time, so a caller sets the flags on it directly,
		/// and later calls on this instance pick up the change.
		/// </summary>
		public SerializationOpts DefSerialOpts
		{
			get
			{ return mDefSerialOpts; }
		}

		public TimePeriod TimePeriod
		{
			get
			{ return mTimePeriod; }
			set
			{ mTimePeriod = value; }
		}

		public bool Round
		{
			get
			{ return mRound; }
			set
			{ mRound = value; }
		}

		/// <summary>
		/// Writes one results element into a writer the caller owns, closing only the elements it
		/// opens. The element holds the year and a support block with child, spousal and addon
		/// payments. When ComputationDetails is on, it also holds a details block with per-partner
		/// figures and the merged tax forms.
		/// </summary>
		public void WriteResultsXml(XmlWriter xw, string prefix, PersonalRelationship glCpl, IGdlSupportResults glpResults)
		{
			// The prefixed overload is used only when a non-empty prefix is given; null and empty
			// both produce a plain results element.
			if(prefix != null && prefix != string.Empty)
			{
				xw.WriteStartElement(prefix, "results",null);
			}
			else
			{
				xw.WriteStartElement("results");
			}
			// XmlConvert writes the year in culture-invariant form.
			xw.WriteElementString("year", XmlConvert.ToString(glpResults.Year));
			xw.WriteStartElement("support");

			xw.WriteStartElement("childSupport");
			// The valid attribute holds the status enum as its integer value, not its name.
			xw.WriteAttributeString("valid", XmlConvert.ToString((int)glpResults.ChildSupportStatus));
			// A missing payor is written as NoPartnerString, so the payer element is always
			// present.
			string payor = (glpResults.CsPayor != null ? glpResults.CsPayor.Name : NoPartnerString);
			WritePmtElement(xw, glpResults.NetChildSupport, payor);
			xw.WriteEndElement();

			xw.WriteStartElement("spousalSupport");
			xw.WriteAttributeString("valid", XmlConvert.ToString((int)glpResults.ChildSupportStatus));
			payor = (glpResults.SsPayor != null ? glpResults.SsPayor.Name : NoPartnerString);
			WritePmtElement(xw, glpResults.NetSpousalSupport, payor);
			xw.WriteEndElement();

			// Unlike the other two payment blocks, addonSupport carries no valid attribute.
			xw.WriteStartElement("addonSupport");
			payor = (glpResults.AddonPayor != null ? glpResults.AddonPayor.Name : NoPartnerString);
			WritePmtElement(xw, glpResults.NetAddonSupport, payor);
			xw.WriteEndElement();

			// Closes the support element before the optional details block, so details are a
			// sibling of support inside results.
			xw.WriteEndElement();

			if(this.DefSerialOpts.ComputationDetails)
			{
				// Partner1 always fills the first slot of each figure pair and Partner2 the
				// second, which become partner 0 and 1 in the intFig and taxFig output.
				Partner payee = glCpl.Partner1;
				Partner payor2 = glCpl.Partner2;
				xw.WriteStartElement("details");
				xw.WriteStartElement("glDetails");
				// Both partner ids must be keys in AdjustedFinances.PartnerFinances; the indexer
				// lookups below fail for a missing id.
				IDictionary<string, PartnerSupportFinances> ptnrFins = glpResults.AdjustedFinances.PartnerFinances;
				WriteIntermediateFigure(xw, "Hardship deduction", new object[] { ptnrFins[payee.Id].HardshipDeduction, ptnrFins[payor2.Id].HardshipDeduction });
				WriteIntermediateFigure(xw, "Guideline net income", new object[] { ptnrFins[payee.Id].Gni, ptnrFins[payor2.Id].Gni });
				// Both partners' tax packages need non-null federal and state packages here,
				// because the liabilities are read through them with no null checks.
				WriteTaxFigure(xw, "Federal tax liability", new object[] { ptnrFins[payee.Id].TaxPackage.UsTaxPackage.TaxLiability, ptnrFins[payor2.Id].TaxPackage.UsTaxPackage.TaxLiability });
				WriteTaxFigure(xw, "State tax liability", new object[] { ptnrFins[payee.Id].TaxPackage.StateTaxPackage.TaxLiability, ptnrFins[payor2.Id].TaxPackage.StateTaxPackage.TaxLiability });
				if(this.DefSerialOpts.ComputationDetails)
				{
					// Called inside glDetails, so the taxDetails element nests under it.
					this.WriteMergedTaxResults(xw, prefix, glCpl, glpResults);
				}
				// The two end calls close glDetails and then details, in that order.
				xw.WriteEndElement();
				xw.WriteEndElement();
			}
			xw.WriteEndElement();
		}

		/// <summary>
		/// Writes an intFig element named after the figure, with exactly two gl:fig children tagged
		/// partner 0 and 1. glFig needs at least two entries; any further entries are ignored. Each
		/// value goes through formatTaxVal, so 1234.5m is written as "1,234.50" and null as "--".
		/// </summary>
		protected void WriteIntermediateFigure(XmlWriter xw, string name, object[] glFig)
		{
			xw.WriteStartElement("intFig");
			xw.WriteAttributeString("name", name);
			for(int i = 0; i <= 1; i++)
			{
				string fv = formatTaxVal(glFig[i]);
				xw.WriteStartElement("gl", "fig", null);
				xw.WriteAttributeString("partner", XmlConvert.ToString(i));

				xw.WriteString(fv);
				xw.WriteEndElement();
			}
			xw.WriteEndElement();
		}

		/// <summary>
		/// Writes a taxDetails element with two taxForms groups, federal ("us") and state ("ca").
		/// For each form it pairs the two partners' copies and passes the pair to
		/// WriteMergedTaxForms.
		/// </summary>
		public void WriteMergedTaxResults(XmlWriter xw, string prefix, PersonalRelationship glCpl, IGdlSupportResults glpResults)
		{
			xw.WriteStartElement("taxDetails");

			xw.WriteStartElement("taxForms");
			xw.WriteAttributeString("juris", "us");
			// Partner1's federal package sets which forms appear and in what order; a form found
			// only in the other partner's package is not written.
			foreach(CTaxForm tf in glpResults.AdjustedFinances.P1Finances.TaxPackage.UsTaxPackage.Forms.Values)
			{
				CTaxForm[] otf = new CTaxForm[2];
				for(int i = 0; i <= 1; i++)
				{
					// Partners[i] decides slot order, so slot 0 and 1 follow the relationship's
					// partner list.
					Partner p = glCpl.Partners[i];
					TaxPackage tp = glpResults.AdjustedFinances.PartnerFinances[p.Id].TaxPackage.UsTaxPackage;
					// Looks up the form with the same name in this partner's package.
					otf[i] = tp[tf.Name];
				}
				WriteMergedTaxForms(xw, otf);
			}
			xw.WriteEndElement();

			// The state group repeats the federal steps against StateTaxPackage.
			xw.WriteStartElement("taxForms");
			xw.WriteAttributeString("juris", "ca");
			foreach(CTaxForm tf in glpResults.AdjustedFinances.P1Finances.TaxPackage.StateTaxPackage.Forms.Values)
			{
				CTaxForm[] otf = new CTaxForm[2];
				for(int i = 0; i <= 1; i++)
				{
					Partner p = glCpl.Partners[i];
					TaxPackage tp = glpResults.AdjustedFinances.PartnerFinances[p.Id].TaxPackage.StateTaxPackage;
					otf[i] = tp[tf.Name];
				}
				WriteMergedTaxForms(xw, otf);
			}
			xw.WriteEndElement();

			xw.WriteEndElement();
		}

		/// <summary>
		/// Writes one taxForm element whose line count and labels come from the first form. Each
		/// line gets two ptnr entries, which 0 and 1, each holding a formatted gl:taxFig value. The
		/// second form must have at least as many lines as the first, because it is indexed by the
		/// same position.
		/// </summary>
		public void WriteMergedTaxForms(XmlWriter xw, CTaxForm[] glTaxForm)
		{
			xw.WriteStartElement("taxForm");
			xw.WriteAttributeString("name", glTaxForm[0].Name);
			xw.WriteStartElement("lines");
			for(int i = 0; i < glTaxForm[0].Lines.Length; i++)
			{
				xw.WriteStartElement("line");
				xw.WriteAttributeString("label", glTaxForm[0].Lines[i].Label);
				for(int j = 0; j <= 1; j++)
				{
					FormLine fl = glTaxForm[j].Lines[i];
					xw.WriteStartElement("ptnr");
					xw.WriteAttributeString("which", XmlConvert.ToString(j));
					
					string fv = formatTaxVal(fl.Value);

					xw.WriteStartElement("gl", "taxFig", null);
					xw.WriteString(fv);
					xw.WriteEndElement();

					xw.WriteEndElement();
				}
				xw.WriteEndElement();
			}
			xw.WriteEndElement();
			xw.WriteEndElement();
		}
		
		/// <summary>
		/// Produces the display text for one tax value. Null becomes "--". A decimal uses grouped
		/// digits and two decimals in the current culture, so 1234567.891m gives "1,234,567.89".
		/// Any other value uses its ToString lowercased, so a true bool becomes "true".
		/// </summary>
		public static string formatTaxVal(object val)
		{
			string fv = "";
			if(val == null)
			{
				fv = "--";
			}
			else if(val is decimal)
			{
				fv = string.Format("{0:#,##0.00}", val);
			}
			else
			{
				fv = val.ToString().ToLower();
			}
			return fv;
		}

		/// <summary>
		/// Same layout as WriteIntermediateFigure, but the outer element is taxFig; both sets of
		/// child elements are named gl:fig.
		/// </summary>
		protected void WriteTaxFigure(XmlWriter xw, string name, object[] glFig)
		{
			xw.WriteStartElement("taxFig");
			xw.WriteAttributeString("name", name);
			for(int i = 0; i <= 1; i++)
			{
				string fv = formatTaxVal(glFig[i]);
				xw.WriteStartElement("gl", "fig", null);
				xw.WriteAttributeString("partner", XmlConvert.ToString(i));

				xw.WriteString(fv);
				xw.WriteEndElement();
			}
			xw.WriteEndElement();
		}

		/// <summary>
		/// Writes a pmt element holding val and payer. The value is rounded to two places with
		/// Math.Round's default to-even rule, so 10.125 becomes 10.12. It does not go through
		/// normalizeNumber, so XML payments ignore TimePeriod and Round.
		/// </summary>
		protected void WritePmtElement(XmlWriter xw, decimal glVal, string glPayor)
		{
			xw.WriteStartElement("pmt");
			xw.WriteElementString("val", XmlConvert.ToString(System.Math.Round(glVal, 2)));
			xw.WriteElementString("payer", glPayor);
			xw.WriteEndElement();
		}

        /// <summary>
        /// Uses a fresh writer, so the returned text is exactly one JSON object.
        /// </summary>
        public string toJson(SupportCase suppCase, IGdlSupportResults results)
        {
            var jw = new LitJson.JsonWriter();
            this.toJson(suppCase, results, jw);
            return jw.ToString();
        }

        /// <summary>
        /// Writes one complete object into the given writer and sets its PrettyPrint from
        /// DefSerialOpts. The header holds a timestamp, the tax year and an optimized flag; an
        /// optimized result also gets the tactic. A nested guideline object then holds couple,
        /// results and finances. Any exception is logged with its message and stack, then rethrown
        /// unchanged.
        /// </summary>
        public void toJson(SupportCase suppCase, IGdlSupportResults gdlResults, LitJson.JsonWriter w)
        {
            try
            {
                w.PrettyPrint = this.DefSerialOpts.PrettyPrint;
                w.WriteObjectStart();
                // Uses the local clock in the sortable "s" pattern, which has no time zone offset.
                w.WriteProperty("timestamp", System.DateTime.Now.ToString("s"));
                w.WriteProperty("taxyear",suppCase.Year);
				// The optimized flag comes from the runtime type of the results, not from a case
				// setting.
				if(gdlResults is OptimizedGuidelineResults)
				{
					w.WriteProperty("optimized", true);

					// The first character of the tactic name is dropped, so T1 is written as "1".
					// Subtactic is left out for T1 and T9.
					w.WriteProperty("tactic", suppCase.FamilySupportSettings.Tactic.ToString().Remove(0, 1));
					if(suppCase.FamilySupportSettings.Tactic != FamilySupportCalculator.Tactic.T1 &&
					   suppCase.FamilySupportSettings.Tactic != FamilySupportCalculator.Tactic.T9)
					{
						w.WriteProperty("subtactic", suppCase.FamilySupportSettings.Subtactic.ToString());
					}
				}
				else
				{
					w.WriteProperty("optimized", false);
				}

                // The couple, results and finances writers each open and close their own value, so
                // they must be called right after their property name.
                w.WritePropertyName("guideline");
                w.WriteObjectStart();

                w.WritePropertyName("couple");
                this.writeRelationshipDetails(w, suppCase);

                w.WritePropertyName("results");
                this.writeGuidelineResultsJson(w, suppCase, gdlResults);

                w.WritePropertyName("finances");
                this.writeGuidelineFinancesJson(w, suppCase, gdlResults);

                w.WriteObjectEnd();
                w.WriteObjectEnd();
            }
            catch (Exception e)
            {
                mLogger.Error(e, "Error converting results to JSON: {0}: {1}", e.Message, e.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Runs the same steps as the guideline overload above, but on family support results.
        /// </summary>
        public string toJson(SupportCase suppCase, FamilySupportResults results)
        {
            var jw = new LitJson.JsonWriter();
            this.toJson(suppCase, results, jw);
            return jw.ToString();
        }

		/// <summary>
		/// Opens an outer object, lets the writer overload fill in guideline and, when present,
		/// optimized properties, and closes it. The result looks like
		/// {"guideline":{...},"optimized":{...}}, and the inner guideline object holds its own
		/// nested guideline property.
		/// </summary>
		public string toJson(SupportCase suppCase, IGdlSupportResults gdlResults,
		                     ISupportResults optResults)
		{
			var jw = new LitJson.JsonWriter();
			jw.WriteObjectStart();
			this.toJson(suppCase, gdlResults, optResults, jw);
			jw.WriteObjectEnd();
			return jw.ToString();
		}

		/// <summary>
		/// Writes property names, so the writer must already be inside an open object.
		/// FamilySupportResults is checked first, so a type matching both branches is written in
		/// the family support shape.
		/// </summary>
		public void toJson(SupportCase suppCase, IGdlSupportResults gdlResults,
		                   ISupportResults optResults, LitJson.JsonWriter w)
		{
			w.WritePropertyName("guideline");
			this.toJson(suppCase, gdlResults, w);
			if(optResults != null)
			{
				w.WritePropertyName("optimized");
				if(optResults is FamilySupportResults)
				{
					this.toJson(suppCase, (FamilySupportResults)optResults, w);
				}
				else if(optResults is OptimizedGuidelineResults)
				{
					// The cast picks the IGdlSupportResults overload of toJson. Without it, the
					// call would resolve to this four-argument method's siblings taking
					// ISupportResults.
					this.toJson(suppCase, (IGdlSupportResults)(OptimizedGuidelineResults)optResults, w);
				}
			}
		}

        /// <summary>
        /// Writes a header with optimized always true, plus the tactic, which appears both at the
        /// top level and inside the familysupport object. For tactic T9, familysupport holds only
        /// the tactic and the couple; results and finances are left out. Errors are logged and
        /// rethrown as in the guideline writer.
        /// </summary>
        public void toJson(SupportCase suppCase, FamilySupportResults optResults, LitJson.JsonWriter w)
        {
            try
            {
                w.PrettyPrint = this.DefSerialOpts.PrettyPrint;
                w.WriteObjectStart();
                w.WriteProperty("timestamp", System.DateTime.Now.ToString("s"));
                w.WriteProperty("taxyear",suppCase.Year);
                w.WriteProperty("optimized", true);

				w.WriteProperty("tactic", suppCase.FamilySupportSettings.Tactic.ToString().Remove(0, 1));
				if(suppCase.FamilySupportSettings.Tactic != FamilySupportCalculator.Tactic.T1 &&
                    suppCase.FamilySupportSettings.Tactic != FamilySupportCalculator.Tactic.T9)
				{
					w.WriteProperty("subtactic", suppCase.FamilySupportSettings.Subtactic.ToString());
				}

                w.WritePropertyName("familysupport");
                w.WriteObjectStart();

				w.WriteProperty("tactic", suppCase.FamilySupportSettings.Tactic.ToString().Remove(0, 1));
                if(suppCase.FamilySupportSettings.Tactic != FamilySupportCalculator.Tactic.T1 &&
                    suppCase.FamilySupportSettings.Tactic != FamilySupportCalculator.Tactic.T9)
                {
                    w.WriteProperty("subtactic", suppCase.FamilySupportSettings.Subtactic.ToString());
                }

                w.WritePropertyName("couple");
                this.writeRelationshipDetails(w, suppCase);

                // T9 is the only tactic that skips the results and finances properties.
                if (suppCase.FamilySupportSettings.Tactic != FamilySupportCalculator.Tactic.T9)
                {
                    w.WritePropertyName("results");
                    this.writeFamilySupportResultsJson(w, suppCase, optResults);

					w.WritePropertyName("finances");
                    this.writeFamilySupportFinancesJson(w, optResults);
                }
                w.WriteObjectEnd();

                w.WriteObjectEnd();
            }
            catch (Exception e)
            {
                mLogger.Error(e, "Error converting results to JSON: {0}: {1}", e.Message, e.StackTrace);
                throw;
            }
        }

		/// <summary>
		/// Writes a partners array ordered like PrimaryRelationship.Partners. Each entry has
		/// intResults and three tax detail sets taken from three finance views: GuidelineFinances
		/// (gdlTaxDetails), UnadjustedFinances (unadjTaxDetails) and Finances (taxDetails). Every
		/// partner id must be present in all three views.
		/// </summary>
		protected void writeGuidelineFinancesJson(LitJson.JsonWriter w, SupportCase suppCase, IGdlSupportResults results)
		{
			w.WriteObjectStart();
			w.WritePropertyName("partners");
			w.WriteArrayStart();
			foreach (Partner p in suppCase.PrimaryRelationship.Partners)
			{
				w.WriteObjectStart();
				PartnerSupportFinances psf = results.Finances.PartnerFinances[p.Id];
				PartnerSupportFinances gdlFin = results.GuidelineFinances.PartnerFinances[p.Id];
				PartnerSupportFinances unadjFin = results.UnadjustedFinances.PartnerFinances[p.Id];
				Partner sp = results.GuidelineFinances.Relationship.GetPartner(p.Id);

                // The casts assume PartnerSettings stores PartnerSettings instances for both this
                // partner and its SupportPartner.
                PartnerSettings ptnrSetts = (PartnerSettings)suppCase.PartnerSettings[p];
				PartnerSettings spSetts = (PartnerSettings)suppCase.PartnerSettings[p.SupportPartner];

                w.WritePropertyName("intResults");
                w.WriteObjectStart();

                // gni and csGni come from the unadjusted view, while the spousal figures below
                // come from the guideline view.
                w.WriteProperty("gni", this.normalizeNumber(unadjFin.Gni));
                w.WriteProperty("csGni", this.normalizeNumber(unadjFin.CsGni));
                w.WriteProperty("ssGni", this.normalizeNumber(gdlFin.SsGni));
                // The subtraction happens before normalizing, so 60000 minus 12000 gives 48000
                // yearly, or 4000 monthly.
                w.WriteProperty("ssGniAfter", this.normalizeNumber(gdlFin.SsGni - gdlFin.CsAllocated));
				w.WriteProperty("nsi", this.normalizeNumber(results.GetNsi(p,ptnrSetts)));
				// Adds the used hardship deduction to the partner's extraordinary health expenses
				// and uninsured catastrophic losses before scaling.
				w.WriteProperty("totalHardshipDeduction", this.normalizeNumber(gdlFin.UsedHardshipDeduction + p.ExtraordinaryHealthExpenses+ p.UninsuredCatastrophicLosses));
				w.WriteProperty("hardshipDeduction", this.normalizeNumber(gdlFin.HardshipDeduction));
				w.WriteProperty("calculatedHardship", this.normalizeNumber(gdlFin.MaxHardshipDeduction));
				w.WriteProperty("allowedHardship", this.normalizeNumber(gdlFin.AllowedHardshipDeduction));
                w.WriteProperty("paymentCost", this.normalizeNumber(results.GetPaymentCost(p)));
				// Percentages are a fraction times 100 rounded to one decimal, so 0.4567 becomes
				// 45.7. They skip normalizeNumber and so do not change with TimePeriod.
				w.WriteProperty("percentOfCombinedNsi", System.Math.Round(100 * results.GetPercentOfCombinedSpendable(p,suppCase.P1Settings,suppCase.P2Settings),1));

                this.writePaycheckDetails(w, psf);

                w.WriteObjectEnd();

                w.WritePropertyName("gdlTaxDetails");
                // Each call gets a new ComputationDetailOptions built from the current flag, so
                // the three detail sets are equally detailed.
                this.writeTaxDetails(w, suppCase, gdlFin, new ComputationDetailOptions(this.DefSerialOpts.ComputationDetails));

				w.WritePropertyName("unadjTaxDetails");
                this.writeTaxDetails(w, suppCase, unadjFin, new ComputationDetailOptions(this.DefSerialOpts.ComputationDetails));

                w.WritePropertyName("taxDetails");
                this.writeTaxDetails(w, suppCase, psf, new ComputationDetailOptions(this.DefSerialOpts.ComputationDetails));

                w.WriteObjectEnd();
			}
			w.WriteArrayEnd();
			w.WriteObjectEnd();
		}

        /// <summary>
        /// Writes the results object. Spousal, child and addon figures appear only when the case
        /// includes them; otherwise the figure keys are written as null. Payors are written as 0 or
        /// 1 indices, followed by the total, the optional low-income-range block, a per-child
        /// allocation array and, for optimized results, the savings and release data.
        /// </summary>
        protected void writeGuidelineResultsJson(LitJson.JsonWriter w, SupportCase suppCase, IGdlSupportResults results)
        {
            w.WriteObjectStart();
            w.WriteProperty("period", this.mTimePeriod.ToString());
            w.WriteProperty("rounded", this.mRound);
            if (suppCase.IncludeSpousalSupport)
            {
				w.WriteProperty("spousalsupport", this.normalizeNumber(results.NetSpousalSupport));
				w.WriteProperty("ssmethod", suppCase.SpousalSupportMethod.ToString());
                w.WriteProperty("ssadjustment", suppCase.SSAdjustmentMethod.ToString());
                w.WriteProperty("ssaCustomAdjustment", suppCase.CustomSsCsAdjustment.ToString());
				w.WriteProperty("ssstatus", results.SpousalSupportCalcStatus.ToString());
				// A failure anywhere along the payor's settings chain becomes "error" instead of
				// aborting the whole serialization.
				try
				{
					if(results.SsPayor != null)
					{
						w.WriteProperty("ssdeductible", results.SsPayor.Settings.FederalTaxSettings.MaritalSupportPaidIsDeductible.ToString());
					}
					else
					{
						w.WriteProperty("ssdeductible", "error");
					}
				}
				catch(Exception)
				{
					w.WriteProperty("ssdeductible", "error");
				}
            }
            else
            {
                w.WriteProperty("spousalsupport", null);
                // With spousal support excluded, the status is written as Disabled and the method
                // and adjustment keys are left out.
                w.WriteProperty("ssstatus", SsCalcStatus.Disabled.ToString());
            }
            if (suppCase.IncludeChildSupport)
            {
                w.WriteProperty("presumedsupport", this.normalizeNumber(results.NetPresumedChildSupport));
				w.WriteProperty("childsupport", this.normalizeNumber(results.NetChildSupport));
				w.WriteProperty("csmethod", suppCase.ChildSupportMethod.ToString());
				w.WriteProperty("csstatus", results.ChildSupportStatus.ToString());
            }
            else
            {
                w.WriteProperty("presumedsupport", null);
                w.WriteProperty("childsupport", null);
                // With child support excluded, the status is still written as Valid.
                w.WriteProperty("csstatus", CsStatus.Valid.ToString());
            }
            // Addons are reported only when both child support and child care are included.
            if (suppCase.IncludeChildSupport && suppCase.IncludeChildCare)
            {
                w.WriteProperty("addons", normalizeNumber(results.NetAddonSupport));
            }
            else
            {
                w.WriteProperty("addons", null);
            }

			w.WriteProperty("useguidelineCAFAM", suppCase.UseguidelineCA);

				// The four payor properties are written whether or not their support type is
				// included; a null payor becomes JSON null.
				w.WritePropertyName("ssPayor");
				if(results.SsPayor != null)
				{
					w.Write(this.getPartnerIndex(suppCase, results.SsPayor));
				}
				else
				{
					w.Write(null);
				}
				w.WritePropertyName("csPayor");
				if(results.CsPayor != null)
				{
					w.Write(this.getPartnerIndex(suppCase, results.CsPayor));
				}
				else
				{
					w.Write(null);
				}
				w.WritePropertyName("presumedPayor");
				if(results.PresumedCsPayor != null)
				{
					w.Write(this.getPartnerIndex(suppCase, results.PresumedCsPayor));
				}
				else
				{
					w.Write(null);
				}
				w.WritePropertyName("addonPayor");
				if(results.AddonPayor != null)
				{
					w.Write(this.getPartnerIndex(suppCase, results.AddonPayor));
				}
				else
				{
					w.Write(null);
				}

			// Abs is applied after adding, so relative figures of opposite sign offset each other:
			// 12000 plus -3000 gives 9000 yearly, or 1000 plus -250 gives 750 monthly.
			w.WriteProperty("total", System.Math.Abs(normalizeNumber(results.RelativeNetPresumedChildSupport) + normalizeNumber(results.RelativeNetSpousalSupport)));
			w.WritePropertyName("totalPayor");
			if(results.TotalSupportPayor != null)
			{
				w.Write(this.getPartnerIndex(suppCase, results.TotalSupportPayor));
			}
			else
			{
				w.Write(null);
			}

            // The lir block appears only for qualifying results; range index 1 is reported as high
            // and index 0 as low.
            if (results.QualifiesForLirAdjustment)
            {
                w.WritePropertyName("lir");
                w.WriteObjectStart();
                {
                    w.WritePropertyName("values");
                    w.WriteObjectStart();
                    w.WriteProperty("high", normalizeNumber(results.ChildSupportLowIncomeRange[1]));
                    w.WriteProperty("low", normalizeNumber(results.ChildSupportLowIncomeRange[0]));
                    w.WriteProperty("threshold", normalizeNumber(results.LirThreshold));
                    w.WriteObjectEnd();
                }
                // The effective range is written as its lowercased ToString text.
                w.WriteProperty("effective", results.EffectiveCsLowIncomeRange.ToString().ToLower());
                w.WriteObjectEnd();
            }

            w.WritePropertyName("allocation");
            w.WriteArrayStart();
            // Copying the children and sorting them makes the allocation order follow Child's
            // default comparison rather than dictionary order.
            List<Child> sortedKids = new List<Child>();
            sortedKids.AddRange(suppCase.PrimaryRelationship.Children.Values);
            sortedKids.Sort();
            foreach(Child kid in sortedKids)
            {
                // Every child of the primary relationship needs a ChildFinances entry, because the
                // indexer is used without a check.
                ChildFinances cf = results.Finances.ChildFinances[kid.Id];
                w.WriteObjectStart();
                w.WriteProperty("name", kid.Name);
                w.WriteProperty("dob", XmlConvert.ToString(kid.DateOfBirth, XmlDateTimeSerializationMode.Local));
				// Presumed support per child is written as a magnitude, with the direction carried
				// by presumedPayor.
				w.WriteProperty("presumedsupport", this.normalizeNumber(System.Math.Abs(results.GetRelativePresumedChildSupportForChild(kid))));
				if(suppCase.IncludeChildSupport)
				{
					w.WriteProperty("childsupport", this.normalizeNumber(cf.ChildSupportDue));
					w.WriteProperty("addons", this.normalizeNumber(results.GetNetAddonForChild(kid)));
					w.WriteProperty("csstatus", results.ChildSupportStatus.ToString());
				}
				else
				{
					w.WriteProperty("childsupport", null);
					w.WriteProperty("addons", null);
					w.WriteProperty("csstatus", null);
				}
				// The per-child payors use the same 0/1 index form as the case-level payors.
				Partner csPayor = results.GetPresumedChildSupportPayorForChild(kid);
				w.WritePropertyName("presumedPayor");
				if(csPayor != null)
				{
					w.Write(this.getPartnerIndex(suppCase, csPayor));
				}
				else
				{
					w.Write(null);
				}
				Partner acPayor = results.GetAddonPayorForChild(kid);
				w.WritePropertyName("addonPayor");
				if(acPayor != null)
				{
					w.Write(this.getPartnerIndex(suppCase, acPayor));
				}
				else
				{
					w.Write(null);
				}
				w.WritePropertyName("csPayor");
				if(cf.ChildSupportPayor != null)
				{
					w.Write(this.getPartnerIndex(suppCase, cf.ChildSupportPayor));
				}
				else
				{
					w.Write(null);
				}
                w.WriteObjectEnd();
            }
            w.WriteArrayEnd();

            // Only optimized guideline results get these properties. The partner arrays list
            // BestCase's partners in order, using them as dictionary keys.
            if (results is OptimizedGuidelineResults)
            {
                OptimizedGuidelineResults ogr = (OptimizedGuidelineResults)results;
                w.WriteProperty("combinedNsiSavings", normalizeNumber(ogr.CombinedNsiSavings));
                var partnerNsiSavings = ogr.PartnerNsiSavings;
                w.WritePropertyName("partnerNsiSavings");
                w.WriteArrayStart();
                for(int n = 0; n <= 1; n++)
                {
                    w.Write(normalizeNumber(partnerNsiSavings[ogr.BestCase.PrimaryRelationship.Partners[n]]));
                }
                w.WriteArrayEnd();
                var savingPctgs = ogr.PercentSavedNsiOverGuideline;
                w.WritePropertyName("percentSavedNsiOverGuideline");
                w.WriteArrayStart();
                for (int n = 0; n <= 1; n++)
                {
                    // The saved share is a fraction times 100 rounded to one decimal, and is not
                    // normalized.
                    w.Write(System.Math.Round(100 * savingPctgs[ogr.BestCase.PrimaryRelationship.Partners[n]], 1));
                }
                w.WriteArrayEnd();
                var dependentReleaseAmounts = ogr.PartnerDependentExemptionValue;
                w.WritePropertyName("partnerDeValue");
                w.WriteArrayStart();
                for (int n = 0; n <= 1; n++)
                {
                    w.Write(normalizeNumber(dependentReleaseAmounts[ogr.BestCase.PrimaryRelationship.Partners[n]]));
                }
                w.WriteArrayEnd();
				// With releases enabled, the count is written together with the releasing and
				// accepting partners.
				if(suppCase.FamilySupportSettings.ReleaseDependentExemptions)
				{
					var releases = ogr.ExemptionReleases;
					w.WriteProperty("exemptionReleases", releases.Releases);
					if(releases.Partner != null)
					{
						// These partner numbers are 1 and 2, unlike the 0 and 1 indices used for
						// payors.
						if(releases.Partner.Id == suppCase.PrimaryRelationship.Partner1.Id)
						{
							w.WriteProperty("releasingPartner", 1);
							w.WriteProperty("acceptingPartner", 2);
						}
						else
						{
							w.WriteProperty("releasingPartner", 2);
							w.WriteProperty("acceptingPartner", 1);
						}
					}
					else
					{
						w.WriteProperty("releasingPartner", null);
						w.WriteProperty("acceptingPartner", null);
					}
				}
				else
				{
					// The string "blocked" takes the place of the release count when releases are
					// disabled.
					w.WriteProperty("exemptionReleases", "blocked");
				}

            }

            w.WriteObjectEnd();
        }

		/// <summary>
		/// Builds one object with three parts. custodialCount has one count per partner composite.
		/// children has an object per child in the case model. hsChildren holds p1 and p2 arrays of
		/// the children in each partner's new relationship.
		/// </summary>
		public string childrenToJson(SupportCaseComposite cm, IGdlSupportResults gdlResults)
		{
			var petitioner = cm.Petitioner;
			LitJson.JsonWriter jw = new LitJson.JsonWriter();
			jw.WriteObjectStart();
			jw.WritePropertyName("custodialCount");
			jw.WriteArrayStart();
			foreach(PartnerComposite pm in cm.Partners)
			{
				jw.Write(pm.CustodialChildrenCount);
			}
			jw.WriteArrayEnd();
		
			jw.WritePropertyName("children");
			jw.WriteArrayStart();

			foreach(ChildComposite kid in cm.Children.Values)
			{
				jw.WriteObjectStart();

				childToJson(cm, kid, gdlResults, jw);

				jw.WriteObjectEnd();
			}
			jw.WriteArrayEnd();

			jw.WritePropertyName("hsChildren");
			jw.WriteObjectStart();

			foreach(Partner par in cm.SupportCase.PrimaryRelationship.Partners)
			{
				// Any partner other than Partner1 is labeled p2.
				string prop = (par.Id == cm.SupportCase.PrimaryRelationship.Partner1.Id ? "p1" : "p2");

				jw.WritePropertyName(prop);
				jw.WriteArrayStart();
				foreach(Child kid in par.NewRelationship.ChildArray)
				{
					jw.WriteObjectStart();
					// Each child from a new relationship is wrapped in a new ChildComposite so
					// that childToJson can read it.
					childToJson(cm, new ChildComposite(kid,cm), gdlResults, jw);

					jw.WriteObjectEnd();
				}
				jw.WriteArrayEnd();
			}
			jw.WriteObjectEnd();

			jw.WriteObjectEnd();

			return jw.ToString();
		}

		/// <summary>
		/// Opens and closes an object around the writer overload and returns the text.
		/// </summary>
		public string childToJson(SupportCaseComposite cm, ChildComposite kid, IGdlSupportResults gdlResults)
		{
		    LitJson.JsonWriter jw = new LitJson.JsonWriter();
			jw.WriteObjectStart();
			childToJson(cm,kid,gdlResults,jw);
			jw.WriteObjectEnd();
			return jw.ToString();
		}

		/// <summary>
		/// Writes a child's properties into an object the caller has already opened. Time,
		/// schedule, custody, credit and expense settings always appear. Support figures appear
		/// only when results cover this child, and hardship fields only when the child has a
		/// hardship parent.
		/// </summary>
		public void childToJson(SupportCaseComposite cm, ChildComposite kid, IGdlSupportResults gdlResults, LitJson.JsonWriter jw)
		{
		    PartnerComposite p1 = cm.p1;
			jw.WriteProperty("name", kid.Name);
			jw.WriteProperty("id", kid.Child.Id);
            // Custodial time is the remainder of 100, so 30 with the NCP gives 70.
            jw.WriteProperty("custodialTime", new decimal(100) - kid.TimeWithNcp);
            jw.WriteProperty("ncpTime", kid.TimeWithNcp);
            jw.WriteProperty("userNcpTime", kid.UserTimeWithNcp);
            jw.WriteProperty("ncpDperY", kid.DaysPerYearWithNcp);
            jw.WriteProperty("ncpDperM", kid.DaysPerMonthWithNcp);
            jw.WriteProperty("ncpTimeMode", StringEnumerator<TimeWithNcpMode>.ToString(kid.TimeWithNcpMode));
            jw.WriteProperty("ncpTimeUnit", StringEnumerator<TimeUnit>.ToString(kid.NcpTimeUnit));
            jw.WriteProperty("ncpPeriodUnit", StringEnumerator<TimeUnit>.ToString(kid.NcpPeriodUnit));

			// The tsSched object is left out when the child has no schedule.
			support.timeshare.TimeshareSchedule sched = kid.TimeshareSchedule;
			if(sched != null)
			{
				jw.WritePropertyName("tsSched");
				jw.WriteObjectStart();
				jw.WriteProperty("id", sched.Id);
				jw.WriteProperty("name", sched.Name);
				jw.WriteObjectEnd();
			}
            jw.WriteProperty("cp", kid.Custodian);
            jw.WriteProperty("cpName", kid.CustodianName);
			jw.WriteProperty("enableCtc", StringEnumerator<CreditQualificationMode>.ToString(kid.EnableChildTaxCredit));
            jw.WriteProperty("enableCcc", StringEnumerator<CreditQualificationMode>.ToString(kid.EnableChildCareCredit));
            jw.WriteProperty("enableEic", StringEnumerator<CreditQualificationMode>.ToString(kid.EnableEarnedIncomeCredit));
            // The release flag is written as the strings "Yes" or "No", not as a bool.
            jw.WriteProperty("user8332Release", kid.User8332Release ? "Yes" : "No");
            jw.WriteProperty("dob", kid.IsoDateOfBirth);
            jw.WriteProperty("hsValue", Convert.ToDecimal(kid.HardshipValue));
			// Each expense array has one entry per cm.Partners in that order, and a partner with
			// no record for this child contributes 0.
			jw.WritePropertyName("perPartnerAddons");
			jw.WriteObjectStart();
			jw.WritePropertyName("childcare");
			jw.WriteArrayStart();
			foreach(PartnerComposite par in cm.Partners)
			{
				if(par.PerChildExpenses.ContainsKey(kid.Id))
				{
					jw.Write(par.PerChildExpenses[kid.Id].ChildCareExpenses);
				}
				else
				{
					jw.Write(0);
				}
			}
			jw.WriteArrayEnd();

			jw.WritePropertyName("travel");
			jw.WriteArrayStart();
			foreach(PartnerComposite par in cm.Partners)
			{
				if(par.PerChildExpenses.ContainsKey(kid.Id))
				{
					jw.Write(par.PerChildExpenses[kid.Id].TravelExpenses);
				}
				else
				{
					jw.Write(0);
				}
			}
			jw.WriteArrayEnd();

			jw.WritePropertyName("uninsuredHealth");
			jw.WriteArrayStart();
			foreach(PartnerComposite par in cm.Partners)
			{
				if(par.PerChildExpenses.ContainsKey(kid.Id))
				{
					jw.Write(par.PerChildExpenses[kid.Id].UninsHealthExpenses);
				}
				else
				{
					jw.Write(0);
				}
			}
			jw.WriteArrayEnd();
			jw.WriteObjectEnd();

			// Without results, or without finances for this child, the support and payor keys are
			// left out altogether.
			if(gdlResults != null)
			{
				if(gdlResults.Finances.ChildFinances.ContainsKey(kid.Child.Id))
				{
					ChildFinances cf = gdlResults.Finances.ChildFinances[kid.Child.Id];
					jw.WriteProperty("childsupport", normalizeNumber(cf.ChildSupportDue));
					// Payers here are the strings p1 or p2, or an empty string when null. This
					// differs from the numeric indices in writeGuidelineResultsJson.
					string payerStr = (cf.ChildSupportPayor != null ?
					                   (cf.ChildSupportPayor.Id == p1.Id ? "p1" : "p2") : "");
					jw.WriteProperty("csPayer", payerStr);
					jw.WriteProperty("csstatus", gdlResults.ChildSupportStatus.ToString());

					jw.WriteProperty("addons", normalizeNumber(gdlResults.GetNetAddonForChild(kid.Child)));
					string paName = (cf.AddonsPayor != null ?
					                 (cf.AddonsPayor.Id == p1.Id ? "p1" : "p2") : "");
					jw.WriteProperty("addonPayor", paName);

					jw.WriteProperty("presumedsupport", normalizeNumber(System.Math.Abs(gdlResults.GetRelativePresumedChildSupportForChild(kid.Child))));
					Partner p = gdlResults.GetPresumedChildSupportPayorForChild(kid.Child);
					string pName = (p != null ? (p.Id == p1.Id ? "p1" : "p2") : "");
					jw.WriteProperty("presumedPayor", pName);
				}
			}
			// The hardship parent is p1 when its id matches Partner1's composite, otherwise p2.
			if(kid.HsParent != null)
			{
				if(kid.HsParent.Id == p1.Id)
				{
					jw.WriteProperty("hsParent", "p1");
				}
				else
				{
					jw.WriteProperty("hsParent", "p2");
				}
				jw.WriteProperty("hsChildCare", kid.HsChildCareExpenses);
				jw.WriteProperty("hsExemption", kid.HardshipExemption);
			}
		}

		/// <summary>
		/// Writes an array with one object per schedule, each holding a name, id, start date and a
		/// dailytime object nested by year, month and day. Entries are first grouped into year,
		/// month and day dictionaries and then written out with numeric keys as property names.
		/// </summary>
		public string timeshareSchedulesToJson(ICollection<support.timeshare.TimeshareSchedule> schedules)
		{
			JsonWriter jw = new LitJson.JsonWriter();
			jw.WriteArrayStart();
			foreach(support.timeshare.TimeshareSchedule sched in schedules)
			{
				jw.WriteObjectStart();
				jw.WriteProperty("name",sched.Name);
				jw.WriteProperty("id",sched.Id);
                jw.WriteProperty("startDate", XmlConvert.ToString(sched.StartDate, XmlDateTimeSerializationMode.Local));

				jw.WritePropertyName("dailytime");
				jw.WriteObjectStart();
				IDictionary<int, IDictionary<int, IDictionary<int, double>>> yrData = new Dictionary<int, IDictionary<int, IDictionary<int, double>>>();
				// Only the date parts of each key are used, so two entries on the same day
				// collapse into one and the later one wins.
				foreach(DateTime date in sched.DailyTime.Keys)
				{
					if(!yrData.ContainsKey(date.Year))
					{
						yrData[date.Year] = new Dictionary<int, IDictionary<int, double>>();
					}
					IDictionary<int, IDictionary<int, double>> mData = yrData[date.Year];
					if(!mData.ContainsKey(date.Month))
					{
						mData[date.Month] = new Dictionary<int, double>();
					}
					IDictionary<int, double> dData = mData[date.Month];
                    // The cast happens before dividing, so 90 becomes 1.5 rather than a truncated
                    // value.
                    double value = (double) sched.DailyTime[date] / 60;
					dData[date.Day] = value;
				}
				foreach(int yr in yrData.Keys)
				{
					jw.WritePropertyName(yr.ToString());
					jw.WriteObjectStart();
					foreach(int mo in yrData[yr].Keys)
					{
						jw.WritePropertyName(mo.ToString());
						jw.WriteObjectStart();
						foreach(int da in yrData[yr][mo].Keys)
						{
							// Converted to decimal because that is what this WriteProperty call is
							// given.
							jw.WriteProperty(da.ToString(), Convert.ToDecimal(yrData[yr][mo][da]));
						}
						jw.WriteObjectEnd();
					}
					jw.WriteObjectEnd();
				}
				jw.WriteObjectEnd();
				jw.WriteObjectEnd();
			}
			jw.WriteArrayEnd();
			return jw.ToString();
		}

        /// <summary>
        /// Returns 0 for Partner1 by id and 1 for any other partner, including one outside the
        /// case, and -1 for null. Callers here check for null first, so -1 does not reach the JSON.
        /// </summary>
        protected int getPartnerIndex(SupportCase suppCase, Partner p)
        {
            if (p != null)
            {
                return (p.Id == suppCase.PrimaryRelationship.Partner1.Id ? 0 : 1);
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Every figure is stored yearly. Monthly output divides by 12 before any rounding, so
        /// 12345 becomes 1028.75, or 1029 when Round is on. System.Math.Round uses banker's rounding, so
        /// 0.5 rounds to the nearest even number.
        /// </summary>
        protected decimal normalizeNumber(decimal n)
        {
            decimal nn = n;
            if(this.TimePeriod == TimePeriod.Monthly)
            {
                // Decimal division keeps the fraction, so 1000 becomes 83.333... rather than 83.
                nn = nn / 12;
            }
            if(this.Round)
            {
                nn = System.Math.Round(nn);
            }
            return nn;
        }

        /// <summary>
        /// Writes the family support results: deductible, nondeductible and total support with
        /// their payor indices, the exemption release data, and three two-entry arrays of savings,
        /// percentages and exemption values. The arrays are keyed by the optimized case's partners
        /// in order.
        /// </summary>
        protected void writeFamilySupportResultsJson(LitJson.JsonWriter w, SupportCase suppCase, FamilySupportResults results)
        {
            w.WriteObjectStart();
            w.WriteProperty("period", this.TimePeriod.ToString());
            w.WriteProperty("rounded", this.Round);
            w.WriteProperty("deductible", this.normalizeNumber(results.NetDeductibleSupport));
            w.WriteProperty("nondeductible", this.normalizeNumber(results.NetNondeductibleSupport));
            w.WriteProperty("total", this.normalizeNumber(results.NetTotalSupport));

            w.WritePropertyName("deductiblePayor");
            if (results.DeductiblePayor != null)
            {
                w.Write(this.getPartnerIndex(suppCase, results.DeductiblePayor));
            }
            else
            {
                w.Write(null);
            }

            w.WritePropertyName("nondeductiblePayor");
            if (results.NondeductiblePayor != null)
            {
                w.Write(this.getPartnerIndex(suppCase, results.NondeductiblePayor));
            }
            else
            {
                w.Write(null);
            }

            w.WritePropertyName("totalPayor");
            if (results.TotalSupportPayor != null)
            {
                w.Write(this.getPartnerIndex(suppCase, results.TotalSupportPayor));
            }
            else
            {
                w.Write(null);
            }

			// The release handling mirrors writeGuidelineResultsJson: 1-based partner numbers, or
			// "blocked" when releases are off.
			if(suppCase.FamilySupportSettings.ReleaseDependentExemptions)
			{
				var releases = results.OptimalExemptionReleases;
				w.WriteProperty("exemptionReleases", releases.Releases);
				if(releases.Partner != null)
				{
					if(releases.Partner.Id == suppCase.PrimaryRelationship.Partner1.Id)
					{
						w.WriteProperty("releasingPartner", 1);
						w.WriteProperty("acceptingPartner", 2);
					}
					else
					{
						w.WriteProperty("releasingPartner", 2);
						w.WriteProperty("acceptingPartner", 1);
					}
				}
				else
				{
					w.WriteProperty("releasingPartner", null);
					w.WriteProperty("acceptingPartner", null);
				}
			}
			else
			{
				w.WriteProperty("exemptionReleases", "blocked");
			}

			w.WriteProperty("combinedNsiSavings", normalizeNumber(results.CombinedNsiSavings));
			w.WritePropertyName("partnerNsiSavings");
			w.WriteArrayStart();
			for(int n = 0; n <= 1; n++)
			{
				// Partners of OptimizedSupportCase serve as dictionary keys, so the savings map
				// must be keyed by those partner objects.
				w.Write(normalizeNumber(results.PartnerNsiSavings[results.OptimizedSupportCase.PrimaryRelationship.Partners[n]]));
			}
			w.WriteArrayEnd();
			w.WritePropertyName("percentSavedNsiOverGuideline");
			w.WriteArrayStart();
			for(int n = 0; n <= 1; n++)
			{
				w.Write(System.Math.Round(100 * results.GetPercentSavedNsiOverGuideline(results.OptimizedSupportCase.PrimaryRelationship.Partners[n]), 1));
			}
			w.WriteArrayEnd();
			w.WritePropertyName("partnerDeValue");
			w.WriteArrayStart();
			for(int n = 0; n <= 1; n++)
			{
				w.Write(normalizeNumber(results.PartnerDependentExemptionValue[results.OptimizedSupportCase.PrimaryRelationship.Partners[n]]));
			}
			w.WriteArrayEnd();
			w.WriteObjectEnd();
        }

        /// <summary>
        /// Writes a partners array ordered like BaseCase's partners. Each entry holds intResults
        /// and a single taxDetails set, computed against BaseCase.
        /// </summary>
        protected void writeFamilySupportFinancesJson(LitJson.JsonWriter w, FamilySupportResults results)
        {
            w.WriteObjectStart();
            w.WritePropertyName("partners");
            w.WriteArrayStart();
            foreach (Partner p in results.BaseCase.PrimaryRelationship.Partners)
            {
                w.WriteObjectStart();
                FsPartnerFinances psf = results.Finances.PartnerFinances[p.Id];

                w.WritePropertyName("intResults");
                w.WriteObjectStart();
                w.WriteProperty("nsi", this.normalizeNumber(results.GetNsi(p)));
                w.WriteProperty("paymentCost", this.normalizeNumber(results.GetPaymentCost(p)));
                w.WriteProperty("percentOfCombinedNsi", System.Math.Round(100 * results.GetPercentOfCombinedSpendable(p), 1));
                // The same fraction times 100 and one-decimal rounding as the other percentages,
                // independent of TimePeriod.
                w.WriteProperty("percentSavedNsiOverGuideline", System.Math.Round(100 * results.GetPercentSavedNsiOverGuideline(p), 1));
                this.writePaycheckDetails(w, psf);
                w.WriteObjectEnd();

                w.WritePropertyName("taxDetails");
                this.writeTaxDetails(w, results.BaseCase, psf, new ComputationDetailOptions(this.DefSerialOpts.ComputationDetails));

                w.WriteObjectEnd();
            }
            w.WriteArrayEnd();
            w.WriteObjectEnd();
        }

        /// <summary>
        /// Writes a paycheck object. The federal and state withholding blocks appear only when
        /// their details exist. Only the federal allowance goes through normalizeNumber; every
        /// other paycheck value is written unscaled, so Monthly output does not divide them.
        /// </summary>
        protected void writePaycheckDetails(LitJson.JsonWriter w, IPartnerFinances psf)
        {
            w.WritePropertyName("paycheck");
            w.WriteObjectStart();
            Paycheck pck = psf.Paycheck;
            if (pck.FedWhDetails != null)
            {
                w.WritePropertyName("fedWithholding");
                w.WriteObjectStart();
                w.WriteProperty("allowances", pck.FedWhDetails.WithholdingAllowanceCount);
                w.WriteProperty("allowance", this.normalizeNumber(pck.FedWhDetails.WithholdingAllowance));
                w.WriteProperty("withholding", pck.FedWhDetails.Withholding);
                w.WriteProperty("aeic", pck.FedWhDetails.Aeic);
                w.WriteProperty("estTaxes", pck.FedWhDetails.EstimatedTaxes);
                w.WriteObjectEnd();
            }
            if (pck.StateWhDetails != null)
            {
                w.WritePropertyName("stateWithholding");
                w.WriteObjectStart();
                w.WriteProperty("allowances", pck.StateWhDetails.WithholdingAllowanceCount);
                w.WriteProperty("allowance", pck.StateWhDetails.WithholdingAllowance);
                w.WriteProperty("withholding", pck.StateWhDetails.Withholding);
                w.WriteProperty("estTaxes", pck.StateWhDetails.EstimatedTaxes);
                w.WriteObjectEnd();
            }
            w.WriteProperty("casdi", pck.Casdi);
            w.WriteProperty("fica", pck.Fica);
            w.WriteProperty("medicare", pck.Medicare);
            w.WriteProperty("monthlyWages", pck.MonthlyWages);
            w.WriteProperty("netPay", pck.NetPay);
            w.WriteObjectEnd();
        }

        /// <summary>
        /// Writes exactly two partner entries, each with a display name and a case role. A partner
        /// equal to the case's Petitioner is marked petitioner; any other is marked respondent.
        /// </summary>
        protected void writeRelationshipDetails(LitJson.JsonWriter w, SupportCase suppCase)
        {
            w.WriteObjectStart();
            w.WritePropertyName("partners");
            w.WriteArrayStart();
            for(int n = 0; n <= 1; n++)
            {
                Partner p = suppCase.PrimaryRelationship.Partners[n];
                w.WriteObjectStart();
                w.WriteProperty("name", suppCase.NameOrRole(p));
                w.WriteProperty("caseRole", (p == suppCase.Petitioner ? "petitioner" : "respondent"));
                w.WriteObjectEnd();
            }
            w.WriteArrayEnd();
            w.WriteObjectEnd();
        }

        /// <summary>
        /// Writes one object holding CombinedBracket (only when a tax package exists), totalTaxes,
        /// then a US and a CA block named by the Jurisdiction enum. Each block holds prorated and
        /// full figures, or the excluded placeholder when that package is missing. TaxLiability
        /// must be non-null, because totalTaxes is always read.
        /// </summary>
        protected void writeTaxDetails(LitJson.JsonWriter w, SupportCase suppCase, IPartnerFinances pf, ComputationDetailOptions options)
        {
			w.WriteObjectStart();
			if(pf.TaxPackage != null)
			{
				var tx = CalculateCombinedMarginalBracket(suppCase, pf);
				w.WriteProperty("CombinedBracket", tx);
			}
			w.WriteProperty("totalTaxes", normalizeNumber(pf.TaxLiability.ProratedTotal));
            w.WritePropertyName(Jurisdiction.US.ToString());
            w.WriteObjectStart();
            if (pf.TaxPackage != null && pf.TaxPackage.UsTaxPackage != null)
            {
                w.WritePropertyName("prorated");
                w.WriteObjectStart();
                w.WriteProperty("incomeTax", normalizeNumber(pf.TaxLiability.ProratedFedIncomeTax));
                w.WriteProperty("socialSecurity", normalizeNumber(pf.TaxLiability.SocialSecurity));
                w.WriteProperty("medicare", normalizeNumber(pf.TaxLiability.Medicare));
                w.WriteProperty("totalMedicare", normalizeNumber(pf.TaxLiability.TotalMediare));
                w.WriteProperty("totalSocialSecurity", normalizeNumber(pf.TaxLiability.TotalSocialSecurity));
                w.WriteProperty("Fica", normalizeNumber(pf.TaxLiability.Fica));
                w.WriteProperty("additionalMedicare", normalizeNumber(pf.TaxLiability.AdditionalMedicare));
                w.WriteProperty("medicareFromNetInvestmentIncome", normalizeNumber(pf.TaxLiability.MedicareFromNetInvestmentIncome));
                w.WriteProperty("selfEmploymentTax", normalizeNumber(pf.TaxLiability.SelfEmploymentTax));
                w.WriteProperty("medicareFromSe", normalizeNumber(pf.TaxLiability.MedicareFromSe));
                // Credits are looked up by name in the federal package and normalized like the
                // other figures.
                w.WriteProperty("eic", normalizeNumber(pf.TaxPackage.UsTaxPackage.GetCredit("eic")));
                w.WriteProperty("ctc", normalizeNumber(pf.TaxPackage.UsTaxPackage.GetCredit("ctc")));
                w.WriteProperty("ccc", normalizeNumber(pf.TaxPackage.UsTaxPackage.GetCredit("ccc")));
                w.WriteProperty("aeic", normalizeNumber(pf.TaxPackage.UsTaxPackage.GetCredit("aeic")));
                w.WriteObjectEnd();
                w.WritePropertyName("full");
                w.WriteObjectStart();
                if (pf.TaxPackage.UsTaxPackage.FormNames.Contains("Itemized Deductions"))
                {
                    // The cast requires these line values to be decimals.
                    w.WriteProperty("medicalDeduction", normalizeNumber((decimal)pf.TaxPackage.UsTaxPackage.Forms["Itemized Deductions"].Lines[3].Value));
                    // Years later than 2016 read line index 16 for miscDeduction; earlier years
                    // read index 28.
                    if(suppCase.Year > 2016)
					{
						w.WriteProperty("miscDeduction", normalizeNumber((decimal)pf.TaxPackage.UsTaxPackage.Forms["Itemized Deductions"].Lines[16].Value));
					}
					else
					{
						w.WriteProperty("miscDeduction", normalizeNumber((decimal)pf.TaxPackage.UsTaxPackage.Forms["Itemized Deductions"].Lines[28].Value));
					}
                }
                else
                {
                    // The zero fallbacks skip normalizeNumber, which makes no difference for zero.
                    w.WriteProperty("medicalDeduction", 0m);
                    w.WriteProperty("miscDeduction", 0m);
                }

				// The package writes its own computation details into the open full object, as far
				// as the options allow.
				pf.TaxPackage.UsTaxPackage.getComputationDetails(w, options);

                w.WriteObjectEnd();
            }
            else
            {
                this.writeTaxDetailsExcludedJson(w, suppCase.Year, Jurisdiction.US);
            }
            w.WriteObjectEnd();

            w.WritePropertyName(Jurisdiction.CA.ToString());
            w.WriteObjectStart();
            if (pf.TaxPackage != null && pf.TaxPackage.StateTaxPackage != null)
            {
                w.WritePropertyName("prorated");
                w.WriteObjectStart();
                w.WriteProperty("incomeTax", normalizeNumber(pf.TaxLiability.ProratedStateIncomeTax));
                w.WriteProperty("casdi", normalizeNumber(pf.TaxLiability.Casdi));
                w.WriteObjectEnd();
                w.WritePropertyName("full");
                w.WriteObjectStart();
				// The state multiplier is converted to decimal and written unscaled.
				w.WriteProperty("adjustmentFactor", Convert.ToDecimal(pf.TaxPackage.StateTaxPackage.Multiplier));

				pf.TaxPackage.StateTaxPackage.getComputationDetails(w, options);

                w.WriteObjectEnd();
            }
            else
            {
                this.writeTaxDetailsExcludedJson(w, suppCase.Year, Jurisdiction.CA);
            }
            w.WriteObjectEnd();
            w.WriteObjectEnd();
        }

		/// <summary>
		/// Walks PartnerSettings until it finds the entry for pf's partner, then decides once and
		/// stops. Standard deduction gives CombinedTaxBracketUnAdjusted. Otherwise, prorated state
		/// income tax above 10000 also gives the unadjusted bracket, and anything else gives
		/// CombinedTaxBracket. With no matching entry the result is 0. pf must be a
		/// PartnerSupportFinances, since it is cast to one.
		/// </summary>
		public static decimal CalculateCombinedMarginalBracket(SupportCase suppCase, IPartnerFinances pf)
		{
			bool found = false;
			decimal calcCombinedTaxBracket = 0;
			foreach (var pspair in suppCase.PartnerSettings)
			{
				if (((PartnerSupportFinances)pf).Partner.Id == pspair.Key.Id)
				{
					found = true;
				}
				if (found)
				{
					var dc = suppCase.PartnerSettings[pspair.Key].DeductionMethod;
					if (dc == DeductionMethod.Standard)
					{
						calcCombinedTaxBracket = pf.TaxPackage.CombinedTaxBracketUnAdjusted;
						break;
					}
					else
					{
						// For an itemizing partner, 8000 in prorated state tax selects
						// CombinedTaxBracket, while 12000 selects the unadjusted bracket.
						if (((PartnerSupportFinances)pf).TaxLiability.ProratedStateIncomeTax > 10000)
						{
							calcCombinedTaxBracket = pf.TaxPackage.CombinedTaxBracketUnAdjusted;
							break;
						}
						else
						{
							calcCombinedTaxBracket = pf.TaxPackage.CombinedTaxBracket;
							break;
						}
					}
				}
				
			}
			return calcCombinedTaxBracket;
		}

		/// <summary>
		/// The placeholder records the jurisdiction, the year as a string and calculated false, so
		/// readers can tell an omitted package from an empty one.
		/// </summary>
		protected void writeTaxDetailsExcludedJson(LitJson.JsonWriter w, int year, Jurisdiction juris)
		{
			w.WritePropertyName("full");
			w.WriteObjectStart();
			w.WriteProperty("juris", juris.ToString());
			w.WriteProperty("year", $"{year}");
			w.WriteProperty("calculated", false);
			w.WriteObjectEnd();
		}

		/// <summary>
		/// Collates every form of every package.
		/// </summary>
		public static Dictionary<string, CollatedFormData> collateAllTaxFormData(params TaxPackage[] pkgs)
		{
			return collateTaxFormData(false, pkgs);
		}

		/// <summary>
		/// Collates only forms whose template copy is marked Used.
		/// </summary>
		public static Dictionary<string, CollatedFormData> collateUsedTaxFormData(params TaxPackage[] pkgs)
		{
			return collateTaxFormData(true, pkgs);
		}

		/// <summary>
		/// The first non-null package supplies the form names. For each name, the first non-null
		/// copy (Used, if usedOnly) becomes the template for the display name and line labels. Each
		/// collated line lists one value per input package in argument order, with null where the
		/// package or form is missing. Results are keyed by the template's Id, so a later form with
		/// the same Id replaces an earlier one.
		/// </summary>
		public static Dictionary<string, CollatedFormData> collateTaxFormData(bool usedOnly, params TaxPackage[] pkgs)
		{
			var collatedForms = new Dictionary<string, CollatedFormData>();
			
			TaxPackage packageWithNames = null;
			foreach(TaxPackage pc in pkgs)
			{
				if(pc != null)
				{
					packageWithNames = pc;
					break;
				}
			}
			if(packageWithNames != null)
			{
				foreach(string formName in packageWithNames.FormNames)
				{
					List<FormPackageCouple> filteredForms = new List<FormPackageCouple>();
					CTaxForm templateForm = null;
					foreach(TaxPackage pkg in pkgs)
					{
						if(pkg != null)
						{
							// A null package gets a null placeholder in the list so that value
							// positions stay aligned with the argument order.
							CTaxForm cf = pkg.Forms[formName];
							filteredForms.Add(new FormPackageCouple(cf,pkg));
							if(templateForm == null && cf != null)
							{
								if((usedOnly && cf.Used) || !usedOnly)
								{
									templateForm = cf;
								}
							}
						}
						else
						{
							filteredForms.Add(null);
						}
					}
					if(templateForm != null)
					{
						CollatedFormData cfd = new CollatedFormData();
						cfd.ID = templateForm.Id;
						// Reflection works on the runtime type, so the formatted name is used only
						// for form types that have a Parent property.
						var d = templateForm.GetType().GetProperty("Parent");
						if(d != null)
						{
							var q = templateForm.GetType().GetProperty("Description").GetValue(templateForm, null).ToString();
							var x = templateForm.GetType().GetProperty("Type").GetValue(templateForm, null).ToString();
							var n = templateForm.GetType().GetProperty("Number").GetValue(templateForm, null).ToString();
							var p = templateForm.GetType().GetProperty("Parent").GetValue(templateForm, null).ToString();
							// For number N and parent P, a form becomes "Form N - name", a
							// schedule "Schedule N (Form P) - name", and a worksheet "Form NP -
							// name". Any other type leaves Name unset.
							switch(x)
							{
								case "form":
									cfd.Name = "Form " + n +" - " + formName;
									break;
								case "schedule":
									cfd.Name = "Schedule " + n +" (Form " + p + ") - " + formName;
									break;
								case "worksheet":
									cfd.Name = "Form " + n + p + " - " + formName;
									break;
								default:
									break;
							}
						}
						else
						{
							cfd.Name = formName;
						}
						for(int j = 0; j < templateForm.Lines.Length;j++)
						{
							FormLine flt = templateForm.Lines[j];
							CollatedFormLine cfl = new CollatedFormLine(flt.Label, flt.Description);
							foreach(FormPackageCouple fpc in filteredForms)
							{
								if(fpc != null && fpc.Form != null)
								{
									// Every form of this name must have at least as many lines as
									// the template, because lines are matched by position.
									FormLine fl = fpc.Form.Lines[j];
									var v = fl.Value;
									cfl.Values.Add(v);
									if(fpc.Package.Annotations.ContainsKey(fl))
									{
										// Annotations are keyed by the line value, so two packages
										// with equal values on a line share one entry and the last
										// one wins.
										cfl.Annotations[v] = fpc.Package.Annotations[fl];
									}
								}
								else
								{
									cfl.Values.Add(null);
								}
							}
							cfd.Data.Add(cfl);
						}
						collatedForms[cfd.ID] = cfd;
					}
				}
			}
			return collatedForms;
		}

		/// <summary>
		/// Pairs a form with the package it came from, so that annotations for its lines can be
		/// looked up in that same package.
		/// </summary>
		protected class FormPackageCouple
		{
			public CTaxForm Form;
			public TaxPackage Package;
			public FormPackageCouple(CTaxForm f, TaxPackage p)
			{
				this.Form = f;
				this.Package = p;
			}
		}

		/// <summary>
		/// Compares the case model against a default case for the same year and writes a JSON array
		/// with one object per changed setting. Default and Value are written through ToString, so
		/// both must be non-null.
		/// </summary>
		public static string getChangedSettingsJson(CaseModel caseModel)
		{
			LitJson.JsonWriter jw = new LitJson.JsonWriter();
			jw.WriteArrayStart();

			IList<TrackedSettingChange> changes = caseModel.getChangedSettings(CaseModel.DefaultCase(caseModel.SupportCase.Year, null));
			foreach(TrackedSettingChange change in changes)
			{
				jw.WriteObjectStart();
				jw.WriteProperty("role", change.Role);
				jw.WriteProperty("context", change.Context);
				jw.WriteProperty("property", change.PropertyName);
				jw.WriteProperty("description", change.Description);
				jw.WriteProperty("default", change.Default.ToString());
				jw.WriteProperty("value", change.Value.ToString());
				jw.WriteObjectEnd();
			}

			jw.WriteArrayEnd();
			return jw.ToString();
		}
	}
}
