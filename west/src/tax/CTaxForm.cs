/*
 * Abstract base for a tax form whose subclass supplies the Lines array of FormLine objects. The
 * base class adds a Used flag, a Clear that resets every line, and helpers that sum line values
 * chosen by their position in Lines. Each helper reads Lines again on every call, so it always
 * works on whatever array the subclass returns at that moment. Both constructors ignore their
 * arguments.
 */
using System;
using System.Xml.Serialization;
using west.Utilities;

namespace west.tax
{
	[Serializable]
	public abstract class CTaxForm
	{
		private bool mUsed = false;

		public static readonly string FormId = String.Empty;

		public static readonly string FormName = "Form";

        public CTaxForm( string id, short year )
        {
        }

        public CTaxForm performStringSubstitution( TaxPackage tp )
        {
            return this;
        }

        [Obsolete("This constructor is obsolete as of 2010-1. Use CTaxForm(string id, short year) instead")]
		public CTaxForm( short year )
		{
		}

		public bool Used 
		{
			get { return mUsed; }
			set { mUsed = value; }
		}

        public virtual string Id { get { return FormId; } }

        public abstract string Name
        {
            get;
        }

        public abstract string Type
        {
            get;
        }

        #region Misc Methods
		/// <summary>
		/// Also resets Used. Each line must hold a value whose type FormLine knows a default for,
		/// or ClearValue throws.
		/// </summary>
		public virtual void Clear()
		{
			mUsed = false;

			foreach( FormLine f in this.Lines )
				f.ClearValue();
		}

        /// <summary>
        /// Indexes are positions in Lines. Each Value is unboxed as decimal, so a line holding an
        /// int or a bool throws InvalidCastException. Example: SumDec(1, 2, 5) returns Lines[1] +
        /// Lines[2] + Lines[5].
        /// </summary>
        public virtual decimal SumDec(int line1, int line2, params int[] lines)
        {
            decimal d;
            d = 0;

            FormLine[] fl = Lines;
            d = (decimal)fl[line1].Value + (decimal)fl[line2].Value;

            foreach (int l in lines)
                d += (decimal)fl[l].Value;

            return d;
        }

        /// <summary>
        /// Defaults to skipping lines whose value is not a decimal.
        /// </summary>
        public virtual decimal SumRangeDec(int firstLine, int lastLine)
        {
            return SumRangeDec(firstLine, lastLine, true);
        }

        public virtual decimal SumRangeDec(int firstLine, int lastLine, bool skipNonDecimals)
        {
            return this.SumRange<decimal>(firstLine, lastLine, skipNonDecimals);
        }

        /// <summary>
        /// The decimal sum is cast back to int, which truncates toward zero.
        /// </summary>
        public virtual int SumRangeInt(int firstLine, int lastLine, bool skipNonDecimals)
        {
            return (int)this.SumRange<int>(firstLine, lastLine, skipNonDecimals);
        }

        public virtual decimal SumRange<T>(int firstLine, int lastLine, bool skipNonDecimals)
        {
            decimal d;

            d = 0;
            FormLine[] fl = Lines;

            for (int i = firstLine; i <= lastLine; i++)
            {
                if ((fl[i].Value.GetType() == typeof(T)) || (!skipNonDecimals))
                {
                    d += decimal.Parse(fl[i].Value.ToString());
                }

            }
            return d;
        }
        #endregion

        #region Abstracts
        public abstract FormLine[] Lines{ get;}
        #endregion

        /// <summary>
        /// Lines is read again on each access.
        /// </summary>
        public FormLine this[int i] { get { return this.Lines[i]; } }
    }
}
