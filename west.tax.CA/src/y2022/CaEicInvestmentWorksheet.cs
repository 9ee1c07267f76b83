/*
 * Holds the thirteen lines of the 2022 California investment income worksheet (form number 3514),
 * each stored as a FormLine object that pairs a printed label and instruction text with a value.
 * The static L1–L13 constants map one-based line numbers to zero-based slots, and Descr supplies
 * the instruction text. Each instance builds mLines from both. The line1–line13 properties are
 * typed views over that one array: setters store into a slot and getters cast it back, so Lines
 * and the properties see the same values. None of the arithmetic the instructions describe is done
 * here; each line holds whatever a caller stores.
 */
using System;
using System.Linq;
using west.tax;

namespace west.tax.state.ca.y2022
{
    [Serializable()]
    public class CaEicInvestmentWorksheet : CTaxForm
    {
        /// <summary>
        /// Equals the number of entries in Descr and mLines, but neither array's length is derived
        /// from it, so adding a line means changing all three together.
        /// </summary>
        public const int LineCount = 13; 

        /// <summary>
        /// Static strings shared by every instance and returned by the Id, Name, Type, Number and
        /// Order properties below; FormId repeats the literal passed to the base constructor.
        /// </summary>
        public static readonly String FormId = "CaEicInvestmentWorksheet";
        public static readonly String FormType = "worksheet";
        public static readonly String FormName = "Worksheet 2 - Investment Income Form 540 and Long Form 540NR Filers";
        public static readonly String FormNumber = "3514";
        public static readonly String FormDescr = "";
        public static readonly String FormParent = "";
        public static readonly String CollationOrder = "42";

        /// <summary>
        /// Zero-based slot indices for the one-based worksheet lines, so line N lives at index N-1;
        /// for example, L7 is 6, and line7 reads mLines[6], the FormLine labelled "7". They are
        /// UInt16 and are cast to Int32 at each array access.
        /// </summary>
        public static readonly UInt16 L1 = 0;
        public static readonly UInt16 L2 = 1;
        public static readonly UInt16 L3 = 2;
        public static readonly UInt16 L4 = 3;
        public static readonly UInt16 L5 = 4;
        public static readonly UInt16 L6 = 5;
        public static readonly UInt16 L7 = 6;
        public static readonly UInt16 L8 = 7;
        public static readonly UInt16 L9 = 8;
        public static readonly UInt16 L10 = 9;
        public static readonly UInt16 L11 = 10;
        public static readonly UInt16 L12 = 11;
        public static readonly UInt16 L13 = 12;

        /// <summary>
        /// Instruction text indexed by the L constants. As a static field it is filled before any
        /// instance exists, which is why the instance initializer of mLines can read it. The array
        /// is public and not readonly, so replacing an entry changes the text given to instances
        /// created afterwards.
        /// </summary>
        public static String[] Descr = {
            "Add and enter the amounts from Schedule CA (540) or Schedule CA (540NR), line 8(a), column A and line 8(b)",
            "Enter the amount from form FTB 3803, Parents’ Election to Report Child’s Interest and Dividends, line 1b",
            "Enter the amount from Schedule CA (540) or Schedule CA (540NR), line 9(a), column A minus column B plus column C",
            "Enter any amounts from form FTB 3803 for child's interest and dividends included on Schedule CA (540) or Schedule CA (540NR), line 21, column A minus line 21(f) column B plus line 21(f) column C.",
            "Enter the amount from Schedule CA (540) or Schedule CA (540NR), line 13, column A minus column B plus column C. If the result is less than zero, enter -0-",
            "Enter the gain from Schedule D-1 Sales of Business Property, line 7. If the amount on that line is a loss, enter -0-. (But, if you completed Schedule D-1, line 8 and line 9, enter the amount from line 9 instead).",
            "Subtract line 6 of this worksheet from line 5 of this worksheet. (If the result is less than zero, enter -0-)",
            "Enter the total of net income from passive activities included on Schedule CA (540) or Schedule CA (540NR), line 17, column A minus column B plus column C",
            "Enter any income from the rental of personal and or minus property included on Schedule CA (540) or Schedule CA (540NR), line 21, column A minus line 21(f) column B plus line 21(f) column C. If the result is zero or less, enter -0-",
            "Enter any expenses related to the rental of personal property included as a write-in adjustment on Schedule CA(540) or Schedule CA (540NR), line 36, column A minus column B plus column C ",
            "Subtract line 10 of this worksheet from line 9 of this worksheet. (If the result is less than zero, enter -0-) ",
            "Add the amounts on lines 1, 2, 3, 4, 7, 8, and 11. Enter the total",
            "Is the amount on line 12 more than $3,400? Yes Stop here, you cannot take the credit. No Enter the amount from line 12 on form FTB 3514, line 4. Go to Step 3."
        };
        private FormLine[] mLines = new FormLine[] {
			new FormLine("1", Descr[L1], (Decimal)0),
			new FormLine("2", Descr[L2], (Decimal)0),
			new FormLine("3", Descr[L3], (Decimal)0),
			new FormLine("4", Descr[L4], (Decimal)0),
			new FormLine("5", Descr[L5], (Decimal)0),
			new FormLine("6", Descr[L6], (Decimal)0),
			new FormLine("7", Descr[L7], (Decimal)0),
			new FormLine("8", Descr[L8], (Decimal)0),
			new FormLine("9", Descr[L9], (Decimal)0),
			new FormLine("10", Descr[L10], (Decimal)0),
			new FormLine("11", Descr[L11], (Decimal)0),
			new FormLine("12", Descr[L12], (Decimal)0),
			new FormLine("13", Descr[L13], (Boolean)false),
        };

        /// <summary>
        /// Hands the form id and tax year 2022 to CTaxForm.
        /// </summary>
        public CaEicInvestmentWorksheet() : base("CaEicInvestmentWorksheet", 2022) { }
        public override FormLine[] Lines { get { return mLines; } }
        public override String Name { get { return FormName; } }
        public override String Type { get { return FormType; } }
        public override String Id { get { return FormId; } }
        /// <summary>
        /// These are not overrides, so they return this class's static strings only when called
        /// through a CaEicInvestmentWorksheet reference.
        /// </summary>
        public String Parent { get { return FormParent; } }
        public String Description { get { return FormDescr; } }
        public String Number { get { return FormNumber; } }
        public String Order { get { return CollationOrder; } }

        /// <summary>
        /// Like every lineN property, the setter writes straight into mLines, so the new value
        /// shows through Lines at once, and the getter relies on the slot still holding a Decimal.
        /// </summary>
        public Decimal line1
        {
            set
            {
                this.mLines[(Int32)L1].Value = value;
            }
            get
            {
                return (Decimal)this.mLines[(Int32)L1].Value;
            }
        }
        public Decimal line2
        {
            set
            {
                this.mLines[(Int32)L2].Value = value;
            }
            get
            {
                return (Decimal)this.mLines[(Int32)L2].Value;
            }
        }
        public Decimal line3
        {
            set
            {
                this.mLines[(Int32)L3].Value = value;
            }
            get
            {
                return (Decimal)this.mLines[(Int32)L3].Value;
            }
        }
        public Decimal line4
        {
            set
            {
                this.mLines[(Int32)L4].Value = value;
            }
            get
            {
                return (Decimal)this.mLines[(Int32)L4].Value;
            }
        }
        public Decimal line5
        {
            set
            {
                this.mLines[(Int32)L5].Value = value;
            }
            get
            {
                return (Decimal)this.mLines[(Int32)L5].Value;
            }
        }
        public Decimal line6
        {
            set
            {
                this.mLines[(Int32)L6].Value = value;
            }
            get
            {
                return (Decimal)this.mLines[(Int32)L6].Value;
            }
        }
        public Decimal line7
        {
            set
            {
                this.mLines[(Int32)L7].Value = value;
            }
            get
            {
                return (Decimal)this.mLines[(Int32)L7].Value;
            }
        }
        public Decimal line8
        {
            set
            {
                this.mLines[(Int32)L8].Value = value;
            }
            get
            {
                return (Decimal)this.mLines[(Int32)L8].Value;
            }
        }
        public Decimal line9
        {
            set
            {
                this.mLines[(Int32)L9].Value = value;
            }
            get
            {
                return (Decimal)this.mLines[(Int32)L9].Value;
            }
        }
        public Decimal line10
        {
            set
            {
                this.mLines[(Int32)L10].Value = value;
            }
            get
            {
                return (Decimal)this.mLines[(Int32)L10].Value;
            }
        }
        public Decimal line11
        {
            set
            {
                this.mLines[(Int32)L11].Value = value;
            }
            get
            {
                return (Decimal)this.mLines[(Int32)L11].Value;
            }
        }
        public Decimal line12
        {
            set
            {
                this.mLines[(Int32)L12].Value = value;
            }
            get
            {
                return (Decimal)this.mLines[(Int32)L12].Value;
            }
        }
        public Boolean line13
        {
            set
            {
                this.mLines[(Int32)L13].Value = value;
            }
            get
            {
                return (Boolean)this.mLines[(Int32)L13].Value;
            }
        }
    }
}
