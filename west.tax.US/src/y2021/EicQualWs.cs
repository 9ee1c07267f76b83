using System;
using west.tax;

namespace west.tax.us.y2021 {
    [Serializable]
    public class EicQualWs : CTaxForm {
        public const int LineCount = 23;
        FormLine[] mLines = new FormLine[23] {
            new FormLine("1-1", Descr[0], false),
            new FormLine("1-2", Descr[1], false),
            new FormLine("1-3", Descr[2], false),
            new FormLine("1-4", Descr[3], false),
            new FormLine("1-5", Descr[4], false),
            new FormLine("2-1", Descr[5], 0m),
            new FormLine("2-2", Descr[6], false),
            new FormLine("2-3", Descr[7], false),
            new FormLine("2-4", Descr[8], false),
            new FormLine("3-1", Descr[9], false),
            new FormLine("3-2", Descr[10], false),
            new FormLine("3-3", Descr[11], false),
            new FormLine("4-1", Descr[12], false),
            new FormLine("4-2", Descr[13], false),
            new FormLine("4-3", Descr[14], false),
            new FormLine("4-4", Descr[15], false),
            new FormLine("4-5", Descr[16], false),
            new FormLine("4-6", Descr[17], false),
            new FormLine("5-1", Descr[18], false),
            new FormLine("5-1-9", Descr[19], 0m),
            new FormLine("5-2", Descr[20], false),
            new FormLine("5-3", Descr[21], false),
            new FormLine("6-1", Descr[22], false),
        };
        public static readonly String FormId = "EicQualWs";
        public static readonly String FormType = "worksheet";
        public static readonly String FormName = "Earned Income Credit Worksheet";
        public static readonly String FormNumber = "1040";
        public static readonly String FormDescr = "";
        public static readonly String FormParent = "";
        public static readonly String CollationOrder = "20";
        public static readonly UInt16 L1_1  = 0;
        public static readonly UInt16 L1_2  = 1;
        public static readonly UInt16 L1_3  = 2;
        public static readonly UInt16 L1_4  = 3;
        public static readonly UInt16 L1_5  = 4;
        public static readonly UInt16 L2_1  = 5;
        public static readonly UInt16 L2_2  = 6;
        public static readonly UInt16 L2_3  = 7;
        public static readonly UInt16 L2_4  = 8;
        public static readonly UInt16 L3_1  = 9;
        public static readonly UInt16 L3_2  = 10;
        public static readonly UInt16 L3_3  = 11;
        public static readonly UInt16 L4_1  = 12;
        public static readonly UInt16 L4_2  = 13;
        public static readonly UInt16 L4_3  = 14;
        public static readonly UInt16 L4_4  = 15;
        public static readonly UInt16 L4_5  = 16;
        public static readonly UInt16 L4_6  = 17;
        public static readonly UInt16 L5_1  = 18;
        public static readonly UInt16 L5_1_9  = 19;
        public static readonly UInt16 L5_2  = 20;
        public static readonly UInt16 L5_3  = 21;
        public static readonly UInt16 L6_1  = 22;
        public static string[] Descr = {
            "Is the amount on Form 1040 or 1040-SR, line 8b less than the specified amount?",
            "Are Social Security numbers valid? If false, exclude EIC in DissoMaster tax settings.",
            "Is your filing status MFS and does not meet qualifying criteria for year 2021?",
            "Are you filing Form 2555 or 2555-EZ (relating to foreign earned income)? If true, exclude EIC in DissoMaster tax settings.",
            "Were you or your spouse a nonresident alien for any part of the year? If true, exclude EIC in DissoMaster tax settings.",
            "Add the amounts from Form 1040 or 1040-SR lines 2a,2b,3b and 6*. *If line 6 is a loss, enter -0-.",
            "Is your investment income more than $3,450 (2020)? If true, skip question 3.",
            "Are you filing Form 4797 (sale of business property)? If false, exclude EIC in DissoMaster tax settings.",
            "Are you filing Schedule E or Form 8814, rental of personal property, or have passive income or loss?  If true, exclude EIC in DissoMaster tax settings if Worksheet 1 in Publication 596 disallows EIC.",
            "Do you have at least one qualifying child?",
            "Are you filing a joint return? If true, skip to 5-1.",
            "Could you be a qualifying child of another person? If true, exclude EIC in DissoMaster tax settings.",
            "Is the amount on Form 1040 or 1040-SR, line 8b, less than $15,570 ($21,370 if married filing jointly)?",
            "Were you, or your spouse if MFJ, at least age 25 but under age 65 at the end of the year? For 2021 only attained the age of 19.",
            "Was your main home, and your spouse's if MFJ, in the U.S. for more than half of 2020? If no, exclude EIC in DissoMaster tax settings unless military exception applies.",
            "Are you filing MFJ? If true, skip to 5-1",
            "Could you be a qualifying child of another person? If true, exclude EIC in DissoMaster tax settings.",
            "Can you be claimed as a dependent on someone else's tax return? If true, exclude EIC in DissoMaster tax settings.",
            "Are you filing Schedule SE because you were a member of the clergy or you had church employee income? If true, see special rules for clergy and adjust guideline net in DissoMaster as applicable; quit worksheet here.",
            "Figure earned income:",
            "Were you self-employed, filing Schedule SE as clergy, had church employee income, or filing Schedule C or C-EZ as a statutory employee? If true, skip to Worksheet B.",
            "Is earned income less than amounts shown on the worksheet?  If false, EIC equals $0.",
            "Continue to Worksheet A",
        };
        public EicQualWs() : base("EicQualWs", 2021) {}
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
        public Boolean line1_1 {
            get { return (Boolean)mLines[L1_1].Value; }
            set { mLines[L1_1].Value = value; }
        }
        public Boolean line1_2 {
            get { return (Boolean)mLines[L1_2].Value; }
            set { mLines[L1_2].Value = value; }
        }
        public Boolean line1_3 {
            get { return (Boolean)mLines[L1_3].Value; }
            set { mLines[L1_3].Value = value; }
        }
        public Boolean line1_4 {
            get { return (Boolean)mLines[L1_4].Value; }
            set { mLines[L1_4].Value = value; }
        }
        public Boolean line1_5 {
            get { return (Boolean)mLines[L1_5].Value; }
            set { mLines[L1_5].Value = value; }
        }
        public Decimal line2_1 {
            get { return (Decimal)mLines[L2_1].Value; }
            set { mLines[L2_1].Value = value; }
        }
        public Boolean line2_2 {
            get { return (Boolean)mLines[L2_2].Value; }
            set { mLines[L2_2].Value = value; }
        }
        public Boolean line2_3 {
            get { return (Boolean)mLines[L2_3].Value; }
            set { mLines[L2_3].Value = value; }
        }
        public Boolean line2_4 {
            get { return (Boolean)mLines[L2_4].Value; }
            set { mLines[L2_4].Value = value; }
        }
        public Boolean line3_1 {
            get { return (Boolean)mLines[L3_1].Value; }
            set { mLines[L3_1].Value = value; }
        }
        public Boolean line3_2 {
            get { return (Boolean)mLines[L3_2].Value; }
            set { mLines[L3_2].Value = value; }
        }
        public Boolean line3_3 {
            get { return (Boolean)mLines[L3_3].Value; }
            set { mLines[L3_3].Value = value; }
        }
        public Boolean line4_1 {
            get { return (Boolean)mLines[L4_1].Value; }
            set { mLines[L4_1].Value = value; }
        }
        public Boolean line4_2 {
            get { return (Boolean)mLines[L4_2].Value; }
            set { mLines[L4_2].Value = value; }
        }
        public Boolean line4_3 {
            get { return (Boolean)mLines[L4_3].Value; }
            set { mLines[L4_3].Value = value; }
        }
        public Boolean line4_4 {
            get { return (Boolean)mLines[L4_4].Value; }
            set { mLines[L4_4].Value = value; }
        }
        public Boolean line4_5 {
            get { return (Boolean)mLines[L4_5].Value; }
            set { mLines[L4_5].Value = value; }
        }
        public Boolean line4_6 {
            get { return (Boolean)mLines[L4_6].Value; }
            set { mLines[L4_6].Value = value; }
        }
        public Boolean line5_1 {
            get { return (Boolean)mLines[L5_1].Value; }
            set { mLines[L5_1].Value = value; }
        }
        public Decimal line5_1_9 {
            get { return (Decimal)mLines[L5_1_9].Value; }
            set { mLines[L5_1_9].Value = value; }
        }
        public Boolean line5_2 {
            get { return (Boolean)mLines[L5_2].Value; }
            set { mLines[L5_2].Value = value; }
        }
        public Boolean line5_3 {
            get { return (Boolean)mLines[L5_3].Value; }
            set { mLines[L5_3].Value = value; }
        }
        public Boolean line6_1 {
            get { return (Boolean)mLines[L6_1].Value; }
            set { mLines[L6_1].Value = value; }
        }
    }
}
