using System;
using west.tax;

namespace west.tax.us.y2021 {
    [Serializable]
    public class LongSchedSE : CTaxForm {
        public const int LineCount = 25;
        FormLine[] mLines = new FormLine[25] {
            new FormLine("A", Descr[0], false),
            new FormLine("1a", Descr[1], 0m),
            new FormLine("1b", Descr[2], 0m),
            new FormLine("2", Descr[3], 0m),
            new FormLine("3", Descr[4], 0m),
            new FormLine("4a", Descr[5], 0m),
            new FormLine("4b", Descr[6], 0m),
            new FormLine("4c", Descr[7], 0m),
            new FormLine("5a", Descr[8], 0m),
            new FormLine("5b", Descr[9], 0m),
            new FormLine("6", Descr[10], 0m),
            new FormLine("7", Descr[11], 0m),
            new FormLine("8a", Descr[12], 0m),
            new FormLine("8b", Descr[13], 0m),
            new FormLine("8c", Descr[14], 0m),
            new FormLine("8d", Descr[15], 0m),
            new FormLine("9", Descr[16], 0m),
            new FormLine("10", Descr[17], 0m),
            new FormLine("11", Descr[18], 0m),
            new FormLine("12", Descr[19], 0m),
            new FormLine("13", Descr[20], 0m),
            new FormLine("14", Descr[21], 0m),
            new FormLine("15", Descr[22], 0m),
            new FormLine("16", Descr[23], 0m),
            new FormLine("17", Descr[24], 0m),
        };
        public static readonly String FormId = "LongSchedSE";
        public static readonly String FormType = "schedule";
        public static readonly String FormName = "Long Self-Employment Tax";
        public static readonly String FormNumber = "SE";
        public static readonly String FormDescr = "";
        public static readonly String FormParent = "1040";
        public static readonly String CollationOrder = "8";
        public static readonly UInt16 LA  = 0;
        public static readonly UInt16 L1a  = 1;
        public static readonly UInt16 L1b  = 2;
        public static readonly UInt16 L2  = 3;
        public static readonly UInt16 L3  = 4;
        public static readonly UInt16 L4a  = 5;
        public static readonly UInt16 L4b  = 6;
        public static readonly UInt16 L4c  = 7;
        public static readonly UInt16 L5a  = 8;
        public static readonly UInt16 L5b  = 9;
        public static readonly UInt16 L6  = 10;
        public static readonly UInt16 L7  = 11;
        public static readonly UInt16 L8a  = 12;
        public static readonly UInt16 L8b  = 13;
        public static readonly UInt16 L8c  = 14;
        public static readonly UInt16 L8d  = 15;
        public static readonly UInt16 L9  = 16;
        public static readonly UInt16 L10  = 17;
        public static readonly UInt16 L11  = 18;
        public static readonly UInt16 L12  = 19;
        public static readonly UInt16 L13  = 20;
        public static readonly UInt16 L14  = 21;
        public static readonly UInt16 L15  = 22;
        public static readonly UInt16 L16  = 23;
        public static readonly UInt16 L17  = 24;
        public static string[] Descr = {
            "If you are a minister, member of a religious order, or Christian Science practitioner and you filed Form 4361, but you had $400 or more of other net earnings from self-employment, check here and continue with Part I",
            "Net farm profit or (loss) from Schedule F, line 34, and farm partnerships, Schedule K-1 (Form 1065), box 14, code A. Note. Skip lines 1a and 1b if you use the farm optional method (see instructions)",
            "If you received social security retirement or disability benefits, enter the amount of Conservation Reserve Program payments included on Schedule F, line 4b, or listed on Schedule K-1 (Form 1065), box 20, code Z",
            "Net profit or (loss) from Schedule C, line 31; Schedule C-EZ, line 3; Schedule K-1 (Form 1065), box 14, code A (other than farming); and Schedule K-1 (Form 1065-B), box 9, code J1. Ministers and members of religious orders, see intstructions for types of income to report on this line. See instructions for other income to report. Note. Skip this line if you use the nonfarm optional method (see instructions)",
            "Combine lines 1a, 1b, and 2",
            "If line 3 is more than zero, multiply line 3 by 92.35% (.9235). Otherwise, enter amount from line 3 4a Note. If line 4a is less than $400 due to Conservation Reserve Program payments on line 1b, see instructions.",
            "If you elect one or both of the optional methods, enter the total of lines 15 and 17 here",
            "Combine lines 4a and 4b. If less than $400, stop; you do not owe self-employment tax. Exception. If less than $400 and you had church employee income, enter -0- and continue",
            "Enter your church employee income from Form W-2. See instructions for definition of church employee income",
            "Multiply line 5a by 92.35% (.9235). If less than $100, enter -0-",
            "Add lines 4c and 5b",
            "Maximum amount of combined wages and self-employment earnings subject to social security tax or the 6.2% portion of the 7.65% railroad retirement (tier 1) tax for 2020",
            "Total social security wages and tips (total of boxes 3 and 7 on Form(s) W-2) and railroad retirement (tier 1) compensation. If $118,500 or more, skip lines 8b through 10, and go to line 11",
            "Unreported tips subject to social security tax (from Form 4137, line 10)",
            "Wages subject to social security tax (from Form 8919, line 10)",
            "Add lines 8a, 8b, and 8c",
            "Subtract line 8d from line 7. If zero or less, enter -0- here and on line 10 and go to line 11",
            "Multiply the smaller of line 6 or line 9 by 12.4% (.124)",
            "Multiply line 6 by 2.9% (.029)",
            "Self-employment tax. Add lines 10 and 11. Enter here and on Form 1040, line 57, or Form 1040NR, line 55",
            "Deduction for one-half of self-employment tax. Multiply line 12 by 50% (.50). Enter the result here and on Form 1040, line 27, or Form 1040NR, line 27",
            "Maximum income for optional methods",
            "Enter the smaller of: two-thirds (2/3) of gross farm income (not less than zero) or $5,040. Also include this amount on line 4b above",
            "Subtract line 15 from line 14",
            "Enter the smaller of: two-thirds (2/3) of gross nonfarm income (not less than zero) or the amount on line 16. Also include this amount on line 4b above",
        };
        public LongSchedSE() : base("LongSchedSE", 2021) {}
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
        public Boolean lineA {
            get { return (Boolean)mLines[LA].Value; }
            set { mLines[LA].Value = value; }
        }
        public Decimal line1a {
            get { return (Decimal)mLines[L1a].Value; }
            set { mLines[L1a].Value = value; }
        }
        public Decimal line1b {
            get { return (Decimal)mLines[L1b].Value; }
            set { mLines[L1b].Value = value; }
        }
        public Decimal line2 {
            get { return (Decimal)mLines[L2].Value; }
            set { mLines[L2].Value = value; }
        }
        public Decimal line3 {
            get { return (Decimal)mLines[L3].Value; }
            set { mLines[L3].Value = value; }
        }
        public Decimal line4a {
            get { return (Decimal)mLines[L4a].Value; }
            set { mLines[L4a].Value = value; }
        }
        public Decimal line4b {
            get { return (Decimal)mLines[L4b].Value; }
            set { mLines[L4b].Value = value; }
        }
        public Decimal line4c {
            get { return (Decimal)mLines[L4c].Value; }
            set { mLines[L4c].Value = value; }
        }
        public Decimal line5a {
            get { return (Decimal)mLines[L5a].Value; }
            set { mLines[L5a].Value = value; }
        }
        public Decimal line5b {
            get { return (Decimal)mLines[L5b].Value; }
            set { mLines[L5b].Value = value; }
        }
        public Decimal line6 {
            get { return (Decimal)mLines[L6].Value; }
            set { mLines[L6].Value = value; }
        }
        public Decimal line7 {
            get { return (Decimal)mLines[L7].Value; }
            set { mLines[L7].Value = value; }
        }
        public Decimal line8a {
            get { return (Decimal)mLines[L8a].Value; }
            set { mLines[L8a].Value = value; }
        }
        public Decimal line8b {
            get { return (Decimal)mLines[L8b].Value; }
            set { mLines[L8b].Value = value; }
        }
        public Decimal line8c {
            get { return (Decimal)mLines[L8c].Value; }
            set { mLines[L8c].Value = value; }
        }
        public Decimal line8d {
            get { return (Decimal)mLines[L8d].Value; }
            set { mLines[L8d].Value = value; }
        }
        public Decimal line9 {
            get { return (Decimal)mLines[L9].Value; }
            set { mLines[L9].Value = value; }
        }
        public Decimal line10 {
            get { return (Decimal)mLines[L10].Value; }
            set { mLines[L10].Value = value; }
        }
        public Decimal line11 {
            get { return (Decimal)mLines[L11].Value; }
            set { mLines[L11].Value = value; }
        }
        public Decimal line12 {
            get { return (Decimal)mLines[L12].Value; }
            set { mLines[L12].Value = value; }
        }
        public Decimal line13 {
            get { return (Decimal)mLines[L13].Value; }
            set { mLines[L13].Value = value; }
        }
        public Decimal line14 {
            get { return (Decimal)mLines[L14].Value; }
            set { mLines[L14].Value = value; }
        }
        public Decimal line15 {
            get { return (Decimal)mLines[L15].Value; }
            set { mLines[L15].Value = value; }
        }
        public Decimal line16 {
            get { return (Decimal)mLines[L16].Value; }
            set { mLines[L16].Value = value; }
        }
        public Decimal line17 {
            get { return (Decimal)mLines[L17].Value; }
            set { mLines[L17].Value = value; }
        }
    }
}
