/*
 * Holds one form line: a label, a description and a value of any type, stored as an object.
 * Constructors store the value with its own type, except that a double is converted to decimal and
 * a missing value becomes decimal zero. ClearValue resets the value to the default for its current
 * type, taken from a static table.
 */
using System;
using System.Collections.Generic;

namespace west.tax
{
	[Serializable]
    public class FormLine
    {
        private object mValue;

        private string mLabel = "";

        private string mDescr = "";

        /// <summary>
        /// Has defaults for six types only. ClearValue throws KeyNotFoundException for any other
        /// value type, and NullReferenceException for a null value.
        /// </summary>
        private static Dictionary<Type, object> sDefaultValues;
        
        static FormLine()
        {
            sDefaultValues = new Dictionary<Type, object>();
            sDefaultValues[typeof(bool)] = false;
            sDefaultValues[typeof(Decimal)] = new Decimal(0);
            sDefaultValues[typeof(Double)] = 0.0;
            sDefaultValues[typeof(int)] = 0;
            sDefaultValues[typeof(DateTime)] = DateTime.MinValue;
            sDefaultValues[typeof(String)] = "";
        }

        public FormLine()
        {
            this.mValue = new Decimal(0);
        }

        public FormLine(string label, string descr)
        {
            this.SetProps(label, descr, new Decimal(0));
        }

        /// <summary>
        /// The value is stored as given, so an int stays a boxed int. Callers that unbox as decimal
        /// will then fail.
        /// </summary>
        public FormLine(string id, string descr, object value)
        {
            this.SetProps(id, descr, value);
        }

        public FormLine(string label, string descr, decimal val)
        {
            this.SetProps(label, descr, val);
        }

        public FormLine(string label, string descr, int val)
        {
            this.SetProps(label, descr, val);
        }

        public FormLine(string label, string descr, double val)
        {
            // Converting to decimal throws OverflowException for NaN, infinity or values out of
            // decimal range.
            this.SetProps(label, descr, new Decimal(val));
        }

        public FormLine(string label, string descr, bool val)
        {
            this.SetProps(label, descr, val);
        }

        public FormLine( string label, string descr, DateTime val )
        {
            // Rebuilding from Ticks keeps the instant but resets Kind to Unspecified.
            this.SetProps(label, descr, new DateTime(val.Ticks));
        }

        public void SetProps(string label, string descr, object val)
        {
            mLabel = label;
            mDescr = descr;
            mValue = val;
        }

        public object Value
        {
            get { return mValue; }
            set { mValue = value; }
        }

        public String Label
        {
            get { return mLabel; }
            set { mLabel = value; }
        }

        public String Description
        {
            get { return mDescr; }
            set { mDescr = value; }
        }

        public void ClearValue()
        {
            mValue = sDefaultValues[mValue.GetType()];
        }
    }
}
