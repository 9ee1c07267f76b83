namespace west.tax {
	public class TaxRateSchedule : RateSchedule {	
		public TaxRateSchedule(params Bracket[] brackets): base(brackets)	{}
		
		/// <summary>
		/// Returns the first bracket whose rate matches exactly, or null when no bracket has that
		/// rate.
		/// </summary>
		public Bracket getBracket(decimal taxRate)	{
			for (int i=0; i < mBrackets.Length; i++)	{
				Bracket b = mBrackets[i];
				if (b.Rate == taxRate)	{
					return b;
				}
			}//for each bracket
			return null; 	
		}//getBracket

		/// <summary>
		/// Returns [start of the matching bracket, start of the next bracket]. For the last bracket
		/// the upper end is decimal.MaxValue. Returns null when no bracket has the rate.
		/// </summary>
		public decimal[] getBracketIncomeRange(decimal taxRate)	{
			decimal[] range = new decimal[2];
			for (int i=0; i < mBrackets.Length; i++)	{
				Bracket b = mBrackets[i];
				if (b.Rate == taxRate)	{
					//parse start and end
					range[0] = b.Start;
					if (i == mBrackets.Length - 1)	{
						range[1] = decimal.MaxValue;
					}
					else	{
						range[1] = mBrackets[i+1].Start;	
					}
					return range;
				}//if rate found
			}//for each bracket
			return null; 	
		}//getBracketIncomeRange

		/// <summary>
		/// Marginal rate for an amount. An amount below the first bracket's start gets 0. An amount
		/// equal to the next bracket's start stays in the lower bracket.
		/// </summary>
		public decimal getRate(decimal amount)	{
			decimal taxRate=decimal.Zero;
			Bracket b=null;
			for (int i=0; i < mBrackets.Length; i++)	{
				b = mBrackets[i];
				if (i == 0 && amount < mBrackets[i].Start)	{
					//amount is under the starting limit
					taxRate=0;
					break;
				}
				else if (i < mBrackets.Length - 1)
				{
					decimal end = mBrackets[i+1].Start;
					//less than next bracket? we are in this bracket
					if (amount <= end)
					{
						taxRate = b.Rate;
						break;
					}
				}
				else	{
					//all others, fall in last bracket
					taxRate=b.Rate;
					break;
				}
			}//for each bracket
			return taxRate; 
		}
		
		/// <summary>
		/// Progressive tax. Each bracket taxes only the slice between its start and the next
		/// bracket's start. Example with brackets at 0 (10%) and 100 (20%), amount 150: 0.10*100 +
		/// 0.20*50 = 20. The out parameter receives the bracket where the amount ends.
		/// </summary>
		public decimal getTax(decimal amount, out Bracket rate)	{
			decimal taxOwed = mBrackets.Length > 0 ? System.Math.Max(0M, amount - mBrackets[0].Start) : amount;
			decimal taxAmount = 0M;
			Bracket b = null;
			for (int i=0; i < mBrackets.Length; i++)	{
				b = mBrackets[i];
				if (i < mBrackets.Length-1)	{
					decimal end = mBrackets[i+1].Start;
					//less than next bracket? we are in this bracket
					if (amount <= end)	{
						// On the first pass taxOwed is the part of the amount above the first
						// bracket's start, so nothing below that start is taxed here.
						taxAmount += b.Rate * taxOwed;
						break;
					}
					else	{ //we're over the previous bracket's max
						taxAmount += b.Rate * (end - b.Start);
						// The remainder is taken from the full amount minus this bracket's end, so
						// only the next slice is carried forward.
						taxOwed = amount - end;
					}
				}
				else	{
					//all others, fall in last bracket
					taxAmount += b.Rate * taxOwed;
					break;
				}
			}//for each bracket
			rate = b;
			return taxAmount; 
		}
	}

}
