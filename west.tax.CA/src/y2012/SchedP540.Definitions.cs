namespace west.tax.state.ca.y2012
{
    public partial class SchedP540
    {
        public const int LineCount = 38;
        /// <summary>
        /// Same text as the literal the constructor passes to its base class, and returned by the
        /// Id property.
        /// </summary>
        public static readonly string FormId = "SchedP540";
        public static readonly string FormName = @"Alternative Minimum Tax and Credit Limitations - Residents";
        public static readonly string FormType = @"form";
        public static readonly string FormDescr = @"";
        public static readonly ushort L1 = 0, L2 = 1, L3 = 2, L4 = 3, L5 = 4, L6 = 5, L7 = 6, L8 = 7, L9 = 8, L10 = 9, L11 = 10, L12 = 11, L13 = 12, L13a = 13, L13b = 14, L13c = 15, L13d = 16, L13e = 17, L13f = 18, L13g = 19, L13h = 20, L13i = 21, L13j = 22, L13k = 23, L13l = 24, L14 = 25, L15 = 26, L16 = 27, L17 = 28, L18 = 29, L19 = 30, L20 = 31, L21 = 32, L22 = 33, L23 = 34, L24 = 35, L25 = 36, L26 = 37
        ;

        public static string[] Descr = new string[]{
                        @"If you itemized deductions, go to line 2. If you did not itemize deductions, enter your standard deduction from Form 540, line 18, and go to line 6",
                        @"Medical and dental expense. Enter the smaller of Schedule A (Form 1040), line 4, or 2 1/2% (.025) of Form 1040, line 37",
                        @"Personal property taxes and real property taxes. See instructions",
                        @"Certain interest on a home mortgage not used to buy, build, or improve your home. See instructions",
                        @"Miscellaneous itemized deductions. See instructions",
                        @"Refund of personal property taxes and real property taxes. See instructions",
                        @"Investment interest expense adjustment. See instructions",
                        @"Post-1986 depreciation. See instructions",
                        @"Adjusted gain or loss. See instructions",
                        @"Incentive stock options and California qualified stock options (CQSOs). See instructions",
                        @"Passive activities adjustment. See instructions",
                        @"Beneficiaries of estates and trusts. Enter the amount from Schedule K-1 (541), line 12a",
                        @"Other adjustment and preferences. Enter the amount, if any, for each item, a through l, and enter the total on line 13. See instructions",
                        @"Circulation expenditures",
                        @"Depletion",
                        @"Installment sales",
                        @"Intangible drilling costs",
                        @"Long-term contracts",
                        @"Loss limitations",
                        @"Mining costs",
                        @"Patron's adjustment",
                        @"Qualified small business stock",
                        @"Research and experimental",
                        @"Tax shelter farm activities",
                        @"Related adjustments",
                        @"Total Adjustments and Preferences. Combine line 1 through line 13",
                        @"Enter taxable income from Form 540, line 19. See instructions",
                        @"Net operating loss (NOL) deductions from Schedule CA (540), line 21d and line 21e, column B. Enter as a positive amount",
                        @"AMTI exclusion. See instructions",
                        @"If your federal adjusted gross income (AGI) is less than the amount for your filing status (listed below), skip this line and go to line 19...",
                        @"Combine line 14 through line 18",
                        @"Alternative minimum tax NOL deduction. See instructions",
                        @"Alternative Minimum Taxable Income. Subtract line 20 from line 19 (if married/RDP filing separately and line 21 is more than $316,481, see instructions)",
                        @"Exemption Amount. (If this schedule is for a certain child under age 24, see instructions)",
                        @"Subtract line 22 from line 21. If zero or less, enter -0-",
                        @"Tentative Minimum Tax. Multiply line 23 by 7.0% (.07)",
                        @"Regular tax before credits from Form 540, line 31",
                        @"Alternative Minimum Tax. Subtract line 25 from line 24..."
                    };

    }
}
