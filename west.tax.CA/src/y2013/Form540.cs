/*
 * Holds one filled-in copy of California's 2013 Form 540 as a fixed array of 80 FormLine entries,
 * each pairing a printed line label with its description text and a current value. Static index
 * constants map each printed line number to its slot in that array, and one typed property per
 * line reads or writes that slot through its constant. The first six slots hold Boolean checkbox
 * values and the rest hold decimal amounts. Static metadata such as the id, name and form number
 * is exposed through overriding and plain properties, and the constructor hands the id and tax
 * year to the CTaxForm base. No member here performs any of the arithmetic the descriptions name.
 */
using System;
using System.ComponentModel;
using LitJson;

namespace west.tax.state.ca.y2013 {
    /// <summary>
    /// Marks instances for runtime serialization; serializing one also serializes its mLines array,
    /// so FormLine has to be serializable as well.
    /// </summary>
    [Serializable()]
    public class Form540: west.tax.CTaxForm {
        /// <summary>
        /// Count of lines this form defines. It matches the 80 entries of mLines and of Descr, and
        /// equals the highest index constant plus one (L117 is 79). Nothing here checks that match,
        /// so adding or removing a line means editing the array, the descriptions, the constants
        /// and the properties together.
        /// </summary>
        public const int LineCount=80;
        /// <summary>
        /// Per-instance line storage, built anew for every Form540 so two forms never share values.
        /// Entry i takes its label from the printed line number and its text from Descr[i], so the
        /// array order and the Descr order must stay aligned. The third argument is the initial
        /// value and fixes the value type: false for the six checkbox lines at indexes 0 to 5,
        /// decimal zero for the rest. Reading static Descr here works because static fields are
        /// initialized before any instance is built.
        /// </summary>
        FormLine[] mLines = { new FormLine("1", Descr[0], false),
			new FormLine("2", Descr[1], false),
			new FormLine("3", Descr[2], false),
			new FormLine("4", Descr[3], false),
			new FormLine("5", Descr[4], false),
			new FormLine("6", Descr[5], false),
			new FormLine("7", Descr[6], (decimal)0.0),
			new FormLine("8", Descr[7], (decimal)0.0),
			new FormLine("9", Descr[8], (decimal)0.0),
			new FormLine("10", Descr[9], (decimal)0.0),
			new FormLine("11", Descr[10], (decimal)0.0),
			new FormLine("12", Descr[11], (decimal)0.0),
			new FormLine("13", Descr[12], (decimal)0.0),
			new FormLine("14", Descr[13], (decimal)0.0),
			new FormLine("15", Descr[14], (decimal)0.0),
			new FormLine("16", Descr[15], (decimal)0.0),
			new FormLine("17", Descr[16], (decimal)0.0),
			new FormLine("18", Descr[17], (decimal)0.0),
			new FormLine("19", Descr[18], (decimal)0.0),
			new FormLine("31", Descr[19], (decimal)0.0),
			new FormLine("32", Descr[20], (decimal)0.0),
			new FormLine("33", Descr[21], (decimal)0.0),
			new FormLine("34", Descr[22], (decimal)0.0),
			new FormLine("35", Descr[23], (decimal)0.0),
			new FormLine("40", Descr[24], (decimal)0.0),
			new FormLine("41", Descr[25], (decimal)0.0),
			new FormLine("42", Descr[26], (decimal)0.0),
			new FormLine("43", Descr[27], (decimal)0.0),
			new FormLine("44", Descr[28], (decimal)0.0),
			new FormLine("45", Descr[29], (decimal)0.0),
			new FormLine("46", Descr[30], (decimal)0.0),
			new FormLine("47", Descr[31], (decimal)0.0),
			new FormLine("48", Descr[32], (decimal)0.0),
			new FormLine("61", Descr[33], (decimal)0.0),
			new FormLine("62", Descr[34], (decimal)0.0),
			new FormLine("63", Descr[35], (decimal)0.0),
			new FormLine("64", Descr[36], (decimal)0.0),
			new FormLine("71", Descr[37], (decimal)0.0),
			new FormLine("72", Descr[38], (decimal)0.0),
			new FormLine("73", Descr[39], (decimal)0.0),
			new FormLine("74", Descr[40], (decimal)0.0),
			new FormLine("75", Descr[41], (decimal)0.0),
			new FormLine("91", Descr[42], (decimal)0.0),
			new FormLine("92", Descr[43], (decimal)0.0),
			new FormLine("93", Descr[44], (decimal)0.0),
			new FormLine("94", Descr[45], (decimal)0.0),
			new FormLine("95", Descr[46], (decimal)0.0),
			new FormLine("400", Descr[47], (decimal)0.0),
			new FormLine("401", Descr[48], (decimal)0.0),
			new FormLine("402", Descr[49], (decimal)0.0),
			new FormLine("403", Descr[50], (decimal)0.0),
			new FormLine("404", Descr[51], (decimal)0.0),
			new FormLine("405", Descr[52], (decimal)0.0),
			new FormLine("406", Descr[53], (decimal)0.0),
			new FormLine("407", Descr[54], (decimal)0.0),
			new FormLine("408", Descr[55], (decimal)0.0),
			new FormLine("410", Descr[56], (decimal)0.0),
			new FormLine("412", Descr[57], (decimal)0.0),
			new FormLine("413", Descr[58], (decimal)0.0),
			new FormLine("414", Descr[59], (decimal)0.0),
			new FormLine("415", Descr[60], (decimal)0.0),
			new FormLine("416", Descr[61], (decimal)0.0),
			new FormLine("417", Descr[62], (decimal)0.0),
			new FormLine("418", Descr[63], (decimal)0.0),
			new FormLine("419", Descr[64], (decimal)0.0),
			new FormLine("420", Descr[65], (decimal)0.0),
			new FormLine("421", Descr[66], (decimal)0.0),
			new FormLine("422", Descr[67], (decimal)0.0),
			new FormLine("423", Descr[68], (decimal)0.0),
			new FormLine("424", Descr[69], (decimal)0.0),
			new FormLine("425", Descr[70], (decimal)0.0),
			new FormLine("426", Descr[71], (decimal)0.0),
			new FormLine("110", Descr[72], (decimal)0.0),
			new FormLine("111", Descr[73], (decimal)0.0),
			new FormLine("112", Descr[74], (decimal)0.0),
			new FormLine("113", Descr[75], (decimal)0.0),
			new FormLine("114", Descr[76], (decimal)0.0),
			new FormLine("115", Descr[77], (decimal)0.0),
			new FormLine("116", Descr[78], (decimal)0.0),
			new FormLine("117", Descr[79], (decimal)0.0),
        };
        /// <summary>
        /// Identifier used twice: the constructor passes it to the base class, and the Id property
        /// returns it.
        /// </summary>
        public static readonly string FormId = "Form540";
        /// <summary>
        /// Fixed descriptive metadata, read back through the Type, Name, Number, Description,
        /// Parent and Order properties below; being static, these values are the same for every
        /// instance.
        /// </summary>
        public static readonly string FormType = "form";
        public static readonly string FormName = "California Resident Income Tax Return";
        public static readonly string FormNumber = "540";
        public static readonly string FormDescr = "";
        public static readonly string FormParent = "";
        /// <summary>
        /// Sort position kept as text, so comparing it as a string orders character by character,
        /// for example "28" before "3".
        /// </summary>
        public static readonly string CollationOrder = "28";
        /// <summary>
        /// Passes the form id and the tax year 2013 to CTaxForm. In C# instance field initializers
        /// run before the base constructor, so mLines is already filled if the CTaxForm constructor
        /// reaches Lines through the override; the body itself adds nothing.
        /// </summary>
        public Form540() : base(FormId,2013) {}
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
        public static readonly ushort L14 = 13;
        public static readonly ushort L15 = 14;
        public static readonly ushort L16 = 15;
        public static readonly ushort L17 = 16;
        public static readonly ushort L18 = 17;
        public static readonly ushort L19 = 18;
        /// <summary>
        /// Printed numbering jumps here from 19 to 31, while the index only steps from 18 to 19.
        /// </summary>
        public static readonly ushort L31 = 19;
        public static readonly ushort L32 = 20;
        public static readonly ushort L33 = 21;
        public static readonly ushort L34 = 22;
        public static readonly ushort L35 = 23;
        /// <summary>
        /// Another jump in printed numbers, 35 to 40, with the index simply continuing at 24.
        /// </summary>
        public static readonly ushort L40 = 24;
        public static readonly ushort L41 = 25;
        public static readonly ushort L42 = 26;
        public static readonly ushort L43 = 27;
        public static readonly ushort L44 = 28;
        public static readonly ushort L45 = 29;
        public static readonly ushort L46 = 30;
        public static readonly ushort L47 = 31;
        public static readonly ushort L48 = 32;
        public static readonly ushort L61 = 33;
        public static readonly ushort L62 = 34;
        public static readonly ushort L63 = 35;
        public static readonly ushort L64 = 36;
        public static readonly ushort L71 = 37;
        public static readonly ushort L72 = 38;
        public static readonly ushort L73 = 39;
        public static readonly ushort L74 = 40;
        public static readonly ushort L75 = 41;
        public static readonly ushort L91 = 42;
        public static readonly ushort L92 = 43;
        public static readonly ushort L93 = 44;
        public static readonly ushort L94 = 45;
        public static readonly ushort L95 = 46;
        /// <summary>
        /// Contribution codes 400 to 426 take indexes 47 to 71. Codes 409 and 411 have no entry, so
        /// L410 is 56 right after L408 at 55, and L412 is 57.
        /// </summary>
        public static readonly ushort L400 = 47;
        public static readonly ushort L401 = 48;
        public static readonly ushort L402 = 49;
        public static readonly ushort L403 = 50;
        public static readonly ushort L404 = 51;
        public static readonly ushort L405 = 52;
        public static readonly ushort L406 = 53;
        public static readonly ushort L407 = 54;
        public static readonly ushort L408 = 55;
        public static readonly ushort L410 = 56;
        public static readonly ushort L412 = 57;
        public static readonly ushort L413 = 58;
        public static readonly ushort L414 = 59;
        public static readonly ushort L415 = 60;
        public static readonly ushort L416 = 61;
        public static readonly ushort L417 = 62;
        public static readonly ushort L418 = 63;
        public static readonly ushort L419 = 64;
        public static readonly ushort L420 = 65;
        public static readonly ushort L421 = 66;
        public static readonly ushort L422 = 67;
        public static readonly ushort L423 = 68;
        public static readonly ushort L424 = 69;
        public static readonly ushort L425 = 70;
        public static readonly ushort L426 = 71;
        public static readonly ushort L110 = 72;
        public static readonly ushort L111 = 73;
        public static readonly ushort L112 = 74;
        public static readonly ushort L113 = 75;
        public static readonly ushort L114 = 76;
        public static readonly ushort L115 = 77;
        public static readonly ushort L116 = 78;
        public static readonly ushort L117 = 79;
        public static string[] Descr = new string[]{"Single",
            "Married/RDP filing jointly. (see page 3)",
            "Married/RDP filing separately. Enter spouse's/RDP's SSN or ITIN above and full name here_________",
            "Head of household (with qualifying person). (see page 3)",
            "Qualifying widow(er) with dependent child. Enter year spouse/RDP died _____",
            "If someone can claim you (or your spouse/RDP) as a dependent, check the box here (see page 7)",
            "Personal: If you filled in 1, 3, or 4 above, enter 1 in the box. If you filled in 2 or 5, enter 2...",
            "Blind: If you (or your spouse/RDP) are visually impaired, enter 1; if both are visually impaired, enter 2",
            "Senior: If you (or your spouse/RDP) are 65 or older, enter 1; if both are 65 or older, enter 2",
            "Dependents: Enter name and relationship. Do not include yourself or your spouse/RDP.______________________",
            "Exemption amount: Add line 7 through line 10. Transfer this amount to line 32",
            "State wages from your Form(s) W-2, box 16",
            "Enter federal adjusted gross income from Form 1040, line 37; 1040A, line 21; or 1040EZ, line 4",
            "California adjustments - subtractions. Enter the amount from Schedule CA (540), line 37, column B.",
            "Subtract line 14 from line 13. If less than zero, enter the result in parentheses (see page 9)",
            "California adjustments - additions. Enter the amount from Schedule CA (540), line 37, column C",
            "California adjusted gross income. Combine line 15 and line 16",
            "Enter the larger of: Your California itemized deductions from Schedule CA (540), line 44; OR...",
            "Subtract line 18 from line 17. This is your taxable income. If less than zero, enter -0-",
            "Tax. Fill in the circle if from ()Tax Table ()Tax Rate Schedule ()FTB 3800 ()FTB 3803",
            "Exemption credits. Enter the amount from line 11. If your federal AGI is more than $172,615, see instructions",
            "Subtract line 32 from line 31. If less than zero, enter -0-",
            "Tax (see page 11). Fill in the circle if from: ()Schedule G-1 ()FTB 5870A",
            "Add line 33 and line 34",
            "Nonrefundable Child and Dependent Care Expenses Credit see instructions.",
            "New jobs credit, amount generated. See instructions",
            "New jobs credit, amount claimed. See instructions",
            "Enter credit name____________________________code no________and amount",
            "Enter credit name____________________________code no________and amount",
            "To claim more than two credits, see instructions. Attach Schedule P(540)",
            "Nonrefundable renter's credit. See instructions",
            "Add line 40 and line 42 through line 46. These are your total credits",
            "Subtract line 47 from line 35. If less than zero, enter -0-",
            "Alternative minimum tax. Attach Schedule P (540)",
            "Mental Health Services Tax. See instructions",
            "Other taxes and credit recapture. See instructions",
            "Add line 48, line 61, line 62, and line 63. This is your total tax",
            "California income tax withheld. See instructions",
            "2013 CA estimated tax and other payments. See instructions",
            "Real estate and other withholding. See instructions",
            "Excess SDI (or VPDI) withheld. See instructions",
            "Add line 71, line 72, line 73, and line 74. These are your total payments. See instructions",
            "Overpaid tax. If line 75 is more than line 64, subtract line 64 from line 75",
            "Amount of line 91 you want applied to your 2014 estimated tax",
            "Overpaid tax available this year. Subtract line 92 from line 91",
            "Tax due. If line 75 is less than line 64, subtract line 75 from line 64",
            "Use Tax. This is not a total line. See instructions",
            "California Seniors Special Fund. See instructions",
            "Alzheimer's Disease/Related Disorders Fund",
            "California Fund for Senior Citizens",
            "Rare and Endangered Species Preservation Program",
            "State Children's Trust Fund for the Prevention of Child Abuse",
            "California Breast Cancer Research Fund",
            "California Firefighters' Memorial Fund",
            "Emergency Food For Families Fund",
            "California Peace Officer Memorial Foundation Fund",
            "California Sea Otter Fund",
            "Municipal Shelter Spay-Neuter Fund",
            "California Cancer Research Fund",
            "ALS/Lou Gehrig's Disease Research Fund",
            "Arts Council Fund",
            "California Police Activities League (CALPAL) Fund",
            "California Veterans Homes Fund",
            "Safely Surrendered Baby Fund",
            "Child Victims of Human Trafficking Fund",
            "California YMCA Youth and Government Fund",
            "California Youth Leadership Fund",
            "School Supplies for Homeless Children Fund ",
            "State Parks Protection Fund/Parks Pass Purchase",
            "Protect Our Coast and Oceans Fund",
            "Keep Arts in Schools Fund",
            "American Red Cross, California Chapters Fund",
            "Add code 400 through code 426. This is your total contribution",
            "AMOUNT YOU OWE. Add line 94, line 95, and line 110. See instructions. Do not send cash",
            "Interest, late return penalties, and late payment penalties",
            "Underpayment of estimated tax. Fill in circle: ()FTB 5805 attached ()FTB 5805F attached",
            "Total amount due (see page 16). Enclose, but do not staple, any payment",
            "REFUND OR NO AMOUNT DUE. Subtract line 95 and line 110 from line 93 (see page 16)",
            "All or the following amount of my refund (line 115) is authorized for direct deposit...",
            "The remaining amount of my refund (line 115) is authorized for direct deposit..."
        };
        /// <summary>
        /// Returns the instance's own array, not a copy, so a caller that changes an element's
        /// Value changes this form, and the typed properties below see that change.
        /// </summary>
        public override FormLine[] Lines { get { return mLines; } }
        /// <summary>
        /// Name, Type and Id override CTaxForm members and return the static metadata, so they give
        /// identical results for every Form540.
        /// </summary>
        public override string Name { get { return FormName; } }
        public override string Type { get { return FormType; } }
        public override string Id { get { return FormId; } }
        /// <summary>
        /// Parent, Description, Number and Order are plain properties, not overrides, so these
        /// implementations are reached only through a Form540 reference, not through a CTaxForm
        /// one.
        /// </summary>
        public string Parent { get { return FormParent; } }
        public string Description { get { return FormDescr; } }
        public string Number { get { return FormNumber; } }
        public string Order { get { return CollationOrder; } }
        public Boolean line1 { get { return (Boolean)mLines[L1].Value; } set { mLines[L1].Value = value; } }
        public Boolean line2 { get { return (Boolean)mLines[L2].Value; } set { mLines[L2].Value = value; } }
        public Boolean line3 { get { return (Boolean)mLines[L3].Value; } set { mLines[L3].Value = value; } }
        public Boolean line4 { get { return (Boolean)mLines[L4].Value; } set { mLines[L4].Value = value; } }
        public Boolean line5 { get { return (Boolean)mLines[L5].Value; } set { mLines[L5].Value = value; } }
        public Boolean line6 { get { return (Boolean)mLines[L6].Value; } set { mLines[L6].Value = value; } }
        /// <summary>
        /// Amount lines from 7 onward follow one pattern: the getter casts mLines[Ln].Value to
        /// decimal and the setter stores the decimal back. Reading or writing line7 touches index
        /// 6, the same FormLine that Lines exposes with label "7".
        /// </summary>
        public decimal line7 { get { return (decimal)mLines[L7].Value; } set { mLines[L7].Value = value; } }
        public decimal line8 { get { return (decimal)mLines[L8].Value; } set { mLines[L8].Value = value; } }
        public decimal line9 { get { return (decimal)mLines[L9].Value; } set { mLines[L9].Value = value; } }
        public decimal line10 { get { return (decimal)mLines[L10].Value; } set { mLines[L10].Value = value; } }
        public decimal line11 { get { return (decimal)mLines[L11].Value; } set { mLines[L11].Value = value; } }
        public decimal line12 { get { return (decimal)mLines[L12].Value; } set { mLines[L12].Value = value; } }
        public decimal line13 { get { return (decimal)mLines[L13].Value; } set { mLines[L13].Value = value; } }
        public decimal line14 { get { return (decimal)mLines[L14].Value; } set { mLines[L14].Value = value; } }
        public decimal line15 { get { return (decimal)mLines[L15].Value; } set { mLines[L15].Value = value; } }
        public decimal line16 { get { return (decimal)mLines[L16].Value; } set { mLines[L16].Value = value; } }
        public decimal line17 { get { return (decimal)mLines[L17].Value; } set { mLines[L17].Value = value; } }
        public decimal line18 { get { return (decimal)mLines[L18].Value; } set { mLines[L18].Value = value; } }
        /// <summary>
        /// No clamping happens here; a negative value assigned to line19 stays negative.
        /// </summary>
        public decimal line19 { get { return (decimal)mLines[L19].Value; } set { mLines[L19].Value = value; } }
        /// <summary>
        /// The accessor names use the printed numbers, line31 to line35, while the slots they touch
        /// are indexes 19 to 23.
        /// </summary>
        public decimal line31 { get { return (decimal)mLines[L31].Value; } set { mLines[L31].Value = value; } }
        public decimal line32 { get { return (decimal)mLines[L32].Value; } set { mLines[L32].Value = value; } }
        public decimal line33 { get { return (decimal)mLines[L33].Value; } set { mLines[L33].Value = value; } }
        public decimal line34 { get { return (decimal)mLines[L34].Value; } set { mLines[L34].Value = value; } }
        public decimal line35 { get { return (decimal)mLines[L35].Value; } set { mLines[L35].Value = value; } }
        public decimal line40 { get { return (decimal)mLines[L40].Value; } set { mLines[L40].Value = value; } }
        public decimal line41 { get { return (decimal)mLines[L41].Value; } set { mLines[L41].Value = value; } }
        public decimal line42 { get { return (decimal)mLines[L42].Value; } set { mLines[L42].Value = value; } }
        public decimal line43 { get { return (decimal)mLines[L43].Value; } set { mLines[L43].Value = value; } }
        public decimal line44 { get { return (decimal)mLines[L44].Value; } set { mLines[L44].Value = value; } }
        public decimal line45 { get { return (decimal)mLines[L45].Value; } set { mLines[L45].Value = value; } }
        public decimal line46 { get { return (decimal)mLines[L46].Value; } set { mLines[L46].Value = value; } }
        public decimal line47 { get { return (decimal)mLines[L47].Value; } set { mLines[L47].Value = value; } }
        public decimal line48 { get { return (decimal)mLines[L48].Value; } set { mLines[L48].Value = value; } }
        public decimal line61 { get { return (decimal)mLines[L61].Value; } set { mLines[L61].Value = value; } }
        public decimal line62 { get { return (decimal)mLines[L62].Value; } set { mLines[L62].Value = value; } }
        public decimal line63 { get { return (decimal)mLines[L63].Value; } set { mLines[L63].Value = value; } }
        public decimal line64 { get { return (decimal)mLines[L64].Value; } set { mLines[L64].Value = value; } }
        public decimal line71 { get { return (decimal)mLines[L71].Value; } set { mLines[L71].Value = value; } }
        public decimal line72 { get { return (decimal)mLines[L72].Value; } set { mLines[L72].Value = value; } }
        public decimal line73 { get { return (decimal)mLines[L73].Value; } set { mLines[L73].Value = value; } }
        public decimal line74 { get { return (decimal)mLines[L74].Value; } set { mLines[L74].Value = value; } }
        public decimal line75 { get { return (decimal)mLines[L75].Value; } set { mLines[L75].Value = value; } }
        public decimal line91 { get { return (decimal)mLines[L91].Value; } set { mLines[L91].Value = value; } }
        public decimal line92 { get { return (decimal)mLines[L92].Value; } set { mLines[L92].Value = value; } }
        public decimal line93 { get { return (decimal)mLines[L93].Value; } set { mLines[L93].Value = value; } }
        public decimal line94 { get { return (decimal)mLines[L94].Value; } set { mLines[L94].Value = value; } }
        public decimal line95 { get { return (decimal)mLines[L95].Value; } set { mLines[L95].Value = value; } }
        /// <summary>
        /// Contribution amounts for codes 400 to 426, each a decimal starting at zero; line110 is
        /// not recomputed when any of them changes.
        /// </summary>
        public decimal line400 { get { return (decimal)mLines[L400].Value; } set { mLines[L400].Value = value; } }
        public decimal line401 { get { return (decimal)mLines[L401].Value; } set { mLines[L401].Value = value; } }
        public decimal line402 { get { return (decimal)mLines[L402].Value; } set { mLines[L402].Value = value; } }
        public decimal line403 { get { return (decimal)mLines[L403].Value; } set { mLines[L403].Value = value; } }
        public decimal line404 { get { return (decimal)mLines[L404].Value; } set { mLines[L404].Value = value; } }
        public decimal line405 { get { return (decimal)mLines[L405].Value; } set { mLines[L405].Value = value; } }
        public decimal line406 { get { return (decimal)mLines[L406].Value; } set { mLines[L406].Value = value; } }
        public decimal line407 { get { return (decimal)mLines[L407].Value; } set { mLines[L407].Value = value; } }
        public decimal line408 { get { return (decimal)mLines[L408].Value; } set { mLines[L408].Value = value; } }
        public decimal line410 { get { return (decimal)mLines[L410].Value; } set { mLines[L410].Value = value; } }
        public decimal line412 { get { return (decimal)mLines[L412].Value; } set { mLines[L412].Value = value; } }
        public decimal line413 { get { return (decimal)mLines[L413].Value; } set { mLines[L413].Value = value; } }
        public decimal line414 { get { return (decimal)mLines[L414].Value; } set { mLines[L414].Value = value; } }
        public decimal line415 { get { return (decimal)mLines[L415].Value; } set { mLines[L415].Value = value; } }
        public decimal line416 { get { return (decimal)mLines[L416].Value; } set { mLines[L416].Value = value; } }
        public decimal line417 { get { return (decimal)mLines[L417].Value; } set { mLines[L417].Value = value; } }
        public decimal line418 { get { return (decimal)mLines[L418].Value; } set { mLines[L418].Value = value; } }
        public decimal line419 { get { return (decimal)mLines[L419].Value; } set { mLines[L419].Value = value; } }
        public decimal line420 { get { return (decimal)mLines[L420].Value; } set { mLines[L420].Value = value; } }
        public decimal line421 { get { return (decimal)mLines[L421].Value; } set { mLines[L421].Value = value; } }
        public decimal line422 { get { return (decimal)mLines[L422].Value; } set { mLines[L422].Value = value; } }
        public decimal line423 { get { return (decimal)mLines[L423].Value; } set { mLines[L423].Value = value; } }
        public decimal line424 { get { return (decimal)mLines[L424].Value; } set { mLines[L424].Value = value; } }
        public decimal line425 { get { return (decimal)mLines[L425].Value; } set { mLines[L425].Value = value; } }
        public decimal line426 { get { return (decimal)mLines[L426].Value; } set { mLines[L426].Value = value; } }
        public decimal line110 { get { return (decimal)mLines[L110].Value; } set { mLines[L110].Value = value; } }
        public decimal line111 { get { return (decimal)mLines[L111].Value; } set { mLines[L111].Value = value; } }
        public decimal line112 { get { return (decimal)mLines[L112].Value; } set { mLines[L112].Value = value; } }
        public decimal line113 { get { return (decimal)mLines[L113].Value; } set { mLines[L113].Value = value; } }
        public decimal line114 { get { return (decimal)mLines[L114].Value; } set { mLines[L114].Value = value; } }
        public decimal line115 { get { return (decimal)mLines[L115].Value; } set { mLines[L115].Value = value; } }
        public decimal line116 { get { return (decimal)mLines[L116].Value; } set { mLines[L116].Value = value; } }
        public decimal line117 { get { return (decimal)mLines[L117].Value; } set { mLines[L117].Value = value; } }
    } // class
} // namespace
