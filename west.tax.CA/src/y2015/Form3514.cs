using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.XPath;


namespace west.tax.state.ca.y2015
{
    /// <summary>
    /// Binary serialization of an instance carries the private mLines array; the static metadata,
    /// Descr and index constants are not instance state and are not written.
    /// </summary>
    [Serializable]
    public class Form3514 : west.tax.CTaxForm
	{
		#region "Members"

        /// <summary>
        /// Identity strings returned by the response properties below; FormId is also passed to the
        /// base constructor together with the tax year.
        /// </summary>
        public static readonly String FormId = "Form3514";
        public static readonly String FormType = "form";
        public static readonly String FormName = "California Earned Income Tax Credit";
        public static readonly String FormNumber = "3514";
        public static readonly String FormDescr = "";
        public static readonly String FormParent = "";
        public static readonly String CollationOrder = "37";

        /// <summary>
        /// Must equal the length of Descr and of mLines, which is one more than the last index
        /// constant, L17 = 44.
        /// </summary>
        public const Int32 LineCount = 45;

        /// <summary>
        /// Zero-based positions into both mLines and Descr. The suffixes _1, _2 and _3 select child
        /// 1, 2 or 3 of the same form line, so each child group fills three consecutive slots, e.g.
        /// L11_1, L11_2, L11_3 are 25, 26, 27.
        /// </summary>
        public static readonly UInt16 L1 = 0;
        public static readonly UInt16 L2 = 1;
        public static readonly UInt16 L3 = 2;
        public static readonly UInt16 L4 = 3;
        public static readonly UInt16 L5_1 = 4;
        public static readonly UInt16 L5_2 = 5;
        public static readonly UInt16 L5_3 = 6;
        public static readonly UInt16 L6_1 = 7;
        public static readonly UInt16 L6_2 = 8;
        public static readonly UInt16 L6_3 = 9;
        public static readonly UInt16 L7_1 = 10;
        public static readonly UInt16 L7_2 = 11;
        public static readonly UInt16 L7_3 = 12;
        public static readonly UInt16 L8_1 = 13;
        public static readonly UInt16 L8_2 = 14;
        public static readonly UInt16 L8_3 = 15;
        public static readonly UInt16 L9a_1 = 16;
        public static readonly UInt16 L9a_2 = 17;
        public static readonly UInt16 L9a_3 = 18;
        public static readonly UInt16 L9b_1 = 19;
        public static readonly UInt16 L9b_2 = 20;
        public static readonly UInt16 L9b_3 = 21;
        public static readonly UInt16 L10_1 = 22;
        public static readonly UInt16 L10_2 = 23;
        public static readonly UInt16 L10_3 = 24;
        public static readonly UInt16 L11_1 = 25;
        public static readonly UInt16 L11_2 = 26;
        public static readonly UInt16 L11_3 = 27;
        public static readonly UInt16 L12a_1 = 28;
        public static readonly UInt16 L12a_2 = 29;
        public static readonly UInt16 L12a_3 = 30;
        public static readonly UInt16 L12b_1 = 31;
        public static readonly UInt16 L12b_2 = 32;
        public static readonly UInt16 L12b_3 = 33;
        public static readonly UInt16 L12c_1 = 34;
        public static readonly UInt16 L12c_2 = 35;
        public static readonly UInt16 L12c_3 = 36;
        public static readonly UInt16 L12d_1 = 37;
        public static readonly UInt16 L12d_2 = 38;
        public static readonly UInt16 L12d_3 = 39;
        public static readonly UInt16 L13 = 40;
        public static readonly UInt16 L14 = 41;
        public static readonly UInt16 L15 = 42;
        public static readonly UInt16 L16 = 43;
        public static readonly UInt16 L17 = 44;

        /// <summary>
        /// Position i here is the description of slot i, so inserting a text anywhere shifts every
        /// later line. Descr is a public, non-readonly static array shared by all instances; each
        /// FormLine gets the string reference at construction, so replacing an element later only
        /// affects forms created afterward. Child 1 entries often carry the full instruction text,
        /// while some child 2 and 3 entries carry short labels.
        /// </summary>
        public static String[] Descr =
        {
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
            "Date of birth (mm/dd/yyyy) . If born after 1996 and the child is younger than you (or your spouse/RDP, if filing jointly), skip line 9a and line 9b; go to line 10 ",
            "DOB Child 2",
            "DOB Child 3",
            "Was the child under age 24 at the end of 2015, a student, and younger than you (or your spouse/RDP, if filing jointly)? If yes, go to line 10 . If no, go to line 9b . See instructions",
            "Was the... Child 2",
            "Was the... Child 3",
            "Was the child permanently and totally disabled during any part of 2015? If yes, go to line 10 . If no, stop here . The child is not a qualifying child .",
            "Was the... Child 2",
            "Was the... Child 3",
            "Child 1's relationship to you . See instructions",
            "Child 2's relationship to you . See instructions",
            "Child 3's relationship to you . See instructions",
            "Number of days child 1 lived with you in California during 2015 . Do not enter more than 365 days . See instructions",
            "Number of days child 2 lived with you in California during 2015 . Do not enter more than 365 days . See instructions",
            "Number of days child 3 lived with you in California during 2015 . Do not enter more than 365 days . See instructions",
            "Child 1's physical address during 2015 (number, street, and apt . no ./ste . no .) . See instructions",
            "Child 2's physical address during 2015 (number, street, and apt . no ./ste . no .) . See instructions",
            "Child 3's physical address during 2015 (number, street, and apt . no ./ste . no .) . See instructions",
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

        /// <summary>
        /// The third constructor argument gives each slot its starting value and, through the casts
        /// in the typed properties, the type it must keep: false for yes/no lines, Decimal.Zero for
        /// amounts and day counts, an empty string for text. Being an instance field initializer,
        /// this array is built before the base constructor runs, so it is already filled if base
        /// code reads Lines during construction.
        /// </summary>
        private FormLine[] mLines =
        {
            new FormLine("1", Descr[0], false),
            new FormLine("2", Descr[1], Decimal.Zero),
            new FormLine("3", Descr[2], Decimal.Zero),
            new FormLine("4", Descr[3], Decimal.Zero),
            new FormLine("5_1", Descr[4], (object)""),
            new FormLine("5_2", Descr[5], (object)""),
            new FormLine("5_3", Descr[6], (object)""),
            new FormLine("6_1", Descr[7], (object)""),
            new FormLine("6_2", Descr[8], (object)""),
            new FormLine("6_3", Descr[9], (object)""),
            new FormLine("7_1", Descr[10], (object)""),
            new FormLine("7_2", Descr[11], (object)""),
            new FormLine("7_3", Descr[12], (object)""),
            new FormLine("8_1", Descr[13], (object)""),
            new FormLine("8_2", Descr[14], (object)""),
            new FormLine("8_3", Descr[15], (object)""),
            new FormLine("9a_1", Descr[16], false),
            new FormLine("9a_2", Descr[17], (object)""),
            new FormLine("9a_3", Descr[18], (object)""),
            new FormLine("9b_1", Descr[19], false),
            new FormLine("9b_2", Descr[20], (object)""),
            new FormLine("9b_3", Descr[21], (object)""),
            new FormLine("10_1", Descr[22], ""),
            new FormLine("10_2", Descr[23], (object)""),
            new FormLine("10_3", Descr[24], (object)""),
            new FormLine("11_1", Descr[25], Decimal.Zero),
            new FormLine("11_2", Descr[26], Decimal.Zero),
            new FormLine("11_3", Descr[27], Decimal.Zero),
            new FormLine("12a_1", Descr[28], (object)""),
            new FormLine("12a_2", Descr[29], (object)""),
            new FormLine("12a_3", Descr[30], (object)""),
            new FormLine("12b_1", Descr[31], (object)""),
            new FormLine("12b_2", Descr[32], (object)""),
            new FormLine("12b_3", Descr[33], (object)""),
            new FormLine("12c_1", Descr[34], (object)""),
            new FormLine("12c_2", Descr[35], (object)""),
            new FormLine("12c_3", Descr[36], (object)""),
            new FormLine("12d_1", Descr[37], (object)""),
            new FormLine("12d_2", Descr[38], (object)""),
            new FormLine("12d_3", Descr[39], (object)""),
            new FormLine("13", Descr[40], Decimal.Zero),
            new FormLine("14", Descr[41], Decimal.Zero),
            new FormLine("15", Descr[42], Decimal.Zero),
            new FormLine("16", Descr[43], Decimal.Zero),
            new FormLine("17", Descr[44], Decimal.Zero)
        };

        #endregion
        #region "Construction"
        /// <summary>
        /// Passes the form id and the fixed tax year 2015 to CTaxForm; mLines is already populated
        /// at this point.
        /// </summary>
        public Form3514() : base(FormId, 2015)
        {
        }
		#endregion
		#region "Response Interface"

        /// <summary>
        /// Returns the live array, not a copy, so a caller that changes a FormLine.Value through it
        /// changes what the matching typed property returns.
        /// </summary>
        public override FormLine [] Lines { get { return mLines; } }

        #endregion

		#region "Response Properties"

        /// <summary>
        /// Name, Type and Id override base members and report the static metadata; Parent,
        /// Description, Number and Order are declared here and likewise only return those static
        /// strings.
        /// </summary>
        public override string Name { get { return FormName; } }
        public override string Type { get { return FormType; } }
        public override string Id { get { return FormId; } }
        public string Parent { get { return FormParent; } }
        public string Description { get { return FormDescr; } }
        public string Number { get { return FormNumber; } }
        public string Order { get { return CollationOrder; } }

        /// <summary>
        /// Each value-type property unboxes its slot's Value with a direct cast, so a Value of
        /// another type set through Lines, such as an Int32 in a Decimal slot, makes the getter
        /// throw InvalidCastException, and a null Value in a bool or Decimal slot makes it throw
        /// NullReferenceException.
        /// </summary>
        public bool line1
        {
            get { return (bool)mLines[L1].Value; }
            set { mLines[L1].Value = value; }
        }
        public Decimal line2
        {
            get { return (Decimal)mLines[L2].Value; }
            set { mLines[L2].Value = value; }
        }
        public Decimal line3
        {
            get { return (Decimal)mLines[L3].Value; }
            set { mLines[L3].Value = value; }
        }
        public Decimal line4
        {
            get { return (Decimal)mLines[L4].Value; }
            set { mLines[L4].Value = value; }
        }
        /// <summary>
        /// Unlike the bool and Decimal getters, String getters return null without throwing when
        /// the slot's Value was set to null.
        /// </summary>
        public String line5_1
        {
            get { return (String)mLines[L5_1].Value; }
            set { mLines[L5_1].Value = value; }
        }
        public String line5_2
        {
            get { return (String)mLines[L5_2].Value; }
            set { mLines[L5_2].Value = value; }
        }
        public String line5_3
        {
            get { return (String)mLines[L5_3].Value; }
            set { mLines[L5_3].Value = value; }
        }
        public String line6_1
        {
            get { return (String)mLines[L6_1].Value; }
            set { mLines[L6_1].Value = value; }
        }
        public String line6_2
        {
            get { return (String)mLines[L6_2].Value; }
            set { mLines[L6_2].Value = value; }
        }
        public String line6_3
        {
            get { return (String)mLines[L6_3].Value; }
            set { mLines[L6_3].Value = value; }
        }
        public String line7_1
        {
            get { return (String)mLines[L7_1].Value; }
            set { mLines[L7_1].Value = value; }
        }
        public String line7_2
        {
            get { return (String)mLines[L7_2].Value; }
            set { mLines[L7_2].Value = value; }
        }
        public String line7_3
        {
            get { return (String)mLines[L7_3].Value; }
            set { mLines[L7_3].Value = value; }
        }
        public String line8_1
        {
            get { return (String)mLines[L8_1].Value; }
            set { mLines[L8_1].Value = value; }
        }
        public String line8_2
        {
            get { return (String)mLines[L8_2].Value; }
            set { mLines[L8_2].Value = value; }
        }
        public String line8_3
        {
            get { return (String)mLines[L8_3].Value; }
            set { mLines[L8_3].Value = value; }
        }
        public bool line9a_1
        {
            get { return (bool)mLines[L9a_1].Value; }
            set { mLines[L9a_1].Value = value; }
        }
        public String line9a_2
        {
            get { return (String)mLines[L9a_2].Value; }
            set { mLines[L9a_2].Value = value; }
        }
        public String line9a_3
        {
            get { return (String)mLines[L9a_3].Value; }
            set { mLines[L9a_3].Value = value; }
        }
        public bool line9b_1
        {
            get { return (bool)mLines[L9b_1].Value; }
            set { mLines[L9b_1].Value = value; }
        }
        public String line9b_2
        {
            get { return (String)mLines[L9b_2].Value; }
            set { mLines[L9b_2].Value = value; }
        }
        public String line9b_3
        {
            get { return (String)mLines[L9b_3].Value; }
            set { mLines[L9b_3].Value = value; }
        }
        /// <summary>
        /// Child 1's relationship, text like children 2 and 3.
        /// </summary>
        public string line10_1
        {
            get { return (string)mLines[L10_1].Value; }
            set { mLines[L10_1].Value = value; }
        }
        public String line10_2
        {
            get { return (String)mLines[L10_2].Value; }
            set { mLines[L10_2].Value = value; }
        }
        public String line10_3
        {
            get { return (String)mLines[L10_3].Value; }
            set { mLines[L10_3].Value = value; }
        }
        /// <summary>
        /// Day counts are kept as Decimal, and the setter does not enforce the 365-day cap named in
        /// the description, e.g. setting 400 stores 400.
        /// </summary>
        public Decimal line11_1
        {
            get { return (Decimal)mLines[L11_1].Value; }
            set { mLines[L11_1].Value = value; }
        }
        public Decimal line11_2
        {
            get { return (Decimal)mLines[L11_2].Value; }
            set { mLines[L11_2].Value = value; }
        }
        public Decimal line11_3
        {
            get { return (Decimal)mLines[L11_3].Value; }
            set { mLines[L11_3].Value = value; }
        }
        /// <summary>
        /// Address, city, state and zip for each child are held as text, so a zip code keeps any
        /// leading zero and no format is checked.
        /// </summary>
        public String line12a_1
        {
            get { return (String)mLines[L12a_1].Value; }
            set { mLines[L12a_1].Value = value; }
        }
        public String line12a_2
        {
            get { return (String)mLines[L12a_2].Value; }
            set { mLines[L12a_2].Value = value; }
        }
        public String line12a_3
        {
            get { return (String)mLines[L12a_3].Value; }
            set { mLines[L12a_3].Value = value; }
        }
        public String line12b_1
        {
            get { return (String)mLines[L12b_1].Value; }
            set { mLines[L12b_1].Value = value; }
        }
        public String line12b_2
        {
            get { return (String)mLines[L12b_2].Value; }
            set { mLines[L12b_2].Value = value; }
        }
        public String line12b_3
        {
            get { return (String)mLines[L12b_3].Value; }
            set { mLines[L12b_3].Value = value; }
        }
        public String line12c_1
        {
            get { return (String)mLines[L12c_1].Value; }
            set { mLines[L12c_1].Value = value; }
        }
        public String line12c_2
        {
            get { return (String)mLines[L12c_2].Value; }
            set { mLines[L12c_2].Value = value; }
        }
        public String line12c_3
        {
            get { return (String)mLines[L12c_3].Value; }
            set { mLines[L12c_3].Value = value; }
        }
        public String line12d_1
        {
            get { return (String)mLines[L12d_1].Value; }
            set { mLines[L12d_1].Value = value; }
        }
        public String line12d_2
        {
            get { return (String)mLines[L12d_2].Value; }
            set { mLines[L12d_2].Value = value; }
        }
        public String line12d_3
        {
            get { return (String)mLines[L12d_3].Value; }
            set { mLines[L12d_3].Value = value; }
        }
        public Decimal line13
        {
            get { return (Decimal)mLines[L13].Value; }
            set { mLines[L13].Value = value; }
        }
        public Decimal line14
        {
            get { return (Decimal)mLines[L14].Value; }
            set { mLines[L14].Value = value; }
        }
        public Decimal line15
        {
            get { return (Decimal)mLines[L15].Value; }
            set { mLines[L15].Value = value; }
        }
        public Decimal line16
        {
            get { return (Decimal)mLines[L16].Value; }
            set { mLines[L16].Value = value; }
        }
        public Decimal line17
        {
            get { return (Decimal)mLines[L17].Value; }
            set { mLines[L17].Value = value; }
        }
        #endregion
    }
}
