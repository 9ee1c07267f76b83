using System;

namespace west.tax.state.ca.y2014
{
    [Serializable]
    public class StudentLoanWS : CTaxForm
    {
        public static readonly string FormId = "StudentLoanWS";
        public static readonly string FormType = "worksheet";
        public static readonly string FormName = "Student Loan Interest Deduction Worksheet";//name 
        public static readonly string FormNumber = "CA";//original document number
        public static readonly string FormDescr = "";//description
        public static readonly string FormParent = "540"; //parent form
        public static readonly string CollationOrder = "35"; //collation order

        /// <summary>
        /// Zero-based slots into mLines, one per printed line, so L11 is slot 10. Renumbering any
        /// of these silently redirects its lineN property.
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
        public static readonly ushort L11 = 10;

        /// <summary>
        /// Has to equal the length of both Descr and mLines, which is eleven; no code here checks
        /// this.
        /// </summary>
        public const int LineCount = 11;

        /// <summary>
        /// Static and shared by all instances. Descr[i] labels printed line i+1, and the
        /// constructor of mLines indexes into it directly.
        /// </summary>
        public static string[] Descr = new string[]
        {
            "Enter the total amount from Schedule CA (540), line 33, column A. If the amount on line 1 is zero, STOP. You are not allowed a deduction for California",
            "Enter the total interest you paid in 2014 on qualified student loans but not more than $2,500 here",
            "From Form 1040, add line 33 (student loan interest deduction) to line 37 (AGI). Enter the result here",
            "Enter the total military income included in federal adjusted gross income (get FTB Pub. 1032)",
            "Subtract line 4 from line 3",
            "Enter the amount shown below for your filing status...",
            "Is the amount on line 5 more than the amount on line 6? No. Skip lines 7 and 8, enter -0- on line 9, and go to line 10. Yes. Subtract line 6 from line 5",
            "Divide line 7 by $15,000 ($30,000 if married/RDP filing jointly). Enter the result as a decimal (rounded to at least three places). If the result is 1.000 or more, enter 1.000 ",
            "Multiply line 2 by line 8",
            "Student loan interest deduction. Subtract line 9 from line 2.",
            "Student loan interest adjustment. If line 1 is less than line 10, enter the difference here and on Schedule CA (540), line 33, column C."

        };

        /// <summary>
        /// Per-instance storage with every value at 0.0m. Lines hands out this same array, not a
        /// copy, so writes through Lines and through lineN are the same data.
        /// </summary>
        FormLine[] mLines = new FormLine[]
        {
                new FormLine("1", Descr[0], 0.0m),
                new FormLine("2", Descr[1], 0.0m),
                new FormLine("3", Descr[2], 0.0m),
                new FormLine("4", Descr[3], 0.0m),
                new FormLine("5", Descr[4], 0.0m),
                new FormLine("6", Descr[5], 0.0m),
                new FormLine("7", Descr[6], 0.0m),
                new FormLine("8", Descr[7], 0.0m),
                new FormLine("9", Descr[8], 0.0m),
                new FormLine("10", Descr[9], 0.0m),
                new FormLine("11", Descr[10], 0.0m)

        };

        public StudentLoanWS() : base(FormId, 2014)
        {
        }

        public override FormLine[] Lines
        {
            get { return mLines; }
        }

        public override string Name { get { return FormName; } }
        public override string Type { get { return FormType; } }
        public override string Id { get { return FormId; } }

        public string Parent { get { return FormParent; } }
        public string Description { get { return FormDescr; } }
        public string Number { get { return FormNumber; } }
        public string Order { get { return CollationOrder; } }

        public decimal line1
        {
            get { return (decimal)(mLines[L1].Value); }
            set { mLines[L1].Value = (decimal)(value); }
        }
        public decimal line2
        {
            get { return (decimal)(mLines[L2].Value); }
            set { mLines[L2].Value = (decimal)(value); }
        }
        public decimal line3
        {
            get { return (decimal)(mLines[L3].Value); }
            set { mLines[L3].Value = (decimal)(value); }
        }
        public decimal line4
        {
            get { return (decimal)(mLines[L4].Value); }
            set { mLines[L4].Value = (decimal)(value); }
        }
        public decimal line5
        {
            get { return (decimal)(mLines[L5].Value); }
            set { mLines[L5].Value = (decimal)(value); }
        }
        public decimal line6
        {
            get { return (decimal)(mLines[L6].Value); }
            set { mLines[L6].Value = (decimal)(value); }
        }
        public decimal line7
        {
            get { return (decimal)(mLines[L7].Value); }
            set { mLines[L7].Value = (decimal)(value); }
        }
        public decimal line8
        {
            get { return (decimal)(mLines[L8].Value); }
            set { mLines[L8].Value = (decimal)(value); }
        }
        public decimal line9
        {
            get { return (decimal)(mLines[L9].Value); }
            set { mLines[L9].Value = (decimal)(value); }
        }
        public decimal line10
        {
            get { return (decimal)(mLines[L10].Value); }
            set { mLines[L10].Value = (decimal)(value); }
        }
        public decimal line11
        {
            get { return (decimal)(mLines[L11].Value); }
            set { mLines[L11].Value = (decimal)(value); }
        }
    }
}
