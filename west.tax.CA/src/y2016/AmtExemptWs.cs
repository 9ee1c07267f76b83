/*
 * Holds California's 2016 AMT exemption worksheet as ten numbered lines that start at zero. Each
 * line is a FormLine kept in one per-instance array, labelled with the matching entry of Descr and
 * located through the L1–L10 index fields. The line1–line10 properties and the Lines override both
 * read and write that same array. The class only stores what callers set and does none of the
 * arithmetic the descriptions name.
 */
using System;
using System.Linq;
using west.tax;


namespace west.tax.state.ca.y2016
{
    /// <summary>
    /// https://ftb.ca.gov/forms/2024/2024-ap-540-w-1-publication.html
    /// https://ftb.ca.gov/forms/2024/2024-ap-540-w-publication.html
    /// </summary>

    [Serializable]
    public class AmtExemptWs : CTaxForm
    {
        /// <summary>
        /// The form id and the year 2016 go to the base constructor; the year is fixed, not taken
        /// from the caller.
        /// </summary>
        public AmtExemptWs() : base(FormId, 2016)
        {
        }

        /// <summary>
        /// Lines returns the array itself, so values written through line1–line10 show up here, and
        /// edits made here show up in those properties.
        /// </summary>
        public override FormLine[] Lines => mLines;
        /// <summary>
        /// Being an instance field initializer, this builds new FormLine objects for every
        /// worksheet, so instances never share values. Position i takes Descr[i], so this order
        /// must match both Descr and the L1–L10 indices.
        /// </summary>
        private FormLine[] mLines =
        {
            new FormLine("1", Descr[L1], 0m),
            new FormLine("2", Descr[L2], 0m),
            new FormLine("3", Descr[L3], 0m),
            new FormLine("4", Descr[L4], 0m),
            new FormLine("5", Descr[L5], 0m),
            new FormLine("6", Descr[L6], 0m),
            new FormLine("7", Descr[L7], 0m),
            new FormLine("8", Descr[L8], 0m),
            new FormLine("9", Descr[L9], 0m),
            new FormLine("10", Descr[L10], 0m),
        };

        /// <summary>
        /// Must stay equal to the lengths of mLines and Descr, both ten entries.
        /// </summary>
        public const int LineCount = 10;
        
        /// <summary>
        /// Also used as the id passed to the base constructor, so renaming it changes the form's
        /// identity.
        /// </summary>
        public static readonly string FormId = "AmtExemptWs";
        public static readonly string FormType = "worksheet";
        public static readonly string FormName = "Form Exemption Worksheet";
        public static readonly string FormNumber = "P";
        public static readonly string FormDescr = "";
        public static readonly string FormParent = "540";
        public static readonly string CollationOrder = "35";

        public override string Name => FormName;
        public override string Type => FormType;
        public override string Id => FormId;
        /// <summary>
        /// These four are plain instance properties, not overrides, and each returns one of the
        /// static values above.
        /// </summary>
        public string Parent => FormParent;
        public string Description => FormDescr;
        public string Number => FormNumber;
        public string Order => CollationOrder;

        /// <summary>
        /// Indices are zero-based, so line "1" lives at element 0 and line "10" at element 9.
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
        /// Being static, it is filled in before any instance exists, which lets the mLines
        /// initializer read it. The dollar amounts here are display text only, not values the code
        /// uses.
        /// </summary>
        public static string[] Descr =
        {
            "Enter $64,878 if single or head of household; $86,502 if married/RDP filing jointly or qualifying widow(er); $43,250 if married/RDP filing separately",
            "Enter your AMTI from Schedule P (540), Part I, line 21",
            "Enter $243,288 if single or head of household; $324,384 if married/RDP filing jointly or qualifying widow(er); $162,191 if married/RDP filing separately",
            "Subtract line 3 from line 2. If zero or less, enter -0-",
            "Multiply line 4 by 25% (.25)",
            "Subtract line 5 from line 1. If zero or less, enter -0-...",
            "Minimum exemption amount for certain children under age 24...$7,250",
            "Enter your earned income, if any. Refer to the instructions for federal Form 6251 for more information",
            "Add line 7 and line 8.",
            "Enter the smaller of line 6 or line 9 here and on Schedule P (540), Part II, line 22",
        };

        /// <summary>
        /// The getter casts the stored Value to decimal. The setter writes into the shared
        /// FormLine, so Lines sees the change at once.
        /// </summary>
        public decimal line1
        {
            get => (decimal)mLines[L1].Value;
            set => mLines[L1].Value = value;
        }

        public decimal line2
        {
            get => (decimal)mLines[L2].Value;
            set => mLines[L2].Value = value;
        }

        public decimal line3
        {
            get => (decimal)mLines[L3].Value;
            set => mLines[L3].Value = value;
        }

        public decimal line4
        {
            get => (decimal)mLines[L4].Value;
            set => mLines[L4].Value = value;
        }

        public decimal line5
        {
            get => (decimal)mLines[L5].Value;
            set => mLines[L5].Value = value;
        }

        public decimal line6
        {
            get => (decimal)mLines[L6].Value;
            set => mLines[L6].Value = value;
        }

        public decimal line7
        {
            get => (decimal)mLines[L7].Value;
            set => mLines[L7].Value = value;
        }

        public decimal line8
        {
            get => (decimal)mLines[L8].Value;
            set => mLines[L8].Value = value;
        }

        public decimal line9
        {
            get => (decimal)mLines[L9].Value;
            set => mLines[L9].Value = value;
        }

        /// <summary>
        /// The final exemption is only stored here. Nothing in this class picks the smaller of
        /// line6 and line9.
        /// </summary>
        public decimal line10
        {
            get => (decimal)mLines[L10].Value;
            set => mLines[L10].Value = value;
        }

    }
}
