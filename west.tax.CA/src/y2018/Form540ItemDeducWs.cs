/*
 * Holds the ten numbered lines of California's 2018 itemized deductions worksheet for Form 540,
 * with fixed identifying text for the base form to report through its overridden properties. Each
 * line is a FormLine in mLines that starts at zero. The typed properties line1 to line10 read and
 * write those same slots, so a value set through a property shows up in Lines and the reverse. No
 * arithmetic happens here: the description text lays out the worksheet's steps, and callers must
 * compute each line and store it.
 */
using System;
using System.Linq;

namespace west.tax.state.ca.y2018
{
    [Serializable]
    public class Form540ItemDeducWs : CTaxForm
    {
        #region constants
        /// <summary>
        /// Id returns this value, but the constructor passes the same text as a separate literal,
        /// so a change here must be made there too.
        /// </summary>
        public static readonly string FormId = "Form540ItemDeducWs";
        public static readonly string FormType = "worksheet";
        public static readonly string FormName = "Itemized Deductions Worksheet";
        public static readonly string FormNumber = "540";
        public static readonly string FormDescr = "";
        public static readonly string FormParent = "";
        /// <summary>
        /// Kept as text, not a number, and handed out through Order.
        /// </summary>
        public static readonly string CollationOrder = "33";
        /// <summary>
        /// Zero-based indexes shared by mLines and Descr: worksheet line N sits at index N-1, so L1
        /// is 0 and L10 is 9.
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
        public static String[] Descr = new String[] { "Amount from Schedule CA (540), line 42",
        "Add the amounts on federal Schedule A (Form 1040 or 1040-SR), line 4, line 9, and line 15 plus any gambling losses included on line 16",
        "Subtract line 2 from line 1. If zero, STOP. Enter the amount from line 1 on Schedula CA (540), line 43.",
        "Multiply line 3 by 80% (.80)",
        "Amount from Form 540, line 13",
        "Enter the amount shown above for your filing status",
        "Subtract line 6 from line 5...",
        "Multiply line 7 by 6% (.06)",
        "Compare line 4 and line 8. Enter the smaller amount here",
        "Total itemized deductions. Subtract line 9 from line 1. Enter here and on Schedule CA (540), line 43"
        };
        #endregion
        /// <summary>
        /// Must equal the number of entries in mLines and Descr (ten each); nothing in the code
        /// checks this.
        /// </summary>
        public const int LineCount = 10;
        private FormLine[] mLines =
          {
new FormLine("1", Descr[(int)L1], Decimal.Zero),
new FormLine("2", Descr[(int)L2], Decimal.Zero),
new FormLine("3", Descr[(int)L3], Decimal.Zero),
new FormLine("4", Descr[(int)L4], Decimal.Zero),
new FormLine("5", Descr[(int)L5], Decimal.Zero),
new FormLine("6", Descr[(int)L6], Decimal.Zero),
new FormLine("7", Descr[(int)L7], Decimal.Zero),
new FormLine("8", Descr[(int)L8], Decimal.Zero),
new FormLine("9", Descr[(int)L9], Decimal.Zero),
new FormLine("10", Descr[(int)L10], Decimal.Zero)
            };
        /// <summary>
        /// Returns the instance's own array, not a copy, so writes through it change what line1 to
        /// line10 return.
        /// </summary>
        public override FormLine[] Lines
        {
            get
            {
                return this.mLines;
            }
        }
        public override string Name
        {
            get
            {
                return FormName;
            }
        }

        public override string Type
        {
            get
            {
                return FormType;
            }
        }

        public override string Id
        {
            get
            {
                return FormId;
            }
        }
        public string Parent
        {
            get
            {
                return FormParent;
            }
        }
        public string Description
        {
            get
            {
                return FormDescr;
            }
        }
        public string Number
        {
            get
            {
                return FormNumber;
            }
        }
        public string Order
        {
            get
            {
                return CollationOrder;
            }
        }

        /// <summary>
        /// Like the other nine line properties, the getter casts the stored Value to decimal, and
        /// the setter writes straight into the slot at that line's index.
        /// </summary>
        public decimal line1
        {
            get
            {
                return (decimal)this.mLines[L1].Value;
            }
            set
            {
                this.mLines[L1].Value = value;
            }
        }

        public decimal line2
        {
            get
            {
                return (decimal)this.mLines[L2].Value;
            }
            set
            {
                this.mLines[L2].Value = value;
            }
        }

        public decimal line3
        {
            get
            {
                return (decimal)this.mLines[L3].Value;
            }
            set
            {
                this.mLines[L3].Value = value;
            }
        }

        public decimal line4
        {
            get
            {
                return (decimal)this.mLines[L4].Value;
            }
            set
            {
                this.mLines[L4].Value = value;
            }
        }

        public decimal line5
        {
            get
            {
                return (decimal)this.mLines[L5].Value;
            }
            set
            {
                this.mLines[L5].Value = value;
            }
        }

        public decimal line6
        {
            get
            {
                return (decimal)this.mLines[L6].Value;
            }
            set
            {
                this.mLines[L6].Value = value;
            }
        }

        public decimal line7
        {
            get
            {
                return (decimal)this.mLines[L7].Value;
            }
            set
            {
                this.mLines[L7].Value = value;
            }
        }

        public decimal line8
        {
            get
            {
                return (decimal)this.mLines[L8].Value;
            }
            set
            {
                this.mLines[L8].Value = value;
            }
        }

        public decimal line9
        {
            get
            {
                return (decimal)this.mLines[L9].Value;
            }
            set
            {
                this.mLines[L9].Value = value;
            }
        }

        public decimal line10
        {
            get
            {
                return (decimal)this.mLines[L10].Value;
            }
            set
            {
                this.mLines[L10].Value = value;
            }
        }

        /// <summary>
        /// Passes the form's identifying text and the tax year 2018 to the base class; all line
        /// values begin at zero from the field initializer.
        /// </summary>
        public Form540ItemDeducWs()
            : base("Form540ItemDeducWs", 2018)
        { }
    }
}
