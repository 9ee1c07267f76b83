/*
 * A tax worksheet: a CTaxForm registered under id "AmtExemptWs" and year 2014 that holds ten
 * numbered lines, each with a label, a description and a value. The static L constants map each
 * line to its slot in mLines. The Descr texts fill those slots in the same order, and the lineN
 * properties read and write the stored values. No member computes anything, so whoever fills the
 * lines must apply the rules in the line texts.
 */
using System;
using west.tax;

namespace west.tax.state.ca.y2014 
{
    [Serializable]
    #pragma warning disable IDE1006 
    public class AmtExemptWs : CTaxForm
    {
        public AmtExemptWs()
            : base( "AmtExemptWs", 2014 )
        {
            ;
        }

        public const int LineCount = 10;
        
        public static readonly string FormId = "AmtExemptWs";
        public static readonly string FormType = "worksheet";
        public static readonly string FormName = "Form Exemption Worksheet";
        public static readonly string FormNumber = "P";
        public static readonly string FormDescr = "";
        public static readonly string FormParent = "540";
        public static readonly string CollationOrder = "34";

		/// <summary>
		/// Zero-based slots into mLines, one less than the printed line number: L6 is 5. Descr and
		/// mLines are built in the same order, so any line added or removed must be changed in all
		/// three tables.
		/// </summary>
		public static readonly ushort L1 = 0;
		public static readonly ushort L2 = 1;
		public static readonly ushort L3 = 2;
		public static readonly ushort L4 = 3;
		public static readonly ushort L5 = 4;
		public static readonly ushort L6 = 5;
		public static readonly ushort L7 = 6;
		public static readonly ushort L8 = 7;
		public static readonly ushort L9 = 8;
		public static readonly ushort L10 = 9;

		public static string[] Descr = new string[]
		{
			"Enter $64,878 if single or head of household; $86,502 if married/RDP filing jointly or qualifying widow(er); $43,250 if married/RDP filing separately" , "Enter your AMTI from Schedule P (540), Part I, line 21" , "Enter $243,288 if single or head of household; $324,384 if married/RDP filing jointly or qualifying widow(er); $162,191 if married/RDP filing separately" , "Subtract line 3 from line 2. If zero or less, enter -0-" , "Multiply line 4 by 25% (.25)" , "Subtract line 5 from line 1. If zero or less, enter -0-..." , "Minimum exemption amount for certain children under age 24...$7,250" , "Enter your earned income, if any. Refer to the instructions for federal Form 6251 for more information" , "Add line 7 and line 8." , "Enter the smaller of line 6 or line 9 here and on Schedule P (540), Part II, line 22"
		};

        /// <summary>
        /// Each instance gets its own array, so separate worksheets never share values. The static
        /// Descr is initialized before any constructor runs, so the Descr[i] reads here never see a
        /// null array. Every value starts at 0.
        /// </summary>
        private FormLine[] mLines =
        {
        new FormLine( "1" , Descr[0], 0 ) ,
        new FormLine( "2" , Descr[1], 0 ) ,
        new FormLine( "3" , Descr[2], 0 ) ,
        new FormLine( "4" , Descr[3], 0 ) ,
        new FormLine( "5" , Descr[4], 0 ) ,
        new FormLine( "6" , Descr[5], 0 ) ,
        new FormLine( "7" , Descr[6], 0 ) ,
        new FormLine( "8" , Descr[7], 0 ) ,
        new FormLine( "9" , Descr[8], 0 ) ,
        new FormLine( "10" , Descr[9], 0 ) 
        };


        /// <summary>
        /// Returns the field itself, not a copy, so edits made through this array are the same
        /// values the lineN properties see.
        /// </summary>
        public override FormLine[] Lines
        {
            get { return mLines; }
        }


        public override string Name
        {
            get { return FormName; }
        }

        public override string Type
        {
            get { return FormType; }
        }

        public override string Id
        {
            get { return FormId; }
        }

        public string Parent
        {
            get { return FormParent; }
        }

        public string Description
        {
            get { return FormDescr; }
        }

        public string Number
        {
            get { return FormNumber; }
        }

        public string Order
        {
            get { return CollationOrder; }
        }

        /// <summary>
        /// Each lineN property reads or writes one FormLine.Value at its L index, with no
        /// validation, so negative or out-of-rule amounts are stored as given.
        /// </summary>
        public decimal line1
        {
            get { return (decimal)mLines[L1].Value; }
            set { mLines[L1].Value = value; }
        }


        public decimal line2
        {
            get { return (decimal)mLines[L2].Value; }
            set { mLines[L2].Value = value; }
        }


        public decimal line3
        {
            get { return (decimal)mLines[L3].Value; }
            set { mLines[L3].Value = value; }
        }


        public decimal line4
        {
            get { return (decimal)mLines[L4].Value; }
            set { mLines[L4].Value = value; }
        }


        public decimal line5
        {
            get { return (decimal)mLines[L5].Value; }
            set { mLines[L5].Value = value; }
        }


        public decimal line6
        {
            get { return (decimal)mLines[L6].Value; }
            set { mLines[L6].Value = value; }
        }


        public decimal line7
        {
            get { return (decimal)mLines[L7].Value; }
            set { mLines[L7].Value = value; }
        }


        public decimal line8
        {
            get { return (decimal)mLines[L8].Value; }
            set { mLines[L8].Value = value; }
        }


        public decimal line9
        {
            get { return (decimal)mLines[L9].Value; }
            set { mLines[L9].Value = value; }
        }


        public decimal line10
        {
            get { return (decimal)mLines[L10].Value; }
            set { mLines[L10].Value = value; }
        }
    }
}
