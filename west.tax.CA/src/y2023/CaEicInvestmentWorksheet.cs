using System;
using System.Linq;
using System.Xml.Serialization;
using west.tax;

namespace west.tax.state.ca.y2023
{
    /// <summary>
    /// This class only holds values and does not work anything out. The caller has to clamp lines
    /// 5, 7, 9 and 11 at zero, sum lines 1, 2, 3, 4, 7, 8 and 11 into line 12, and set line 13 by
    /// comparing line 12 with the limit. For example, if line 9 is 500 and line 10 is 800, line 11
    /// becomes 0 and not -300. If line 12 is 3,400, line 13 is false, because only an amount above
    /// the limit makes it true.
    /// </summary>
    [Serializable]
    public class CaEicInvestmentWorksheet : CTaxForm
    {
        public static readonly string FormId = "CaEicInvestmentWorksheet";
        public static readonly string FormType = "worksheet";
        public static readonly string FormName = "Worksheet 2 - Investment Income Form 540 and Long Form 540NR Filers";
        public static readonly string FormNumber = "3514";
        public static readonly string FormDescr = "";
        public static readonly string FormParent = "";
        public static readonly string CollationOrder = "42";
        /// <summary>
        /// LineCount sizes both mLines and Descr. Adding a line means changing this value, adding a
        /// new index constant, a new Descr entry and a new FormLine, all in the same position.
        /// </summary>
        public const int LineCount = 13;

        public static readonly ushort L1 = 0, L2 = 1, L3 = 2, L4 = 3, L5 = 4, L6 = 5, L7 = 6, L8 = 7, L9 = 8, L10 = 9, L11 = 10, L12 = 11, L13 = 12;

        /// <summary>
        /// Lines 1 to 12 start as decimal zero, but line 13 starts as the bool false because it
        /// holds a yes or no answer, not an amount. Changing either initial type breaks the
        /// matching cast in that line's getter.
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
                    new tax.FormLine ("10", Descr[L10], 0m),
                    new tax.FormLine ("11", Descr[L11], 0m),
                    new tax.FormLine ("12", Descr[L12], 0m),
                    new tax.FormLine ("13", Descr[L13], false)
                };

        /// <summary>
        /// Entry order must match the FormLine order in mLines, since each FormLine takes its
        /// description by index. A missing or extra entry against LineCount will not compile,
        /// because an array with a given size needs exactly that many initializers.
        /// </summary>
        public static string[] Descr = new String[LineCount]
        {
            // 1
            "Add and enter the amounts from Schedule CA (540) or Schedule CA (540NR), line 8(a), column A and line 8(b)",

            // 2
            "Enter the amount from form FTB 3803, Parents’ Election to Report Child’s Interest and Dividends, line 1b",

            // 3
            "Enter the amount from Schedule CA (540) or Schedule CA (540NR), line 9(a), column A minus column B plus column C",

            // 4
            "Enter any amounts from form FTB 3803 for child's interest and dividends included on Schedule CA (540) or Schedule CA (540NR), line 21, column A minus line 21(f) column B plus line 21(f) column C.",

            // 5
            "Enter the amount from Schedule CA (540) or Schedule CA (540NR), line 13, column A minus column B plus column C. If the result is less than zero, enter -0-",

            // 6
            "Enter the gain from Schedule D-1 Sales of Business Property, line 7. If the amount on that line is a loss, enter -0-. (But, if you completed Schedule D-1, line 8 and line 9, enter the amount from line 9 instead).",

            // 7
            "Subtract line 6 of this worksheet from line 5 of this worksheet. (If the result is less than zero, enter -0-)",

            // 8
            "Enter the total of net income from passive activities included on Schedule CA (540) or Schedule CA (540NR), line 17, column A minus column B plus column C",

            // 9
            "Enter any income from the rental of personal and or minus property included on Schedule CA (540) or Schedule CA (540NR), line 21, column A minus line 21(f) column B plus line 21(f) column C. If the result is zero or less, enter -0-",

            // 10
            "Enter any expenses related to the rental of personal property included as a write-in adjustment on Schedule CA(540) or Schedule CA (540NR), line 36, column A minus column B plus column C ",

            // 11
            "Subtract line 10 of this worksheet from line 9 of this worksheet. (If the result is less than zero, enter -0-) ",

            // 12
            "Add the amounts on lines 1, 2, 3, 4, 7, 8, and 11. Enter the total",

            // 13
            "Is the amount on line 12 more than $3,400? Yes Stop here, you cannot take the credit. No Enter the amount from line 12 on form FTB 3514, line 4. Go to Step 3."
        };

        /// <summary>
        /// The base constructor is given the same id as FormId and the tax year 2023, and these
        /// must stay in step with the namespace year.
        /// </summary>
        public CaEicInvestmentWorksheet()
            : base("CaEicInvestmentWorksheet", 2023)
        { }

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

        // Add and enter the amounts from Schedule CA (540) or Schedule CA (540NR), line 8(a), column A and line 8(b)
        public decimal line1
        {
            get { return (decimal)mLines[L1].Value; }
            set { mLines[L1].Value = value; }
        }

        // Enter the amount from form FTB 3803, Parents’ Election to Report Child’s Interest and Dividends, line 1b
        public decimal line2
        {
            get { return (decimal)mLines[L2].Value; }
            set { mLines[L2].Value = value; }
        }

        // Enter the amount from Schedule CA (540) or Schedule CA (540NR), line 9(a), column A minus column B plus column C
        public decimal line3
        {
            get { return (decimal)mLines[L3].Value; }
            set { mLines[L3].Value = value; }
        }

        // Enter any amounts from form FTB 3803 for child's interest and dividends included on Schedule CA (540) or Schedule CA (540NR), line 21, column A minus line 21(f) column B plus line 21(f) column C.
        public decimal line4
        {
            get { return (decimal)mLines[L4].Value; }
            set { mLines[L4].Value = value; }
        }

        // Enter the amount from Schedule CA (540) or Schedule CA (540NR), line 13, column A minus column B plus column C. If the result is less than zero, enter -0-
        public decimal line5
        {
            get { return (decimal)mLines[L5].Value; }
            set { mLines[L5].Value = value; }
        }

        // Enter the gain from Schedule D-1 Sales of Business Property, line 7. If the amount on that line is a loss, enter -0-. (But, if you completed Schedule D-1, line 8 and line 9, enter the amount from line 9 instead).
        public decimal line6
        {
            get { return (decimal)mLines[L6].Value; }
            set { mLines[L6].Value = value; }
        }

        // Subtract line 6 of this worksheet from line 5 of this worksheet. (If the result is less than zero, enter -0-)
        public decimal line7
        {
            get { return (decimal)mLines[L7].Value; }
            set { mLines[L7].Value = value; }
        }

        // Enter the total of net income from passive activities included on Schedule CA (540) or Schedule CA (540NR), line 17, column A minus column B plus column C
        public decimal line8
        {
            get { return (decimal)mLines[L8].Value; }
            set { mLines[L8].Value = value; }
        }

        // Enter any income from the rental of personal and or minus property included on Schedule CA (540) or Schedule CA (540NR), line 21, column A minus line 21(f) column B plus line 21(f) column C. If the result is zero or less, enter -0-
        public decimal line9
        {
            get { return (decimal)mLines[L9].Value; }
            set { mLines[L9].Value = value; }
        }

        // Enter any expenses related to the rental of personal property included as a write-in adjustment on Schedule CA(540) or Schedule CA (540NR), line 36, column A minus column B plus column C
        public decimal line10
        {
            get { return (decimal)mLines[L10].Value; }
            set { mLines[L10].Value = value; }
        }

        // Subtract line 10 of this worksheet from line 9 of this worksheet. (If the result is less than zero, enter -0-)
        public decimal line11
        {
            get { return (decimal)mLines[L11].Value; }
            set { mLines[L11].Value = value; }
        }

        // Add the amounts on lines 1, 2, 3, 4, 7, 8, and 11. Enter the total
        public decimal line12
        {
            // This line is the sum used for the eligibility test on line 13, so it has to be set
            // before line 13 is decided. If line 13 is true, the credit is not allowed and the
            // flow stops.
            get { return (decimal)mLines[L12].Value; }
            set { mLines[L12].Value = value; }
        }

        // Is the amount on line 12 more than $3,400? Yes Stop here, you cannot take the credit. No Enter the amount from line 12 on form FTB 3514, line 4. Go to Step 3.
        public bool line13
        {
            // This getter unboxes to bool, so it throws if Value ever holds a decimal. Setting
            // line 13 through Lines with a number, as the other lines take, would make this fail.
            get { return (bool)mLines[L13].Value; }
            set { mLines[L13].Value = value; }
        }
    }
}
