using System;

namespace west.tax.state.ca.y2012
{
  [Serializable]
  ///<summary>
  ///California Resident Income Tax Return
  ///</summary>
  public class Form540 : CTaxForm
  {
    #pragma warning disable 1591
    /// <summary>
    /// Must equal the number of entries in mLines and in Descr (78). The index constants run from 0
    /// to 77, so a mismatch shows up as an IndexOutOfRangeException or as lines with no typed
    /// property.
    /// </summary>
    public const int LineCount = 78;

    ///<summary>
    ///Form540 ID.
    ///</summary>
    public static readonly string FormId = "Form540";

    ///<summary>
    ///California Resident Income Tax Return.
    ///</summary>
    public static readonly string FormName = "California Resident Income Tax Return";

    ///<summary>
    ///form
    ///</summary>
    public static readonly string FormType = "form";

    /// <summary>
    /// Form Description.
    /// </summary>
    public static readonly string FormDescr = @"";

    /// <summary>
    /// Each constant is a position in mLines and Descr, not the printed line number. Form lines 20
    /// to 30, 37 to 39 and others do not exist, so positions stay dense (L31 is 19, L400 is 48).
    /// Inserting a line means renumbering every constant after it.
    /// </summary>
    public static readonly ushort L1  =  0;
    public static readonly ushort L2  =  1;
    public static readonly ushort L3  =  2;
    public static readonly ushort L4  =  3;
    public static readonly ushort L5  =  4;
    public static readonly ushort L6  =  5;
    public static readonly ushort L7  =  6;
    public static readonly ushort L8  =  7;
    public static readonly ushort L9  =  8;
    public static readonly ushort L10  =  9;
    public static readonly ushort L11  =  10;
    public static readonly ushort L12  =  11;
    public static readonly ushort L13  =  12;
    public static readonly ushort L14  =  13;
    public static readonly ushort L15  =  14;
    public static readonly ushort L16  =  15;
    public static readonly ushort L17  =  16;
    public static readonly ushort L18  =  17;
    public static readonly ushort L19  =  18;
    public static readonly ushort L31  =  19;
    public static readonly ushort L32  =  20;
    public static readonly ushort L33  =  21;
    public static readonly ushort L34  =  22;
    public static readonly ushort L35  =  23;
    public static readonly ushort L36  =  24;
    public static readonly ushort L40  =  25;
    public static readonly ushort L41  =  26;
    public static readonly ushort L42  =  27;
    public static readonly ushort L43  =  28;
    public static readonly ushort L44  =  29;
    public static readonly ushort L45  =  30;
    public static readonly ushort L46  =  31;
    public static readonly ushort L47  =  32;
    public static readonly ushort L48  =  33;
    public static readonly ushort L61  =  34;
    public static readonly ushort L62  =  35;
    public static readonly ushort L63  =  36;
    public static readonly ushort L64  =  37;
    public static readonly ushort L71  =  38;
    public static readonly ushort L72  =  39;
    public static readonly ushort L73  =  40;
    public static readonly ushort L74  =  41;
    public static readonly ushort L75  =  42;
    public static readonly ushort L91  =  43;
    public static readonly ushort L92  =  44;
    public static readonly ushort L93  =  45;
    public static readonly ushort L94  =  46;
    public static readonly ushort L95  =  47;
    public static readonly ushort L400  =  48;
    public static readonly ushort L401  =  49;
    public static readonly ushort L402  =  50;
    public static readonly ushort L403  =  51;
    public static readonly ushort L404  =  52;
    public static readonly ushort L405  =  53;
    public static readonly ushort L406  =  54;
    public static readonly ushort L407  =  55;
    public static readonly ushort L408  =  56;
    public static readonly ushort L410  =  57;
    public static readonly ushort L412  =  58;
    public static readonly ushort L413  =  59;
    public static readonly ushort L414  =  60;
    public static readonly ushort L415  =  61;
    public static readonly ushort L416  =  62;
    public static readonly ushort L417  =  63;
    public static readonly ushort L418  =  64;
    public static readonly ushort L419  =  65;
    public static readonly ushort L420  =  66;
    public static readonly ushort L421  =  67;
    public static readonly ushort L422  =  68;
    public static readonly ushort L423  =  69;
    /// <summary>
    /// Lines 110 to 117 sit after the contribution codes 400 to 423 in storage (positions 70 to
    /// 77). Sorting by position therefore does not sort by printed number.
    /// </summary>
    public static readonly ushort L110  =  70;
    public static readonly ushort L111  =  71;
    public static readonly ushort L112  =  72;
    public static readonly ushort L113  =  73;
    public static readonly ushort L114  =  74;
    public static readonly ushort L115  =  75;
    public static readonly ushort L116  =  76;
    public static readonly ushort L117  =  77;

    /// <summary>
    /// Indexed by the same positions as mLines. The comments inside the array give printed line
    /// numbers, not positions. The array is public and writable, and mLines copies from it in each
    /// form's field initializer, so a change to an entry affects forms created afterwards.
    /// </summary>
    public static string[] Descr = new string[] {
      /*  1 */"Single",
      /*  2 */"Married/RDP filing jointly. (see page 3)",
      /*  3 */"Married/RDP filing separately. Enter spouse's/RDP's SSN or ITIN above and full name here_________",
      /*  4 */"Head of household (with qualifying person). (see page 3)",
      /*  5 */"Qualifying widow(er) with dependent child. Enter year spouse/RDP died _____",
      /*  6 */"If someone can claim you (or your spouse/RDP) as a dependent, check the box here (see page 7)",
      /*  7 */"Personal: If you filled in 1, 3, or 4 above, enter 1 in the box. If you filled in 2 or 5, enter 2...",
      /*  8 */"Blind: If you (or your spouse/RDP) are visually impaired, enter 1; if both are visually impaired, enter 2",
      /*  9 */"Senior: If you (or your spouse/RDP) are 65 or older, enter 1; if both are 65 or older, enter 2",
      /* 10 */"Dependents: Enter name and relationship. Do not include yourself or your spouse/RDP.______________________",
      /* 11 */"Exemption amount: Add line 7 through line 10. Transfer this amount to line 32",
      /* 12 */"State wages from your Form(s) W-2, box 16",
      /* 13 */"Enter federal adjusted gross income from Form 1040, line 37; 1040A, line 21; or 1040EZ, line 4",
      /* 14 */"California adjustments - subtractions. Enter the amount from Schedule CA (540), line 37, column B.",
      /* 15 */"Subtract line 14 from line 13. If less than zero, enter the result in parentheses (see page 9)",
      /* 16 */"California adjustments - additions. Enter the amount from Schedule CA (540), line 37, column C",
      /* 17 */"California adjusted gross income. Combine line 15 and line 16",
      /* 18 */"Enter the larger of: Your California itemized deductions from Schedule CA (540), line 44; OR...",
      /* 19 */"Subtract line 18 from line 17. This is your taxable income. If less than zero, enter -0-",
      /* 31 */"Tax. Fill in the circle if from ()Tax Table ()Tax Rate Schedule ()FTB 3800 ()FTB 3803",
      /* 32 */"Exemption credits. Enter the amount from line 11. If your federal AGI is more than $169,730, see page 10",
      /* 33 */"Subtract line 32 from line 31. If less than zero, enter -0-",
      /* 34 */"Tax (see page 11). Fill in the circle if from: ()Schedule G-1 ()FTB 5870A",
      /* 35 */"Add line 33 and line 34",
      /* 36 */"Enter the amount from Side 1, line 35",
      /* 40 */"Nonrefundable Child and Dependent Care Expenses Credit (see page 11). Attach form FTB3506",
      /* 41 */"New jobs credit, amount generated (see page 11)",
      /* 42 */"New jobs credit, amount claimed (see page 11)",
      /* 43 */"Enter credit name____________________________code no________and amount",
      /* 44 */"Enter credit name____________________________code no________and amount",
      /* 45 */"To claim more than two credits (see page 12) Attach Schedule P(540)",
      /* 46 */"Nonrefundable renter's credit (see page 12)",
      /* 47 */"Add line 40 and line 42 through line 46. These are your total credits",
      /* 48 */"Subtract line 47 from line 36. If less than zero, enter -0-",
      /* 61 */"Alternative minimum tax. Attach Schedule P (540)",
      /* 62 */"Mental Health Services Tax (see page 13)",
      /* 63 */"Other taxes and credit recapture (see page 13)",
      /* 64 */"Add line 48, line 61, line 62, and line 63. This is your total tax",
      /* 71 */"California income tax withheld (see page 13)",
      /* 72 */"2012 CA estimated tax and other payments (see page 13)",
      /* 73 */"Real estate and other withholding (see page 13)",
      /* 74 */"Excess SDI (or VPDI) withheld (see page 13)",
      /* 75 */"Add line 71, line 72, line 73, and line 74. These are your total payments (see page 14)",
      /* 91 */"Overpaid tax. If line 75 is more than line 64, subtract line 64 from line 75",
      /* 92 */"Amount of line 91 you want applied to your 2013 estimated tax",
      /* 93 */"Overpaid tax available this year. Subtract line 92 from line 91",
      /* 94 */"Tax due. If line 75 is less than line 64, subtract line 75 from line 64",
      /* 95 */"Use Tax. This is not a total line (see page 14)",
      /* 400 */"California Seniors Special Fund (see page 23)",
      /* 401 */"Alzheimer's Disease/Related Disorders Fund",
      /* 402 */"California Fund for Senior Citizens",
      /* 403 */"Rare and Endangered Species Preservation Program",
      /* 404 */"State Children's Trust Fund for the Prevention of Child Abuse",
      /* 405 */"California Breast Cancer Research Fund",
      /* 406 */"California Firefighters' Memorial Fund",
      /* 407 */"Emergency Food For Families Fund",
      /* 408 */"California Peace Officer Memorial Foundation Fund",
      /* 410 */"California Sea Otter Fund",
      /* 412 */"Municipal Shelter Spay-Neuter Fund",
      /* 413 */"California Cancer Research Fund",
      /* 414 */"ALS/Lou Gehrig's Disease Research Fund",
      /* 415 */"Arts Council Fund",
      /* 416 */"California Police Activities League (CALPAL) Fund",
      /* 417 */"California Veterans Homes Fund",
      /* 418 */"Safely Surrendered Baby Fund",
      /* 419 */"Child Victims of Human Trafficking Fund",
      /* 420 */"California YMCA Youth and Government Fund",
      /* 421 */"California Youth Leadership Fund",
      /* 422 */"School Supplies for Homeless Children Fund ",
      /* 423 */"State Parks Protection Fund/Parks Pass Purchase",
      /* 110 */"Add code 400 through code 423. This is your total contribution",
      /* 111 */"AMOUNT YOU OWE. Add line 94, line 95, and line 110 (see page 15). Do not send cash",
      /* 112 */"Interest, late return penalties, and late payment penalties",
      /* 113 */"Underpayment of estimated tax. Fill in circle: ()FTB 5805 attached ()FTB 5805F attached",
      /* 114 */"Total amount due (see page 16). Enclose, but do not staple, any payment",
      /* 115 */"REFUND OR NO AMOUNT DUE. Subtract line 95 and line 110 from line 93 (see page 16)",
      /* 116 */"All or the following amount of my refund (line 115) is authorized for direct deposit...",
      /* 117 */"The remaining amount of my refund (line 115) is authorized for direct deposit...",
    };

    /// <summary>
    /// The field initializer for mLines runs before this base constructor call, so Lines already
    /// returns a filled array even if the base constructor uses it.
    /// </summary>
    public Form540() : base(@"Form540", 2012)
    {
    }

    /// <summary>
    /// Returns the live array, not a copy. Callers that write to an element's Value change this
    /// form directly, bypassing the typed properties and their casts.
    /// </summary>
    public override west.tax.FormLine[] Lines {
      get {
        return mLines;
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

    public override string Id {
      get {
        return FormId;
      }
    }

    #region properties
    ///<summary>
    ///Single
    ///</summary>
    public bool line1 {
      // Unboxing requires the stored object to be exactly a bool. Anything else written through
      // Lines, such as a string from a loader, throws InvalidCastException here.
      get { 
        return (bool)mLines[L1].Value;
      }
      set {
        // Boxes the bool so the line keeps the type the getter unboxes.
        mLines[L1].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Married/RDP filing jointly. (see page 3)
    ///</summary>
    public bool line2 {
      get { 
        return (bool)mLines[L2].Value;
      }
      set {
        mLines[L2].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Married/RDP filing separately. Enter spouse's/RDP's SSN or ITIN above and full name here_________
    ///</summary>
    public bool line3 {
      get { 
        return (bool)mLines[L3].Value;
      }
      set {
        mLines[L3].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Head of household (with qualifying person). (see page 3)
    ///</summary>
    public bool line4 {
      get { 
        return (bool)mLines[L4].Value;
      }
      set {
        mLines[L4].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Qualifying widow(er) with dependent child. Enter year spouse/RDP died _____
    ///</summary>
    public bool line5 {
      get { 
        return (bool)mLines[L5].Value;
      }
      set {
        mLines[L5].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///If someone can claim you (or your spouse/RDP) as a dependent, check the box here (see page 7)
    ///</summary>
    public bool line6 {
      get { 
        return (bool)mLines[L6].Value;
      }
      set {
        mLines[L6].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Personal: If you filled in 1, 3, or 4 above, enter 1 in the box. If you filled in 2 or 5, enter 2...
    ///</summary>
    public decimal line7 {
      // Unboxing requires exactly a decimal. A boxed int or double stored through Lines throws
      // InvalidCastException, even though it would convert implicitly.
      get { 
        return (decimal)mLines[L7].Value;
      }
      set {
        // Storing through this setter keeps the value a boxed decimal, which the getter requires.
        // The description expects a count of 0, 1 or 2 here, but any decimal is accepted.
        mLines[L7].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Blind: If you (or your spouse/RDP) are visually impaired, enter 1; if both are visually impaired, enter 2
    ///</summary>
    public decimal line8 {
      get { 
        return (decimal)mLines[L8].Value;
      }
      set {
        mLines[L8].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Senior: If you (or your spouse/RDP) are 65 or older, enter 1; if both are 65 or older, enter 2
    ///</summary>
    public decimal line9 {
      get { 
        return (decimal)mLines[L9].Value;
      }
      set {
        mLines[L9].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Dependents: Enter name and relationship. Do not include yourself or your spouse/RDP.______________________
    ///</summary>
    public decimal line10 {
      // Stored as a decimal amount even though the printed line also asks for names. Only the
      // number is kept.
      get { 
        return (decimal)mLines[L10].Value;
      }
      set {
        mLines[L10].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Exemption amount: Add line 7 through line 10. Transfer this amount to line 32
    ///</summary>
    public decimal line11 {
      // The description makes this the sum of lines 7 to 10, for example 1 + 1 + 0 + 2 = 4.
      // Nothing here computes it; the caller must keep it in step, and line 32 repeats it.
      get { 
        return (decimal)mLines[L11].Value;
      }
      set {
        mLines[L11].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///State wages from your Form(s) W-2, box 16
    ///</summary>
    public decimal line12 {
      get { 
        return (decimal)mLines[L12].Value;
      }
      set {
        mLines[L12].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Enter federal adjusted gross income from Form 1040, line 37; 1040A, line 21; or 1040EZ, line 4
    ///</summary>
    public decimal line13 {
      get { 
        return (decimal)mLines[L13].Value;
      }
      set {
        mLines[L13].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///California adjustments - subtractions. Enter the amount from Schedule CA (540), line 37, column B.
    ///</summary>
    public decimal line14 {
      get { 
        return (decimal)mLines[L14].Value;
      }
      set {
        mLines[L14].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Subtract line 14 from line 13. If less than zero, enter the result in parentheses (see page 9)
    ///</summary>
    public decimal line15 {
      // The description allows a negative result, for example 40,000 − 55,000 = −15,000. Decimal
      // stores the sign, so nothing clamps at zero here.
      get { 
        return (decimal)mLines[L15].Value;
      }
      set {
        mLines[L15].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///California adjustments - additions. Enter the amount from Schedule CA (540), line 37, column C
    ///</summary>
    public decimal line16 {
      get { 
        return (decimal)mLines[L16].Value;
      }
      set {
        mLines[L16].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///California adjusted gross income. Combine line 15 and line 16
    ///</summary>
    public decimal line17 {
      get { 
        return (decimal)mLines[L17].Value;
      }
      set {
        mLines[L17].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Enter the larger of: Your California itemized deductions from Schedule CA (540), line 44; OR...
    ///</summary>
    public decimal line18 {
      get { 
        return (decimal)mLines[L18].Value;
      }
      set {
        mLines[L18].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Subtract line 18 from line 17. This is your taxable income. If less than zero, enter -0-
    ///</summary>
    public decimal line19 {
      // Per the description, the result is floored at zero, unlike line 15. For example, 20,000 −
      // 25,000 gives 0, not −5,000. The floor is the caller's job, since this setter stores
      // whatever it is given.
      get { 
        return (decimal)mLines[L19].Value;
      }
      set {
        mLines[L19].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Tax. Fill in the circle if from ()Tax Table ()Tax Rate Schedule ()FTB 3800 ()FTB 3803
    ///</summary>
    public decimal line31 {
      get { 
        return (decimal)mLines[L31].Value;
      }
      set {
        mLines[L31].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Exemption credits. Enter the amount from line 11. If your federal AGI is more than $169,730, see page 10
    ///</summary>
    public decimal line32 {
      get { 
        return (decimal)mLines[L32].Value;
      }
      set {
        mLines[L32].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Subtract line 32 from line 31. If less than zero, enter -0-
    ///</summary>
    public decimal line33 {
      // Floored at zero per the description. For example, tax 300 less credits 400 gives 0.
      get { 
        return (decimal)mLines[L33].Value;
      }
      set {
        mLines[L33].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Tax (see page 11). Fill in the circle if from: ()Schedule G-1 ()FTB 5870A
    ///</summary>
    public decimal line34 {
      get { 
        return (decimal)mLines[L34].Value;
      }
      set {
        mLines[L34].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Add line 33 and line 34
    ///</summary>
    public decimal line35 {
      get { 
        return (decimal)mLines[L35].Value;
      }
      set {
        mLines[L35].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Enter the amount from Side 1, line 35
    ///</summary>
    public decimal line36 {
      get { 
        return (decimal)mLines[L36].Value;
      }
      set {
        mLines[L36].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Nonrefundable Child and Dependent Care Expenses Credit (see page 11). Attach form FTB3506
    ///</summary>
    public decimal line40 {
      get { 
        return (decimal)mLines[L40].Value;
      }
      set {
        mLines[L40].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///New jobs credit, amount generated (see page 11)
    ///</summary>
    public decimal line41 {
      get { 
        return (decimal)mLines[L41].Value;
      }
      set {
        mLines[L41].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///New jobs credit, amount claimed (see page 11)
    ///</summary>
    public decimal line42 {
      get { 
        return (decimal)mLines[L42].Value;
      }
      set {
        mLines[L42].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Enter credit name____________________________code no________and amount
    ///</summary>
    public decimal line43 {
      get { 
        return (decimal)mLines[L43].Value;
      }
      set {
        mLines[L43].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Enter credit name____________________________code no________and amount
    ///</summary>
    public decimal line44 {
      get { 
        return (decimal)mLines[L44].Value;
      }
      set {
        mLines[L44].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///To claim more than two credits (see page 12) Attach Schedule P(540)
    ///</summary>
    public decimal line45 {
      get { 
        return (decimal)mLines[L45].Value;
      }
      set {
        mLines[L45].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Nonrefundable renter's credit (see page 12)
    ///</summary>
    public decimal line46 {
      get { 
        return (decimal)mLines[L46].Value;
      }
      set {
        mLines[L46].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Add line 40 and line 42 through line 46. These are your total credits
    ///</summary>
    public decimal line47 {
      // Per the description, this sums line 40 and lines 42 to 46, deliberately leaving out line
      // 41. Line 41 is the amount generated, while line 42 is the amount claimed.
      get { 
        return (decimal)mLines[L47].Value;
      }
      set {
        mLines[L47].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Subtract line 47 from line 36. If less than zero, enter -0-
    ///</summary>
    public decimal line48 {
      // Floored at zero. For example, 1,200 − 1,500 gives 0.
      get { 
        return (decimal)mLines[L48].Value;
      }
      set {
        mLines[L48].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Alternative minimum tax. Attach Schedule P (540)
    ///</summary>
    public decimal line61 {
      get { 
        return (decimal)mLines[L61].Value;
      }
      set {
        mLines[L61].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Mental Health Services Tax (see page 13)
    ///</summary>
    public decimal line62 {
      get { 
        return (decimal)mLines[L62].Value;
      }
      set {
        mLines[L62].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Other taxes and credit recapture (see page 13)
    ///</summary>
    public decimal line63 {
      get { 
        return (decimal)mLines[L63].Value;
      }
      set {
        mLines[L63].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Add line 48, line 61, line 62, and line 63. This is your total tax
    ///</summary>
    public decimal line64 {
      // Total tax is the sum of lines 48, 61, 62 and 63. Lines 91 and 94 compare this value with
      // line 75.
      get { 
        return (decimal)mLines[L64].Value;
      }
      set {
        mLines[L64].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///California income tax withheld (see page 13)
    ///</summary>
    public decimal line71 {
      get { 
        return (decimal)mLines[L71].Value;
      }
      set {
        mLines[L71].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///2012 CA estimated tax and other payments (see page 13)
    ///</summary>
    public decimal line72 {
      get { 
        return (decimal)mLines[L72].Value;
      }
      set {
        mLines[L72].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Real estate and other withholding (see page 13)
    ///</summary>
    public decimal line73 {
      get { 
        return (decimal)mLines[L73].Value;
      }
      set {
        mLines[L73].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Excess SDI (or VPDI) withheld (see page 13)
    ///</summary>
    public decimal line74 {
      get { 
        return (decimal)mLines[L74].Value;
      }
      set {
        mLines[L74].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Add line 71, line 72, line 73, and line 74. These are your total payments (see page 14)
    ///</summary>
    public decimal line75 {
      get { 
        return (decimal)mLines[L75].Value;
      }
      set {
        mLines[L75].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Overpaid tax. If line 75 is more than line 64, subtract line 64 from line 75
    ///</summary>
    public decimal line91 {
      // Only one of lines 91 and 94 should be nonzero. For example, payments 5,000 against tax
      // 4,200 gives 800 here and 0 on line 94.
      get { 
        return (decimal)mLines[L91].Value;
      }
      set {
        mLines[L91].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Amount of line 91 you want applied to your 2013 estimated tax
    ///</summary>
    public decimal line92 {
      get { 
        return (decimal)mLines[L92].Value;
      }
      set {
        mLines[L92].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Overpaid tax available this year. Subtract line 92 from line 91
    ///</summary>
    public decimal line93 {
      // For example, 800 overpaid less 300 applied to next year's estimate gives 500.
      get { 
        return (decimal)mLines[L93].Value;
      }
      set {
        mLines[L93].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Tax due. If line 75 is less than line 64, subtract line 75 from line 64
    ///</summary>
    public decimal line94 {
      // The mirror of line 91. For example, payments 3,000 against tax 4,200 gives 1,200 here and
      // 0 on line 91.
      get { 
        return (decimal)mLines[L94].Value;
      }
      set {
        mLines[L94].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Use Tax. This is not a total line (see page 14)
    ///</summary>
    public decimal line95 {
      get { 
        return (decimal)mLines[L95].Value;
      }
      set {
        mLines[L95].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///California Seniors Special Fund (see page 23)
    ///</summary>
    public decimal line400 {
      get { 
        return (decimal)mLines[L400].Value;
      }
      set {
        mLines[L400].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Alzheimer's Disease/Related Disorders Fund
    ///</summary>
    public decimal line401 {
      get { 
        return (decimal)mLines[L401].Value;
      }
      set {
        mLines[L401].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///California Fund for Senior Citizens
    ///</summary>
    public decimal line402 {
      get { 
        return (decimal)mLines[L402].Value;
      }
      set {
        mLines[L402].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Rare and Endangered Species Preservation Program
    ///</summary>
    public decimal line403 {
      get { 
        return (decimal)mLines[L403].Value;
      }
      set {
        mLines[L403].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///State Children's Trust Fund for the Prevention of Child Abuse
    ///</summary>
    public decimal line404 {
      get { 
        return (decimal)mLines[L404].Value;
      }
      set {
        mLines[L404].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///California Breast Cancer Research Fund
    ///</summary>
    public decimal line405 {
      get { 
        return (decimal)mLines[L405].Value;
      }
      set {
        mLines[L405].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///California Firefighters' Memorial Fund
    ///</summary>
    public decimal line406 {
      get { 
        return (decimal)mLines[L406].Value;
      }
      set {
        mLines[L406].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Emergency Food For Families Fund
    ///</summary>
    public decimal line407 {
      get { 
        return (decimal)mLines[L407].Value;
      }
      set {
        mLines[L407].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///California Peace Officer Memorial Foundation Fund
    ///</summary>
    public decimal line408 {
      get { 
        return (decimal)mLines[L408].Value;
      }
      set {
        mLines[L408].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///California Sea Otter Fund
    ///</summary>
    public decimal line410 {
      get { 
        return (decimal)mLines[L410].Value;
      }
      set {
        mLines[L410].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Municipal Shelter Spay-Neuter Fund
    ///</summary>
    public decimal line412 {
      get { 
        return (decimal)mLines[L412].Value;
      }
      set {
        mLines[L412].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///California Cancer Research Fund
    ///</summary>
    public decimal line413 {
      get { 
        return (decimal)mLines[L413].Value;
      }
      set {
        mLines[L413].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///ALS/Lou Gehrig's Disease Research Fund
    ///</summary>
    public decimal line414 {
      get { 
        return (decimal)mLines[L414].Value;
      }
      set {
        mLines[L414].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Arts Council Fund
    ///</summary>
    public decimal line415 {
      get { 
        return (decimal)mLines[L415].Value;
      }
      set {
        mLines[L415].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///California Police Activities League (CALPAL) Fund
    ///</summary>
    public decimal line416 {
      get { 
        return (decimal)mLines[L416].Value;
      }
      set {
        mLines[L416].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///California Veterans Homes Fund
    ///</summary>
    public decimal line417 {
      get { 
        return (decimal)mLines[L417].Value;
      }
      set {
        mLines[L417].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Safely Surrendered Baby Fund
    ///</summary>
    public decimal line418 {
      get { 
        return (decimal)mLines[L418].Value;
      }
      set {
        mLines[L418].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Child Victims of Human Trafficking Fund
    ///</summary>
    public decimal line419 {
      get { 
        return (decimal)mLines[L419].Value;
      }
      set {
        mLines[L419].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///California YMCA Youth and Government Fund
    ///</summary>
    public decimal line420 {
      get { 
        return (decimal)mLines[L420].Value;
      }
      set {
        mLines[L420].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///California Youth Leadership Fund
    ///</summary>
    public decimal line421 {
      get { 
        return (decimal)mLines[L421].Value;
      }
      set {
        mLines[L421].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///School Supplies for Homeless Children Fund
    ///</summary>
    public decimal line422 {
      get { 
        return (decimal)mLines[L422].Value;
      }
      set {
        mLines[L422].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///State Parks Protection Fund/Parks Pass Purchase
    ///</summary>
    public decimal line423 {
      get { 
        return (decimal)mLines[L423].Value;
      }
      set {
        mLines[L423].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Add code 400 through code 423. This is your total contribution
    ///</summary>
    public decimal line110 {
      // The description's sum covers every contribution line 400 to 423. Codes 409 and 411 have no
      // line, so there are 22 terms.
      get { 
        return (decimal)mLines[L110].Value;
      }
      set {
        mLines[L110].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///AMOUNT YOU OWE. Add line 94, line 95, and line 110 (see page 15). Do not send cash
    ///</summary>
    public decimal line111 {
      get { 
        return (decimal)mLines[L111].Value;
      }
      set {
        mLines[L111].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Interest, late return penalties, and late payment penalties
    ///</summary>
    public decimal line112 {
      get { 
        return (decimal)mLines[L112].Value;
      }
      set {
        mLines[L112].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Underpayment of estimated tax. Fill in circle: ()FTB 5805 attached ()FTB 5805F attached
    ///</summary>
    public decimal line113 {
      get { 
        return (decimal)mLines[L113].Value;
      }
      set {
        mLines[L113].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///Total amount due (see page 16). Enclose, but do not staple, any payment
    ///</summary>
    public decimal line114 {
      get { 
        return (decimal)mLines[L114].Value;
      }
      set {
        mLines[L114].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///REFUND OR NO AMOUNT DUE. Subtract line 95 and line 110 from line 93 (see page 16)
    ///</summary>
    public decimal line115 {
      // For example, 500 available less use tax 20 less contributions 30 gives 480.
      get { 
        return (decimal)mLines[L115].Value;
      }
      set {
        mLines[L115].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///All or the following amount of my refund (line 115) is authorized for direct deposit...
    ///</summary>
    public decimal line116 {
      // Lines 116 and 117 split the line 115 refund. Under the descriptions they should add up to
      // no more than line 115, and nothing here checks it.
      get { 
        return (decimal)mLines[L116].Value;
      }
      set {
        mLines[L116].Value = (System.Object)value;
      }
    }
    ///<summary>
    ///The remaining amount of my refund (line 115) is authorized for direct deposit...
    ///</summary>
    public decimal line117 {
      get { 
        return (decimal)mLines[L117].Value;
      }
      set {
        mLines[L117].Value = (System.Object)value;
      }
    }
    #endregion properties

    /// <summary>
    /// Each form instance gets its own array of lines, so two returns never share values. The array
    /// order is the contract for every index constant above: entry N must be the line whose
    /// constant holds N, and its Descr index must also be N. Lines 1 to 6 start as boxed false and
    /// every other line as boxed 0m. Those initial types decide which property casts succeed.
    /// </summary>
    private west.tax.FormLine[] mLines = new west.tax.FormLine[] {
        new west.tax.FormLine("1",Descr[ 0],false),
        new west.tax.FormLine("2",Descr[ 1],false),
        new west.tax.FormLine("3",Descr[ 2],false),
        new west.tax.FormLine("4",Descr[ 3],false),
        new west.tax.FormLine("5",Descr[ 4],false),
        new west.tax.FormLine("6",Descr[ 5],false),
        new west.tax.FormLine("7",Descr[ 6],0m),
        new west.tax.FormLine("8",Descr[ 7],0m),
        new west.tax.FormLine("9",Descr[ 8],0m),
        new west.tax.FormLine("10",Descr[ 9],0m),
        new west.tax.FormLine("11",Descr[ 10],0m),
        new west.tax.FormLine("12",Descr[ 11],0m),
        new west.tax.FormLine("13",Descr[ 12],0m),
        new west.tax.FormLine("14",Descr[ 13],0m),
        new west.tax.FormLine("15",Descr[ 14],0m),
        new west.tax.FormLine("16",Descr[ 15],0m),
        new west.tax.FormLine("17",Descr[ 16],0m),
        new west.tax.FormLine("18",Descr[ 17],0m),
        new west.tax.FormLine("19",Descr[ 18],0m),
        new west.tax.FormLine("31",Descr[ 19],0m),
        new west.tax.FormLine("32",Descr[ 20],0m),
        new west.tax.FormLine("33",Descr[ 21],0m),
        new west.tax.FormLine("34",Descr[ 22],0m),
        new west.tax.FormLine("35",Descr[ 23],0m),
        new west.tax.FormLine("36",Descr[ 24],0m),
        new west.tax.FormLine("40",Descr[ 25],0m),
        new west.tax.FormLine("41",Descr[ 26],0m),
        new west.tax.FormLine("42",Descr[ 27],0m),
        new west.tax.FormLine("43",Descr[ 28],0m),
        new west.tax.FormLine("44",Descr[ 29],0m),
        new west.tax.FormLine("45",Descr[ 30],0m),
        new west.tax.FormLine("46",Descr[ 31],0m),
        new west.tax.FormLine("47",Descr[ 32],0m),
        new west.tax.FormLine("48",Descr[ 33],0m),
        new west.tax.FormLine("61",Descr[ 34],0m),
        new west.tax.FormLine("62",Descr[ 35],0m),
        new west.tax.FormLine("63",Descr[ 36],0m),
        new west.tax.FormLine("64",Descr[ 37],0m),
        new west.tax.FormLine("71",Descr[ 38],0m),
        new west.tax.FormLine("72",Descr[ 39],0m),
        new west.tax.FormLine("73",Descr[ 40],0m),
        new west.tax.FormLine("74",Descr[ 41],0m),
        new west.tax.FormLine("75",Descr[ 42],0m),
        new west.tax.FormLine("91",Descr[ 43],0m),
        new west.tax.FormLine("92",Descr[ 44],0m),
        new west.tax.FormLine("93",Descr[ 45],0m),
        new west.tax.FormLine("94",Descr[ 46],0m),
        new west.tax.FormLine("95",Descr[ 47],0m),
        new west.tax.FormLine("400",Descr[ 48],0m),
        new west.tax.FormLine("401",Descr[ 49],0m),
        new west.tax.FormLine("402",Descr[ 50],0m),
        new west.tax.FormLine("403",Descr[ 51],0m),
        new west.tax.FormLine("404",Descr[ 52],0m),
        new west.tax.FormLine("405",Descr[ 53],0m),
        new west.tax.FormLine("406",Descr[ 54],0m),
        new west.tax.FormLine("407",Descr[ 55],0m),
        new west.tax.FormLine("408",Descr[ 56],0m),
        new west.tax.FormLine("410",Descr[ 57],0m),
        new west.tax.FormLine("412",Descr[ 58],0m),
        new west.tax.FormLine("413",Descr[ 59],0m),
        new west.tax.FormLine("414",Descr[ 60],0m),
        new west.tax.FormLine("415",Descr[ 61],0m),
        new west.tax.FormLine("416",Descr[ 62],0m),
        new west.tax.FormLine("417",Descr[ 63],0m),
        new west.tax.FormLine("418",Descr[ 64],0m),
        new west.tax.FormLine("419",Descr[ 65],0m),
        new west.tax.FormLine("420",Descr[ 66],0m),
        new west.tax.FormLine("421",Descr[ 67],0m),
        new west.tax.FormLine("422",Descr[ 68],0m),
        new west.tax.FormLine("423",Descr[ 69],0m),
        new west.tax.FormLine("110",Descr[ 70],0m),
        new west.tax.FormLine("111",Descr[ 71],0m),
        new west.tax.FormLine("112",Descr[ 72],0m),
        new west.tax.FormLine("113",Descr[ 73],0m),
        new west.tax.FormLine("114",Descr[ 74],0m),
        new west.tax.FormLine("115",Descr[ 75],0m),
        new west.tax.FormLine("116",Descr[ 76],0m),
        new west.tax.FormLine("117",Descr[ 77],0m),
    };

  };
}
