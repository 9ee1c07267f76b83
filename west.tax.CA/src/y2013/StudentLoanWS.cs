using System;
using System.Linq;
using west.tax;

namespace west.tax.state.ca.y2013 {
    [Serializable]
    public class
     StudentLoanWS : CTaxForm {
        //< entity tag="line">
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
        public static readonly ushort L11 = 10;
        //< /entity>
        public const int LineCount = 11;
        public static string[] Descr = new[] {
            /*Line 1*/"Enter the total amount from Schedule CA (540), line 33, column A. If the amount on line 1 is zero, STOP. You are not allowed a deduction for California", 
            /*Line 2*/"Enter the total interest you paid in 2013 on qualified student loans but not more than $2,500 here", 
            /*Line 3*/"From Form 1040, add line 33 (student loan interest deduction) to line 37 (AGI). Enter the result here", 
            /*Line 4*/"Enter the total military income included in federal adjusted gross income (get FTB Pub. 1032)", 
            /*Line 5*/"Subtract line 4 from line 3", 
            /*Line 6*/"Enter the amount shown below for your filing status...", 
            /*Line 7*/"Is the amount on line 5 more than the amount on line 6? No. Skip lines 7 and 8, enter -0- on line 9, and go to line 10. Yes. Subtract line 6 from line 5", 
            /*Line 8*/"Divide line 7 by $15,000 ($30,000 if married/RDP filing jointly). Enter the result as a decimal (rounded to at least three places). If the result is 1.000 or more, enter 1.000 ", 
            /*Line 9*/"Multiply line 2 by line 8", 
            /*Line 10*/"Student loan interest deduction. Subtract line 9 from line 2.", 
            /*Line 11*/"Student loan interest adjustment. If line 1 is less than line 10, enter the difference here and on Schedule CA (540), line 33, column C." };

        public static readonly string FormId = "StudentLoanWS";
        public static readonly string FormType = "worksheet";
        public static readonly string FormName = "Student Loan Interest Deduction Worksheet";
        public static readonly string FormNumber = "Ca";
        public static readonly string FormDescr = "";
        public static readonly string FormParent = "540";
        public static readonly string CollationOrder = "35";

        /// <summary>
        /// Registers the worksheet under its form id and the year 2013; the lines come from the
        /// field initializer.
        /// </summary>
        public StudentLoanWS()
            : base("StudentLoanWS", 2013) {
        }

        // private member declarations
        private FormLine[] mLines = {
            /*Line 1*/new FormLine("1", Descr[0])
			,/*Line 2*/new FormLine("2", Descr[1])
			,/*Line 3*/new FormLine("3", Descr[2])
			,/*Line 4*/new FormLine("4", Descr[3])
			,/*Line 5*/new FormLine("5", Descr[4])
			,/*Line 6*/new FormLine("6", Descr[5])
			,/*Line 7*/new FormLine("7", Descr[6])
			,/*Line 8*/new FormLine("8", Descr[7])
			,/*Line 9*/new FormLine("9", Descr[8])
			,/*Line 10*/new FormLine("10", Descr[9])
			,/*Line 11*/new FormLine("11", Descr[10])
		};

        // get property accessors	
        public override FormLine[] Lines { get { return mLines; } }

        public override string Name { get { return FormName; } }

        public override string Type { get { return FormType; } }

        public override string Id { get { return FormId; } }

        public string Parent { get { return FormParent; } }
        public string Description { get { return FormDescr; } }
        public string Number { get { return FormNumber; } }
        public string Order { get { return CollationOrder; } }

        //< generate>
        public decimal line1 { get => (decimal)mLines[L1].Value; set => mLines[L1].Value = value; }
        public decimal line2 { get => (decimal)mLines[L2].Value; set => mLines[L2].Value = value; }
        public decimal line3 { get => (decimal)mLines[L3].Value; set => mLines[L3].Value = value; }
        public decimal line4 { get => (decimal)mLines[L4].Value; set => mLines[L4].Value = value; }
        public decimal line5 { get => (decimal)mLines[L5].Value; set => mLines[L5].Value = value; }
        public decimal line6 { get => (decimal)mLines[L6].Value; set => mLines[L6].Value = value; }
        public decimal line7 { get => (decimal)mLines[L7].Value; set => mLines[L7].Value = value; }
        public decimal line8 { get => (decimal)mLines[L8].Value; set => mLines[L8].Value = value; }
        public decimal line9 { get => (decimal)mLines[L9].Value; set => mLines[L9].Value = value; }
        public decimal line10 { get => (decimal)mLines[L10].Value; set => mLines[L10].Value = value; }
        public decimal line11 { get => (decimal)mLines[L11].Value; set => mLines[L11].Value = value; }         //< /generate>
    } //}}} class StudentLoanWS
} //}}} namespace west.tax.state.ca.y2013
