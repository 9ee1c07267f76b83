using System;

namespace west.tax
{
	/// <summary>
	/// One bracket of a rate schedule. Rate applies from Start up to the next bracket's Start. LTCG
	/// stays zero unless the three-argument constructor is used.
	/// </summary>
	[Serializable]
	public class Bracket
	{
		/// <summary>
		/// protected internal so that RateSchedule can index Start in place.
		/// </summary>
		protected internal decimal Start;
		protected internal decimal Rate;
		protected internal decimal LTCG;

		/// <summary>
		/// Creates a tax bracket constraint object.
		/// </summary>
		public Bracket( decimal amt, decimal rate )
		{
			this.Start = amt;
			this.Rate = rate;
		}

		/// <summary>
		/// Creates a tax bracket constraint object that also contains an entry for income eligible for long term capital gains rate.
		/// </summary>
		/// <param name="amt"></param>
		/// <param name="rate"></param>
		/// <param name="ltcg_rate"></param>
		public Bracket( decimal amt, decimal rate, decimal ltcg_rate ): this( amt, rate)
		{
			this.LTCG = ltcg_rate;
		}

		/// <summary>
		/// return the amount at which this rate applies.  i.e. start of taxable income portion taxed at this bracket
		/// </summary>
		public decimal IncomeThreshold
		{
			get { return Start; }
		}

		/// <summary>
		/// return the tax rate applied between this bracket and the next
		/// </summary>
		public decimal TaxRate
		{
			get { return Rate; }
		}

		/// <summary>
		/// rate for long term captial gains and qualified dividends
		/// </summary>
		public decimal LongTermCapitalGainsRate
		{
			get { return LTCG; }
		}
	}


	[Serializable]
	public class RateSchedule
	{
		/// <summary>
		/// Holds the caller's array itself, so the Bracket objects are shared with the caller.
		/// </summary>
		protected Bracket[] mBrackets;

		public RateSchedule( Bracket[] brackets)
		{
			mBrackets = brackets;
		}


		/// <summary>
		/// Raises each Start in range by the fraction index, in place: index 0.03 turns 10000 into
		/// 10300. Rates are unchanged. Calling again compounds, and any other holder of these
		/// brackets sees the change. A last value past the array is clamped to its end.
		/// </summary>
		public void IndexBrackets( decimal index, int first, int last )
		{
			for ( int i = first; i <= last && i < mBrackets.Length; i++ )
			{
				Bracket b =  mBrackets[ i ];

				b.Start = b.Start + ( b.Start * index );
			}
		}

		public void IndexBrackets(decimal index, int first ) {
			IndexBrackets( index, first, int.MaxValue );
		}

		public void IndexBrackets( decimal index ) {
			IndexBrackets( index, 0, int.MaxValue );
		}


		public Bracket[] Brackets
		{
			get { return mBrackets; }
		}

	}



	/// <summary>
	/// Exceptions from Tax calcs go here
	/// </summary>
	public class TaxException : Exception
	{
		public TaxException() : base()
		{
		}

		public TaxException(string msg) : base( msg ) { }
		public TaxException(string msg, Exception inner) : base( msg, inner) { }
		/// <summary>
		/// Deserialization constructor, needed for an Exception subclass to round-trip.
		/// </summary>
		public TaxException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info,context){}
	}
}
