using System.CodeDom.Compiler;
namespace west.tax.state.ca.y2016 
{
    /// <summary>
    /// California Earned Income Tax Credit Worksheet
    /// Form 3514
    /// </summary>
    [System.Serializable]
    public class CaEicWorksheet : CTaxForm
    {
        /// <summary>
        /// Equals the six entries of both Descr and mLines; a new line needs all three changed
        /// together with a matching L constant.
        /// </summary>
        public const int LineCount = 6;

        public static readonly string FormId              =    "CaEicWorksheet";
        public static readonly string FormType            =    "worksheet";
        public static readonly string FormName            =    "California Earned Income Tax Credit Worksheet";
        public static readonly string FormNumber          =    "3514";
        public static readonly string FormDescr           =    "";
        public static readonly string FormParent          =    "";
        public static readonly string CollationOrder      =    "38";

        /// <summary>
        /// Array position of each form line. All six lines are present, so line N is at index N-1;
        /// for example, L5 = 4 picks the entry with id "5".
        /// </summary>
        public static readonly ushort   L1                =    0;
        public static readonly ushort   L2                =    1;
        public static readonly ushort   L3                =    2;
        public static readonly ushort   L4                =    3;
        public static readonly ushort   L5                =    4;
        public static readonly ushort   L6                =    5;

                
        public static string[] Descr =
        {
        /*   1 */        "Enter your California earned income from form FTB 3514, line 16",
        /*   2 */        "Look up the amount on line 1 in the EITC Table to find the credit. Be sure you use the correct column for the number of qualifying children you have. Enter the credit here",
        /*   3 */        "Enter the amount from federal Form 1040, line 38; federal Form 1040A, line 22; or federal Form 1040EZ, line 4.",
        /*   4 */        "Are the amounts on lines 1 and 3 the same? Yes Skip line 5; and enter the amount from line 2 on line 6. No Go to line 5.",
        /*   5 */        "If you have: No qualifying children, is the amount on line 3 less than $3,290? 1 qualifying child, is the amount on line 3 less than $4,940? 2 or more qualifying children, is the amount on line 3 less than $6,935? Yes Leave line 5 blank; enter the amount from line 2 on line 6. No Look up the amount on line 3 in the EITC Table to find the credit. Be sure you use the correct￼column for the number of qualifying children you have. Enter the credit here. Look at the amounts on line 5 and line 2, enter the smaller amount on line 6.",
        /*   6 */        "This is your California earned income tax credit. Enter this amount on form FTB 3514, line 17."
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
                    value       : false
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
                )
            };

        /// <summary>
        /// CaEicWorksheet constructor
        /// </summary>
        public CaEicWorksheet() : base("CaEicWorksheet", 2016){}
        /// <summary>
        /// Hands out the live array, so edits made through it and through the properties reach the
        /// same values.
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
        /// <value>'CaEicWorksheet'</value>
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
        public decimal line1 {
            get {
                return ((decimal) this.mLines[L1].Value);
            }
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
        public bool line4 {
            get {
                return ((bool) this.mLines[L4].Value);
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
    }
}
