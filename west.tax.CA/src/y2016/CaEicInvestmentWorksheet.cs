/*
 * Holds the thirteen entries of the investment-income worksheet as an array of FormLine slots.
 * Each slot is seeded with an id, a description taken by position from Descr, and a starting value
 * of zero or false. The L constants turn a worksheet line number into its array position. The
 * typed lineN properties read and write those slots by casting, so a caller can use either the
 * properties or the Lines array and both reach the same storage. No member does the sums,
 * subtractions or zero floors that the descriptions spell out, and values are kept exactly as set.
 */
using System.CodeDom.Compiler;
namespace west.tax.state.ca.y2016 
{
    /// <summary>
    /// Worksheet 2 - Investment Income Form 540 and Long Form 540NR Filers
    /// Form 3514
    /// </summary>
    [System.Serializable]
    public class CaEicInvestmentWorksheet : CTaxForm
    {
        /// <summary>
        /// Matches the number of entries in mLines and in Descr (13). Being a const, its value is
        /// embedded in code compiled against it, and it has to be raised together with both arrays
        /// and a new L constant when a line is added.
        /// </summary>
        public const int LineCount = 13;

        /// <summary>
        /// Same text as the string handed to the base constructor and returned by Id. The two are
        /// separate literals, so editing one leaves the other unchanged.
        /// </summary>
        public static readonly string FormId              =    "CaEicInvestmentWorksheet";
        public static readonly string FormType            =    "worksheet";
        public static readonly string FormName            =    "Worksheet 2 - Investment Income Form 540 and Long Form 540NR Filers";
        public static readonly string FormNumber          =    "3514";
        /// <summary>
        /// Empty, as is FormParent below; the Description and Parent properties return these
        /// strings unchanged.
        /// </summary>
        public static readonly string FormDescr           =    "";
        public static readonly string FormParent          =    "";
        public static readonly string CollationOrder      =    "39";

        /// <summary>
        /// Zero-based positions into mLines and Descr. Every worksheet line from 1 to 13 is
        /// present, so form line N sits at index N-1; for example, L7 = 6 selects the entry with id
        /// "7". These are static readonly rather than const, so they are read at run time.
        /// </summary>
        public static readonly ushort   L1                =    0;
        public static readonly ushort   L2                =    1;
        public static readonly ushort   L3                =    2;
        public static readonly ushort   L4                =    3;
        public static readonly ushort   L5                =    4;
        public static readonly ushort   L6                =    5;
        public static readonly ushort   L7                =    6;
        public static readonly ushort   L8                =    7;
        public static readonly ushort   L9                =    8;
        public static readonly ushort   L10               =    9;
        public static readonly ushort   L11               =    10;
        public static readonly ushort   L12               =    11;
        public static readonly ushort   L13               =    12;

                
        public static string[] Descr =
        {
        /*   1 */        "Add and enter the amounts from Schedule CA (540) or Schedule CA (540NR), line 8(a), column A and line 8(b)",
        /*   2 */        "Enter the amount from form FTB 3803, Parents’ Election to Report Child’s Interest and Dividends, line 1b",
        /*   3 */        "Enter the amount from Schedule CA (540) or Schedule CA (540NR), line 9(a), column A minus column B plus column C",
        /*   4 */        "Enter any amounts from form FTB 3803 for child\u0027s interest and dividends included on Schedule CA (540) or Schedule CA (540NR), line 21, column A minus line 21(f) column B plus line 21(f) column C.",
        /*   5 */        "Enter the amount from Schedule CA (540) or Schedule CA (540NR), line 13, column A minus column B plus column C. If the result is less than zero, enter -0-",
        /*   6 */        "Enter the gain from Schedule D-1 Sales of Business Property, line 7. If the amount on that line is a loss, enter -0-. (But, if you completed Schedule D-1, line 8 and line 9, enter the amount from line 9 instead).",
        /*   7 */        "Subtract line 6 of this worksheet from line 5 of this worksheet. (If the result is less than zero, enter -0-)",
        /*   8 */        "Enter the total of net income from passive activities included on Schedule CA (540) or Schedule CA (540NR), line 17, column A minus column B plus column C",
        /*   9 */        "Enter any income from the rental of personal and or minus property included on Schedule CA (540) or Schedule CA (540NR), line 21, column A minus line 21(f) column B plus line 21(f) column C. If the result is zero or less, enter -0-",
        /*  10 */        "Enter any expenses related to the rental of personal property included as a write-in adjustment on Schedule CA(540) or Schedule CA (540NR), line 36, column A minus column B plus column C ",
        /*  11 */        "Subtract line 10 of this worksheet from line 9 of this worksheet. (If the result is less than zero, enter -0-) ",
        /*  12 */        "Add the amounts on lines 1, 2, 3, 4, 7, 8, and 11. Enter the total",
        /*  13 */        "Is the amount on line 12 more than $3,400? Yes Stop here, you cannot take the credit. No Enter the amount from line 12 on form FTB 3514, line 4. Go to Step 3."
        };                

        private FormLine[] mLines = new FormLine[]
        {
                new FormLine(
                    id          : "1",
                    descr       : Descr[0],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "2",
                    descr       : Descr[1],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "3",
                    descr       : Descr[2],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "4",
                    descr       : Descr[3],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "5",
                    descr       : Descr[4],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "6",
                    descr       : Descr[5],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "7",
                    descr       : Descr[6],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "8",
                    descr       : Descr[7],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "9",
                    descr       : Descr[8],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "10",
                    descr       : Descr[9],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "11",
                    descr       : Descr[10],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "12",
                    descr       : Descr[11],
                    value       : decimal.Zero
                ),
                new FormLine(
                    id          : "13",
                    descr       : Descr[12],
                    value       : false
                )
            };

        /// <summary>
        /// CaEicInvestmentWorksheet constructor
        /// </summary>
        public CaEicInvestmentWorksheet() : base("CaEicInvestmentWorksheet", 2016){}
        /// <summary>
        /// Returns the array itself, not a copy, so writes through Lines[i].Value land in the same
        /// slots the lineN properties read.
        /// </summary>
        public override FormLine[] Lines {
            get {
                return this.mLines;
            }
        }
        public override string Name {
            get {
                return FormName;
            }
        }
        public override string Type {
            get {
                return FormType;
            }
        }
    /// <summary>
        /// form Id (const)
        /// </summary>
        /// <value>'CaEicInvestmentWorksheet'</value>
        public override string Id {
            get {
                return FormId;
            }
        }
        public string Parent {
            get {
                return FormParent;
            }
        }
        public string Description {
            get {
                return FormDescr;
            }
        }
        public string Number {
            get {
                return FormNumber;
            }
        }
        public string Order {
            get {
                return CollationOrder;
            }
        }
        /// <summary>
        /// Each getter casts the stored object back to the type the initializer seeded, here
        /// decimal. The cast works as long as the slot still holds the kind of value that this
        /// property's setter stores.
        /// </summary>
        public decimal line1 {
            get {
                return ((decimal) this.mLines[L1].Value);
            }
            // Stores the value boxed, with no rounding, range check or zero floor. A negative
            // amount entered for a line whose description says to enter -0- is therefore kept
            // negative.
            set {
                this.mLines[L1].Value = ((object) value);
            }
        }
        public decimal line2 {
            get {
                return ((decimal) this.mLines[L2].Value);
            }
            set {
                this.mLines[L2].Value = ((object) value);
            }
        }
        public decimal line3 {
            get {
                return ((decimal) this.mLines[L3].Value);
            }
            set {
                this.mLines[L3].Value = ((object) value);
            }
        }
        public decimal line4 {
            get {
                return ((decimal) this.mLines[L4].Value);
            }
            set {
                this.mLines[L4].Value = ((object) value);
            }
        }
        public decimal line5 {
            get {
                return ((decimal) this.mLines[L5].Value);
            }
            set {
                this.mLines[L5].Value = ((object) value);
            }
        }
        public decimal line6 {
            get {
                return ((decimal) this.mLines[L6].Value);
            }
            set {
                this.mLines[L6].Value = ((object) value);
            }
        }
        public decimal line7 {
            get {
                return ((decimal) this.mLines[L7].Value);
            }
            set {
                this.mLines[L7].Value = ((object) value);
            }
        }
        public decimal line8 {
            get {
                return ((decimal) this.mLines[L8].Value);
            }
            set {
                this.mLines[L8].Value = ((object) value);
            }
        }
        public decimal line9 {
            get {
                return ((decimal) this.mLines[L9].Value);
            }
            set {
                this.mLines[L9].Value = ((object) value);
            }
        }
        public decimal line10 {
            get {
                return ((decimal) this.mLines[L10].Value);
            }
            set {
                this.mLines[L10].Value = ((object) value);
            }
        }
        public decimal line11 {
            get {
                return ((decimal) this.mLines[L11].Value);
            }
            set {
                this.mLines[L11].Value = ((object) value);
            }
        }
        public decimal line12 {
            get {
                return ((decimal) this.mLines[L12].Value);
            }
            set {
                this.mLines[L12].Value = ((object) value);
            }
        }
        public bool line13 {
            get {
                return ((bool) this.mLines[L13].Value);
            }
            set {
                this.mLines[L13].Value = ((object) value);
            }
        }
    }
}
