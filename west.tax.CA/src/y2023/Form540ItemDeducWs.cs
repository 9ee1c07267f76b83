/*
 * Holds California's itemized deductions worksheet as a fixed array of ten FormLine entries, each
 * seeded with its printed number, its text from Descr and a zero decimal. The line1 to line10
 * properties read and write the Value of one array slot through the L index constants, while the
 * overrides hand the array and the static identity strings to the CTaxForm base. Nothing in this
 * class derives one line from another; every value, computed ones included, arrives through a
 * setter.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using west.tax;

namespace west.tax.state.ca.y2023
{
    [Serializable]
    public class Form540ItemDeducWs : CTaxForm
    {
        public static readonly string FormId = "Form540ItemDeducWs";
        public static readonly string FormType = "worksheet";
        public static readonly string FormName = "Itemized Deductions Worksheet";
        public static readonly string FormNumber = "540";
        public static readonly string FormDescr = "";
        public static readonly string FormParent = "";
        public static readonly string CollationOrder = "33";
        /// <summary>
        /// Sizes both mLines and Descr, so adding a line means raising this count, extending both
        /// initializers and adding an L index; an initializer whose count differs from this size
        /// does not compile.
        /// </summary>
        public const int LineCount = 10;

        /// <summary>
        /// Indices are zero-based, so each Ln equals n minus one; L10 is 9, the slot labelled "10".
        /// </summary>
        public static readonly ushort L1 = 0, L2 = 1, L3 = 2, L4 = 3, L5 = 4, L6 = 5, L7 = 6, L8 = 7, L9 = 8, L10 = 9;

        /// <summary>
        /// This instance initializer reads the static Descr, which is already filled because static
        /// fields are set up before any instance is built; each worksheet gets its own array with
        /// every value at 0m.
        /// </summary>
        private tax.FormLine[] mLines = new tax.FormLine[LineCount]
                {
                    new tax.FormLine ("1", Descr[L1], 0m),
                    new tax.FormLine ("2", Descr[L2], 0m),
                    new tax.FormLine ("3", Descr[L3], 0m),
                    new tax.FormLine ("4", Descr[L4], 0m),
                    new tax.FormLine ("5", Descr[L5], 0m),
                    new tax.FormLine ("6", Descr[L6], 0m),
                    new tax.FormLine ("7", Descr[L7], 0m),
                    new tax.FormLine ("8", Descr[L8], 0m),
                    new tax.FormLine ("9", Descr[L9], 0m),
                    new tax.FormLine ("10", Descr[L10], 0m)
                };

        /// <summary>
        /// Entries must stay in the same order as the L indices, since each FormLine picks its text
        /// by that index; the strings are shared by every instance.
        /// </summary>
        public static string[] Descr = new String[LineCount]
        {
            // 1
            "Amount from Schedule CA (540), line 42",

            // 2
            "Add the amounts on federal Schedule A (Form 1040 or 1040-SR), line 4, line 9, and line 15 plus any gambling losses included on line 16",

            // 3
            "Subtract line 2 from line 1. If zero, STOP. Enter the amount from line 1 on Schedula CA (540), line 43.",

            // 4
            "Multiply line 3 by 80% (.80)",

            // 5
            "Amount from Form 540, line 13",

            // 6
            "Enter the amount shown above for your filing status",

            // 7
            "Subtract line 6 from line 5...",

            // 8
            "Multiply line 7 by 6% (.06)",

            // 9
            "Compare line 4 and line 8. Enter the smaller amount here",

            // 10
            "Total itemized deductions. Subtract line 9 from line 1. Enter here and on Schedule CA (540), line 43",
        };

        /// <summary>
        /// Passes this form's id and the tax year 2023 to the base.
        /// </summary>
        public Form540ItemDeducWs()
            : base("Form540ItemDeducWs", 2023)
        { }

        public override FormLine[] Lines
        {
            // Returns the live array rather than a copy, so values changed through it are what the
            // line properties read.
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

        // Amount from Schedule CA (540), line 42
        public decimal line1
        {
            get { return (decimal)mLines[L1].Value; }
            set { mLines[L1].Value = value; }
        }

        // Add the amounts on federal Schedule A (Form 1040 or 1040-SR), line 4, line 9, and line 15 plus any gambling losses included on line 16
        public decimal line2
        {
            get { return (decimal)mLines[L2].Value; }
            set { mLines[L2].Value = value; }
        }

        // Subtract line 2 from line 1. If zero, STOP. Enter the amount from line 1 on Schedula CA (540), line 43.
        public decimal line3
        {
            // Per its text, with line1 at 12,000 and line2 at 2,000 this line would hold 10,000;
            // the setter stores whatever it is given.
            get { return (decimal)mLines[L3].Value; }
            set { mLines[L3].Value = value; }
        }

        // Multiply line 3 by 80% (.80)
        public decimal line4
        {
            // Continuing the example, 10,000 times 0.80 gives 8,000.
            get { return (decimal)mLines[L4].Value; }
            set { mLines[L4].Value = value; }
        }

        // Amount from Form 540, line 13
        public decimal line5
        {
            get { return (decimal)mLines[L5].Value; }
            set { mLines[L5].Value = value; }
        }

        // Enter the amount shown above for your filing status
        public decimal line6
        {
            get { return (decimal)mLines[L6].Value; }
            set { mLines[L6].Value = value; }
        }

        // Subtract line 6 from line 5...
        public decimal line7
        {
            get { return (decimal)mLines[L7].Value; }
            set { mLines[L7].Value = value; }
        }

        // Multiply line 7 by 6% (.06)
        public decimal line8
        {
            // With line5 at 300,000 and line6 at 250,000, line7 is 50,000 and this line is 3,000.
            get { return (decimal)mLines[L8].Value; }
            set { mLines[L8].Value = value; }
        }

        // Compare line 4 and line 8. Enter the smaller amount here
        public decimal line9
        {
            // The smaller of 8,000 and 3,000, so 3,000 in the example.
            get { return (decimal)mLines[L9].Value; }
            set { mLines[L9].Value = value; }
        }

        // Total itemized deductions. Subtract line 9 from line 1. Enter here and on Schedule CA (540), line 43
        public decimal line10
        {
            // In the example, 12,000 minus 3,000 leaves 9,000.
            get { return (decimal)mLines[L10].Value; }
            set { mLines[L10].Value = value; }
        }
    }
}
