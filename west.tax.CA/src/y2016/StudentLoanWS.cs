using System;
using System.Linq;
using west.tax;

namespace west.tax.state.ca.y2016
{
    [Serializable]
    public class StudentLoanWS : CTaxForm
    {
        /// <summary>
        /// Equals the entry count of Descr and mLines; nothing ties the three together at run time.
        /// </summary>
        public const int LineCount = 11;
        public StudentLoanWS() : base("StudentLoanWS", 2016) { }
        /// <summary>
        /// Static metadata returned by the Name, Type, Id, Parent, Description, Number and Order
        /// properties. FormName is also this worksheet's key in the tax package's form table.
        /// </summary>
        public static readonly string FormId = "StudentLoanWS", FormType = "worksheet", FormName = "Student Loan Interest Deduction Worksheet", FormNumber = "CA", FormDescr = "", FormParent = "540", CollationOrder = "36";
        /// <summary>
        /// Zero-based indexes into mLines: L1 = 0 is the line labelled "1" and L11 = 10 the line
        /// labelled "11".
        /// </summary>
        public static readonly ushort L1 = 0,
                                      L2 = 1,
                                      L3 = 2,
                                      L4 = 3,
                                      L5 = 4,
                                      L6 = 5,
                                      L7 = 6,
                                      L8 = 7,
                                      L9 = 8,
                                      L10 = 9,
                                      L11 = 10;

        /// <summary>
        /// Taken by position when mLines is built. Traced through these steps: line2 = 2,000, line5
        /// = 70,000 and line6 = 65,000 give line7 = 5,000. Then line8 = 5,000 / 15,000 = 0.333,
        /// line9 = 2,000 × 0.333 = 666 and line10 = 1,334. With line1 = 1,000, which is less than
        /// line10, line11 = 334.
        /// </summary>
        public static string[] Descr = new string[] {
        "Enter the total amount from Schedule CA (540), line 33, column A. If the amount on line 1 is zero, STOP. You are not allowed a deduction for California",
        "Enter the total interest you paid in 2016 on qualified student loans but not more than $2,500 here",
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
        /// One array per instance; its order must follow Descr and the LN indexes.
        /// </summary>
        private FormLine[] mLines =
        {
            new FormLine("1", Descr[0]),
            new FormLine("2", Descr[1]),
            new FormLine("3", Descr[2]),
            new FormLine("4", Descr[3]),
            new FormLine("5", Descr[4]),
            new FormLine("6", Descr[5]),
            new FormLine("7", Descr[6]),
            new FormLine("8", Descr[7]),
            new FormLine("9", Descr[8]),
            new FormLine("10", Descr[9]),
            new FormLine("11", Descr[10])
        };

        public override FormLine[] Lines { get { return mLines; } }

        public override string Name { get { return FormName; } }

        public override string Type { get { return FormType; } }

        public override string Id { get { return FormId; } }

        public string Parent { get { return FormParent; } }

        public string Description { get { return FormDescr; } }

        public string Number { get { return FormNumber; } }

        public string Order { get { return CollationOrder; } }

        /// <summary>
        /// The getter casts the stored Value to decimal; the setter writes straight into the same
        /// FormLine.
        /// </summary>
        public decimal line1
        {
            get
            {
                return (decimal)mLines[L1].Value;
            }
            set
            {
                mLines[L1].Value = value;
            }
        }

        /// <summary>
        /// Its description caps this at 2,500, but the setter stores any value, so applying the cap
        /// rests with the caller.
        /// </summary>
        public decimal line2
        {
            get
            {
                return (decimal)mLines[L2].Value;
            }
            set
            {
                mLines[L2].Value = value;
            }
        }

        public decimal line3
        {
            get
            {
                return (decimal)mLines[L3].Value;
            }
            set
            {
                mLines[L3].Value = value;
            }
        }

        public decimal line4
        {
            get
            {
                return (decimal)mLines[L4].Value;
            }
            set
            {
                mLines[L4].Value = value;
            }
        }

        public decimal line5
        {
            get
            {
                return (decimal)mLines[L5].Value;
            }
            set
            {
                mLines[L5].Value = value;
            }
        }

        public decimal line6
        {
            get
            {
                return (decimal)mLines[L6].Value;
            }
            set
            {
                mLines[L6].Value = value;
            }
        }

        public decimal line7
        {
            get
            {
                return (decimal)mLines[L7].Value;
            }
            set
            {
                mLines[L7].Value = value;
            }
        }

        /// <summary>
        /// Holds a ratio from 0 to 1.000 rather than a dollar amount, yet it is stored and read as
        /// a decimal like the rest. The setter keeps whatever is given, so the 1.000 cap rests with
        /// the caller.
        /// </summary>
        public decimal line8
        {
            get
            {
                return (decimal)mLines[L8].Value;
            }
            set
            {
                mLines[L8].Value = value;
            }
        }

        public decimal line9
        {
            get
            {
                return (decimal)mLines[L9].Value;
            }
            set
            {
                mLines[L9].Value = value;
            }
        }

        public decimal line10
        {
            get
            {
                return (decimal)mLines[L10].Value;
            }
            set
            {
                mLines[L10].Value = value;
            }
        }

        public decimal line11
        {
            get
            {
                return (decimal)mLines[L11].Value;
            }
            set
            {
                mLines[L11].Value = value;
            }
        }


    } // class StudentLoanWS

} // namespace west.tax.state.ca.y2016
