using System;

namespace west.tax.state.ca.y2014
{
    [Serializable]
    public class AmtiWs : CTaxForm
    {
        public static readonly string FormId = "AmtiWs";
        public static readonly string FormType = "worksheet";
        public static readonly string FormName = "Alternative Minimum Tax Worksheet";//name 
        public static readonly string FormNumber = "P";//original document number
        public static readonly string FormDescr = "";//description
        public static readonly string FormParent = "540"; //parent form
        public static readonly string CollationOrder = "33"; //collation order

        /// <summary>
        /// Zero-based indexes into mLines, so Ln selects printed line n; for example, L1 is slot 0
        /// and L6 is slot 5. Each lineN property depends on its matching constant.
        /// </summary>
        public static readonly ushort L1 = 0;
        public static readonly ushort L2 = 1;
        public static readonly ushort L3 = 2;
        public static readonly ushort L4 = 3;
        public static readonly ushort L5 = 4;
        public static readonly ushort L6 = 5;

        /// <summary>
        /// Must match the number of entries in Descr and mLines; nothing in the class checks this.
        /// </summary>
        public const int LineCount = 6;

        /// <summary>
        /// Static and shared by every instance, in printed order, so Descr[i] labels line i+1.
        /// </summary>
        public static string[] Descr = new string[]
        {
            "Enter the amount from Schedule P (540), Part I, line 21",
            "Maximum exemption amount",
            "Subtract line 2 from line 1",
            "Multiply line 3 by 25% (.25)",
            "Enter the smaller of line 4 or $43,250",
            "Add line 1 and line 5. Enter the result here and replace the amount on Schedule P (540), Part I, line 21, with this amount"
        };

        /// <summary>
        /// Created per instance with every value at 0.0m. The Lines override returns this same
        /// array, so a write through Lines is seen by lineN, and the other way round.
        /// </summary>
        FormLine[] mLines = new FormLine[]
        {
                new FormLine("1", Descr[0], 0.0m),
                new FormLine("2", Descr[1], 0.0m),
                new FormLine("3", Descr[2], 0.0m),
                new FormLine("4", Descr[3], 0.0m),
                new FormLine("5", Descr[4], 0.0m),
                new FormLine("6", Descr[5], 0.0m)
        };

        public AmtiWs() : base(FormId, 2014)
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

        /// <summary>
        /// Each lineN property reads and writes slot Ln of mLines directly. Setting line3, for
        /// example, changes what Lines returns at position 2.
        /// </summary>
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
    }
}
