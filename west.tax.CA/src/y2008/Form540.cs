/*
 * Holds one filled-in copy of a 2008 California Form 540 as a fixed array of 73 FormLine entries.
 * Each entry pairs a printed line label with a description string and a value. Three parallel
 * tables define the form: the ushort index constants, the shared Descr text array and the
 * per-instance mLines array, all keyed by the same position. Generic code reaches the lines
 * through Lines, while calculation code such as TaxPackage uses the typed lineN properties. Those
 * properties cast each stored value to bool for the filing-status and circle lines and to decimal
 * for every amount line.
 */
using System;
using west.tax;

namespace west.tax.state.ca.y2008
{
    /// <summary>
    /// Marked serializable so a form can be serialized along with its package, whose TaxPackage and
    /// TaxPackageBase classes carry the same attribute; static fields such as Descr and the index
    /// constants are never part of that serialized state.
    /// </summary>
    [Serializable]
    public class Form540 : CTaxForm
    {
      /// <summary>
      /// Also the key under which TaxPackageBase stores and looks up this form in its form table,
      /// and the first name TaxPackage lists in FormNames, so changing the text changes that key.
      /// </summary>
      public static readonly string FormName = "Form 540";
      /// <summary>
      /// Returned by the Type override below.
      /// </summary>
      public static readonly string FormType = "form";
      public static readonly string FormDescr = "";
      /// <summary>
      /// Must stay equal to the number of entries in mLines and Descr, positions 0 through 72;
      /// adding a line means updating the constants, both arrays and this count together.
      /// </summary>
      public const int LineCount = 73;

    public static readonly ushort L1 = 0, L2 = 1, L3 = 2, L4 = 3, L5 = 4, L5A = 5, L6 = 6, L7 = 7, L8 = 8, L9 = 9, L10 = 10, L11 = 11, L12 = 12, L13 = 13, L14 = 14, L15 = 15, L16 = 16, L17 = 17, L18 = 18, L19 = 19, L20 = 20, L21 = 21, L22 = 22, L23 = 23, L24 = 24, L25 = 25, L26 = 26, L27 = 27, L28 = 28, L29 = 29, L30 = 30, L31 = 31, L32 = 32, L33 = 33, L34 = 34, L35 = 35, L36 = 36, L37 = 37, L38 = 38, L39 = 39, L40 = 40, L41 = 41, L42 = 42, L43 = 43, L44 = 44, L45 = 45, L46 = 46, L47 = 47, L48 = 48, L49 = 49, L60_400 = 50, L60_401 = 51, L60_402 = 52, L60_403 = 53, L60_404 = 54, L60_405 = 55, L60_406 = 56, L60_407 = 57, L60_408 = 58, L60_409 = 59, L60_410 = 60, L60_411 = 61, L60_412 = 62, L60_413 = 63, L60_414 = 64, L61 = 65, L62 = 66, L63 = 67, L64 = 68, L65 = 69, L66 = 70, L67 = 71, L68 = 72;
    /// <summary>
    /// Description text for each line, indexed by the same positions as the constants; mLines reads
    /// it by index when each form is created, so entries must keep this order. The array is static
    /// and shared by every Form540.
    /// </summary>
    public static string[] Descr = {
      "Single",
      "Married/RDP filing jointly. (see page 3)",
      "Married/RDP filing separately. Enter spouse's/RDP's SSN or ITIN above and full name here____________________________________",
      "Head of household (with qualifying person). (see page 3)",
      "Qualifying widow(er) with dependent child. Enter year spouse/RDP died __________.",
      "If your California filing status is different from your federal filing status, fill in the circle here.",
      "If someone can claim you (or your spouse/RDP) as a dependent, fill in the circle here (see page 9).",
      "Personal: If you filled in 1, 3, or 4 above, enter 1 in the box. If you filled in 2 or 5, enter 2 in the box...",
      "Blind: If you (or your spouse/RDP) are visually impaired, enter 1; if both are visually impaired, enter 2.",
      "Senior: If you (or your spouse/RDP) are 65 or older, enter 1; if both are 65 or older, enter 2.",
      "Dependents: Enter name and relationship. Do not include yourself or your spouse/RDP.______________________________________",
      "Exemption amount: Add line 7 through line 10. Transfer this amount to line 21.",
      "State wages from your Form(s) W-2, box 16 or CA Sch W-2, line 3.",
      "Enter federal adjusted gross income from Form 1040, line 37; 1040A, line 21; or 1040EZ, line 4.",
      "California adjustments - subtractions. Enter the amount from Schedule CA (540), line 37, column B.",
      "Subtract line 14 from line 13. If less than zero, enter the result in parentheses (see page 11).",
      "California adjustments and additions. Enter the amount from Schedule CA (540), line 37, column C.",
      "California adjusted gross income. Combine line 15 and line 16.",
      "Enter the larger of: Your California itemized deductions from Schedule CA (540), line 44; OR...",
      "Subtract line 18 from line 17. This is your taxable income. If less than zero, enter -0-.",
      "Tax. Fill in the circle if from ()Tax Table ()Tax Rate Schedule ()FTB 3800 ()FTB 3803.",
      "Exemption credits. Enter the amount from line 11. If your federal AGI is more than $163,187, see page 13.",
      "Subtract line 21 from line 20. If less than zero, enter -0-.",
      "Tax (see page 13). Fill in the circle if from: ()Schedule G-1 ()FTB 5870A.",
      "Add line 22 and line 23.",
      "Enter credit name____________________________code no________and amount.",
      "Enter credit name____________________________code no________and amount.",
      "To claim more than two credits (see page 14.)",
      "Nonrefundable renter's credit (see page 14).",
      "Add line 25 through line 28. These are your total credits.",
      "Subtract line 29 from line 24. If less than zero, enter -0-.",
      "Alternative minimum tax. Attach Schedule P (540).",
      "Mental Health Services Tax (see page 15).",
      "Other taxes and credit recapture (see page 15).",
      "Add line 30, line 31, line 32, and line 33. This is your total tax.",
      "Enter the amount from Side 1, line 34.",
      "California income tax withheld (see page 15).",
      "2008 CA estimated tax and other payments (see page 15).",
      "Real estate and other withholding, Forms 592-B, 593, and 594 (see page 15).",
      "Excess SDI (or VPDI) withheld. To see if you qualify (see page 15).",
      "Child and Dependent Care Expenses Credit (see page 16). Attach form FTB 3506. ___________________",
      "_________________________",
      "_________________________",
      "_________________________",
      "Add line 36, line 37, line 38, line 39, and line 43. These are your total payments (see page 16).",
      "Overpaid tax. If line 44 is more than line 35, subtract line 35 from line 44.",
      "Amount of line 45 you want applied to your 2009 estimated tax.",
      "Overpaid tax available this year. Subtract line 46 from line 45.",
      "Tax due. If line 44 is less than line 35, subtract line 44 from line 35.",
      "Use Tax. This is not a total line (see page 16).",
      "CA Seniors Special Fund (see page 60)",
      "Alzheimer's Disease/Related Disorders Fund",
      "CA Fund for Senior Citizens" ,
      "Rare and Endangered Species Preservation Program",
      "State Children's Trust Fund for the Prevention of Child Abuse",
      "CA Breast Cancer Research Fund",
      "CA Firefighters' Memorial Fund",
      "Emergency Food For Families Fund",
      "CA Peace Officer Memorial Foundation Fund",
      "CA Military Family Relief Fund",
      "CA Sea Otter Fund",
      "CA Ovarian Cancer Research Fund",
      "Municipal Shelter Spay-Neuter Fund",
      "CA Cancer Research Fund",
      "ALS/Lou Gehrig's Disease Research Fund",
      "Add code 400 through code 414. These are your total contributions.",
      "AMOUNT YOU OWE. Add line 48, line 49, and line 61 (see page 17). DO NOT SEND CASH.",
      "Interest, late return penalties, and late payment penalties.",
      "Underpayment of estimated tax. Fill in circle: ()FTB 5805 attached ()FTB 5805F attached.",
      "Total amount due (see page 18). Enclose, but do not staple, any payment.",
      "REFUND OR NO AMOUNT DUE. Subtract line 49 and line 61 from line 47 (see page 18).",
      "All or the following amount of my refund (line 66) is authorized for direct deposit...",
      "The remaining amount of my refund (line 66) is authorized for direct deposit..."
    };
      private FormLine[] mLines = {
        new FormLine("1", Descr[0], false),
        new FormLine("2", Descr[1], false),
        new FormLine("3", Descr[2], false),
        new FormLine("4", Descr[3], false),
        new FormLine("5", Descr[4], false),
        new FormLine("5A", Descr[5], false),
        new FormLine("6", Descr[6], false),
        new FormLine("7", Descr[7], 0m),
        new FormLine("8", Descr[8], 0m),
        new FormLine("9", Descr[9], 0m),
        new FormLine("10", Descr[10], 0m),
        new FormLine("11", Descr[11], 0m),
        new FormLine("12", Descr[12], 0m),
        new FormLine("13", Descr[13], 0m),
        new FormLine("14", Descr[14], 0m),
        new FormLine("15", Descr[15], 0m),
        new FormLine("16", Descr[16], 0m),
        new FormLine("17", Descr[17], 0m),
        new FormLine("18", Descr[18], 0m),
        new FormLine("19", Descr[19], 0m),
        new FormLine("20", Descr[20], 0m),
        new FormLine("21", Descr[21], 0m),
        new FormLine("22", Descr[22], 0m),
        new FormLine("23", Descr[23], 0m),
        new FormLine("24", Descr[24], 0m),
        new FormLine("25", Descr[25], 0m),
        new FormLine("26", Descr[26], 0m),
        new FormLine("27", Descr[27], 0m),
        new FormLine("28", Descr[28], 0m),
        new FormLine("29", Descr[29], 0m),
        new FormLine("30", Descr[30], 0m),
        new FormLine("31", Descr[31], 0m),
        new FormLine("32", Descr[32], 0m),
        new FormLine("33", Descr[33], 0m),
        new FormLine("34", Descr[34], 0m),
        new FormLine("35", Descr[35], 0m),
        new FormLine("36", Descr[36], 0m),
        new FormLine("37", Descr[37], 0m),
        new FormLine("38", Descr[38], 0m),
        new FormLine("39", Descr[39], 0m),
        new FormLine("40", Descr[40], 0m),
        new FormLine("41", Descr[41], 0m),
        new FormLine("42", Descr[42], 0m),
        new FormLine("43", Descr[43], 0m),
        new FormLine("44", Descr[44], 0m),
        new FormLine("45", Descr[45], 0m),
        new FormLine("46", Descr[46], 0m),
        new FormLine("47", Descr[47], 0m),
        new FormLine("48", Descr[48], 0m),
        new FormLine("49", Descr[49], 0m),
        new FormLine("60-400", Descr[50], 0m),
        new FormLine("60-401", Descr[51], 0m),
        new FormLine("60-402", Descr[52], 0m),
        new FormLine("60-403", Descr[53], 0m),
        new FormLine("60-404", Descr[54], 0m),
        new FormLine("60-405", Descr[55], 0m),
        new FormLine("60-406", Descr[56], 0m),
        new FormLine("60-407", Descr[57], 0m),
        new FormLine("60-408", Descr[58], 0m),
        new FormLine("60-409", Descr[59], 0m),
        new FormLine("60-410", Descr[60], 0m),
        new FormLine("60-411", Descr[61], 0m),
        new FormLine("60-412", Descr[62], 0m),
        new FormLine("60-413", Descr[63], 0m),
        new FormLine("60-414", Descr[64], 0m),
        new FormLine("61", Descr[65], 0m),
        new FormLine("62", Descr[66], 0m),
        new FormLine("63", Descr[67], 0m),
        new FormLine("64", Descr[68], 0m),
        new FormLine("65", Descr[69], 0m),
        new FormLine("66", Descr[70], 0m),
        new FormLine("67", Descr[71], 0m),
        new FormLine("68", Descr[72], 0m)
      };

      /// <summary>
      /// Passes the tax year 2008 to CTaxForm; TaxPackageBase.getForm creates forms through this
      /// parameterless constructor via its new() constraint.
      /// </summary>
      public Form540() : base( 2008 )
      {
      }

      public override FormLine[] Lines
      {
        // Returns the live array, not a copy, so code that edits entries through Lines changes the
        // same values the lineN properties read.
        get { return mLines; }
      }

      public override string Name
      {
        // The same string TaxPackageBase uses as this form's key.
        get { return FormName; }
      }

      public override string Type
      {
        // Always "form".
        get { return FormType; }
      }
    public bool line1 {
      get { return (bool)mLines[ L1].Value; }
      // The setter accepts only bool, so writes through this property keep the entry's type
      // consistent with the cast in the getter.
      set { mLines[ L1].Value = value; }
    }
    public bool line2 {
      get { return (bool)mLines[ L2].Value; }
      set { mLines[ L2].Value = value; }
    }
    public bool line3 {
      get { return (bool)mLines[ L3].Value; }
      set { mLines[ L3].Value = value; }
    }
    public bool line4 {
      get { return (bool)mLines[ L4].Value; }
      set { mLines[ L4].Value = value; }
    }
    public bool line5 {
      get { return (bool)mLines[ L5].Value; }
      set { mLines[ L5].Value = value; }
    }
    public bool line5A {
      get { return (bool)mLines[ L5A].Value; }
      set { mLines[ L5A].Value = value; }
    }
    public bool line6 {
      get { return (bool)mLines[ L6].Value; }
      set { mLines[ L6].Value = value; }
    }
    public decimal line7 {
      get { return (decimal)mLines[ L7].Value; }
      set { mLines[ L7].Value = value; }
    }
    public decimal line8 {
      get { return (decimal)mLines[ L8].Value; }
      set { mLines[ L8].Value = value; }
    }
    public decimal line9 {
      get { return (decimal)mLines[ L9].Value; }
      set { mLines[ L9].Value = value; }
    }
    public decimal line10 {
      get { return (decimal)mLines[ L10].Value; }
      set { mLines[ L10].Value = value; }
    }
    public decimal line11 {
      get { return (decimal)mLines[ L11].Value; }
      set { mLines[ L11].Value = value; }
    }
    public decimal line12 {
      get { return (decimal)mLines[ L12].Value; }
      set { mLines[ L12].Value = value; }
    }
    public decimal line13 {
      get { return (decimal)mLines[ L13].Value; }
      set { mLines[ L13].Value = value; }
    }
    public decimal line14 {
      get { return (decimal)mLines[ L14].Value; }
      set { mLines[ L14].Value = value; }
    }
    public decimal line15 {
      get { return (decimal)mLines[ L15].Value; }
      set { mLines[ L15].Value = value; }
    }
    public decimal line16 {
      get { return (decimal)mLines[ L16].Value; }
      set { mLines[ L16].Value = value; }
    }
    public decimal line17 {
      get { return (decimal)mLines[ L17].Value; }
      set { mLines[ L17].Value = value; }
    }
    public decimal line18 {
      get { return (decimal)mLines[ L18].Value; }
      set { mLines[ L18].Value = value; }
    }
    public decimal line19 {
      get { return (decimal)mLines[ L19].Value; }
      set { mLines[ L19].Value = value; }
    }
    public decimal line20 {
      get { return (decimal)mLines[ L20].Value; }
      set { mLines[ L20].Value = value; }
    }
    public decimal line21 {
      get { return (decimal)mLines[ L21].Value; }
      set { mLines[ L21].Value = value; }
    }
    public decimal line22 {
      get { return (decimal)mLines[ L22].Value; }
      set { mLines[ L22].Value = value; }
    }
    public decimal line23 {
      get { return (decimal)mLines[ L23].Value; }
      set { mLines[ L23].Value = value; }
    }
    public decimal line24 {
      get { return (decimal)mLines[ L24].Value; }
      set { mLines[ L24].Value = value; }
    }
    public decimal line25 {
      get { return (decimal)mLines[ L25].Value; }
      set { mLines[ L25].Value = value; }
    }
    public decimal line26 {
      get { return (decimal)mLines[ L26].Value; }
      set { mLines[ L26].Value = value; }
    }
    public decimal line27 {
      get { return (decimal)mLines[ L27].Value; }
      set { mLines[ L27].Value = value; }
    }
    public decimal line28 {
      get { return (decimal)mLines[ L28].Value; }
      set { mLines[ L28].Value = value; }
    }
    public decimal line29 {
      get { return (decimal)mLines[ L29].Value; }
      set { mLines[ L29].Value = value; }
    }
    /// <summary>
    /// TaxPackage.UsingAmt reads this line and treats any amount above zero as the return using
    /// alternative minimum tax.
    /// </summary>
    public decimal line30 {
      get { return (decimal)mLines[ L30].Value; }
      set { mLines[ L30].Value = value; }
    }
    public decimal line31 {
      get { return (decimal)mLines[ L31].Value; }
      set { mLines[ L31].Value = value; }
    }
    public decimal line32 {
      get { return (decimal)mLines[ L32].Value; }
      set { mLines[ L32].Value = value; }
    }
    public decimal line33 {
      get { return (decimal)mLines[ L33].Value; }
      set { mLines[ L33].Value = value; }
    }
    public decimal line34 {
      get { return (decimal)mLines[ L34].Value; }
      set { mLines[ L34].Value = value; }
    }
    public decimal line35 {
      get { return (decimal)mLines[ L35].Value; }
      set { mLines[ L35].Value = value; }
    }
    public decimal line36 {
      get { return (decimal)mLines[ L36].Value; }
      set { mLines[ L36].Value = value; }
    }
    public decimal line37 {
      get { return (decimal)mLines[ L37].Value; }
      set { mLines[ L37].Value = value; }
    }
    public decimal line38 {
      get { return (decimal)mLines[ L38].Value; }
      set { mLines[ L38].Value = value; }
    }
    public decimal line39 {
      get { return (decimal)mLines[ L39].Value; }
      set { mLines[ L39].Value = value; }
    }
    public decimal line40 {
      get { return (decimal)mLines[ L40].Value; }
      set { mLines[ L40].Value = value; }
    }
    public decimal line41 {
      get { return (decimal)mLines[ L41].Value; }
      set { mLines[ L41].Value = value; }
    }
    public decimal line42 {
      get { return (decimal)mLines[ L42].Value; }
      set { mLines[ L42].Value = value; }
    }
    public decimal line43 {
      get { return (decimal)mLines[ L43].Value; }
      set { mLines[ L43].Value = value; }
    }
    public decimal line44 {
      get { return (decimal)mLines[ L44].Value; }
      set { mLines[ L44].Value = value; }
    }
    public decimal line45 {
      get { return (decimal)mLines[ L45].Value; }
      set { mLines[ L45].Value = value; }
    }
    public decimal line46 {
      get { return (decimal)mLines[ L46].Value; }
      set { mLines[ L46].Value = value; }
    }
    public decimal line47 {
      get { return (decimal)mLines[ L47].Value; }
      set { mLines[ L47].Value = value; }
    }
    /// <summary>
    /// TaxPackage.IncomeTax and IncomeTaxDue both scale this line by Multiplier, so it drives the
    /// income tax figure written to the computation details.
    /// </summary>
    public decimal line48 {
      get { return (decimal)mLines[ L48].Value; }
      set { mLines[ L48].Value = value; }
    }
    public decimal line49 {
      get { return (decimal)mLines[ L49].Value; }
      set { mLines[ L49].Value = value; }
    }
    /// <summary>
    /// Contribution codes 400 to 414 occupy positions 50 to 64; each property name keeps the
    /// printed code. Example: line60_407 reads mLines[57], labelled "60-407".
    /// </summary>
    public decimal line60_400 {
      get { return (decimal)mLines[ L60_400].Value; }
      set { mLines[ L60_400].Value = value; }
    }
    public decimal line60_401 {
      get { return (decimal)mLines[ L60_401].Value; }
      set { mLines[ L60_401].Value = value; }
    }
    public decimal line60_402 {
      get { return (decimal)mLines[ L60_402].Value; }
      set { mLines[ L60_402].Value = value; }
    }
    public decimal line60_403 {
      get { return (decimal)mLines[ L60_403].Value; }
      set { mLines[ L60_403].Value = value; }
    }
    public decimal line60_404 {
      get { return (decimal)mLines[ L60_404].Value; }
      set { mLines[ L60_404].Value = value; }
    }
    public decimal line60_405 {
      get { return (decimal)mLines[ L60_405].Value; }
      set { mLines[ L60_405].Value = value; }
    }
    public decimal line60_406 {
      get { return (decimal)mLines[ L60_406].Value; }
      set { mLines[ L60_406].Value = value; }
    }
    public decimal line60_407 {
      get { return (decimal)mLines[ L60_407].Value; }
      set { mLines[ L60_407].Value = value; }
    }
    public decimal line60_408 {
      get { return (decimal)mLines[ L60_408].Value; }
      set { mLines[ L60_408].Value = value; }
    }
    public decimal line60_409 {
      get { return (decimal)mLines[ L60_409].Value; }
      set { mLines[ L60_409].Value = value; }
    }
    public decimal line60_410 {
      get { return (decimal)mLines[ L60_410].Value; }
      set { mLines[ L60_410].Value = value; }
    }
    public decimal line60_411 {
      get { return (decimal)mLines[ L60_411].Value; }
      set { mLines[ L60_411].Value = value; }
    }
    public decimal line60_412 {
      get { return (decimal)mLines[ L60_412].Value; }
      set { mLines[ L60_412].Value = value; }
    }
    public decimal line60_413 {
      get { return (decimal)mLines[ L60_413].Value; }
      set { mLines[ L60_413].Value = value; }
    }
    public decimal line60_414 {
      get { return (decimal)mLines[ L60_414].Value; }
      set { mLines[ L60_414].Value = value; }
    }
    /// <summary>
    /// First line after the contribution codes. It sits at position 65, not 61, so from here on
    /// each position is four more than the printed line number.
    /// </summary>
    public decimal line61 {
      get { return (decimal)mLines[ L61].Value; }
      set { mLines[ L61].Value = value; }
    }
    public decimal line62 {
      get { return (decimal)mLines[ L62].Value; }
      set { mLines[ L62].Value = value; }
    }
    public decimal line63 {
      get { return (decimal)mLines[ L63].Value; }
      set { mLines[ L63].Value = value; }
    }
    public decimal line64 {
      get { return (decimal)mLines[ L64].Value; }
      set { mLines[ L64].Value = value; }
    }
    public decimal line65 {
      get { return (decimal)mLines[ L65].Value; }
      set { mLines[ L65].Value = value; }
    }
    public decimal line66 {
      get { return (decimal)mLines[ L66].Value; }
      set { mLines[ L66].Value = value; }
    }
    public decimal line67 {
      get { return (decimal)mLines[ L67].Value; }
      set { mLines[ L67].Value = value; }
    }
    /// <summary>
    /// Last line, at position 72, which is LineCount minus one.
    /// </summary>
    public decimal line68 {
      get { return (decimal)mLines[ L68].Value; }
      set { mLines[ L68].Value = value; }
    }
    }
}
