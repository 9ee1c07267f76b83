namespace west.tax.state.ca.y2018
{
    using System;

    /// <summary>
    /// Serialization covers the per-instance mLines array; static members such as Descr and the L
    /// constants belong to the type and are not part of the serialized state.
    /// </summary>
    [Serializable]
    public class CaEicInvestmentWorksheet : CTaxForm
    {
        /// <summary>
        /// In C# instance field initializers run before the base constructor, so mLines is already
        /// built when the CTaxForm constructor receives FormId and the year.
        /// </summary>
        public CaEicInvestmentWorksheet() : base(FormId, 2018) { }

        /// <summary>
        /// Entry i is the wording for printed line i+1 and is read by index in the mLines
        /// initializer. Line numbers inside the texts are printed labels, which here equal index
        /// plus one. The array is static and not readonly, so one array is shared by every
        /// instance.
        /// </summary>
        public static string[] Descr =
        {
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
            "Is the amount on line 12 more than $3,400? Yes Stop here, you cannot take the credit. No Enter the amount from line 12 on form FTB 3514, line 4. Go to Step 3.",
        };

        /// <summary>
        /// Returns the instance's own array rather than a copy, so changing an element's Value
        /// through Lines changes what the typed lineN properties read.
        /// </summary>
        public override FormLine[] Lines => mLines;

        /// <summary>
        /// Must equal the entry counts of Descr and mLines, thirteen each; adding a line means
        /// growing both arrays and adding an L constant and a property.
        /// </summary>
        public const int LineCount = 13;

        public static readonly string FormId = "CaEicInvestmentWorksheet";

        public static readonly string FormType = "worksheet";

        public static readonly string FormName = "Worksheet 2 - Investment Income Form 540 and Long Form 540NR Filers";

        public static readonly string FormNumber = "3514";

        public static readonly string FormDescr = "";

        public static readonly string FormParent = "";

        public static readonly string CollationOrder = "42";

        public override string Name => FormName;

        public override string Type => FormType;

        public override string Id => FormId;

        public string Parent => FormParent;

        public string Description => FormDescr;

        public string Number => FormNumber;

        public string Order => CollationOrder;

        /// <summary>
        /// Zero-based slots into mLines, one per printed line: L1 is 0 and L13 is 12, so each slot
        /// is the printed number minus one.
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
        public static readonly ushort L12 = 11;
        public static readonly ushort L13 = 12;

        /// <summary>
        /// Entries one through twelve start at 0.00M and entry thirteen at false. Each property's
        /// cast matches the type seeded here, so changing a default's type means changing its
        /// property as well.
        /// </summary>
        private FormLine[] mLines =
        {
            new FormLine("1", Descr[0], 0.00M),
            new FormLine("2", Descr[1], 0.00M),
            new FormLine("3", Descr[2], 0.00M),
            new FormLine("4", Descr[3], 0.00M),
            new FormLine("5", Descr[4], 0.00M),
            new FormLine("6", Descr[5], 0.00M),
            new FormLine("7", Descr[6], 0.00M),
            new FormLine("8", Descr[7], 0.00M),
            new FormLine("9", Descr[8], 0.00M),
            new FormLine("10", Descr[9], 0.00M),
            new FormLine("11", Descr[10], 0.00M),
            new FormLine("12", Descr[11], 0.00M),
            new FormLine("13", Descr[12], false),
        };

        /// <summary>
        /// Example of the mapping: line1 reads mLines[L1], slot 0, which carries label "1" and
        /// Descr[0]; the cast expects the stored value to be a decimal.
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

        public decimal line10
        {
            get => (decimal)mLines[L10].Value;
            set => mLines[L10].Value = value;
        }

        public decimal line11
        {
            get => (decimal)mLines[L11].Value;
            set => mLines[L11].Value = value;
        }

        public decimal line12
        {
            get => (decimal)mLines[L12].Value;
            set => mLines[L12].Value = value;
        }

        public bool line13
        {
            get => (bool)mLines[L13].Value;
            set => mLines[L13].Value = value;
        }
    }
}
