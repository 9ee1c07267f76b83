/*
 * Holds the ten value rows of a 2015 California exemption worksheet, along with static metadata
 * that places it under form 540 at collation order 35. Each instance builds its own FormLine
 * array, labelling rows "1" to "10" with the shared Descr texts and starting every value at zero.
 * The L1 to L10 indices pick rows from that array, and the line1 to line10 properties read and
 * write row values through them, so Lines and the properties see the same storage. The arithmetic
 * the texts describe is not performed in this class; values arrive only through the setters.
 */
using System;
using System.Xml.Serialization;
using west.tax;
using System.Diagnostics.CodeAnalysis;

namespace west.tax.state.ca.y2015
{
    /// <summary>[2015] CA Exemption Worksheet #P</summary>
    [Serializable]
    public class AmtExemptWs : CTaxForm
    {
        /// <summary>
        /// Passes the same identifier as FormId, plus the tax year, to the base form.
        /// </summary>
        public AmtExemptWs() : base("AmtExemptWs", 2015) { }
        /// <summary>
        /// Must equal the length of mLines and of Descr, though nothing in the class checks this.
        /// </summary>
        public const int LineCount = 10;

        /// <summary>
        /// Each instance gets its own array, so worksheets do not share values. The initializer can
        /// read Descr and L1 to L10 because static fields are already set before any instance
        /// exists.
        /// </summary>
        FormLine[] mLines = new FormLine[]
        {
            new FormLine("1", Descr[L1], decimal.Zero),
            new FormLine("2", Descr[L2], decimal.Zero),
            new FormLine("3", Descr[L3], decimal.Zero),
            new FormLine("4", Descr[L4], decimal.Zero),
            new FormLine("5", Descr[L5], decimal.Zero),
            new FormLine("6", Descr[L6], decimal.Zero),
            new FormLine("7", Descr[L7], decimal.Zero),
            new FormLine("8", Descr[L8], decimal.Zero),
            new FormLine("9", Descr[L9], decimal.Zero),
            new FormLine("10", Descr[L10], decimal.Zero)
        };

        public static readonly string FormId = "AmtExemptWs";
        public static readonly string FormType = "worksheet";
        public static readonly string FormName = "Form Exemption Worksheet";
        public static readonly string FormNumber = "P";
        public static readonly string FormDescr = "";
        public static readonly string FormParent = "540";
        public static readonly string CollationOrder = "35";

        /// <summary>
        /// These are zero-based positions into mLines and Descr: L1 is 0, so line N lives at index
        /// N-1.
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

        /// <summary>
        /// Entry i describes line i+1, so reordering the texts would mislabel the rows.
        /// </summary>
        public static string[] Descr = {
            /* 1*/ "Enter $64,878 if single or head of household; $86,502 if married/RDP filing jointly or qualifying widow(er); $43,250 if married/RDP filing separately",
            /* 2*/ "Enter your AMTI from Schedule P (540), Part I, line 21",
            /* 3*/ "Enter $243,288 if single or head of household; $324,384 if married/RDP filing jointly or qualifying widow(er); $162,191 if married/RDP filing separately",
            /* 4*/ "Subtract line 3 from line 2. If zero or less, enter -0-",
            /* 5*/ "Multiply line 4 by 25% (.25)",
            /* 6*/ "Subtract line 5 from line 1. If zero or less, enter -0-...",
            /* 7*/ "Minimum exemption amount for certain children under age 24...$7,250",
            /* 8*/ "Enter your earned income, if any. Refer to the instructions for federal Form 6251 for more information",
            /* 9*/ "Add line 7 and line 8.",
            /*10*/ "Enter the smaller of line 6 or line 9 here and on Schedule P (540), Part II, line 22",
        };

        /// <summary>
        /// Returns the live array, not a copy, so changes made through it show up in line1 to
        /// line10.
        /// </summary>
        public override FormLine[] Lines { get { return mLines; } }
        public override string Name { get { return FormName; } }
        public override string Type { get { return FormType; } }
        public override string Id { get { return FormId; } }
        public string Parent { get { return FormParent; } }
        public string Description { get { return FormDescr; } }
        public string Number { get { return FormNumber; } }
        public string Order { get { return CollationOrder; } }

        /// <summary>
        /// Each getter casts the row's stored Value to decimal, and each setter writes directly
        /// into that row.
        /// </summary>
        public decimal line1 { get { return (decimal)mLines[L1].Value; } set { mLines[L1].Value = value; } }
        public decimal line2 { get { return (decimal)mLines[L2].Value; } set { mLines[L2].Value = value; } }
        public decimal line3 { get { return (decimal)mLines[L3].Value; } set { mLines[L3].Value = value; } }
        public decimal line4 { get { return (decimal)mLines[L4].Value; } set { mLines[L4].Value = value; } }
        public decimal line5 { get { return (decimal)mLines[L5].Value; } set { mLines[L5].Value = value; } }
        public decimal line6 { get { return (decimal)mLines[L6].Value; } set { mLines[L6].Value = value; } }
        public decimal line7 { get { return (decimal)mLines[L7].Value; } set { mLines[L7].Value = value; } }
        public decimal line8 { get { return (decimal)mLines[L8].Value; } set { mLines[L8].Value = value; } }
        public decimal line9 { get { return (decimal)mLines[L9].Value; } set { mLines[L9].Value = value; } }
        public decimal line10 { get { return (decimal)mLines[L10].Value; } set { mLines[L10].Value = value; } }
    }
}
