namespace west.tax;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using NLog;
using Newtonsoft.Json;

using west.util;
using west.tax.us;
using JR = LitJson;

		[System.AttributeUsage(System.AttributeTargets.Class)]
		public class TaxCalculatorAttribute : System.Attribute {

				public bool Estimated;
				public Jurisdiction Juris;
				public int Year = 2007;
				public int BaseYear = 2007;

				public TaxCalculatorAttribute() { }

				public TaxCalculatorAttribute(Jurisdiction j, int y) {
						// When only a year is given, BaseYear is set to the same value.
						BaseYear = Year = y;
						Juris = j;
				}

				public string calculatorType {
					get {
						return Estimated ? "Estimated" : "Actual";
					}
				}
		}

		public struct ComputationDetailOptions {

			public bool GetForms;
			public string[] Forms;

			public ComputationDetailOptions(bool getForms) {
				this.GetForms = getForms;
				this.Forms = null;
			}
		}

		// The TaxPackage is a collection of tax forms and tax data relevant to a specific
		// tax calculator and jurisdiction for a specific year
		// Different tax regulations and rules are relevant depending on the year and
		// the current calculator.
		[Serializable()]
		public abstract class TaxPackage {

				// Tax year
				protected int mYear;

			// Base tax year
			protected int mBaseYear;

				// Taxing jurisdiction
				private Jurisdiction mJuris;

				// Map of formName->Function returning value of the line so that
				// client code can deduce the value of a form line at runtime
				protected Dictionary< string, System.Func< decimal >> mFormLineMap;

				// the filing status of the package
				private us.FilingStatus mFilingStatus;

			// Bracket computed for income tax
			protected Bracket mIncomeTaxBracket;

				// a list of the tax forms participating in this collection of forms
				protected Dictionary< string, CTaxForm > mForms = new Dictionary< string, CTaxForm >();

				// track the tax payer liability for this package of tax forms
				// <TaxpayerID, Amount >
				protected Dictionary< string, decimal >  mPayerLiability = new Dictionary< string, decimal >();

				protected Dictionary< FormLine, List< string >> mAnnotations = new Dictionary< FormLine, List<string> >();

			/// <summary>
			/// A factor of 1 leaves figures unchanged.
			/// </summary>
			private double      mMultiplier = 1;

				public TaxPackage(Jurisdiction juris, int year) {

					// The base year defaults to the tax year. Use the three-argument constructor
					// when they differ.
					mBaseYear = mYear = year;
					mJuris = juris;
				}
				public TaxPackage(Jurisdiction juris, int year, int baseyear) {
					this.mYear = year;
						this.mBaseYear = baseyear;
						this.mJuris = juris;
				}

			// Tax year
		public int Year {
			get {
				return mYear;
			}
		}

				// Taxing jurisdiction
				public Jurisdiction Juris {
						get { return mJuris; }
				}

			public abstract decimal TaxLiability {
				get;
			}

			public abstract decimal IncomeTaxDue {
				get;
			}

			public abstract decimal IncomeTax {
				get;
			}

			// Taxes on wages for this returns owner
			public abstract decimal WageTaxes {
				get;
			}

			// Taxes on wages for the primary form owner
			public abstract decimal PrimaryWageTaxes {
				get;
			}

			// Taxes on wages for the spouse
			public abstract decimal SpouseWageTaxes {
				get;
			}

			public virtual bool UsingAmt {
				get { return false; }
			}

			public abstract decimal GetCredit(string creditName);

						// Forms used by this tax package
						public virtual Dictionary< string, CTaxForm > Forms {
								get { return mForms; }
						}

				public Dictionary<FormLine, List< string >> Annotations {
					get { return mAnnotations; }
				}

				public void Annotate( CTaxForm form, ushort lineNumber, string message ) {
					// lineNumber indexes form.Lines directly, so it must be a valid index into
					// that form's lines.
					this.Annotate( form.Lines[ lineNumber ], message );
				}

				public void Annotate( FormLine l, string message ) {

					List< string > a = null;
					// The first note on a line creates its list. Later notes are added in call
					// order, and repeated messages are kept.
					if( mAnnotations.ContainsKey( l ) ) {
						a = mAnnotations[ l ];
					}
					else {
						mAnnotations[ l ] = a = new List< string >();
					}

					a.Add( message );
				}

				public void UpdateDescription( FormLine l, string message ) {

					l.Description = message;
				}

				public virtual List< string > FormNames {
						get {
							// Returns a new list, so changes to it do not add or remove forms.
							return new List< string >( this.mForms.Keys );
						}
				}

				public virtual CTaxForm this[ string name ] {
						get {
							// Throws KeyNotFoundException for an unknown form name. FormNames
							// lists the valid keys.
							return mForms[ name ];
						}
				}

				public virtual object TaxData {
						get; set;
				}

				public virtual void Clear() {
					foreach( CTaxForm f in this.mForms.Values ) {
						f.Clear();
					}
					// Clears the forms' values and all notes. Filing status, payer liabilities,
					// bracket and multiplier are kept.
					mAnnotations.Clear();
				}

				// Federal filing status
				public us.FilingStatus FilingStatus
				{
						get { return mFilingStatus; }
						set { mFilingStatus = value; }
				}

				// <PayerID,amount> -- amount of tax owed by the given payer
				public Dictionary< string, decimal > PayerLiability
				{
						get { return mPayerLiability; }
				}

			// Effective tax rate applied by the calculator
			public virtual decimal EffectiveTaxRate
			{
				get { return 0.0m; }
			}

			// Income tax bracket computed by the calculator
			public virtual Bracket IncomeTaxBracket {
				get { return mIncomeTaxBracket; }
				set { mIncomeTaxBracket = value; }
			}

			// Increase/Decrease forscast factor to let users see what-if tax scenarios
			public double Multiplier
			{
				get { return mMultiplier; }
				set { mMultiplier = value; }
			}

			// Enables an individual to set their own state tax amount
			public decimal CustomStateTaxAmount { get; set; }

			// Produce a report detailing the calculation in XML
			public virtual void getComputationDetails(XmlWriter xw) {

				xw.WriteStartElement("taxDetails", null);

				// Write the juris and year
				xw.WriteAttributeString("juris", this.Juris.ToString());
				// Year and base year are written as strings in both the XML and the JSON output.
				xw.WriteAttributeString("year", String.Format("{0}", this.mYear ));
				xw.WriteAttributeString("baseyear", String.Format("{0}", this.mBaseYear ));

				// Write all the form line item values
				xw.WriteStartElement("forms");

				foreach (CTaxForm form in mForms.Values)
				{
					xw.WriteStartElement("form");
					xw.WriteAttributeString("name", form.Name);
					xw.WriteAttributeString("used", form.Used.ToString());

					// Write line items
					xw.WriteStartElement("lines");
					foreach (FormLine line in form.Lines)
					{
						xw.WriteStartElement("l");
						xw.WriteAttributeString("label", line.Label);
						// line.Value must not be null, since its type name and text are both read.
						xw.WriteAttributeString("type", line.Value.GetType().Name);

						// value
						xw.WriteString(line.Value.ToString());

						xw.WriteEndElement();
					}
					// Closes "lines". The next WriteEndElement closes "form".
					xw.WriteEndElement(); // line items

					xw.WriteEndElement();
				}
				// Closes "forms". The last WriteEndElement closes "taxDetails".
				xw.WriteEndElement();

				xw.WriteEndElement();
			}

			// Produce a report detailing the calculation in JSON
			public virtual void getCustomComputationDetails(JR.JsonWriter w) {}
			public virtual void getComputationDetails(JR.JsonWriter w, ComputationDetailOptions options) {

				// Write out the computation detail
				w.WriteProperty("juris", this.Juris.ToString());
				w.WriteProperty("year", String.Format("{0}", this.mYear));
				w.WriteProperty("baseyear", String.Format("{0}", this.mBaseYear));
				// Properties are written onto an object the caller has already started. This
				// method opens and closes no outer object.
				w.WriteProperty("calculated", true);
				w.WriteProperty("usedAmt", this.UsingAmt);
				// IncomeTaxBracket must be set before this call, since Rate is read from it
				// directly.
				w.WriteProperty("bracket", this.IncomeTaxBracket.Rate);

				// Subclasses write extra properties here, after the common ones and before
				// "forms".
				getCustomComputationDetails(w);

				// write the filing instructions
				var showForms = new List<string>{

					"Form1040","Sched1","Sched2","Sched3",
					"Form540",
					"Form8959", "Form8960",
				};

				// showForms is never empty, so this block always runs; GetForms only widens it
				// from the listed form ids to every form in mForms.
				if( options.GetForms || showForms.Count>0) {

					w.WritePropertyName("forms");
					w.WriteObjectStart();

					foreach (CTaxForm form in mForms.Values) {

						// Forms that are null in the map are left out of the output instead of
						// being written.
						if (form == null)
							continue;

						// skip forms that are not requested
						if(!showForms.Contains(form.Id) && !options.GetForms)
							continue;

						w.WritePropertyName(form.Id);
						w.WriteObjectStart();
						w.WriteProperty("name", form.Name);
						w.WriteProperty("used", form.Used);

						w.WritePropertyName("lines");
						w.WriteObjectStart();

						foreach (FormLine line in form.Lines) {
							// Line labels become JSON property names, so two lines on one form
							// with the same label would write the same key twice.
							w.WritePropertyName(line.Label);
							w.WriteObjectStart();

							w.WriteProperty("type", line.Value.GetType().Name);

							w.WritePropertyName("value");

							// Float, decimal and int values are written as JSON numbers. Any other
							// type is written as its ToString() text, so the "type" property tells
							// readers how to read "value".
							var type = line.Value.GetType();
							if (type == typeof(float))
								w.Write((float)line.Value);
							else if (type == typeof(decimal))
								w.Write((decimal)line.Value);
							else if (type == typeof(int))
								w.Write((int)line.Value);
							else
								w.Write(line.Value.ToString());

							// do we have notes?
							if (mAnnotations.ContainsKey(line)) {
								w.WritePropertyName("anno");
								w.WriteArrayStart();
								foreach (var msg in mAnnotations[line]) {
									w.Write(msg);
								}
								w.WriteArrayEnd();
							}

							w.WriteObjectEnd();
						}

						w.WriteObjectEnd();

						// form stuff
						w.WriteObjectEnd();
					}
					w.WriteObjectEnd();
				}
			}

			// compute the combined bracket
			public static decimal CombinedMarginalTaxBracket(Bracket state, Bracket federal) {

				// https://www.quora.com/How-do-I-calculate-the-full-marginal-individual-tax-rate-in-New-York
				// state tax rate = s * (1 - finaltaxrate)
				// federalTax = f * (1 - finaltaxrate)
				// totaltax = s + f - (f * s)
				// finaltaxrate = f + s - f*s
				return federal.Rate + state.Rate - (( federal.Rate * state.Rate ));
			}

			/// <summary>
			/// Plain sum of both rates with no cross term. For example, 0.24 and 0.093 give 0.333,
			/// which is higher than the combined figure of 0.31068.
			/// </summary>
			public static decimal CombinedMarginalTaxBracketUnAdjusted(Bracket state, Bracket federal) {
				// finaltaxrate = f + s
				return federal.Rate + state.Rate;
			}

			// Consolidate a call returning the value of a specific line item on a given tax form
			// This is exposed to client code which cannot reasonably be expected to know
			// the details of all implementing taxing computing engines
			public decimal getTaxFigure(string s)
			{
				try {
					// A name missing from mFormLineMap is logged and yields 0 rather than
					// throwing, so callers cannot tell an absent line from a zero value.
					var fun = mFormLineMap[s];
					return fun();
				} catch (KeyNotFoundException e) {
					LogManager.GetCurrentClassLogger().Error(e, "error retrieving tax figure: {0}, {1}", e.Message, e.StackTrace);
				}
				return 0;
			}

			public virtual string PrintProperties() {

				return String.Format( "TaxPackage -> \nJuris : {0}, FilingStatus : {1}, ", Juris, FilingStatus );
			}
		}
