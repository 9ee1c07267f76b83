using System;
using System.Linq;
using west.tax.state.ca;
using west.tax.us;

namespace west.tax.state.ca
{
  namespace y2021
  {
    /// <summary>
    /// One instance holds one 2021 return as LineCount lines in mLines. Because the class is marked
    /// Serializable, serializers that honour the attribute write mLines, so FormLine must be
    /// serializable as well. The static constants and Descr are not part of an instance's
    /// serialized state.
    /// </summary>
    [System.Serializable()]
    public class Form540 : CTaxForm
    {
      /* California Resident Income Tax Return */

      public const int LineCount = 62;

      public static readonly String FormId         = "Form540";
      public static readonly String FormType       = "form";
      public static readonly String FormName       = "California Resident Income Tax Return";
      public static readonly String FormNumber     = "540";
      public static readonly String FormDescr      = "";
      public static readonly String FormParent     = "";
      public static readonly String CollationOrder = "32";

      /// <summary>
      /// Each L constant is an index into mLines and Descr, not the printed line number. L1 to L19
      /// sit one below their number, but from L31 on the index no longer tracks the number, so L31
      /// is 19. Read a line as mLines[L31], never mLines[31]. With LineCount entries, 61 is the
      /// last valid index and anything higher throws IndexOutOfRangeException.
      /// </summary>
      public static readonly UInt16 L1 = 0;  // Single 
      public static readonly UInt16 L2 = 1;  // Married/RDP filing jointly. (see page 3) 
      public static readonly UInt16 L3 = 2;  // Married/RDP filing separately. Enter spouse's/RDP's SSN or ITIN above and full name here_________ 
      public static readonly UInt16 L4 = 3;  // Head of household (with qualifying person). (see page 3) 
      public static readonly UInt16 L5 = 4;  // Qualifying widow(er) with dependent child. Enter year spouse/RDP died _____ 
      public static readonly UInt16 L6 = 5;  // If someone can claim you (or your spouse/RDP) as a dependent, check the box here (see page 7) 
      public static readonly UInt16 L7 = 6;  // Personal: If you filled in 1, 3, or 4 above, enter 1 in the box. If you filled in 2 or 5, enter 2... 
      public static readonly UInt16 L8 = 7;  // Blind: If you (or your spouse/RDP) are visually impaired, enter 1; if both are visually impaired, enter 2 
      public static readonly UInt16 L9 = 8;  // Senior: If you (or your spouse/RDP) are 65 or older, enter 1; if both are 65 or older, enter 2 
      public static readonly UInt16 L10 = 9;  // Dependents: Enter name and relationship. Do not include yourself or your spouse/RDP.______________________ 
      public static readonly UInt16 L11 = 10;  // Exemption amount: Add line 7 through line 10. Transfer this amount to line 32 
      public static readonly UInt16 L12 = 11;  // State wages from your Form(s) W-2, box 16 
      public static readonly UInt16 L13 = 12;  // Enter federal adjusted gross income from federal Form 1040 or Form 1040-SR, line 8b 
      public static readonly UInt16 L14 = 13;  // California adjustments - subtractions. Enter the amount from Schedule CA (540), line 37, column B. 
      public static readonly UInt16 L15 = 14;  // Subtract line 14 from line 13. If less than zero, enter the result in parentheses (see page 9) 
      public static readonly UInt16 L16 = 15;  // California adjustments - additions. Enter the amount from Schedule CA (540), line 37, column C 
      public static readonly UInt16 L17 = 16;  // California adjusted gross income. Combine line 15 and line 16 
      public static readonly UInt16 L18 = 17;  // Enter the larger of: Your California itemized deductions from Schedule CA (540), line 44; OR... 
      public static readonly UInt16 L19 = 18;  // Subtract line 18 from line 17. This is your taxable income. If less than zero, enter -0- 
      public static readonly UInt16 L31 = 19;  // Tax. Fill in the circle if from ()Tax Table ()Tax Rate Schedule ()FTB 3800 ()FTB 3803 
      public static readonly UInt16 L32 = 20;  // Exemption credits. Enter the amount from line 11. If your federal AGI is more than $194,504, see instructions 
      public static readonly UInt16 L33 = 21;  // Subtract line 32 from line 31. If less than zero, enter -0- 
      public static readonly UInt16 L34 = 22;  // Tax (see page 11). Fill in the circle if from: ()Schedule G-1 ()FTB 5870A 
      public static readonly UInt16 L35 = 23;  // Add line 33 and line 34 
      public static readonly UInt16 L40 = 24;  // Nonrefundable Child and Dependent Care Expenses Credit see instructions. 
      public static readonly UInt16 L43 = 25;  // Enter credit name____________________________code no________and amount 
      public static readonly UInt16 L44 = 26;  // Enter credit name____________________________code no________and amount 
      public static readonly UInt16 L45 = 27;  // To claim more than two credits, see instructions. Attach Schedule P(540) 
      public static readonly UInt16 L46 = 28;  // Nonrefundable renter's credit. See instructions 
      public static readonly UInt16 L47 = 29;  // Add line 40 through line 46. These are your total credits 
      public static readonly UInt16 L48 = 30;  // Subtract line 47 from line 35. If less than zero, enter -0- 
      public static readonly UInt16 L61 = 31;  // Alternative minimum tax. Attach Schedule P (540) 
      public static readonly UInt16 L62 = 32;  // Mental Health Services Tax. See instructions 
      public static readonly UInt16 L63 = 33;  // Other taxes and credit recapture. See instructions 
      public static readonly UInt16 L64 = 34;  // Excess Advance Premium Assistance Subsidy (APAS) repayment. See instructions. 
      public static readonly UInt16 L65 = 35;  // Add line 48, line 61, line 62, line 63, and line 64. This is your total tax 
      public static readonly UInt16 L71 = 36;  // California income tax withheld. See instructions 
      public static readonly UInt16 L72 = 37;  // 2021 CA estimated tax and other payments. See instructions 
      public static readonly UInt16 L73 = 38;  // Withholding (Form 592-B and/or 593). See instructions 
      public static readonly UInt16 L74 = 39;  // Excess SDI (or VPDI) withheld. See instructions 
      public static readonly UInt16 L75 = 40;  // Earned Income Tax Credit (EITC) 
      public static readonly UInt16 L76 = 41;  // Young Child Tax Credit (YCTC). See instructions 
      public static readonly UInt16 L77 = 42;  // Net Premium Assistance Subsidy (PAS) See instructions 
      public static readonly UInt16 L78 = 43;  // Add lines 71 through 77. These are your total payments. See instructions 
      public static readonly UInt16 L91 = 44;  // Use Tax. Do not leave blank. See instructions 
      public static readonly UInt16 L92 = 45;  // Individual Shared Responsibility (ISR) Penalty. See instructions. 
      public static readonly UInt16 L93 = 46;  // Payments balance. If line 78 is more than line 91, subtract line 91 from line 78 
      public static readonly UInt16 L94 = 47;  // Use Tax balance. If line 91 is more than line 78, subtract line 78 from line 91 
      public static readonly UInt16 L95 = 48;  // Payments after Individual Shared Responsibility Penalty. If line 93 is more than line 92,subtract line 92 from line 93. 
      public static readonly UInt16 L96 = 49;  // Individual Shared Responsibility Penalty Balance. If line 92 is more than line 93, then subtract line 93 from line 92. 
      public static readonly UInt16 L97 = 50;  // Overpaid tax. If line 95 is more than line 65, subtract line 65 from line 95 
      public static readonly UInt16 L98 = 51;  // Amount of line 97 you want applied to your 2022 estimated tax 
      public static readonly UInt16 L99 = 52;  // Overpaid tax available this year. Subtract line 98 from line 97 
      public static readonly UInt16 L100 = 53;  // Tax due. If line 95 is less than line 65, subtract line 95 from line 65 
      public static readonly UInt16 L110 = 54;  // Add code 400 through code 429. This is your total contribution 
      public static readonly UInt16 L111 = 55;  // AMOUNT YOU OWE. Add line 94, line 100, and line 110. See instructions. Do not send cash 
      public static readonly UInt16 L112 = 56;  // Interest, late return penalties, and late payment penalties 
      public static readonly UInt16 L113 = 57;  // Underpayment of estimated tax. Fill in circle: ()FTB 5805 attached ()FTB 5805F attached 
      public static readonly UInt16 L114 = 58;  // Total amount due (see instructions). Enclose, but do not staple, any payment 
      public static readonly UInt16 L115 = 59;  // REFUND OR NO AMOUNT DUE. Subtract line 95 and line 110 from line 93 (see page 16) 
      public static readonly UInt16 L116 = 60;  // All or the following amount of my refund (line 115) is authorized for direct deposit... 
      public static readonly UInt16 L117 = 61;  // The remaining amount of my refund (line 115) is authorized for direct deposit... 

      public static String[] Descr = new String[]{
"Single",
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
"Enter federal adjusted gross income from federal Form 1040 or Form 1040-SR, line 8b",
"California adjustments - subtractions. Enter the amount from Schedule CA (540), line 37, column B.",
"Subtract line 14 from line 13. If less than zero, enter the result in parentheses (see page 9)",
"California adjustments - additions. Enter the amount from Schedule CA (540), line 37, column C",
"California adjusted gross income. Combine line 15 and line 16",
"Enter the larger of: Your California itemized deductions from Schedule CA (540), line 44; OR...",
"Subtract line 18 from line 17. This is your taxable income. If less than zero, enter -0-",
"Tax. Fill in the circle if from ()Tax Table ()Tax Rate Schedule ()FTB 3800 ()FTB 3803",
"Exemption credits. Enter the amount from line 11. If your federal AGI is more than $194,504, see instructions",
"Subtract line 32 from line 31. If less than zero, enter -0-",
"Tax (see page 11). Fill in the circle if from: ()Schedule G-1 ()FTB 5870A",
"Add line 33 and line 34",
"Nonrefundable Child and Dependent Care Expenses Credit see instructions.",
"Enter credit name____________________________code no________and amount",
"Enter credit name____________________________code no________and amount",
"To claim more than two credits, see instructions. Attach Schedule P(540)",
"Nonrefundable renter's credit. See instructions",
"Add line 40 through line 46. These are your total credits",
"Subtract line 47 from line 35. If less than zero, enter -0-",
"Alternative minimum tax. Attach Schedule P (540)",
"Mental Health Services Tax. See instructions",
"Other taxes and credit recapture. See instructions",
"Excess Advance Premium Assistance Subsidy (APAS) repayment. See instructions.",
"Add line 48, line 61, line 62, line 63, and line 64. This is your total tax",
"California income tax withheld. See instructions",
"2021 CA estimated tax and other payments. See instructions",
"Withholding (Form 592-B and/or 593). See instructions",
"Excess SDI (or VPDI) withheld. See instructions",
"Earned Income Tax Credit (EITC)",
"Young Child Tax Credit (YCTC). See instructions",
"Net Premium Assistance Subsidy (PAS) See instructions",
"Add lines 71 through 77. These are your total payments. See instructions",
"Use Tax. Do not leave blank. See instructions",
"Individual Shared Responsibility (ISR) Penalty. See instructions.",
"Payments balance. If line 78 is more than line 91, subtract line 91 from line 78",
"Use Tax balance. If line 91 is more than line 78, subtract line 78 from line 91",
"Payments after Individual Shared Responsibility Penalty. If line 93 is more than line 92,subtract line 92 from line 93.",
"Individual Shared Responsibility Penalty Balance. If line 92 is more than line 93, then subtract line 93 from line 92.",
"Overpaid tax. If line 95 is more than line 65, subtract line 65 from line 95",
"Amount of line 97 you want applied to your 2022 estimated tax",
"Overpaid tax available this year. Subtract line 98 from line 97",
"Tax due. If line 95 is less than line 65, subtract line 95 from line 65",
"Add code 400 through code 429. This is your total contribution",
"AMOUNT YOU OWE. Add line 94, line 100, and line 110. See instructions. Do not send cash",
"Interest, late return penalties, and late payment penalties",
"Underpayment of estimated tax. Fill in circle: ()FTB 5805 attached ()FTB 5805F attached",
"Total amount due (see instructions). Enclose, but do not staple, any payment",
"REFUND OR NO AMOUNT DUE. Subtract line 95 and line 110 from line 93 (see page 16)",
"All or the following amount of my refund (line 115) is authorized for direct deposit...",
"The remaining amount of my refund (line 115) is authorized for direct deposit...",
      };

      /// <summary>
      /// Passes the form id and the tax year to CTaxForm. The id literal repeats FormId, so
      /// changing one without the other lets the two disagree.
      /// </summary>
      public Form540() : base("Form540", 2021)
      {                      
      }

      private FormLine[] mLines = new FormLine[] {
        new FormLine( "1", Descr[0],  false ),
        new FormLine( "2", Descr[1],  false ),
        new FormLine( "3", Descr[2],  false ),
        new FormLine( "4", Descr[3],  false ),
        new FormLine( "5", Descr[4],  false ),
        new FormLine( "6", Descr[5],  false ),
        new FormLine( "7", Descr[6],  0M ),
        new FormLine( "8", Descr[7],  0M ),
        new FormLine( "9", Descr[8],  0M ),
        new FormLine( "10", Descr[9],  0M ),
        new FormLine( "11", Descr[10],  0M ),
        new FormLine( "12", Descr[11],  0M ),
        new FormLine( "13", Descr[12],  0M ),
        new FormLine( "14", Descr[13],  0M ),
        new FormLine( "15", Descr[14],  0M ),
        new FormLine( "16", Descr[15],  0M ),
        new FormLine( "17", Descr[16],  0M ),
        new FormLine( "18", Descr[17],  0M ),
        new FormLine( "19", Descr[18],  0M ),
        new FormLine( "31", Descr[19],  0M ),
        new FormLine( "32", Descr[20],  0M ),
        new FormLine( "33", Descr[21],  0M ),
        new FormLine( "34", Descr[22],  0M ),
        new FormLine( "35", Descr[23],  0M ),
        new FormLine( "40", Descr[24],  0M ),
        new FormLine( "43", Descr[25],  0M ),
        new FormLine( "44", Descr[26],  0M ),
        new FormLine( "45", Descr[27],  0M ),
        new FormLine( "46", Descr[28],  0M ),
        new FormLine( "47", Descr[29],  0M ),
        new FormLine( "48", Descr[30],  0M ),
        new FormLine( "61", Descr[31],  0M ),
        new FormLine( "62", Descr[32],  0M ),
        new FormLine( "63", Descr[33],  0M ),
        new FormLine( "64", Descr[34],  0M ),
        new FormLine( "65", Descr[35],  0M ),
        new FormLine( "71", Descr[36],  0M ),
        new FormLine( "72", Descr[37],  0M ),
        new FormLine( "73", Descr[38],  0M ),
        new FormLine( "74", Descr[39],  0M ),
        new FormLine( "75", Descr[40],  0M ),
        new FormLine( "76", Descr[41],  0M ),
        new FormLine( "77", Descr[42],  0M ),
        new FormLine( "78", Descr[43],  0M ),
        new FormLine( "91", Descr[44],  0M ),
        new FormLine( "92", Descr[45],  0M ),
        new FormLine( "93", Descr[46],  0M ),
        new FormLine( "94", Descr[47],  0M ),
        new FormLine( "95", Descr[48],  0M ),
        new FormLine( "96", Descr[49],  0M ),
        new FormLine( "97", Descr[50],  0M ),
        new FormLine( "98", Descr[51],  0M ),
        new FormLine( "99", Descr[52],  0M ),
        new FormLine( "100", Descr[53],  0M ),
        new FormLine( "110", Descr[54],  0M ),
        new FormLine( "111", Descr[55],  0M ),
        new FormLine( "112", Descr[56],  0M ),
        new FormLine( "113", Descr[57],  0M ),
        new FormLine( "114", Descr[58],  0M ),
        new FormLine( "115", Descr[59],  0M ),
        new FormLine( "116", Descr[60],  0M ),
        new FormLine( "117", Descr[61],  0M )
      };

      /// <summary>
      /// Returns the live array, not a copy. A caller that writes Value through it changes what the
      /// lineN properties read, and it bypasses the typed setters. Replacing an element changes it
      /// for this form as well.
      /// </summary>
      public override FormLine[] Lines {
        get { return mLines; }
      }

      public override String Name {
        get { return FormName; }
      }

      public override String Type {
        get { return FormType; }
      }

      public override String Id {
        get { return FormId; }
      }

      /// <summary>
      /// Parent, Description, Number and Order are not overrides, so code holding only a CTaxForm
      /// reference does not reach these getters.
      /// </summary>
      public String Parent {
        get { return FormParent; }
      }

      public String Description {
        get { return FormDescr; }
      }

      public String Number {
        get { return FormNumber; }
      }

      public String Order {
        get { return CollationOrder; }
      }


      public bool line1 {
        get { return (bool)mLines[L1].Value; }
        set { mLines[L1].Value = value; }
      }
      public bool line2 {
        get { return (bool)mLines[L2].Value; }
        set { mLines[L2].Value = value; }
      }
      public bool line3 {
        get { return (bool)mLines[L3].Value; }
        set { mLines[L3].Value = value; }
      }
      public bool line4 {
        get { return (bool)mLines[L4].Value; }
        set { mLines[L4].Value = value; }
      }
      public bool line5 {
        get { return (bool)mLines[L5].Value; }
        set { mLines[L5].Value = value; }
      }
      public bool line6 {
        get { return (bool)mLines[L6].Value; }
        set { mLines[L6].Value = value; }
      }
      public decimal line7 {
        get { return (decimal)mLines[L7].Value; }
        set { mLines[L7].Value = value; }
      }
      public decimal line8 {
        get { return (decimal)mLines[L8].Value; }
        set { mLines[L8].Value = value; }
      }
      public decimal line9 {
        get { return (decimal)mLines[L9].Value; }
        set { mLines[L9].Value = value; }
      }
      public decimal line10 {
        get { return (decimal)mLines[L10].Value; }
        set { mLines[L10].Value = value; }
      }
      public decimal line11 {
        get { return (decimal)mLines[L11].Value; }
        set { mLines[L11].Value = value; }
      }
      public decimal line12 {
        get { return (decimal)mLines[L12].Value; }
        set { mLines[L12].Value = value; }
      }
      public decimal line13 {
        get { return (decimal)mLines[L13].Value; }
        set { mLines[L13].Value = value; }
      }
      public decimal line14 {
        get { return (decimal)mLines[L14].Value; }
        set { mLines[L14].Value = value; }
      }
      public decimal line15 {
        get { return (decimal)mLines[L15].Value; }
        set { mLines[L15].Value = value; }
      }
      public decimal line16 {
        get { return (decimal)mLines[L16].Value; }
        set { mLines[L16].Value = value; }
      }
      public decimal line17 {
        get { return (decimal)mLines[L17].Value; }
        set { mLines[L17].Value = value; }
      }
      public decimal line18 {
        get { return (decimal)mLines[L18].Value; }
        set { mLines[L18].Value = value; }
      }
      public decimal line19 {
        get { return (decimal)mLines[L19].Value; }
        set { mLines[L19].Value = value; }
      }
      public decimal line31 {
        get { return (decimal)mLines[L31].Value; }
        set { mLines[L31].Value = value; }
      }
      public decimal line32 {
        get { return (decimal)mLines[L32].Value; }
        set { mLines[L32].Value = value; }
      }
      public decimal line33 {
        get { return (decimal)mLines[L33].Value; }
        set { mLines[L33].Value = value; }
      }
      public decimal line34 {
        get { return (decimal)mLines[L34].Value; }
        set { mLines[L34].Value = value; }
      }
      public decimal line35 {
        get { return (decimal)mLines[L35].Value; }
        set { mLines[L35].Value = value; }
      }
      public decimal line40 {
        get { return (decimal)mLines[L40].Value; }
        set { mLines[L40].Value = value; }
      }
      public decimal line43 {
        get { return (decimal)mLines[L43].Value; }
        set { mLines[L43].Value = value; }
      }
      public decimal line44 {
        get { return (decimal)mLines[L44].Value; }
        set { mLines[L44].Value = value; }
      }
      public decimal line45 {
        get { return (decimal)mLines[L45].Value; }
        set { mLines[L45].Value = value; }
      }
      public decimal line46 {
        get { return (decimal)mLines[L46].Value; }
        set { mLines[L46].Value = value; }
      }
      public decimal line47 {
        get { return (decimal)mLines[L47].Value; }
        set { mLines[L47].Value = value; }
      }
      public decimal line48 {
        get { return (decimal)mLines[L48].Value; }
        set { mLines[L48].Value = value; }
      }
      public decimal line61 {
        get { return (decimal)mLines[L61].Value; }
        set { mLines[L61].Value = value; }
      }
      public decimal line62 {
        get { return (decimal)mLines[L62].Value; }
        set { mLines[L62].Value = value; }
      }
      public decimal line63 {
        get { return (decimal)mLines[L63].Value; }
        set { mLines[L63].Value = value; }
      }
      public decimal line64 {
        get { return (decimal)mLines[L64].Value; }
        set { mLines[L64].Value = value; }
      }
      public decimal line65 {
        get { return (decimal)mLines[L65].Value; }
        set { mLines[L65].Value = value; }
      }
      public decimal line71 {
        get { return (decimal)mLines[L71].Value; }
        set { mLines[L71].Value = value; }
      }
      public decimal line72 {
        get { return (decimal)mLines[L72].Value; }
        set { mLines[L72].Value = value; }
      }
      public decimal line73 {
        get { return (decimal)mLines[L73].Value; }
        set { mLines[L73].Value = value; }
      }
      public decimal line74 {
        get { return (decimal)mLines[L74].Value; }
        set { mLines[L74].Value = value; }
      }
      public decimal line75 {
        get { return (decimal)mLines[L75].Value; }
        set { mLines[L75].Value = value; }
      }
      public decimal line76 {
        get { return (decimal)mLines[L76].Value; }
        set { mLines[L76].Value = value; }
      }
      public decimal line77 {
        get { return (decimal)mLines[L77].Value; }
        set { mLines[L77].Value = value; }
      }
      public decimal line78 {
        get { return (decimal)mLines[L78].Value; }
        set { mLines[L78].Value = value; }
      }
      public decimal line91 {
        get { return (decimal)mLines[L91].Value; }
        set { mLines[L91].Value = value; }
      }
      public decimal line92 {
        get { return (decimal)mLines[L92].Value; }
        set { mLines[L92].Value = value; }
      }
      public decimal line93 {
        get { return (decimal)mLines[L93].Value; }
        set { mLines[L93].Value = value; }
      }
      public decimal line94 {
        get { return (decimal)mLines[L94].Value; }
        set { mLines[L94].Value = value; }
      }
      public decimal line95 {
        get { return (decimal)mLines[L95].Value; }
        set { mLines[L95].Value = value; }
      }
      public decimal line96 {
        get { return (decimal)mLines[L96].Value; }
        set { mLines[L96].Value = value; }
      }
      public decimal line97 {
        get { return (decimal)mLines[L97].Value; }
        set { mLines[L97].Value = value; }
      }
      public decimal line98 {
        get { return (decimal)mLines[L98].Value; }
        set { mLines[L98].Value = value; }
      }
      public decimal line99 {
        get { return (decimal)mLines[L99].Value; }
        set { mLines[L99].Value = value; }
      }
      public decimal line100 {
        get { return (decimal)mLines[L100].Value; }
        set { mLines[L100].Value = value; }
      }
      public decimal line110 {
        get { return (decimal)mLines[L110].Value; }
        set { mLines[L110].Value = value; }
      }
      public decimal line111 {
        get { return (decimal)mLines[L111].Value; }
        set { mLines[L111].Value = value; }
      }
      public decimal line112 {
        get { return (decimal)mLines[L112].Value; }
        set { mLines[L112].Value = value; }
      }
      public decimal line113 {
        get { return (decimal)mLines[L113].Value; }
        set { mLines[L113].Value = value; }
      }
      public decimal line114 {
        get { return (decimal)mLines[L114].Value; }
        set { mLines[L114].Value = value; }
      }
      public decimal line115 {
        get { return (decimal)mLines[L115].Value; }
        set { mLines[L115].Value = value; }
      }
      public decimal line116 {
        get { return (decimal)mLines[L116].Value; }
        set { mLines[L116].Value = value; }
      }
      public decimal line117 {
        get { return (decimal)mLines[L117].Value; }
        set { mLines[L117].Value = value; }
      }
    }
  }
}
