/*
 * Holds the six lines of the alternative minimum tax worksheet as FormLine entries and exposes
 * each one as a decimal property. The class only stores values. Nothing here applies the
 * arithmetic in the line descriptions, so whatever fills line1 to line6 must do it. Each lineN
 * property reads and writes the entry at index LN of mLines. Lines hands out that same array, so a
 * change made through either path is seen by both.
 */
using System;
using System.Linq;
using west.tax;

namespace west.tax.state.ca.y2016
{
    [Serializable]
    public class AmtiWs : CTaxForm
    {
        /// <summary>
        /// Matches the number of entries in Descr and mLines; nothing here checks that the three
        /// stay in step.
        /// </summary>
        public const int LineCount = 6;
        public AmtiWs() : base("AmtiWs", 2016) { }
        public static readonly string FormId = "AmtiWs", FormType = "worksheet", FormName = "Alternative Minimum Tax Worksheet", FormNumber = "P", FormDescr = "", FormParent = "540", CollationOrder = "34";
        /// <summary>
        /// Zero-based indexes into mLines, so L1 = 0 selects the entry labelled "1" and L6 = 5 the
        /// one labelled "6".
        /// </summary>
        public static readonly ushort L1 = 0,
                                      L2 = 1,
                                      L3 = 2,
                                      L4 = 3,
                                      L5 = 4,
                                      L6 = 5;

        /// <summary>
        /// Read by position when mLines is built, so entry i must describe line i + 1. Following
        /// these texts, line1 = 200,000 and line2 = 40,000 give line3 = 160,000 and line4 = 40,000.
        /// Line5 = 40,000 because it is under the 43,250 cap, and line6 = 240,000.
        /// </summary>
        public static string[] Descr = new string[] {
        "Enter the amount from Schedule P (540), Part I, line 21",
        "Maximum exemption amount",
        "Subtract line 2 from line 1",
        "Multiply line 3 by 25% (.25)",
        "Enter the smaller of line 4 or $43,250",
        "Add line 1 and line 5. Enter the result here and replace the amount on Schedule P (540), Part I, line 21, with this amount"
         };

        /// <summary>
        /// Built per instance, so each worksheet keeps its own values.
        /// </summary>
        private FormLine[] mLines =
        {
            new FormLine("1", Descr[0]),
            new FormLine("2", Descr[1]),
            new FormLine("3", Descr[2]),
            new FormLine("4", Descr[3]),
            new FormLine("5", Descr[4]),
            new FormLine("6", Descr[5])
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
        /// The getter casts the stored Value to decimal; the setter writes the given amount into
        /// the same entry as is.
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


    } // class AmtiWs

} // namespace west.tax.state.ca.y2016
