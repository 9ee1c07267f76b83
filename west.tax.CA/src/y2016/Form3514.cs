#region

using System;

#endregion

namespace west.tax.state.ca.y2016
{
    /// <summary>
    /// California Earned Income Tax Credit (Form 3514)
    /// </summary>
    [Serializable]
    public class Form3514 : CTaxForm
    {
        #region public data

        /// <summary>
        /// Passed to the base constructor with the year 2016 and also returned by Id, so the
        /// registered name and the reported id are always the same string; changing it changes
        /// both.
        /// </summary>
        public static readonly string FormId = "Form3514";
        public static readonly string FormType = "form";
        public static readonly string FormName = "California Earned Income Tax Credit";
        public static readonly string FormNumber = "3514";
        public static readonly string FormDescr = "";
        public static readonly string FormParent = "";
        /// <summary>
        /// Held as text, and Order returns it unchanged; any ordering done by string comparison
        /// would put "37" before a value such as "4".
        /// </summary>
        public static readonly string CollationOrder = "37";

        #endregion

        #region line definitions

        /// <summary>
        /// Must equal the length of mLines and of Descr, which both hold 45 entries at indices 0
        /// through 44, the last being L17. Nothing in the class checks this, so adding a line means
        /// changing the constants, both arrays and this count together.
        /// </summary>
        public const int LineCount = 45;

        /// <summary>
        /// Each constant is a position inside mLines and Descr, not the printed line number: L13 is
        /// 40. They are static readonly rather than const, so they are read at run time and cannot
        /// serve as switch case labels.
        /// </summary>
        public static readonly ushort L1 = 0;
        public static readonly ushort L2 = 1;
        public static readonly ushort L3 = 2;
        public static readonly ushort L4 = 3;
        public static readonly ushort L5_1 = 4;
        public static readonly ushort L5_2 = 5;
        public static readonly ushort L5_3 = 6;
        public static readonly ushort L6_1 = 7;
        public static readonly ushort L6_2 = 8;
        public static readonly ushort L6_3 = 9;
        public static readonly ushort L7_1 = 10;
        public static readonly ushort L7_2 = 11;
        public static readonly ushort L7_3 = 12;
        public static readonly ushort L8_1 = 13;
        public static readonly ushort L8_2 = 14;
        public static readonly ushort L8_3 = 15;
        /// <summary>
        /// Lines 9a and 9b are runs where the _1 slot holds a bool and the _2 and _3 slots hold
        /// strings. A property reads each slot with the matching cast, so the same question asked
        /// for different children needs different property types. Line 10 is text for all three.
        /// </summary>
        public static readonly ushort L9a_1 = 16;
        public static readonly ushort L9a_2 = 17;
        public static readonly ushort L9a_3 = 18;
        public static readonly ushort L9b_1 = 19;
        public static readonly ushort L9b_2 = 20;
        public static readonly ushort L9b_3 = 21;
        public static readonly ushort L10_1 = 22;
        public static readonly ushort L10_2 = 23;
        public static readonly ushort L10_3 = 24;
        public static readonly ushort L11_1 = 25;
        public static readonly ushort L11_2 = 26;
        public static readonly ushort L11_3 = 27;
        public static readonly ushort L12a_1 = 28;
        public static readonly ushort L12a_2 = 29;
        public static readonly ushort L12a_3 = 30;
        public static readonly ushort L12b_1 = 31;
        public static readonly ushort L12b_2 = 32;
        public static readonly ushort L12b_3 = 33;
        public static readonly ushort L12c_1 = 34;
        public static readonly ushort L12c_2 = 35;
        public static readonly ushort L12c_3 = 36;
        public static readonly ushort L12d_1 = 37;
        public static readonly ushort L12d_2 = 38;
        public static readonly ushort L12d_3 = 39;
        /// <summary>
        /// From here the form returns to one slot per line, all seeded with decimal.Zero, at
        /// indices 40 through 44.
        /// </summary>
        public static readonly ushort L13 = 40;
        public static readonly ushort L14 = 41;
        public static readonly ushort L15 = 42;
        public static readonly ushort L16 = 43;
        public static readonly ushort L17 = 44;

        /// <summary>
        /// Each FormLine gets its printed label, the Descr entry at the same index, and an initial
        /// value whose type fixes the cast its property uses: false for yes/no lines, decimal.Zero
        /// for amounts and "" for text. Descr is static, so it is filled before this instance
        /// initializer runs. Each Form3514 builds its own array, so changes to one instance's lines
        /// do not reach another.
        /// </summary>
        private FormLine[] mLines = new FormLine[]{
            new FormLine("1", Descr[0], false),    // 1
            new FormLine("2", Descr[1], decimal.Zero),    // 2
            new FormLine("3", Descr[2], decimal.Zero),    // 3
            new FormLine("4", Descr[3], decimal.Zero),    // 4
            new FormLine("5_1", Descr[4], ""),    // 5_1
            new FormLine("5_2", Descr[5], ""),    // 5_2
            new FormLine("5_3", Descr[6], ""),    // 5_3
            new FormLine("6_1", Descr[7], ""),    // 6_1
            new FormLine("6_2", Descr[8], ""),    // 6_2
            new FormLine("6_3", Descr[9], ""),    // 6_3
            new FormLine("7_1", Descr[10], ""),    // 7_1
            new FormLine("7_2", Descr[11], ""),    // 7_2
            new FormLine("7_3", Descr[12], ""),    // 7_3
            new FormLine("8_1", Descr[13], ""),    // 8_1
            new FormLine("8_2", Descr[14], ""),    // 8_2
            new FormLine("8_3", Descr[15], ""),    // 8_3
            new FormLine("9a_1", Descr[16], false),    // 9a_1
            new FormLine("9a_2", Descr[17], ""),    // 9a_2
            new FormLine("9a_3", Descr[18], ""),    // 9a_3
            new FormLine("9b_1", Descr[19], false),    // 9b_1
            new FormLine("9b_2", Descr[20], ""),    // 9b_2
            new FormLine("9b_3", Descr[21], ""),    // 9b_3
            new FormLine("10_1", Descr[22], ""),    // 10_1
            new FormLine("10_2", Descr[23], ""),    // 10_2
            new FormLine("10_3", Descr[24], ""),    // 10_3
            new FormLine("11_1", Descr[25], decimal.Zero),    // 11_1
            new FormLine("11_2", Descr[26], decimal.Zero),    // 11_2
            new FormLine("11_3", Descr[27], decimal.Zero),    // 11_3
            new FormLine("12a_1", Descr[28], ""),    // 12a_1
            new FormLine("12a_2", Descr[29], ""),    // 12a_2
            new FormLine("12a_3", Descr[30], ""),    // 12a_3
            new FormLine("12b_1", Descr[31], ""),    // 12b_1
            new FormLine("12b_2", Descr[32], ""),    // 12b_2
            new FormLine("12b_3", Descr[33], ""),    // 12b_3
            new FormLine("12c_1", Descr[34], ""),    // 12c_1
            new FormLine("12c_2", Descr[35], ""),    // 12c_2
            new FormLine("12c_3", Descr[36], ""),    // 12c_3
            new FormLine("12d_1", Descr[37], ""),    // 12d_1
            new FormLine("12d_2", Descr[38], ""),    // 12d_2
            new FormLine("12d_3", Descr[39], ""),    // 12d_3
            new FormLine("13", Descr[40], decimal.Zero),    // 13
            new FormLine("14", Descr[41], decimal.Zero),    // 14
            new FormLine("15", Descr[42], decimal.Zero),    // 15
            new FormLine("16", Descr[43], decimal.Zero),    // 16
            new FormLine("17", Descr[44], decimal.Zero)   };    // 17

        /// <summary>
        /// Matched to mLines by position only, so the order must follow the L constants. Entries
        /// for children 2 and 3 are shortened labels of the child 1 text.
        /// </summary>
        public static string[] Descr = new string[] {
            "Has the IRS previously disallowed your federal Earned Income Credit (EIC)?",
            "Federal AGI (federal Form 1040, line 38; Form 1040A, line 22; or Form 1040EZ, line 4)",
            "Federal EIC (federal Form 1040, line 66a; Form 1040A, line 42a; or Form 1040EZ, line 8a)",
            "Investment Income . See instructions for Step 2 – Investment Income",
            "First name Child 1",
            "First name Child 2",
            "First name Child 3",
            "Last name Child 1",
            "Last name Child 2",
            "Last name Child 3",
            "SSN Child 1",
            "SSN Child 2",
            "SSN Child 3",
            "Date of birth (mm/dd/yyyy) . If born after 1997 and the child is younger than you (or your spouse/RDP, if filing jointly), skip line 9a and line 9b; go to line 10 ",
            "DOB Child 2",
            "DOB Child 3",
            "Was the child under age 24 at the end of 2016, a student, and younger than you (or your spouse/RDP, if filing jointly)? If yes, go to line 10 . If no, go to line 9b . See instructions",
            "Was the... Child 2",
            "Was the... Child 3",
            "Was the child permanently and totally disabled during any part of 2016? If yes, go to line 10 . If no, stop here . The child is not a qualifying child .",
            "Was the... Child 2",
            "Was the... Child 3",
            "Child 1's relationship to you . See instructions",
            "Child 2's relationship to you . See instructions",
            "Child 3's relationship to you . See instructions",
            "Number of days child 1 lived with you in California during 2016 . Do not enter more than 365 days . See instructions",
            "Number of days child 2 lived with you in California during 2016 . Do not enter more than 365 days . See instructions",
            "Number of days child 3 lived with you in California during 2016 . Do not enter more than 365 days . See instructions",
            "Child 1's physical address during 2016 (number, street, and apt . no ./ste . no .) . See instructions",
            "Child 2's physical address during 2016 (number, street, and apt . no ./ste . no .) . See instructions",
            "Child 3's physical address during 2016 (number, street, and apt . no ./ste . no .) . See instructions",
            "Child 1's City",
            "Child 2's City",
            "Child 3's City",
            "Child 1's State",
            "Child 2's State",
            "Child 3's State",
            "Child 1's Zip Code",
            "Child 2's Zip Code",
            "Child 3's Zip Code",
            "Wages, salaries, tips, and other employee compensation, subject to California withholding . See instructions .",
            "Prison inmate wages. See instructions",
            "Pension or annuity from a nonqualified deferred compensation plan or a nongovernmental IRC Section 457 plan.",
            "California Earned Income. Subtract line 14 and line 15 from line 13",
            "California EITC. Enter amount from California Earned Income Tax Credit Worksheet, Part III, line 6. This amount should also be entered on Form 540, line 75; Form 540NR Long, Line 85; Form 540NR Short, Line 85; or Form 540 2EZ, Line 23"
        };
        #endregion

        /// <summary>
        /// Field initializers run before this constructor, so every new form already reads false,
        /// zero or empty text on each line. The constructor only hands FormId and the year to
        /// CTaxForm.
        /// </summary>
        public Form3514() : base(FormId, 2016)
        {
        }

        /// <summary>
        ///     Lines Property
        /// </summary>
        public override FormLine[] Lines
        {
            // Returns the live array rather than a copy, so a caller that writes an element's
            // Value changes the same storage the line properties read. The caller must keep each
            // slot's original value type, or the matching cast fails.
            get { return mLines; }
        }

        /// <summary>
        ///     line1 Property
        /// </summary>
        public bool line1
        {
            // The cast expects the bool the slot was seeded with. A fresh form reads false, so an
            // unanswered question looks the same as an answer of no.
            get { return (bool) (mLines[L1].Value); }
            set { mLines[L1].Value = value; }
        }

        /// <summary>
        ///     line2 Property
        /// </summary>
        public decimal line2
        {
            get { return (decimal) (mLines[L2].Value); }
            set { mLines[L2].Value = value; }
        }

        /// <summary>
        ///     line3 Property
        /// </summary>
        public decimal line3
        {
            get { return (decimal) (mLines[L3].Value); }
            set { mLines[L3].Value = value; }
        }

        /// <summary>
        ///     line4 Property
        /// </summary>
        public decimal line4
        {
            get { return (decimal) (mLines[L4].Value); }
            set { mLines[L4].Value = value; }
        }

        /// <summary>
        ///     line5_1 Property
        /// </summary>
        public string line5_1
        {
            // The name slots start as "" rather than null, so a newly built form returns an empty
            // string here.
            get { return (string) (mLines[L5_1].Value); }
            set { mLines[L5_1].Value = value; }
        }

        /// <summary>
        ///     line5_2 Property
        /// </summary>
        public string line5_2
        {
            get { return (string) (mLines[L5_2].Value); }
            set { mLines[L5_2].Value = value; }
        }

        /// <summary>
        ///     line5_3 Property
        /// </summary>
        public string line5_3
        {
            get { return (string) (mLines[L5_3].Value); }
            set { mLines[L5_3].Value = value; }
        }

        /// <summary>
        ///     line6_1 Property
        /// </summary>
        public string line6_1
        {
            get { return (string) (mLines[L6_1].Value); }
            set { mLines[L6_1].Value = value; }
        }

        /// <summary>
        ///     line6_2 Property
        /// </summary>
        public string line6_2
        {
            get { return (string) (mLines[L6_2].Value); }
            set { mLines[L6_2].Value = value; }
        }

        /// <summary>
        ///     line6_3 Property
        /// </summary>
        public string line6_3
        {
            get { return (string) (mLines[L6_3].Value); }
            set { mLines[L6_3].Value = value; }
        }

        /// <summary>
        ///     line7_1 Property
        /// </summary>
        public string line7_1
        {
            get { return (string) (mLines[L7_1].Value); }
            set { mLines[L7_1].Value = value; }
        }

        /// <summary>
        ///     line7_2 Property
        /// </summary>
        public string line7_2
        {
            get { return (string) (mLines[L7_2].Value); }
            set { mLines[L7_2].Value = value; }
        }

        /// <summary>
        ///     line7_3 Property
        /// </summary>
        public string line7_3
        {
            get { return (string) (mLines[L7_3].Value); }
            set { mLines[L7_3].Value = value; }
        }

        /// <summary>
        ///     line8_1 Property
        /// </summary>
        public string line8_1
        {
            // The first child's date of birth is kept as free text, not as a DateTime. The setter
            // stores whatever string it gets; it does not check the mm/dd/yyyy pattern named in
            // the description.
            get { return (string) (mLines[L8_1].Value); }
            set { mLines[L8_1].Value = value; }
        }

        /// <summary>
        ///     line8_2 Property
        /// </summary>
        public string line8_2
        {
            get { return (string) (mLines[L8_2].Value); }
            set { mLines[L8_2].Value = value; }
        }

        /// <summary>
        ///     line8_3 Property
        /// </summary>
        public string line8_3
        {
            get { return (string) (mLines[L8_3].Value); }
            set { mLines[L8_3].Value = value; }
        }

        /// <summary>
        ///     line9a_1 Property
        /// </summary>
        public bool line9a_1
        {
            get { return (bool) (mLines[L9a_1].Value); }
            set { mLines[L9a_1].Value = value; }
        }

        /// <summary>
        ///     line9a_2 Property
        /// </summary>
        public string line9a_2
        {
            get { return (string) (mLines[L9a_2].Value); }
            set { mLines[L9a_2].Value = value; }
        }

        /// <summary>
        ///     line9a_3 Property
        /// </summary>
        public string line9a_3
        {
            get { return (string) (mLines[L9a_3].Value); }
            set { mLines[L9a_3].Value = value; }
        }

        /// <summary>
        ///     line9b_1 Property
        /// </summary>
        public bool line9b_1
        {
            get { return (bool) (mLines[L9b_1].Value); }
            set { mLines[L9b_1].Value = value; }
        }

        /// <summary>
        ///     line9b_2 Property
        /// </summary>
        public string line9b_2
        {
            get { return (string) (mLines[L9b_2].Value); }
            set { mLines[L9b_2].Value = value; }
        }

        /// <summary>
        ///     line9b_3 Property
        /// </summary>
        public string line9b_3
        {
            get { return (string) (mLines[L9b_3].Value); }
            set { mLines[L9b_3].Value = value; }
        }

        /// <summary>
        ///     line10_1 Property
        /// </summary>
        public string line10_1
        {
            // Relationship is stored as free text per child, in the same slot order as the other
            // triples (indices 22 to 24).
            get { return (string) (mLines[L10_1].Value); }
            set { mLines[L10_1].Value = value; }
        }

        /// <summary>
        ///     line10_2 Property
        /// </summary>
        public string line10_2
        {
            get { return (string) (mLines[L10_2].Value); }
            set { mLines[L10_2].Value = value; }
        }

        /// <summary>
        ///     line10_3 Property
        /// </summary>
        public string line10_3
        {
            get { return (string) (mLines[L10_3].Value); }
            set { mLines[L10_3].Value = value; }
        }

        /// <summary>
        ///     line11_1 Property
        /// </summary>
        public decimal line11_1
        {
            // The description caps the count at 365 days, but the setter stores any decimal
            // unchanged, including fractions, negatives or values above 365.
            get { return (decimal) (mLines[L11_1].Value); }
            set { mLines[L11_1].Value = value; }
        }

        /// <summary>
        ///     line11_2 Property
        /// </summary>
        public decimal line11_2
        {
            get { return (decimal) (mLines[L11_2].Value); }
            set { mLines[L11_2].Value = value; }
        }

        /// <summary>
        ///     line11_3 Property
        /// </summary>
        public decimal line11_3
        {
            get { return (decimal) (mLines[L11_3].Value); }
            set { mLines[L11_3].Value = value; }
        }

        /// <summary>
        ///     line12a_1 Property
        /// </summary>
        public string line12a_1
        {
            // Street address for the first child. The city, state and zip code follow at L12b_1,
            // L12c_1 and L12d_1, each three slots after the one before.
            get { return (string) (mLines[L12a_1].Value); }
            set { mLines[L12a_1].Value = value; }
        }

        /// <summary>
        ///     line12a_2 Property
        /// </summary>
        public string line12a_2
        {
            get { return (string) (mLines[L12a_2].Value); }
            set { mLines[L12a_2].Value = value; }
        }

        /// <summary>
        ///     line12a_3 Property
        /// </summary>
        public string line12a_3
        {
            get { return (string) (mLines[L12a_3].Value); }
            set { mLines[L12a_3].Value = value; }
        }

        /// <summary>
        ///     line12b_1 Property
        /// </summary>
        public string line12b_1
        {
            get { return (string) (mLines[L12b_1].Value); }
            set { mLines[L12b_1].Value = value; }
        }

        /// <summary>
        ///     line12b_2 Property
        /// </summary>
        public string line12b_2
        {
            get { return (string) (mLines[L12b_2].Value); }
            set { mLines[L12b_2].Value = value; }
        }

        /// <summary>
        ///     line12b_3 Property
        /// </summary>
        public string line12b_3
        {
            get { return (string) (mLines[L12b_3].Value); }
            set { mLines[L12b_3].Value = value; }
        }

        /// <summary>
        ///     line12c_1 Property
        /// </summary>
        public string line12c_1
        {
            get { return (string) (mLines[L12c_1].Value); }
            set { mLines[L12c_1].Value = value; }
        }

        /// <summary>
        ///     line12c_2 Property
        /// </summary>
        public string line12c_2
        {
            get { return (string) (mLines[L12c_2].Value); }
            set { mLines[L12c_2].Value = value; }
        }

        /// <summary>
        ///     line12c_3 Property
        /// </summary>
        public string line12c_3
        {
            get { return (string) (mLines[L12c_3].Value); }
            set { mLines[L12c_3].Value = value; }
        }

        /// <summary>
        ///     line12d_1 Property
        /// </summary>
        public string line12d_1
        {
            get { return (string) (mLines[L12d_1].Value); }
            set { mLines[L12d_1].Value = value; }
        }

        /// <summary>
        ///     line12d_2 Property
        /// </summary>
        public string line12d_2
        {
            get { return (string) (mLines[L12d_2].Value); }
            set { mLines[L12d_2].Value = value; }
        }

        /// <summary>
        ///     line12d_3 Property
        /// </summary>
        public string line12d_3
        {
            get { return (string) (mLines[L12d_3].Value); }
            set { mLines[L12d_3].Value = value; }
        }

        /// <summary>
        ///     line13 Property
        /// </summary>
        public decimal line13
        {
            get { return (decimal) (mLines[L13].Value); }
            set { mLines[L13].Value = value; }
        }

        /// <summary>
        ///     line14 Property
        /// </summary>
        public decimal line14
        {
            get { return (decimal) (mLines[L14].Value); }
            set { mLines[L14].Value = value; }
        }

        /// <summary>
        ///     line15 Property
        /// </summary>
        public decimal line15
        {
            get { return (decimal) (mLines[L15].Value); }
            set { mLines[L15].Value = value; }
        }

        /// <summary>
        ///     line16 Property
        /// </summary>
        public decimal line16
        {
            get { return (decimal) (mLines[L16].Value); }
            set { mLines[L16].Value = value; }
        }

        /// <summary>
        ///     line17 Property
        /// </summary>
        public decimal line17
        {
            get { return (decimal) (mLines[L17].Value); }
            set { mLines[L17].Value = value; }
        }

        /// <summary>
        ///     Form name
        /// </summary>
        public override string Name
        {
            // Name, Type and Id override CTaxForm members and return the static strings, so every
            // instance reports the same values.
            get { return FormName; }
        }

        /// <summary>
        ///     Type name
        /// </summary>
        public override string Type
        {
            get { return FormType; }
        }

        public override string Id
        {
            get { return FormId; }
        }

        /// <summary>
        /// The parent id of the form.
        /// </summary>
        public string Parent
        {
            // Declared without override, unlike Name, Type and Id, so a call made through a
            // CTaxForm reference does not dispatch here.
            get { return FormParent; }
        }

        /// <summary>
        ///     Form desription
        /// </summary>
        public string Description
        {
            get { return FormDescr; }
        }

        /// <summary>
        ///     Form number on federal form or schedule
        ///     or California form or schedule.
        /// </summary>
        public string Number
        {
            // Returns the static FormNumber "3514". Like Parent, it is not an override.
            get { return FormNumber; }
        }

        /// <summary>
        /// Priority of the form compared to other forms
        /// calculated in each major state partition.
        /// </summary>
        public string Order
        {
            // Returns CollationOrder as text; this form's "37" compares against the "32" of
            // SchedP540 as a string.
            get { return CollationOrder; }
        }
    }
}
