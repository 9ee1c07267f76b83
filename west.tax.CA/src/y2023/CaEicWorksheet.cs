using System;
using System.Linq;
using System.Xml.Serialization;
using west.tax;

namespace west.tax.state.ca.y2023
{
    [Serializable]
    public class CaEicWorksheet : CTaxForm
    {
        /// <summary>
        /// Must match the six entries in mLines and in Descr.
        /// </summary>
        public const int LineCount = 6;
        /// <summary>
        /// The fourth entry is created with false instead of a decimal, which makes its value a
        /// bool. Every other entry starts at decimal zero.
        /// </summary>
        private FormLine[] mLines =
        {
            new FormLine("1", Descr[L1], (decimal)0),
            new FormLine("2", Descr[L2], (decimal)0),
            new FormLine("3", Descr[L3], (decimal)0),
            new FormLine("4", Descr[L4], false),
            new FormLine("5", Descr[L5], (decimal)0),
            new FormLine("6", Descr[L6], (decimal)0) 
        };
        public static readonly string FormId = "CaEicWorksheet";
        public static readonly string FormType = "worksheet";
        public static readonly string FormName = "California Earned Income Tax Credit Worksheet";
        public static readonly string FormNumber = "3514";
        public static readonly string FormDescr = "";
        public static readonly string FormParent = "";
        public static readonly string CollationOrder = "41";
        public static readonly ushort L1 = 0;
        public static readonly ushort L2 = 1;
        public static readonly ushort L3 = 2;
        public static readonly ushort L4 = 3;
        public static readonly ushort L5 = 4;
        public static readonly ushort L6 = 5;
        public static string[] Descr = new string[]{
            "Enter your California earned income from form FTB 3514, line 16",
            "Look up the amount on line 1 in the EITC Table to find the credit. Be sure you use the correct column for the number of qualifying children you have. Enter the credit here",
            "Enter the amount from federal Form 1040 or 1040-SR, line 8b",
            "Are the amounts on lines 1 and 3 the same? Yes Skip line 5; and enter the amount from line 2 on line 6. No Go to line 5.",
            "If you have: No qualifying children, is the amount on line 3 less than $3,290? 1 qualifying child, is the amount on line 3 less than $4,940? 2 or more qualifying children, is the amount on line 3 less than $6,935? Yes Leave line 5 blank; enter the amount from line 2 on line 6. No Look up the amount on line 3 in the EITC Table to find the credit. Be sure you use the correctcolumn for the number of qualifying children you have. Enter the credit here. Look at the amounts on line 5 and line 2, enter the smaller amount on line 6.",
            "This is your California earned income tax credit. Enter this amount on form FTB 3514, line 17."
        };
        /// <summary>
        /// Returns the backing array itself, so changes made through it show up in the typed
        /// properties.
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
        /// <summary>
        /// The only bool line on this worksheet. The getter's cast expects the bool the entry was
        /// created with, so a bool is the type to store here through Lines.
        /// </summary>
        public bool line4
        {
            get { return (bool)mLines[L4].Value; }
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
        /// <summary>
        /// Supplies the identifier that matches FormId, and the year 2023, to the base form. mLines
        /// is already built by its initializer before the base constructor runs.
        /// </summary>
        public CaEicWorksheet() : base("CaEicWorksheet", 2023) { }
    }
}
