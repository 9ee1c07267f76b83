using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using LitJson;
using NLog;
using Newtonsoft.Json;
using west.support;
using west.support.util;
using west.util;
using Math = System.Math;

namespace west.tax
{
	/// <summary>
	/// Base for year- and jurisdiction-specific calculators. Subclasses are registered through
	/// TaxCalculatorAttribute and created by reflection in CreateTaxCalculator.
	/// </summary>
	public abstract class TaxCalculator
	{
		private static Logger sLog = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Keyed by "juris.year". Each entry maps BaseYear to a calculator type, sorted so that the
		/// last entry has the highest BaseYear.
		/// </summary>
		protected static Dictionary<string, SortedList<int, Type>> sRegistry = new Dictionary<string, SortedList<int, Type>>();

		protected int mYear;
		protected Jurisdiction mJuris;
		protected MasterTaxPackage mMasterTp;
		protected ITaxPayer mPayer;
		protected ITaxSettings mSettings;
		protected TaxCalculator mStateTaxCalculator;
		protected Dictionary<Child, IChildSettings> mChildSettings = new Dictionary<Child, IChildSettings>();

		/// <summary>
		/// Annotations are on by default.
		/// </summary>
		protected bool mAnnotateMode = true;

		private static int sFallbackYear = 2008;

		public abstract TaxPackage CreateTaxPackage();

		public abstract MasterTaxPackage Calculate();

		protected abstract void calculatePayerLiabilites(ref Dictionary<string, decimal> payerLibality);

		public TaxCalculator(Jurisdiction juris, MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year)
		{
			mYear = year;
			mJuris = juris;
			mMasterTp = tp;
			mPayer = payer;
			mSettings = settings;
			mChildSettings = childSettings;
			mStateTaxCalculator = stateTaxCalculator;
		}

		public int Year
		{
			get { return mYear; }
		}

		public Jurisdiction Juris
		{
			get { return mJuris; }
		}

		public MasterTaxPackage MasterTaxPackage
		{
			get { return mMasterTp; }
		}

		public ITaxPayer Payer
		{
			set
			{
				mPayer = value;
			}
			get { return mPayer; }
		}

		public ITaxSettings Settings
		{
			get { return mSettings; }
		}

		public Dictionary<Child, IChildSettings> ChildSettings
		{
			get { return mChildSettings; }
		}

		/// <returns>12/31 of the year associated with this tax calculator</returns>
		public DateTime LastDayOfTaxYear
		{
			get { return new DateTime( this.Year, 12, 31 ); }
		}

		/// <summary>
		/// Turns annotations on/off.
		/// Annotations explain the steps taken to calculate taxes.  They may be turned off, especially when producing a lot of tax packages.
		/// </summary>
		public virtual bool AnnotationMode
		{
			get { return mAnnotateMode; }
			set { mAnnotateMode = value; }
		}

		public virtual decimal NotLessThanZero(decimal val)
		{
			return Math.Max(0, val);
		}

		protected decimal MakeRoundOf(decimal inputValue)
		{
			// Round to the nearest whole number.  This is how state and Fed round.
			return Math.Round(inputValue, 0);
		}

		protected static String makeStateKey(Jurisdiction state, int year)
		{
			// GetAvailableYearsForCalculator parses this format back with a regex, so change both
			// together.
			return string.Format("{0}.{1}", state, year);
		}

		/// <summary>
		/// Year to use for fallback when the requested calculator is not registered.
		/// </summary>
		public static int FallbackYear
		{
			get { return sFallbackYear; }
			set { sFallbackYear = value; }
		}


		/// <summary>
		/// Registers a TaxCalculator subclass with the TaxCalculator base.
		/// 
		/// ex: TaxCalculator.RegisterTaxCalculator ( calcType );
		/// </summary>
		/// <param name="calcType"></param>
		public static void RegisterTaxCalculator(Type calcType)
		{
			// Types without TaxCalculatorAttribute are skipped silently. An attribute inherited
			// from a base class also counts.
			object[] attrs = calcType.GetCustomAttributes(typeof(TaxCalculatorAttribute), true );
			
			if ( attrs.Length > 0 )
			{
				TaxCalculatorAttribute attr = (TaxCalculatorAttribute) attrs[0];

				string key = makeStateKey(attr.Juris, attr.Year);

				SortedList<int, Type> registryForYear = null;
				if ( sRegistry.ContainsKey(key) && sRegistry[key] != null )
				{
					registryForYear = sRegistry[key];
				}else{
					registryForYear = new SortedList<int, Type>();
					sRegistry[key] = registryForYear;
				}

				// The first type registered for a BaseYear wins. A later type with the same
				// BaseYear is ignored without a warning.
				if ( !registryForYear.ContainsKey ( attr.BaseYear ) )
					registryForYear.Add ( attr.BaseYear, calcType );
				
			}

		}

		/// <summary>
		/// Gets the JSON representation of the tax data used in calculations for this TaxCalculator subclass.
		/// 
		/// If this calculator doesn't have a 'Data' member property, null is serialized instead.
		/// </summary>
		public string TaxDataUsedAsJSON
		{
			get 
			{
				return JsonMapper.ToJson(TaxData);
			}
		}

		private Object TaxData
		{
			get
			{
				// Looks up Data on the runtime subclass. LitJson serializes whatever that property
				// returns.
				PropertyInfo prop = GetType().GetProperty("Data");

				if ( prop != null )
					return prop.GetValue( this, null );
				else
					return null;
			}
		}

		/// <summary>
		/// Returns a string of all loaded tax data as JSON
		/// </summary>		
		public static string LoadedTaxDataAsJson
		{
			get
			{
				List<Object> results = new List<Object>();
				foreach (string taxModuleKey in sRegistry.Keys)
					{
						SortedList<int, Type> registryForYear = sRegistry[taxModuleKey];

						// Reports the highest BaseYear for each key, which is the type
						// CreateTaxCalculator would build.
						int currentTaxModuleIndex = registryForYear.Count - 1;

						Type calcType = registryForYear.Values[currentTaxModuleIndex];

						// Every registered type carries the attribute, because
						// RegisterTaxCalculator skips types without it.
						TaxCalculatorAttribute attr = (TaxCalculatorAttribute) Attribute.GetCustomAttribute(calcType, typeof (TaxCalculatorAttribute));

						string juris = attr.Juris.ToString();

						int year = attr.Year;

						int baseYear = attr.BaseYear;

						bool estimated = attr.Estimated;

						// Types without a public static TaxDataClass property are left out of the
						// result.
						PropertyInfo pInfo = calcType.GetProperty("TaxDataClass", BindingFlags.Public | BindingFlags.Static);

						// Only get the Tax Data for the most current tax module
						if(pInfo != (null) ) 
						{
							object t = pInfo.GetValue(null, null);

							// Anonymous member names become JSON property names, so this first
							// member is written as lowercase "estimated".
							results.Add(new
							{
								estimated,
								Juris = juris,
								Year = year,
								BaseYear = baseYear,
								TaxData = t
							});
						}
					}

					//Order results by Year
					results.Sort(PropertyComparer("Year"));
					//Order Results by Alphabetical Jurisdiction
					results = SortByJurisdictionData(results);

					return JsonConvert.SerializeObject(results);
				}
		}

		private static List<object> SortByJurisdictionData(List<object> results) {
			for (int i = 0; i + 1 < results.Count; i+=2) {
				object obj1 = results[i];
				object obj2 = results[i+1];
				string obj_1_juris = (obj1.GetType().GetProperty("Juris").GetValue(obj1)).ToString();
				string obj_2_juris = (obj2.GetType().GetProperty("Juris")).GetValue(obj2).ToString();

				results[(i+1)] = obj_1_juris.Equals("US") ? obj1 : obj2;
				results[i] = obj_2_juris.Equals("CA") ? obj2 : obj1;
			}

		 	return results;
		}

		private static Comparison<object> PropertyComparer(string property) {
			return (a, b) => {
				PropertyInfo pi = a.GetType().GetProperty(property);
				string case1 = pi.GetValue(a,null).ToString();
				string case2 = pi.GetValue(b, null).ToString();

				return case1.CompareTo(case2);
			};
		}


	/// <summary>
	/// Tests registation status of TaxCalculator
	/// </summary>
	/// <param name="juris"></param>
	/// <param name="year"></param>
	/// <returns></returns>
	public static bool TaxCalculatorIsRegistered( Jurisdiction juris, int year )
	{
		string key = makeStateKey(juris, year);

		// Checks the exact key only. False here does not mean CreateTaxCalculator returns null,
		// since it falls back to FallbackYear.
		bool isRegistered = sRegistry.ContainsKey(key);

		return isRegistered;
	}


		public static TaxCalculator CreateTaxCalculator(Jurisdiction juris, MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child, IChildSettings> childSettings, TaxCalculator stateTaxCalculator, int year)
		{
			string key = makeStateKey(juris, year);

			if (!sRegistry.ContainsKey(key))
			{
				// Falls back to the same jurisdiction at FallbackYear. The year passed to the
				// constructor becomes that year too.
				sLog.Warn("No registered tax calculator for {0} {1}. Using fallback calculator {0} {2}.", juris, year, sFallbackYear);

				key = makeStateKey(juris, sFallbackYear);
				year = sFallbackYear;
			}

			if (sRegistry.ContainsKey(key))
			{

				SortedList<int, Type> registryForYear = sRegistry[key];
				Type calcType = registryForYear.Values[registryForYear.Count - 1];

				object[] attrs = calcType.GetCustomAttributes(typeof (TaxCalculatorAttribute), true);
				TaxCalculatorAttribute attr = (TaxCalculatorAttribute) attrs[0];

				TaxCalculator calc = null;
				// Federal calculators also receive the state calculator; other jurisdictions do
				// not. A constructor that takes a trailing year is preferred.
				if (attr.Juris == Jurisdiction.US)
				{
					ConstructorInfo ctor = calcType.GetConstructor(new Type[] {typeof (MasterTaxPackage), typeof (ITaxPayer), typeof (ITaxSettings), typeof (Dictionary<Child, IChildSettings>), typeof (TaxCalculator), typeof (int)});
					if (ctor != null) calc = (TaxCalculator) ctor.Invoke(new object[] {tp, payer, settings, childSettings, stateTaxCalculator, year});
					else calc = (TaxCalculator) calcType.GetConstructor(new Type[] {typeof (MasterTaxPackage), typeof (ITaxPayer), typeof (ITaxSettings), typeof (Dictionary<Child, IChildSettings>), typeof (TaxCalculator)}).Invoke(new object[] {tp, payer, settings, childSettings, stateTaxCalculator});
				}
				else
				{
					ConstructorInfo ctor = calcType.GetConstructor(new Type[] {typeof (MasterTaxPackage), typeof (ITaxPayer), typeof (ITaxSettings), typeof (Dictionary<Child, IChildSettings>), typeof (int)});
					if (ctor != null) calc = (TaxCalculator) ctor.Invoke(new object[] {tp, payer, settings, childSettings, year});
					else calc = (TaxCalculator) calcType.GetConstructor(new Type[] {typeof (MasterTaxPackage), typeof (ITaxPayer), typeof (ITaxSettings), typeof (Dictionary<Child, IChildSettings>)}).Invoke(new object[] {tp, payer, settings, childSettings});
				}

				return calc;
			}

			// Reached only when neither the requested year nor FallbackYear is registered. Callers
			// get null.
			sLog.Error("No tax module registered for {0} {1}. Cannot create calculator.", juris, year);

			return null;
		}

		/// <param name="juris"></param>
		/// <returns>A list of all years for which calculators are available for a specific jurisdiction.</returns>
		public static List<string>  GetAvailableYearsForCalculator( Jurisdiction juris )
		{
			List<string> availableYears = new List<string>();

			// Keys not in "juris.yyyy" form are skipped. Years come out in dictionary order, not
			// sorted.
			Regex keyMatcher = new Regex(@"(?<juris>[^\.]+)\.(?<year>\d{4,4})");
			foreach ( string key in sRegistry.Keys )
			{
				Match keyMatch = keyMatcher.Match(key);

				if ( keyMatch.Success && StringEnumerator<Jurisdiction>.Parse(keyMatch.Groups ["juris"].Value ) == juris )
				{
					availableYears.Add( keyMatch.Groups ["year"].Value );
				}

				
			}

			return availableYears;

		}

	//This function computes the PROrata ratio outside of the scope of the support method. Payers ratio is the same as his ratio of taxable income
	//to combined taxable incomes.
	protected decimal PayersProrataShareofTaxableIncome() {
			return SupportUtility.ComputeStateTaxableIncomeRatio
			  (Payer as Partner, Settings as IPartnerSettings);
	}
	}
}
