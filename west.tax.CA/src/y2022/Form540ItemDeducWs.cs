/*
 * Holds the ten lines of the 2022 California Form 540 itemized deductions worksheet, each a
 * FormLine with a label, instruction text and a Decimal value. The L1–L10 constants give each
 * line's zero-based slot, Descr supplies the text, and each instance builds mLines from both. The
 * line1–line10 properties read and write those slots directly, sharing the array returned by
 * Lines. The 80% and 6% steps and the comparisons in the instructions are not performed by any
 * member here.
 */
using System;
using System.Linq;
using west.tax;

namespace west.tax.state.ca.y2022
{
    [Serializable()]
    public class Form540ItemDeducWs : CTaxForm
    {
        /// <summary>
        /// Matches the ten entries in Descr and mLines; nothing ties the array lengths to this
        /// constant.
        /// </summary>
        public const int LineCount = 10; 

        public static readonly String FormId = "Form540ItemDeducWs";
        public static readonly String FormType = "worksheet";
        public static readonly String FormName = "Itemized Deductions Worksheet";
        public static readonly String FormNumber = "540";
        public static readonly String FormDescr = "";
        public static readonly String FormParent = "";
        public static readonly String CollationOrder = "33";

        /// <summary>
        /// Line N sits at index N-1; for example, L9 is 8, so line9 reads mLines[8], the FormLine
        /// labelled "9".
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

        /// <summary>
        /// Static text read by the mLines initializer. Static fields are set before the first
        /// instance is built, so each FormLine receives the entry current at construction.
        /// </summary>
        public static String[] Descr = {
            "Amount from Schedule CA (540), line 42",
            "Add the amounts on federal Schedule A (Form 1040 or 1040-SR), line 4, line 9, and line 15 plus any gambling losses included on line 16",
            "Subtract line 2 from line 1. If zero, STOP. Enter the amount from line 1 on Schedula CA (540), line 43.",
            "Multiply line 3 by 80% (.80)",
            "Amount from Form 540, line 13",
            "Enter the amount shown above for your filing status",
            "Subtract line 6 from line 5...",
            "Multiply line 7 by 6% (.06)",
            "Compare line 4 and line 8. Enter the smaller amount here",
            "Total itemized deductions. Subtract line 9 from line 1. Enter here and on Schedule CA (540), line 43",
        };
        /// <summary>
        /// Every slot starts as a Decimal zero, matching the Decimal cast in every getter; unlike
        /// the investment worksheet, no line holds a Boolean.
        /// </summary>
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
        };

        /// <summary>
        /// Registers the form with CTaxForm under its id and tax year 2022.
        /// </summary>
        public Form540ItemDeducWs() : base("Form540ItemDeducWs", 2022) { }
        public override FormLine[] Lines { get { return mLines; } }
        public override String Name { get { return FormName; } }
        public override String Type { get { return FormType; } }
        public override String Id { get { return FormId; } }
        /// <summary>
        /// These are not overrides, so they report this class's strings only through a
        /// Form540ItemDeducWs reference.
        /// </summary>
        public String Parent { get { return FormParent; } }
        public String Description { get { return FormDescr; } }
        public String Number { get { return FormNumber; } }
        public String Order { get { return CollationOrder; } }

        /// <summary>
        /// Writes go straight into mLines, so a value set here is visible through Lines with no
        /// copy step; reads cast Value back to Decimal.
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
    }
}
