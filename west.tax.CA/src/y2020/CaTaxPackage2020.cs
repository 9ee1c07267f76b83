/*
 * Defines two California 2020 worksheets and the California tax package that holds them. Each
 * worksheet keeps its lines in a fixed array of FormLine and exposes typed line properties that
 * read and write that array. The package keeps its forms in a table keyed by form name. Each form
 * accessor creates its form through getForm on first use and then caches it in a field. The
 * package's summary figures (tax, tax due, AMT, effective rate, earned income credit) read lines
 * of Form540 at the moment they are asked for, so they show whatever values that form holds then.
 */
using System;
using System.Collections.Generic;
using west.tax;
using west.util;

namespace west.tax.state.ca.y2020
{
    // 2020 California worksheets.
    [Serializable]
    public class StudentLoanWS : CTaxForm
    {
        // Constants, etc
        public const int LineCount = 11;
        /// <summary>
        /// Returned by the Id override. The constructor passes its own literal to the base class,
        /// which currently spells the same text.
        /// </summary>
        public static readonly string FormId = "StudentLoanWS";
        public static readonly string FormType = "worksheet";
        /// <summary>
        /// Serves as the key for this worksheet in the package's form table, both when that table
        /// is seeded and when the worksheet is fetched.
        /// </summary>
        public static readonly string FormName = "Student Loan Interest Deduction Worksheet";
        public static readonly string FormNumber = "CA";
        public static readonly string FormDescr = "";
        public static readonly string FormParent = "540";
        /// <summary>
        /// Held as a string and exposed through Order.
        /// </summary>
        public static readonly string CollationOrder = "39";
        /// <summary>
        /// Zero-based positions into both mLines and Descr, so worksheet line N lives at index N-1.
        /// Descr needs an explicit int cast, while indexing mLines with a ushort converts
        /// implicitly.
        /// </summary>
        public static readonly ushort L1 = 0; // Form: line1
        public static readonly ushort L2 = 1; // Form: line2
        public static readonly ushort L3 = 2; // Form: line3
        public static readonly ushort L4 = 3; // Form: line4
        public static readonly ushort L5 = 4; // Form: line5
        public static readonly ushort L6 = 5; // Form: line6
        public static readonly ushort L7 = 6; // Form: line7
        public static readonly ushort L8 = 7; // Form: line8
        public static readonly ushort L9 = 8; // Form: line9
        public static readonly ushort L10 = 9; // Form: line10
        public static readonly ushort L11 = 10; // Form: line11
        /// <summary>
        /// Order must track the L constants: Descr[k] is the text for line k+1. Adding a line means
        /// extending Descr, mLines, the L constants and LineCount together.
        /// </summary>
        public static string[] Descr =
        {
            "Enter the total amount from Schedule CA (540), line 33, column A. If the amount on line 1 is zero, STOP. You are not allowed a deduction for California",
            "Enter the total interest you paid in 2020 on qualified student loans but not more than $2,500 here",
            "Add federal Schedule 1 (Form 1040 or 1040-SR), line 20 (student loan interest deduction) to federal Form 1040 or 1040-SR, line 8b (AGI). Enter the result here",
            "Enter the total military income included in federal adjusted gross income (get FTB Pub. 1032)",
            "Subtract line 4 from line 3",
            "Enter the amount shown below for your filing status...",
            "Is the amount on line 5 more than the amount on line 6? No. Skip lines 7 and 8, enter -0- on line 9, and go to line 10. Yes. Subtract line 6 from line 5",
            "Divide line 7 by $15,000 ($30,000 if married/RDP filing jointly). Enter the result as a decimal (rounded to at least three places). If the result is 1.000 or more, enter 1.000 ",
            "Multiply line 2 by line 8",
            "Student loan interest deduction. Subtract line 9 from line 2.",
            "Student loan interest adjustment. If line 1 is less than line 10, enter the difference here and on Schedule CA (540), line 33, column C."
        };

        /// <summary>
        /// An instance field, so every worksheet object carries its own values, each starting at
        /// 0.00M. It reads the static Descr array, which is initialized before any instance exists.
        /// The labels "1" to "11" equal index plus one.
        /// </summary>
        private FormLine[] mLines =
        {
            new FormLine("1", Descr[(int)L1], 0.00M),
            new FormLine("2", Descr[(int)L2], 0.00M),
            new FormLine("3", Descr[(int)L3], 0.00M),
            new FormLine("4", Descr[(int)L4], 0.00M),
            new FormLine("5", Descr[(int)L5], 0.00M),
            new FormLine("6", Descr[(int)L6], 0.00M),
            new FormLine("7", Descr[(int)L7], 0.00M),
            new FormLine("8", Descr[(int)L8], 0.00M),
            new FormLine("9", Descr[(int)L9], 0.00M),
            new FormLine("10", Descr[(int)L10], 0.00M),
            new FormLine("11", Descr[(int)L11], 0.00M)
        };

        // Implementation

        // Form construction.
        public StudentLoanWS()
            : base("StudentLoanWS", 2020)
        {
        }

        // Behaviors
        // Method that returns array of lines.
        public override FormLine[] Lines
        {
            // Returns the live array rather than a copy, so a caller that changes an element's
            // Value changes this worksheet's line.
            get { return mLines; }
        }

        /// <summary>
        /// Name, Type and Id override the base form. Parent, Description, Number and Order are
        /// plain additions that only return the static constants.
        /// </summary>
        public override string Name { get { return FormName; } }
        public override string Type { get { return FormType; } }
        public override string Id { get { return FormId; } }
        public string Parent { get { return FormParent; } }
        public string Description { get { return FormDescr; } }
        public string Number { get { return FormNumber; } }
        public string Order { get { return CollationOrder; } }


        /// <summary>
        /// Each lineN property is a view over mLines[LN]: the getter casts the stored Value to
        /// decimal and the setter writes into the same FormLine. No arithmetic happens in this
        /// class, so a setter stores whatever it is given.
        /// </summary>
        public decimal line1
        {
            get { return (Decimal)mLines[L1].Value; }
            set { mLines[L1].Value = value; }
        }

        public decimal line2
        {
            get { return (Decimal)mLines[L2].Value; }
            set { mLines[L2].Value = value; }
        }

        public decimal line3
        {
            get { return (Decimal)mLines[L3].Value; }
            set { mLines[L3].Value = value; }
        }

        public decimal line4
        {
            get { return (Decimal)mLines[L4].Value; }
            set { mLines[L4].Value = value; }
        }

        public decimal line5
        {
            get { return (Decimal)mLines[L5].Value; }
            set { mLines[L5].Value = value; }
        }

        public decimal line6
        {
            get { return (Decimal)mLines[L6].Value; }
            set { mLines[L6].Value = value; }
        }

        public decimal line7
        {
            get { return (Decimal)mLines[L7].Value; }
            set { mLines[L7].Value = value; }
        }

        public decimal line8
        {
            get { return (Decimal)mLines[L8].Value; }
            set { mLines[L8].Value = value; }
        }

        public decimal line9
        {
            get { return (Decimal)mLines[L9].Value; }
            set { mLines[L9].Value = value; }
        }

        public decimal line10
        {
            get { return (Decimal)mLines[L10].Value; }
            set { mLines[L10].Value = value; }
        }

        public decimal line11
        {
            get { return (Decimal)mLines[L11].Value; }
            set { mLines[L11].Value = value; }
        }
    }

    // 2020 California worksheets.
    [Serializable]
    public class AmtiWs : CTaxForm
    {
        // Constants, etc
        public const int LineCount = 6;
        /// <summary>
        /// Same pattern as the student loan worksheet, sized by LineCount 6 with indices L1 to L6
        /// (0 to 5).
        /// </summary>
        public static readonly string FormId = "AmtiWs";
        public static readonly string FormType = "worksheet";
        public static readonly string FormName = "Alternative Minimum Tax Worksheet";
        public static readonly string FormNumber = "P";
        public static readonly string FormDescr = "";
        /// <summary>
        /// Names the parent form as a string, exposed through Parent.
        /// </summary>
        public static readonly string FormParent = "540";
        public static readonly string CollationOrder = "37";
        public static readonly ushort L1 = 0; // Form: line1
        public static readonly ushort L2 = 1; // Form: line2
        public static readonly ushort L3 = 2; // Form: line3
        public static readonly ushort L4 = 3; // Form: line4
        public static readonly ushort L5 = 4; // Form: line5
        public static readonly ushort L6 = 5; // Form: line6
        /// <summary>
        /// Entry k is the text for line k+1 and must stay in step with the L constants and mLines.
        /// </summary>
        public static string[] Descr =
        {
            "Enter the amount from Schedule P (540), Part I, line 21",
            "Maximum exemption amount",
            "Subtract line 2 from line 1",
            "Multiply line 3 by 25% (.25)",
            "Enter the smaller of line 4 or $43,250",
            "Add line 1 and line 5. Enter the result here and replace the amount on Schedule P (540), Part I, line 21, with this amount"
        };

        /// <summary>
        /// Six zero-valued lines, one per Descr entry, owned by this instance.
        /// </summary>
        private FormLine[] mLines =
        {
            new FormLine("1", Descr[(int)L1], 0.00M),
            new FormLine("2", Descr[(int)L2], 0.00M),
            new FormLine("3", Descr[(int)L3], 0.00M),
            new FormLine("4", Descr[(int)L4], 0.00M),
            new FormLine("5", Descr[(int)L5], 0.00M),
            new FormLine("6", Descr[(int)L6], 0.00M)
        };

        // Implementation

        // Form construction.
        public AmtiWs()
            : base("AmtiWs", 2020)
        {
        }
        // Behaviors
        // Method that returns array of lines.
        public override FormLine[] Lines
        {
            // Hands out the internal array itself, so edits through it reach line1 to line6.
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
        /// Like the other worksheet, the getter casts the stored Value to decimal and the setter
        /// writes straight into the matching FormLine.
        /// </summary>
        public decimal line1
        {
            get { return (Decimal)mLines[L1].Value; }
            set { mLines[L1].Value = value; }
        }

        public decimal line2
        {
            get { return (Decimal)mLines[L2].Value; }
            set { mLines[L2].Value = value; }
        }

        public decimal line3
        {
            get { return (Decimal)mLines[L3].Value; }
            set { mLines[L3].Value = value; }
        }

        public decimal line4
        {
            get { return (Decimal)mLines[L4].Value; }
            set { mLines[L4].Value = value; }
        }

        public decimal line5
        {
            get { return (Decimal)mLines[L5].Value; }
            set { mLines[L5].Value = value; }
        }

        public decimal line6
        {
            get { return (Decimal)mLines[L6].Value; }
            set { mLines[L6].Value = value; }
        }
    }

    // CA 2020 Employee Tax Package
    [Serializable]
    public class CaTaxPackage2020 : StateTaxPackage
    {
        /// <summary>
        /// Plain stored inputs. In this class nothing reads them apart from their own property
        /// getters.
        /// </summary>
        protected decimal mStandardDeduction;
        protected decimal mItemizedDeduction;
        protected bool mItemized;
        protected bool mQualifiesForJchhCredit;
        protected bool mQualifiesForRentCredit;
        protected int mPersonalExemptions;

        // form members
        AmtiWs mAmtiWs;
        /// <summary>
        /// Caches for the form accessors, null until first access. Once set, an accessor returns
        /// the cache without consulting mForms again, so replacing a table entry later is not seen
        /// through that accessor.
        /// </summary>
        CaEicInvestmentWorksheet mCaEicInvestmentWs;
        Form540 mF540;
        Form3514 mF3514;
        CaEicWorksheet mCaEicWs;
        AmtExemptWs mAmtExemptWs;
        Form540ItemDeducWs mF540ItemDeducWs;
        SchedCa540 mSchedCa540;
        CaFsAdjWs mCaFsAdjWs;
        StudentLoanWS mStudentLoanWS;
        SchedP540 mSchedP540;
        CaEicBusinessWorksheet mCaEicBusinessWs;

        /// <summary>
        /// Passes CA, the given year and 2020 to the base package.
        /// </summary>
        public CaTaxPackage2020(int year)
            : base(Jurisdiction.CA, year, 2020)
        {
            // Seeds the table with one null entry per form name, so each name has an entry before
            // its form is built. getForm later replaces the null with a real form.
            this.mForms[Form540.FormName] = null;
            this.mForms[Form540ItemDeducWs.FormName] = null;
            this.mForms[SchedCa540.FormName] = null;
            this.mForms[SchedP540.FormName] = null;
            this.mForms[CaFsAdjWs.FormName] = null;
            this.mForms[AmtiWs.FormName] = null;
            this.mForms[AmtExemptWs.FormName] = null;
            this.mForms[StudentLoanWS.FormName] = null;
            this.mForms[Form3514.FormName] = null;
            this.mForms[CaEicWorksheet.FormName] = null;
            this.mForms[CaEicInvestmentWorksheet.FormName] = null;
            this.mForms[CaEicBusinessWorksheet.FormName] = null;
            this.mFormLineMap = new Dictionary<string, System.Func<decimal>>
            {
                {
                    "CAEITC", () => F540.line75
                }
            };
        }

        // Form accessors

        public AmtiWs AmtiWs
        {
            // The null-coalescing pattern builds or fetches the form once and assigns it to the
            // cache in the same expression; later calls return the cached field.
            get { return mAmtiWs ?? (mAmtiWs = getForm<AmtiWs>(west.tax.state.ca.y2020.AmtiWs.FormName)); }
        }

        public CaEicInvestmentWorksheet CaEicInvestmentWs
        {
            get { return mCaEicInvestmentWs ?? (mCaEicInvestmentWs = getForm<CaEicInvestmentWorksheet>(CaEicInvestmentWorksheet.FormName)); }
        }

        /// <summary>
        /// Form540 is the source for IncomeTax, IncomeTaxDue, Amt, EffectiveTaxRate,
        /// EarnedIncomeCredit and the CAEITC map entry.
        /// </summary>
        public Form540 F540
        {
            get { return mF540 ?? (mF540 = getForm<Form540>(Form540.FormName)); }
        }

        public Form3514 F3514
        {
            get { return mF3514 ?? (mF3514 = getForm<Form3514>(Form3514.FormName)); }
        }

        public CaEicWorksheet CaEicWs
        {
            get { return mCaEicWs ?? (mCaEicWs = getForm<CaEicWorksheet>(CaEicWorksheet.FormName)); }
        }

        public AmtExemptWs AmtExemptWs
        {
            get { return mAmtExemptWs ?? (mAmtExemptWs = getForm<AmtExemptWs>(west.tax.state.ca.y2020.AmtExemptWs.FormName)); }
        }

        public Form540ItemDeducWs F540ItemDeducWs
        {
            get { return mF540ItemDeducWs ?? (mF540ItemDeducWs = getForm<Form540ItemDeducWs>(Form540ItemDeducWs.FormName)); }
        }

        public SchedCa540 SchedCa540
        {
            get { return mSchedCa540 ?? (mSchedCa540 = getForm<SchedCa540>(west.tax.state.ca.y2020.SchedCa540.FormName)); }
        }

        public CaFsAdjWs CaFsAdjWs
        {
            get { return mCaFsAdjWs ?? (mCaFsAdjWs = getForm<CaFsAdjWs>(west.tax.state.ca.y2020.CaFsAdjWs.FormName)); }
        }

        public StudentLoanWS StudentLoanWS
        {
            get { return mStudentLoanWS ?? (mStudentLoanWS = getForm<StudentLoanWS>(west.tax.state.ca.y2020.StudentLoanWS.FormName)); }
        }

        public SchedP540 SchedP540
        {
            get { return mSchedP540 ?? (mSchedP540 = getForm<SchedP540>(west.tax.state.ca.y2020.SchedP540.FormName)); }
        }

        public CaEicBusinessWorksheet CaEicBusinessWs
        {
            get { return mCaEicBusinessWs ?? (mCaEicBusinessWs = getForm<CaEicBusinessWorksheet>(CaEicBusinessWorksheet.FormName)); }
        }

        public override bool UsingAmt
        {
            get { return (Amt > 0.00M); }
        }

        public decimal StandardDeduction
        {
            set { mStandardDeduction = value; }
            get { return (mStandardDeduction); }
        }

        public override decimal IncomeTax
        {
            get { return (decimal)Multiplier * F540.line65; }
        }

        public override decimal IncomeTaxDue
        {
            get { return (decimal)Multiplier * F540.line100; }
        }

        public decimal ItemizedDeduction
        {
            set { mItemizedDeduction = value; }
            get { return (mItemizedDeduction); }
        }

        public decimal Amt
        {
            get { return F540.line61; }
        }

        public bool Itemized
        {
            set { mItemized = value; }
            get { return (mItemized); }
        }

        public bool QualifiesForJchhCredit
        {
            set { mQualifiesForJchhCredit = value; }
            get { return (mQualifiesForJchhCredit); }
        }

        public bool QualifiesForRentCredit
        {
            set { mQualifiesForRentCredit = value; }
            get { return (mQualifiesForRentCredit); }
        }

        public int PersonalExemptions
        {
            set { mPersonalExemptions = value; }
            get { return (mPersonalExemptions); }
        }

        // 'Primary' means wage or income tax.
        // 'Secondary' tax is CASDI.
        public override decimal TaxLiability
        {
            // Adds the scaled tax due to both spouses' CASDI, so TaxLiability equals IncomeTaxDue
            // plus WageTaxes.
            get { return IncomeTaxDue + CasdiOwed + SpouseCasdiOwed; }
        }

        public override decimal WageTaxes
        {
            // Built from PrimaryWageTaxes and SpouseWageTaxes, which are simply CasdiOwed and
            // SpouseCasdiOwed.
            get { return PrimaryWageTaxes + SpouseWageTaxes; }
        }

        public override decimal PrimaryWageTaxes
        {
            get { return CasdiOwed; }
        }

        public override decimal SpouseWageTaxes
        {
            get { return SpouseCasdiOwed; }
        }

        public override decimal EffectiveTaxRate
        {
            get
            {
                if (F540.line17 > 0.0M)
                    return IncomeTax / F540.line17;
                return 0.0M;
            }
        }

        public virtual decimal EarnedIncomeCredit
        {
            // Reads the same line as the "CAEITC" entry in mFormLineMap. It is virtual, so a
            // subclass can supply a different source.
            get { return F540.line75; }
        }

        // Other calculations.
        public override decimal GetCredit(string creditName)
        {
            // Returns zero for every credit name, including unknown ones.
            return 0.00M;
        }

        // Prepares custom state specific data (not forms)
        // that is required for submission and printing.
        public override void getCustomComputationDetails(LitJson.JsonWriter w)
        {
            // The base details are written first, then the two state figures are added to the same
            // JSON writer.
            base.getCustomComputationDetails(w);
            // The values are rounded to match what the state printed out.
            w.WriteProperty("incomeTax", System.Math.Round(IncomeTaxDue));
            // System.Math.Round on a decimal rounds halves to the even neighbour: 1234.50 becomes
            // 1234 and 1235.50 becomes 1236. The "casdi" value covers both spouses, because it is
            // WageTaxes.
            w.WriteProperty("casdi", System.Math.Round(WageTaxes));
        }

        // Other properties.
        public override List<string> FormNames
        {
            get
            {
                // Builds a new list on each call, holding the same twelve names in the same order
                // as the constructor seeds them. Adding a form means updating both places and
                // adding an accessor.
                return new List<string>
                {
                    Form540.FormName,
                    Form540ItemDeducWs.FormName,
                    west.tax.state.ca.y2020.SchedCa540.FormName,
                    west.tax.state.ca.y2020.SchedP540.FormName,
                    west.tax.state.ca.y2020.CaFsAdjWs.FormName,
                    west.tax.state.ca.y2020.AmtiWs.FormName,
                    west.tax.state.ca.y2020.AmtExemptWs.FormName,
                    west.tax.state.ca.y2020.StudentLoanWS.FormName,
                    Form3514.FormName,
                    CaEicWorksheet.FormName,
                    CaEicInvestmentWorksheet.FormName,
                    CaEicBusinessWorksheet.FormName
                };
            }
        }

        // Generalize getting a form from the form table.
        T getForm<T>(string name)
            where T : CTaxForm, new()
        {
            // A null entry casts to a null T. An entry holding a form of another type makes the
            // cast throw.
            T f = (T)mForms[name];
            if (f == null)
            {
                // The new() constraint allows creation through the parameterless constructor.
                // Storing the result back under the same name means later calls return this same
                // instance.
                mForms[name] = (f = new T());
            }
            return f;
        }
    }
}
