/*
 * Declares estimated California calculators for tax years 2009 and 2010, both built on 2008 base
 * data. Each class fills the inherited mData from its data type's GetInstance in a static
 * constructor, which the runtime runs before the first instance is built. Each instance
 * constructor then passes a year to the base and calls initData.
 */
using System.Collections.Generic;
using west.tax;
using west.tax.us;

namespace west.tax.state.ca.y2008
{ // west.tax.state.ca.y2008 namespace
	/// <summary>
	/// The attribute ties this class to California, year 2009 and base year 2008, and marks it as
	/// estimated.
	/// </summary>
	[TaxCalculator(Jurisdiction.CA, 2009, BaseYear = 2008, Estimated = true)]
	public class TaxCalculator2009Estimated : TaxCalculator<TaxData2009e>
	{ // class TaxCalculator2009Estimated
		#region Static Constructor
		static TaxCalculator2009Estimated()
		{ // static constructor
			mData = TaxData2009e.GetInstance();
		} // static constructor
		#endregion
		
		#region Constructors
		public TaxCalculator2009Estimated( MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child,support.IChildSettings> childSettings )
			: base( tp, payer, settings, childSettings, 2009 )
		{ // constructor
			initData();
		} // constructor
		/// <summary>
		/// Passes the caller's year to the base unchanged, so an instance can be built for a year
		/// other than 2009.
		/// </summary>
		public TaxCalculator2009Estimated( MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child,support.IChildSettings> childSettings, int year )
			: base( tp, payer, settings, childSettings, year )
		{ // constructor
			initData();
		} // constructor
		#endregion
	} // class TaxCalculator2009Estimated

	/// <summary>
	/// The year and the data type differ from the 2009 class, but BaseYear stays 2008.
	/// </summary>
	[TaxCalculator(Jurisdiction.CA, 2010, BaseYear = 2008, Estimated = true)]
	public class TaxCalculator2010Estimated : TaxCalculator<TaxData2010e>
	{ // class TaxCalculator2010Estimated
		#region Static Constructor
		static TaxCalculator2010Estimated()
		{ // static constructor
			mData = TaxData2010e.GetInstance();
		} // static constructor
		#endregion
		
		#region Constructors
		public TaxCalculator2010Estimated( MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child,support.IChildSettings> childSettings )
			: base( tp, payer, settings, childSettings, 2010 )
		{ // constructor
			initData();
		} // constructor
		public TaxCalculator2010Estimated( MasterTaxPackage tp, ITaxPayer payer, ITaxSettings settings, Dictionary<Child,support.IChildSettings> childSettings, int year )
			: base( tp, payer, settings, childSettings, year )
		{ // constructor
			initData();
		} // constructor
		#endregion
	} // class TaxCalculator2010Estimated
} // west.tax.state.ca.y2008 namespace
