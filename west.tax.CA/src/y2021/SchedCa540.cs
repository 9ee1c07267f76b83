/*
 * Holds one state tax adjustment schedule as a fixed table of 228 lines and exposes each line as a
 * named, typed property. The table is defined by three parallel lists: the ushort index constants,
 * the static Descr text array and the per-instance mLines array of FormLine objects. Position is
 * the only link among them, so the entry at index i in each list must describe the same line. Text
 * lines (two part headings, the section subheadings and one fill-in line) start as empty strings
 * and amount lines start at zero. The properties read a line by casting FormLine.Value and write
 * it by replacing it. No totals, caps or percentages are computed here: the values the
 * descriptions call for are whatever callers assign, and CTaxForm reaches the table through Lines.
 */
namespace west.tax.state.ca.y2021
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;

    using west.support.state.ca;

    using west.tax;
    using west.tax.state.ca;

    /// <summary>
    /// Marks the class for runtime serialization. Instance state, including the mLines array and
    /// each FormLine it holds, is written out. The static Descr array, identity strings and index
    /// constants are not written, because static fields belong to the type rather than to an
    /// instance. Serializing a schedule therefore also walks the FormLine objects and the fields
    /// inherited from CTaxForm, so those types need to be serializable as well.
    /// </summary>
    [Serializable]
    public class SchedCa540 : CTaxForm
    {
        /// <summary>
        /// Number of lines on the schedule. It equals the highest index constant, 227 for
        /// L30_Part2, plus one, and it matches the length of both Descr and mLines, which each hold
        /// 228 entries. Nothing in the class checks this agreement. Adding or removing a line means
        /// updating this value, the index constants, Descr and mLines together; a loop from zero to
        /// LineCount over Lines would otherwise stop short or index past the end.
        /// </summary>
        public const int LineCount = 228;

        /// <summary>
        /// Identifier returned by Id. The constructor passes the same text to CTaxForm as a
        /// separate literal rather than reading this field, so the two only agree while both
        /// spellings are kept identical.
        /// </summary>
        public static readonly string FormId       = "SchedCa540";
        /// <summary>
        /// Returned by the Type override; along with Name and Id it is the only identity text that
        /// CTaxForm-typed callers can reach.
        /// </summary>
        public static readonly string FormType     = "schedule";
        /// <summary>
        /// Display name returned by the Name override; it is plain text and nothing in the class
        /// parses it.
        /// </summary>
        public static readonly string FormName     = "California Adjustments - Residents";
        /// <summary>
        /// Returned by Number; like the other identity values it is a static readonly string, set
        /// once when the type initializes and shared by every instance.
        /// </summary>
        public static readonly string FormNumber   = "CA";
        /// <summary>
        /// Returned unchanged by Description. Unlike the per-line text in Descr, this value
        /// describes the schedule as a whole.
        /// </summary>
        public static readonly string FormDescr    = "";
        /// <summary>
        /// Returned by Parent. It is held as text, so code comparing it against a form number
        /// compares strings rather than numbers.
        /// </summary>
        public static readonly string FormParent   = "540";
        /// <summary>
        /// Returned by Order. It is held as a string rather than an integer, so any numeric
        /// comparison needs it parsed first.
        /// </summary>
        public static readonly string CollationOrder="34";

        public static readonly ushort LHeading_Part1 = 0; 
        public static readonly ushort LSubheading_Part1A = 1; 
        public static readonly ushort L1A_Part1A = 2; 
        public static readonly ushort L1B_Part1A = 3; 
        public static readonly ushort L1C_Part1A = 4; 
        public static readonly ushort L2a_Part1A = 5; 
        public static readonly ushort L2bA_Part1A = 6; 
        public static readonly ushort L2bB_Part1A = 7; 
        public static readonly ushort L2bC_Part1A = 8; 
        public static readonly ushort L3a_Part1A = 9; 
        public static readonly ushort L3bA_Part1A = 10; 
        public static readonly ushort L3bB_Part1A = 11; 
        public static readonly ushort L3bC_Part1A = 12; 
        public static readonly ushort L4a_Part1A = 13; 
        public static readonly ushort L4bA_Part1A = 14; 
        public static readonly ushort L4bB_Part1A = 15; 
        public static readonly ushort L4bC_Part1A = 16; 
        public static readonly ushort L5a_Part1A = 17; 
        public static readonly ushort L5bA_Part1A = 18; 
        public static readonly ushort L5bB_Part1A = 19; 
        public static readonly ushort L5bC_Part1A = 20; 
        public static readonly ushort L6a_Part1A = 21; 
        public static readonly ushort L6bA_Part1A = 22; 
        public static readonly ushort L6bB_Part1A = 23; 
        public static readonly ushort L7A_Part1A = 24; 
        public static readonly ushort L7B_Part1A = 25; 
        public static readonly ushort L7C_Part1A = 26; 
        public static readonly ushort LSubheading_Part1B = 27; 
        public static readonly ushort L1A_Part1B = 28; 
        public static readonly ushort L1B_Part1B = 29; 
        public static readonly ushort L2aA_Part1B = 30; 
        public static readonly ushort L2aC_Part1B = 31; 
        public static readonly ushort L3A_Part1B = 32; 
        public static readonly ushort L3B_Part1B = 33; 
        public static readonly ushort L3C_Part1B = 34; 
        public static readonly ushort L4A_Part1B = 35; 
        public static readonly ushort L4B_Part1B = 36; 
        public static readonly ushort L4C_Part1B = 37; 
        public static readonly ushort L5A_Part1B = 38; 
        public static readonly ushort L5B_Part1B = 39; 
        public static readonly ushort L5C_Part1B = 40; 
        public static readonly ushort L6A_Part1B = 41; 
        public static readonly ushort L6B_Part1B = 42; 
        public static readonly ushort L6C_Part1B = 43; 
        public static readonly ushort L7A_Part1B = 44; 
        public static readonly ushort L7B_Part1B = 45; 
        public static readonly ushort L8aA_Part1B = 46; 
        public static readonly ushort L8aC_Part1B = 47; 
        public static readonly ushort L8bA_Part1B = 48; 
        public static readonly ushort L8bB_Part1B = 49; 
        public static readonly ushort L8cA_Part1B = 50; 
        public static readonly ushort L8cC_Part1B = 51; 
        public static readonly ushort L8dA_Part1B = 52; 
        public static readonly ushort L8dC_Part1B = 53; 
        public static readonly ushort L8eA_Part1B = 54; 
        public static readonly ushort L8eB_Part1B = 55; 
        public static readonly ushort L8fA_Part1B = 56; 
        public static readonly ushort L8gA_Part1B = 57; 
        public static readonly ushort L8hA_Part1B = 58; 
        public static readonly ushort L8iA_Part1B = 59; 
        public static readonly ushort L8jA_Part1B = 60; 
        public static readonly ushort L8kA_Part1B = 61; 
        public static readonly ushort L8lA_Part1B = 62; 
        public static readonly ushort L8mA_Part1B = 63; 
        public static readonly ushort L8mB_Part1B = 64; 
        public static readonly ushort L8nA_Part1B = 65; 
        public static readonly ushort L8nB_Part1B = 66; 
        public static readonly ushort L8oA_Part1B = 67; 
        public static readonly ushort L8oC_Part1B = 68; 
        public static readonly ushort L8pA_Part1B = 69; 
        /// <summary>
        /// L8z is an amount line whose description asks for a type and an amount. Like every amount
        /// line it starts at zero, and its accessor reads and writes a decimal. The separate
        /// entries 8zA, 8zB and 8zC that follow hold the per-column amounts; 8zA carries its own
        /// description and B and C are blank.
        /// </summary>
        public static readonly ushort L8z_Part1B = 70; 
        public static readonly ushort L8zA_Part1B = 71; 
        public static readonly ushort L8zB_Part1B = 72; 
        public static readonly ushort L8zC_Part1B = 73; 
        public static readonly ushort L9aA_Part1B = 74; 
        public static readonly ushort L9aB_Part1B = 75; 
        public static readonly ushort L9aC_Part1B = 76; 
        /// <summary>
        /// Each of 9b1, 9b2 and 9b3 is a single column B entry whose own description names the
        /// item, so none of them has a blank companion entry the way most multi-column lines do.
        /// </summary>
        public static readonly ushort L9b1B_Part1B = 77; 
        public static readonly ushort L9b2B_Part1B = 78; 
        public static readonly ushort L9b3B_Part1B = 79; 
        public static readonly ushort L9b4A_Part1B = 80; 
        public static readonly ushort L9b4B_Part1B = 81; 
        public static readonly ushort L10A_Part1B = 82; 
        public static readonly ushort L10B_Part1B = 83; 
        public static readonly ushort L10C_Part1B = 84; 
        public static readonly ushort LSubheading_Part1C = 85; 
        public static readonly ushort L11A_Part1C = 86; 
        public static readonly ushort L11B_Part1C = 87; 
        public static readonly ushort L12A_Part1C = 88; 
        public static readonly ushort L12B_Part1C = 89; 
        public static readonly ushort L12C_Part1C = 90; 
        public static readonly ushort L13A_Part1C = 91; 
        public static readonly ushort L13B_Part1C = 92; 
        public static readonly ushort L14A_Part1C = 93; 
        public static readonly ushort L14C_Part1C = 94; 
        public static readonly ushort L15A_Part1C = 95; 
        public static readonly ushort L15B_Part1C = 96; 
        public static readonly ushort L16A_Part1C = 97; 
        public static readonly ushort L17A_Part1C = 98; 
        public static readonly ushort L17B_Part1C = 99; 
        public static readonly ushort L18A_Part1C = 100; 
        public static readonly ushort L19aA_Part1C = 101; 
        public static readonly ushort L19aC_Part1C = 102; 
        public static readonly ushort L19b_Part1C = 103; 
        public static readonly ushort L20A_Part1C = 104; 
        public static readonly ushort L20B_Part1C = 105; 
        public static readonly ushort L20C_Part1C = 106; 
        public static readonly ushort L21A_Part1C = 107; 
        public static readonly ushort L21C_Part1C = 108; 
        public static readonly ushort L22A_Part1C = 109; 
        public static readonly ushort L22B_Part1C = 110; 
        public static readonly ushort L22C_Part1C = 111; 
        public static readonly ushort L23A_Part1C = 112; 
        /// <summary>
        /// L24_Part1C carries the "Other adjustments:" text that introduces the 24a to 24z group.
        /// Unlike the section subheadings, it is set up as a decimal line starting at zero and is
        /// exposed through a decimal property.
        /// </summary>
        public static readonly ushort L24_Part1C = 113; 
        public static readonly ushort L24aA_Part1C = 114; 
        public static readonly ushort L24bA_Part1C = 115; 
        public static readonly ushort L24bB_Part1C = 116; 
        public static readonly ushort L24bC_Part1C = 117; 
        public static readonly ushort L24cA_Part1C = 118; 
        public static readonly ushort L24cB_Part1C = 119; 
        public static readonly ushort L24dA_Part1C = 120; 
        public static readonly ushort L24dB_Part1C = 121; 
        public static readonly ushort L24eA_Part1C = 122; 
        public static readonly ushort L24fA_Part1C = 123; 
        public static readonly ushort L24fB_Part1C = 124; 
        public static readonly ushort L24fC_Part1C = 125; 
        public static readonly ushort L24gA_Part1C = 126; 
        public static readonly ushort L24gB_Part1C = 127; 
        public static readonly ushort L24gC_Part1C = 128; 
        public static readonly ushort L24hA_Part1C = 129; 
        public static readonly ushort L24iA_Part1C = 130; 
        public static readonly ushort L24iB_Part1C = 131; 
        public static readonly ushort L24jA_Part1C = 132; 
        public static readonly ushort L24jB_Part1C = 133; 
        public static readonly ushort L24kA_Part1C = 134; 
        public static readonly ushort L24kB_Part1C = 135; 
        /// <summary>
        /// L24z pairs with 24zA, 24zB and 24zC the same way L8z pairs with its column entries. L24z
        /// itself holds the "list type and amount" text as an amount line, and the three column
        /// entries after it have empty descriptions.
        /// </summary>
        public static readonly ushort L24z_Part1C = 136; 
        public static readonly ushort L24zA_Part1C = 137; 
        public static readonly ushort L24zB_Part1C = 138; 
        public static readonly ushort L24zC_Part1C = 139; 
        public static readonly ushort L25A_Part1C = 140; 
        public static readonly ushort L25B_Part1C = 141; 
        public static readonly ushort L25C_Part1C = 142; 
        public static readonly ushort L26A_Part1C = 143; 
        public static readonly ushort L26B_Part1C = 144; 
        public static readonly ushort L26C_Part1C = 145; 
        public static readonly ushort L27A_Part1C = 146; 
        public static readonly ushort L27B_Part1C = 147; 
        public static readonly ushort L27C_Part1C = 148; 
        /// <summary>
        /// Part II heading, a text line at index 149. Part II runs from here to the end of the
        /// table at index 227.
        /// </summary>
        public static readonly ushort LHeading_Part2 = 149; 
        public static readonly ushort LSubheading_Part2A = 150; 
        public static readonly ushort L1_Part2 = 151; 
        public static readonly ushort L2_Part2 = 152; 
        public static readonly ushort L3_Part2 = 153; 
        public static readonly ushort L4A_Part2 = 154; 
        public static readonly ushort L4C_Part2 = 155; 
        public static readonly ushort LSubheading_Part2B = 156; 
        public static readonly ushort L5aA_Part2 = 157; 
        public static readonly ushort L5aB_Part2 = 158; 
        public static readonly ushort L5bA_Part2 = 159; 
        public static readonly ushort L5cA_Part2 = 160; 
        public static readonly ushort L5dA_Part2 = 161; 
        public static readonly ushort L5eA_Part2 = 162; 
        public static readonly ushort L5eB_Part2 = 163; 
        public static readonly ushort L5eC_Part2 = 164; 
        /// <summary>
        /// L6_Part2 carries the "Other taxes. List type" text but is an amount line starting at
        /// zero. Its column amounts sit in the 6A, 6B and 6C entries that follow, which have
        /// single-space descriptions.
        /// </summary>
        public static readonly ushort L6_Part2 = 165; 
        public static readonly ushort L6A_Part2 = 166; 
        public static readonly ushort L6B_Part2 = 167; 
        public static readonly ushort L6C_Part2 = 168; 
        public static readonly ushort L7A_Part2 = 169; 
        public static readonly ushort L7B_Part2 = 170; 
        public static readonly ushort L7C_Part2 = 171; 
        public static readonly ushort LSubheading_Part2C = 172; 
        public static readonly ushort L8aA_Part2 = 173; 
        public static readonly ushort L8aC_Part2 = 174; 
        public static readonly ushort L8bA_Part2 = 175; 
        public static readonly ushort L8bC_Part2 = 176; 
        public static readonly ushort L8cA_Part2 = 177; 
        public static readonly ushort L8cC_Part2 = 178; 
        public static readonly ushort L8dA_Part2 = 179; 
        public static readonly ushort L8dB_Part2 = 180; 
        public static readonly ushort L8eA_Part2 = 181; 
        public static readonly ushort L8eB_Part2 = 182; 
        public static readonly ushort L8eC_Part2 = 183; 
        public static readonly ushort L9A_Part2 = 184; 
        public static readonly ushort L9B_Part2 = 185; 
        public static readonly ushort L9C_Part2 = 186; 
        public static readonly ushort L10A_Part2 = 187; 
        public static readonly ushort L10B_Part2 = 188; 
        public static readonly ushort L10C_Part2 = 189; 
        public static readonly ushort LSubheading_Part2D = 190; 
        public static readonly ushort L11A_Part2 = 191; 
        public static readonly ushort L11B_Part2 = 192; 
        public static readonly ushort L11C_Part2 = 193; 
        public static readonly ushort L12A_Part2 = 194; 
        public static readonly ushort L12B_Part2 = 195; 
        public static readonly ushort L12C_Part2 = 196; 
        public static readonly ushort L13A_Part2 = 197; 
        public static readonly ushort L13B_Part2 = 198; 
        public static readonly ushort L13C_Part2 = 199; 
        public static readonly ushort L14A_Part2 = 200; 
        public static readonly ushort L14B_Part2 = 201; 
        public static readonly ushort L14C_Part2 = 202; 
        /// <summary>
        /// Casualty subheading at index 203. Its only line, 15, has three columns.
        /// </summary>
        public static readonly ushort LSubheading_Part2E = 203; 
        public static readonly ushort L15A_Part2 = 204; 
        public static readonly ushort L15B_Part2 = 205; 
        public static readonly ushort L15C_Part2 = 206; 
        public static readonly ushort LSubheading_Part2F = 207; 
        public static readonly ushort L16A_Part2 = 208; 
        public static readonly ushort L16B_Part2 = 209; 
        public static readonly ushort L16C_Part2 = 210; 
        public static readonly ushort L17A_Part2 = 211; 
        public static readonly ushort L17B_Part2 = 212; 
        public static readonly ushort L17C_Part2 = 213; 
        public static readonly ushort L18_Part2 = 214; 
        /// <summary>
        /// Subheading at index 215. Every line from 19 to 30 after it has a single entry with no
        /// column letter.
        /// </summary>
        public static readonly ushort LSubheading_Part2G = 215; 
        public static readonly ushort L19_Part2 = 216; 
        public static readonly ushort L20_Part2 = 217; 
        public static readonly ushort L21_Part2 = 218; 
        public static readonly ushort L22_Part2 = 219; 
        public static readonly ushort L23_Part2 = 220; 
        public static readonly ushort L24_Part2 = 221; 
        public static readonly ushort L25_Part2 = 222; 
        public static readonly ushort L26_Part2 = 223; 
        public static readonly ushort L27_Part2 = 224; 
        public static readonly ushort L28_Part2 = 225; 
        public static readonly ushort L29_Part2 = 226; 
        public static readonly ushort L30_Part2 = 227; 
        /// <summary>
        /// Holds the description text for each line, indexed by the same constants; it has 228
        /// entries. On a multi-column line the text sits on the first entry, and the others hold a
        /// single space or an empty string. Each instance's mLines initializer reads Descr[i] as it
        /// runs, so a FormLine receives the string present in that slot when the instance is built.
        /// Replacing an array element later leaves existing FormLines unchanged and affects only
        /// instances built afterwards.
        /// </summary>
        public static string[] Descr = new string[] {

"Part I Income Adjustment Schedule",
"Section A Income from federal Form 1040 or 1040-SR",
"Wages, salaries, tips, etc. See instructions before making an entry in column B or C",
" ", 
" ", 
"Taxable interest",
" ",
" ",
" ",
"Ordinary dividends. See instructions.",
" ",
" ",
" ",
"IRA Distributions. See instructions.",
" ",
" ",
" ",
"Pensions and annuities. See instructions",
" ",
" ",
" ",
"Social security benefits",
" ",
" ", 
"Capital gain or (loss). See instructions", 
" ", 
" ", 
"Section B Additional Income from federal Schedule 1 (Form 1040)",
"Taxable refunds, credits, offsets of state and local income taxes", 
" ", 
"Alimony received. See instructions", 
" ", 
"Business income or (loss). See instructions", 
" ", 
" ", 
"Other gains or (losses)", 
" ", 
" ", 
"Rental real estate, royalties, partnerships, S corporations, trusts, etc.",
" ", 
" ", 
"Farm income or (loss)", 
" ",
" ", 
"Unemployment compensation", 
" ", 
"Federal net operating loss",
" ", 
"Gambling income", 
" ", 
"Cancellation of debt", 
" ", 
"Foreign earned income exclusion from federal Form 2555", 
" ", 
"Taxable Health Savings Account distribution", 
" ", 
"Alaska Permanent Fund dividends", 
"Jury duty pay", 
"Prizes and awards", 
"Activity not engaged in for profit income", 
"Stock options", 
"Income from the rental of personal property if you engaged in the rental for profit but were not in the business of renting such property", 
"Olympic and Paralympic medals and USOC prize money", 
"IRC Section 951(a) inclusion", 
" ", 
"IRC Section 951A(a) inclusion", 
" ", 
"IRC Section 461(l) excess business loss adjustment", 
" ", 
"Taxable distributions from an ABLE account", 
"Other income. List type and amount.", 
"Miscellaneous ordinary taxable income", 
" ", 
" ", 
"Total other income. Add lines 8a through 8z.", 
" ", 
" ", 
"Disaster loss deduction from form FTB 3805V", 
"NOL deduction from form FTB 3805V", 
"NOL from form FTB 3805Z, 3807, or 3809", 
"Student loan discharged due to closure of a for-profit school", 
" ", 
"Total. Combine Section A, line 1 through line 7, and Section B, line 1 through line 7, line 9a, and line 9b4\r\nin column A (as applicable). Add Section A, line 1 through\r\nline 7, and Section B, line 1 through line 7, line 9a and\r\nline 9b1 through line 9b4 in column B and column C\r\n(as applicable). See instructions", 
" ", 
" ", 
"Section C – Adjustments to Income from federal Schedule 1 (Form 1040)",
"Educator expenses", 
" ", 
"Certain business expenses of reservists, performing artists, and fee-basis government officials", 
" ", 
" ", 
"Health savings account deduction", 
" ", 
"Moving expenses. Attach form FTB 3913. See instructions", 
" ",
"Deductible part of self-employment tax. See instructions.", 
" ", 
"Self-employed SEP, SIMPLE, and qualified plans",
"Self-employed health insurance deduction. See instructions.", 
" ",
"Penalty on early withdrawal of savings", 
"Alimony paid. ", 
" ", 
"Recipient's SSN ______-____-______   Last name ___________________", 
"IRA deduction", 
" ", 
" ", 
"Student loan interest deduction", 
" ", 
"Reserved for future use",
" ", 
" ", 
"Archer MSA deduction",
"Other adjustments:", 
"Jury duty pay.", 
"Deductible expenses related to income reported\r\non line 8k from the rental of personal property\r\nengaged in for profit.", 
"", "", 
"Nontaxable amount of the value of Olympic and\r\nParalympic medals and USOC prize money\r\nreported on line 8l", 
"", 
"Reforestation amortization and expenses", 
"", 
"Repayment of supplemental unemployment\r\nbenefits under the Trade Act of 1974", 
"Contributions to IRC Section 501(c)(18)(D)\r\npension plans ", 
"", 
"", 
"Contributions by certain chaplains to\r\nIRC Section 403(b) plans", 
"", 
"", 
"Attorney fees and court costs for actions involving\r\ncertain unlawful discrimination claims", 
"Attorney fees and court costs you paid in connection\r\nwith an award from the IRS for information you provided\r\nthat helped the IRS detect tax law violations", 
"", 
"Housing deduction from federal Form 2555 ", 
"", 
"Excess deductions of IRC Section 67(e) expenses\r\nfrom federal Schedule K-1 (Form 1041)", 
"", 
"Other adjustments. List type and amount.", 
"", 
"", 
"", 
"Total other adjustments. Add lines 24a through\r\n24z", 
" ", 
" ", 
"Add lines 11 through 23 and line 25 in columns A, B, and C. See instructions", 
" ", 
" ", 
"Total. Subtract line 26 from line 10 in columns A, B, and C. See instructions", 
" ", 
" ", 
"Part II Adustments to Federal Itemized Deductions", 
"Medical and Dental Expenses", 
"Medical and dental expenses", 
"Enter amount from federal Form 1040 or 1040-SR, line 8b.", 
"Multiply line 2 by 7.5% (.075)", 
"Subtract line 3 from line 1. If line 3 is more than line 1, enter 0", 
" ", 
"Taxes you paid", 
"State and local income tax or general sales tax", 
" ", 
"State and local real estate taxes", 
"State and Local personal property taxes", 
"Add lines 5a through 5c", 
"Enter the smaller of line 5d or $10,000 ($5,000 if\r\nmarried filing separately) in column A.\r\nEnter the amount from line 5a, column B\r\nin line 5e, column B.\r\nEnter the difference from line 5d and line 5e,\r\ncolumn A in line 5e, column C", 
"", 
"", 
"Other taxes. List type", 
" ", 
" ", 
" ", 
"Add line 5e and line 6", 
" ", 
" ", 
"Interest you paid", 
"Home mortgage interest and points reported to you on federal Form 1098", 
" ", 
"Home mortgage interest not reported to you on federal Form 1098.", 
" ", 
"Points not reported to you on federal Form 1098.", 
" ", 
"Mortgage insurance premiums", 
" ", 
"Add line 8a through line 8d", 
" ", 
" ", 
"Investment interest.", 
" ", 
" ", 
"Add line 8e and line 9.", 
" ", 
" ", 
"Gifts to charity", 
"Gifts by cash or check", 
" ", 
" ", 
"Other than by cash or check", 
" ", 
" ", 
"Carryover from prior year", 
" ", 
" ", 
"Add line 11 through line 13", 
" ", 
" ", 
"Casualty and Theft Losses", 
"Casualty or theft loss(es) (other than net qualified disaster losses). Attach federal Form 4684. See instructions", 
" ", 
" ", 
"Other Itemized Deductions", 
"Other itemized deductions—from list in federal instructions", 
" ", 
" ", 
"Add lines 4, 7, 10, 14, 15, and 16 in columns A, B, and C", 
" ", 
" ", 
"Total. Combine line 17 column A less column B plus column C", 
"Job Expenses and Certain Miscellaneous Deductions", 
"Unreimbursed employee expenses - job travel, union dues, job education, etc. Attach federal Form 2106 if required. See instructions", 
"Tax preparation fees", 
"Other expenses - investment, safe deposit box, etc. List type.", 
"Add line 19 through line 21", 
"Enter amount from federal Form 1040 or 1040-SR, line 8b", 
"Multiply line 23 by 2% (0.02). If less than zero, enter 0.", 
"Subtract line 24 from line 22. If line 24 is more than line 22, enter 0.", 
"Total Itemized Deductions. Add line 18 and line 25", 
"Other adjustments. See instructions. Specify.", 
"Combine line 26 and line 27", 
"Is your federal AGI (Form 540, line 13) more than the amount shown below for your filing status?\r\nSingle or married/RDP filing separately . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . $212,288\r\nHead of household . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . $318,437\r\nMarried/RDP filing jointly or qualifying widow(er) . . . . . . . . . . . . . . . . . . . . . . . . . $424,581\r\nNo. Transfer the amount on line 28 to line 29.\r\nYes. Complete the Itemized Deductions Worksheet in the instructions for Schedule CA (540), line 29", 
"Enter the larger of the amount on line 29 or your standard deduction listed below\r\nSingle or married/RDP filing separately. See instructions . . . . . . . . . . . . . . . . . . . . . $4,803\r\nMarried/RDP filing jointly, head of household, or qualifying widow(er) . . . . . . . . . . . $9,606\r\nTransfer the amount on line 30 to Form 540, line 18."
};
        /// <summary>
        /// Passes the form id literal and a numeric argument to CTaxForm. In C#, instance field
        /// initializers run before the base constructor call, so mLines is already filled with
        /// every line and its starting value before CTaxForm's constructor starts. The body itself
        /// adds nothing.
        /// </summary>
        public SchedCa540() : base("SchedCa540", 2021)
        {
        }

        /// <summary>
        /// Returns the mLines array itself, not a copy. Changes made to an element's Value through
        /// this array are the same storage the typed properties read. Those properties cast to the
        /// type set in the initializer, so each entry needs to keep holding that type.
        /// </summary>
        public override FormLine[] Lines { get { return mLines; } }
        /// <summary>
        /// These three override CTaxForm members and return the static identity strings. Any code
        /// working through a CTaxForm reference therefore sees this schedule's name, type and id.
        /// </summary>
        public override string     Name  { get { return FormName; } }
        public override string     Type  { get { return FormType; } }
        public override string     Id    { get { return FormId; } }
        /// <summary>
        /// Declared without override, these four are reachable only through a SchedCa540-typed
        /// reference. Each returns the matching static field unchanged, and Order returns
        /// CollationOrder as a string.
        /// </summary>
        public string              Parent { get { return FormParent; } }
        public string              Description { get { return FormDescr; } }
        public string              Number { get { return FormNumber;} }
        public string              Order  { get { return CollationOrder;} }

        /// <summary>
        /// Every typed accessor follows one pattern: index mLines with the matching constant, cast
        /// Value on get and assign Value on set. The heading and subheading accessors use string
        /// because their entries start as empty strings, so a fresh schedule reads "" from them.
        /// </summary>
        public string lineHeading_Part1 { get { return (string) mLines[LHeading_Part1].Value; } set { mLines[LHeading_Part1].Value = value; } }
        public string lineSubheading_Part1A { get { return (string) mLines[LSubheading_Part1A].Value; } set { mLines[LSubheading_Part1A].Value = value; } }
        /// <summary>
        /// Amount accessors cast Value to decimal. Since each entry starts as new decimal(), a
        /// fresh schedule reads 0 on every amount line. The setter stores any decimal as given, so
        /// negative values pass through unchanged, with no rounding and no range check.
        /// </summary>
        public decimal line1A_Part1A { get { return (decimal) mLines[L1A_Part1A].Value; } set { mLines[L1A_Part1A].Value = value; } }
        public decimal line1B_Part1A { get { return (decimal) mLines[L1B_Part1A].Value; } set { mLines[L1B_Part1A].Value = value; } }
        public decimal line1C_Part1A { get { return (decimal) mLines[L1C_Part1A].Value; } set { mLines[L1C_Part1A].Value = value; } }
        public decimal line2a_Part1A { get { return (decimal) mLines[L2a_Part1A].Value; } set { mLines[L2a_Part1A].Value = value; } }
        public decimal line2bA_Part1A { get { return (decimal) mLines[L2bA_Part1A].Value; } set { mLines[L2bA_Part1A].Value = value; } }
        public decimal line2bB_Part1A { get { return (decimal) mLines[L2bB_Part1A].Value; } set { mLines[L2bB_Part1A].Value = value; } }
        public decimal line2bC_Part1A { get { return (decimal) mLines[L2bC_Part1A].Value; } set { mLines[L2bC_Part1A].Value = value; } }
        public decimal line3a_Part1A { get { return (decimal) mLines[L3a_Part1A].Value; } set { mLines[L3a_Part1A].Value = value; } }
        public decimal line3bA_Part1A { get { return (decimal) mLines[L3bA_Part1A].Value; } set { mLines[L3bA_Part1A].Value = value; } }
        public decimal line3bB_Part1A { get { return (decimal) mLines[L3bB_Part1A].Value; } set { mLines[L3bB_Part1A].Value = value; } }
        public decimal line3bC_Part1A { get { return (decimal) mLines[L3bC_Part1A].Value; } set { mLines[L3bC_Part1A].Value = value; } }
        public decimal line4a_Part1A { get { return (decimal) mLines[L4a_Part1A].Value; } set { mLines[L4a_Part1A].Value = value; } }
        public decimal line4bA_Part1A { get { return (decimal) mLines[L4bA_Part1A].Value; } set { mLines[L4bA_Part1A].Value = value; } }
        public decimal line4bB_Part1A { get { return (decimal) mLines[L4bB_Part1A].Value; } set { mLines[L4bB_Part1A].Value = value; } }
        public decimal line4bC_Part1A { get { return (decimal) mLines[L4bC_Part1A].Value; } set { mLines[L4bC_Part1A].Value = value; } }
        public decimal line5a_Part1A { get { return (decimal) mLines[L5a_Part1A].Value; } set { mLines[L5a_Part1A].Value = value; } }
        public decimal line5bA_Part1A { get { return (decimal) mLines[L5bA_Part1A].Value; } set { mLines[L5bA_Part1A].Value = value; } }
        public decimal line5bB_Part1A { get { return (decimal) mLines[L5bB_Part1A].Value; } set { mLines[L5bB_Part1A].Value = value; } }
        public decimal line5bC_Part1A { get { return (decimal) mLines[L5bC_Part1A].Value; } set { mLines[L5bC_Part1A].Value = value; } }
        public decimal line6a_Part1A { get { return (decimal) mLines[L6a_Part1A].Value; } set { mLines[L6a_Part1A].Value = value; } }
        public decimal line6bA_Part1A { get { return (decimal) mLines[L6bA_Part1A].Value; } set { mLines[L6bA_Part1A].Value = value; } }
        public decimal line6bB_Part1A { get { return (decimal) mLines[L6bB_Part1A].Value; } set { mLines[L6bB_Part1A].Value = value; } }
        public decimal line7A_Part1A { get { return (decimal) mLines[L7A_Part1A].Value; } set { mLines[L7A_Part1A].Value = value; } }
        public decimal line7B_Part1A { get { return (decimal) mLines[L7B_Part1A].Value; } set { mLines[L7B_Part1A].Value = value; } }
        public decimal line7C_Part1A { get { return (decimal) mLines[L7C_Part1A].Value; } set { mLines[L7C_Part1A].Value = value; } }
        public string lineSubheading_Part1B { get { return (string) mLines[LSubheading_Part1B].Value; } set { mLines[LSubheading_Part1B].Value = value; } }
        public decimal line1A_Part1B { get { return (decimal) mLines[L1A_Part1B].Value; } set { mLines[L1A_Part1B].Value = value; } }
        public decimal line1B_Part1B { get { return (decimal) mLines[L1B_Part1B].Value; } set { mLines[L1B_Part1B].Value = value; } }
        public decimal line2aA_Part1B { get { return (decimal) mLines[L2aA_Part1B].Value; } set { mLines[L2aA_Part1B].Value = value; } }
        public decimal line2aC_Part1B { get { return (decimal) mLines[L2aC_Part1B].Value; } set { mLines[L2aC_Part1B].Value = value; } }
        public decimal line3A_Part1B { get { return (decimal) mLines[L3A_Part1B].Value; } set { mLines[L3A_Part1B].Value = value; } }
        public decimal line3B_Part1B { get { return (decimal) mLines[L3B_Part1B].Value; } set { mLines[L3B_Part1B].Value = value; } }
        public decimal line3C_Part1B { get { return (decimal) mLines[L3C_Part1B].Value; } set { mLines[L3C_Part1B].Value = value; } }
        public decimal line4A_Part1B { get { return (decimal) mLines[L4A_Part1B].Value; } set { mLines[L4A_Part1B].Value = value; } }
        public decimal line4B_Part1B { get { return (decimal) mLines[L4B_Part1B].Value; } set { mLines[L4B_Part1B].Value = value; } }
        public decimal line4C_Part1B { get { return (decimal) mLines[L4C_Part1B].Value; } set { mLines[L4C_Part1B].Value = value; } }
        public decimal line5A_Part1B { get { return (decimal) mLines[L5A_Part1B].Value; } set { mLines[L5A_Part1B].Value = value; } }
        public decimal line5B_Part1B { get { return (decimal) mLines[L5B_Part1B].Value; } set { mLines[L5B_Part1B].Value = value; } }
        public decimal line5C_Part1B { get { return (decimal) mLines[L5C_Part1B].Value; } set { mLines[L5C_Part1B].Value = value; } }
        public decimal line6A_Part1B { get { return (decimal) mLines[L6A_Part1B].Value; } set { mLines[L6A_Part1B].Value = value; } }
        public decimal line6B_Part1B { get { return (decimal) mLines[L6B_Part1B].Value; } set { mLines[L6B_Part1B].Value = value; } }
        public decimal line6C_Part1B { get { return (decimal) mLines[L6C_Part1B].Value; } set { mLines[L6C_Part1B].Value = value; } }
        public decimal line7A_Part1B { get { return (decimal) mLines[L7A_Part1B].Value; } set { mLines[L7A_Part1B].Value = value; } }
        public decimal line7B_Part1B { get { return (decimal) mLines[L7B_Part1B].Value; } set { mLines[L7B_Part1B].Value = value; } }
        public decimal line8aA_Part1B { get { return (decimal) mLines[L8aA_Part1B].Value; } set { mLines[L8aA_Part1B].Value = value; } }
        public decimal line8aC_Part1B { get { return (decimal) mLines[L8aC_Part1B].Value; } set { mLines[L8aC_Part1B].Value = value; } }
        public decimal line8bA_Part1B { get { return (decimal) mLines[L8bA_Part1B].Value; } set { mLines[L8bA_Part1B].Value = value; } }
        public decimal line8bB_Part1B { get { return (decimal) mLines[L8bB_Part1B].Value; } set { mLines[L8bB_Part1B].Value = value; } }
        public decimal line8cA_Part1B { get { return (decimal) mLines[L8cA_Part1B].Value; } set { mLines[L8cA_Part1B].Value = value; } }
        public decimal line8cC_Part1B { get { return (decimal) mLines[L8cC_Part1B].Value; } set { mLines[L8cC_Part1B].Value = value; } }
        public decimal line8dA_Part1B { get { return (decimal) mLines[L8dA_Part1B].Value; } set { mLines[L8dA_Part1B].Value = value; } }
        public decimal line8dC_Part1B { get { return (decimal) mLines[L8dC_Part1B].Value; } set { mLines[L8dC_Part1B].Value = value; } }
        public decimal line8eA_Part1B { get { return (decimal) mLines[L8eA_Part1B].Value; } set { mLines[L8eA_Part1B].Value = value; } }
        public decimal line8eB_Part1B { get { return (decimal) mLines[L8eB_Part1B].Value; } set { mLines[L8eB_Part1B].Value = value; } }
        public decimal line8fA_Part1B { get { return (decimal) mLines[L8fA_Part1B].Value; } set { mLines[L8fA_Part1B].Value = value; } }
        public decimal line8gA_Part1B { get { return (decimal) mLines[L8gA_Part1B].Value; } set { mLines[L8gA_Part1B].Value = value; } }
        public decimal line8hA_Part1B { get { return (decimal) mLines[L8hA_Part1B].Value; } set { mLines[L8hA_Part1B].Value = value; } }
        public decimal line8iA_Part1B { get { return (decimal) mLines[L8iA_Part1B].Value; } set { mLines[L8iA_Part1B].Value = value; } }
        public decimal line8jA_Part1B { get { return (decimal) mLines[L8jA_Part1B].Value; } set { mLines[L8jA_Part1B].Value = value; } }
        public decimal line8kA_Part1B { get { return (decimal) mLines[L8kA_Part1B].Value; } set { mLines[L8kA_Part1B].Value = value; } }
        public decimal line8lA_Part1B { get { return (decimal) mLines[L8lA_Part1B].Value; } set { mLines[L8lA_Part1B].Value = value; } }
        public decimal line8mA_Part1B { get { return (decimal) mLines[L8mA_Part1B].Value; } set { mLines[L8mA_Part1B].Value = value; } }
        public decimal line8mB_Part1B { get { return (decimal) mLines[L8mB_Part1B].Value; } set { mLines[L8mB_Part1B].Value = value; } }
        public decimal line8nA_Part1B { get { return (decimal) mLines[L8nA_Part1B].Value; } set { mLines[L8nA_Part1B].Value = value; } }
        public decimal line8nB_Part1B { get { return (decimal) mLines[L8nB_Part1B].Value; } set { mLines[L8nB_Part1B].Value = value; } }
        public decimal line8oA_Part1B { get { return (decimal) mLines[L8oA_Part1B].Value; } set { mLines[L8oA_Part1B].Value = value; } }
        public decimal line8oC_Part1B { get { return (decimal) mLines[L8oC_Part1B].Value; } set { mLines[L8oC_Part1B].Value = value; } }
        public decimal line8pA_Part1B { get { return (decimal) mLines[L8pA_Part1B].Value; } set { mLines[L8pA_Part1B].Value = value; } }
        public decimal line8z_Part1B { get { return (decimal) mLines[L8z_Part1B].Value; } set { mLines[L8z_Part1B].Value = value; } }
        public decimal line8zA_Part1B { get { return (decimal) mLines[L8zA_Part1B].Value; } set { mLines[L8zA_Part1B].Value = value; } }
        public decimal line8zB_Part1B { get { return (decimal) mLines[L8zB_Part1B].Value; } set { mLines[L8zB_Part1B].Value = value; } }
        public decimal line8zC_Part1B { get { return (decimal) mLines[L8zC_Part1B].Value; } set { mLines[L8zC_Part1B].Value = value; } }
        public decimal line9aA_Part1B { get { return (decimal) mLines[L9aA_Part1B].Value; } set { mLines[L9aA_Part1B].Value = value; } }
        public decimal line9aB_Part1B { get { return (decimal) mLines[L9aB_Part1B].Value; } set { mLines[L9aB_Part1B].Value = value; } }
        public decimal line9aC_Part1B { get { return (decimal) mLines[L9aC_Part1B].Value; } set { mLines[L9aC_Part1B].Value = value; } }
        public decimal line9b1B_Part1B { get { return (decimal) mLines[L9b1B_Part1B].Value; } set { mLines[L9b1B_Part1B].Value = value; } }
        public decimal line9b2B_Part1B { get { return (decimal) mLines[L9b2B_Part1B].Value; } set { mLines[L9b2B_Part1B].Value = value; } }
        public decimal line9b3B_Part1B { get { return (decimal) mLines[L9b3B_Part1B].Value; } set { mLines[L9b3B_Part1B].Value = value; } }
        public decimal line9b4A_Part1B { get { return (decimal) mLines[L9b4A_Part1B].Value; } set { mLines[L9b4A_Part1B].Value = value; } }
        public decimal line9b4B_Part1B { get { return (decimal) mLines[L9b4B_Part1B].Value; } set { mLines[L9b4B_Part1B].Value = value; } }
        public decimal line10A_Part1B { get { return (decimal) mLines[L10A_Part1B].Value; } set { mLines[L10A_Part1B].Value = value; } }
        public decimal line10B_Part1B { get { return (decimal) mLines[L10B_Part1B].Value; } set { mLines[L10B_Part1B].Value = value; } }
        public decimal line10C_Part1B { get { return (decimal) mLines[L10C_Part1B].Value; } set { mLines[L10C_Part1B].Value = value; } }
        public string lineSubheading_Part1C { get { return (string) mLines[LSubheading_Part1C].Value; } set { mLines[LSubheading_Part1C].Value = value; } }
        public decimal line11A_Part1C { get { return (decimal) mLines[L11A_Part1C].Value; } set { mLines[L11A_Part1C].Value = value; } }
        public decimal line11B_Part1C { get { return (decimal) mLines[L11B_Part1C].Value; } set { mLines[L11B_Part1C].Value = value; } }
        public decimal line12A_Part1C { get { return (decimal) mLines[L12A_Part1C].Value; } set { mLines[L12A_Part1C].Value = value; } }
        public decimal line12B_Part1C { get { return (decimal) mLines[L12B_Part1C].Value; } set { mLines[L12B_Part1C].Value = value; } }
        public decimal line12C_Part1C { get { return (decimal) mLines[L12C_Part1C].Value; } set { mLines[L12C_Part1C].Value = value; } }
        public decimal line13A_Part1C { get { return (decimal) mLines[L13A_Part1C].Value; } set { mLines[L13A_Part1C].Value = value; } }
        public decimal line13B_Part1C { get { return (decimal) mLines[L13B_Part1C].Value; } set { mLines[L13B_Part1C].Value = value; } }
        public decimal line14A_Part1C { get { return (decimal) mLines[L14A_Part1C].Value; } set { mLines[L14A_Part1C].Value = value; } }
        public decimal line14C_Part1C { get { return (decimal) mLines[L14C_Part1C].Value; } set { mLines[L14C_Part1C].Value = value; } }
        public decimal line15A_Part1C { get { return (decimal) mLines[L15A_Part1C].Value; } set { mLines[L15A_Part1C].Value = value; } }
        public decimal line15B_Part1C { get { return (decimal) mLines[L15B_Part1C].Value; } set { mLines[L15B_Part1C].Value = value; } }
        public decimal line16A_Part1C { get { return (decimal) mLines[L16A_Part1C].Value; } set { mLines[L16A_Part1C].Value = value; } }
        public decimal line17A_Part1C { get { return (decimal) mLines[L17A_Part1C].Value; } set { mLines[L17A_Part1C].Value = value; } }
        public decimal line17B_Part1C { get { return (decimal) mLines[L17B_Part1C].Value; } set { mLines[L17B_Part1C].Value = value; } }
        public decimal line18A_Part1C { get { return (decimal) mLines[L18A_Part1C].Value; } set { mLines[L18A_Part1C].Value = value; } }
        public decimal line19aA_Part1C { get { return (decimal) mLines[L19aA_Part1C].Value; } set { mLines[L19aA_Part1C].Value = value; } }
        public decimal line19aC_Part1C { get { return (decimal) mLines[L19aC_Part1C].Value; } set { mLines[L19aC_Part1C].Value = value; } }
        /// <summary>
        /// The only string accessor on a numbered line, matching the empty-string starting value of
        /// entry 103. Reading it through a decimal cast, as with its neighbours, would not match
        /// what is stored there.
        /// </summary>
        public string line19b_Part1C { get { return (string) mLines[L19b_Part1C].Value; } set { mLines[L19b_Part1C].Value = value; } }
        public decimal line20A_Part1C { get { return (decimal) mLines[L20A_Part1C].Value; } set { mLines[L20A_Part1C].Value = value; } }
        public decimal line20B_Part1C { get { return (decimal) mLines[L20B_Part1C].Value; } set { mLines[L20B_Part1C].Value = value; } }
        public decimal line20C_Part1C { get { return (decimal) mLines[L20C_Part1C].Value; } set { mLines[L20C_Part1C].Value = value; } }
        public decimal line21A_Part1C { get { return (decimal) mLines[L21A_Part1C].Value; } set { mLines[L21A_Part1C].Value = value; } }
        public decimal line21C_Part1C { get { return (decimal) mLines[L21C_Part1C].Value; } set { mLines[L21C_Part1C].Value = value; } }
        public decimal line22A_Part1C { get { return (decimal) mLines[L22A_Part1C].Value; } set { mLines[L22A_Part1C].Value = value; } }
        public decimal line22B_Part1C { get { return (decimal) mLines[L22B_Part1C].Value; } set { mLines[L22B_Part1C].Value = value; } }
        public decimal line22C_Part1C { get { return (decimal) mLines[L22C_Part1C].Value; } set { mLines[L22C_Part1C].Value = value; } }
        public decimal line23A_Part1C { get { return (decimal) mLines[L23A_Part1C].Value; } set { mLines[L23A_Part1C].Value = value; } }
        /// <summary>
        /// Decimal accessor for the "Other adjustments:" entry at index 113. It reads 0 until
        /// something assigns it, because the initializer gives it an amount slot rather than a text
        /// one.
        /// </summary>
        public decimal line24_Part1C { get { return (decimal) mLines[L24_Part1C].Value; } set { mLines[L24_Part1C].Value = value; } }
        public decimal line24aA_Part1C { get { return (decimal) mLines[L24aA_Part1C].Value; } set { mLines[L24aA_Part1C].Value = value; } }
        public decimal line24bA_Part1C { get { return (decimal) mLines[L24bA_Part1C].Value; } set { mLines[L24bA_Part1C].Value = value; } }
        public decimal line24bB_Part1C { get { return (decimal) mLines[L24bB_Part1C].Value; } set { mLines[L24bB_Part1C].Value = value; } }
        public decimal line24bC_Part1C { get { return (decimal) mLines[L24bC_Part1C].Value; } set { mLines[L24bC_Part1C].Value = value; } }
        public decimal line24cA_Part1C { get { return (decimal) mLines[L24cA_Part1C].Value; } set { mLines[L24cA_Part1C].Value = value; } }
        public decimal line24cB_Part1C { get { return (decimal) mLines[L24cB_Part1C].Value; } set { mLines[L24cB_Part1C].Value = value; } }
        public decimal line24dA_Part1C { get { return (decimal) mLines[L24dA_Part1C].Value; } set { mLines[L24dA_Part1C].Value = value; } }
        public decimal line24dB_Part1C { get { return (decimal) mLines[L24dB_Part1C].Value; } set { mLines[L24dB_Part1C].Value = value; } }
        public decimal line24eA_Part1C { get { return (decimal) mLines[L24eA_Part1C].Value; } set { mLines[L24eA_Part1C].Value = value; } }
        public decimal line24fA_Part1C { get { return (decimal) mLines[L24fA_Part1C].Value; } set { mLines[L24fA_Part1C].Value = value; } }
        public decimal line24fB_Part1C { get { return (decimal) mLines[L24fB_Part1C].Value; } set { mLines[L24fB_Part1C].Value = value; } }
        public decimal line24fC_Part1C { get { return (decimal) mLines[L24fC_Part1C].Value; } set { mLines[L24fC_Part1C].Value = value; } }
        public decimal line24gA_Part1C { get { return (decimal) mLines[L24gA_Part1C].Value; } set { mLines[L24gA_Part1C].Value = value; } }
        public decimal line24gB_Part1C { get { return (decimal) mLines[L24gB_Part1C].Value; } set { mLines[L24gB_Part1C].Value = value; } }
        public decimal line24gC_Part1C { get { return (decimal) mLines[L24gC_Part1C].Value; } set { mLines[L24gC_Part1C].Value = value; } }
        public decimal line24hA_Part1C { get { return (decimal) mLines[L24hA_Part1C].Value; } set { mLines[L24hA_Part1C].Value = value; } }
        public decimal line24iA_Part1C { get { return (decimal) mLines[L24iA_Part1C].Value; } set { mLines[L24iA_Part1C].Value = value; } }
        public decimal line24iB_Part1C { get { return (decimal) mLines[L24iB_Part1C].Value; } set { mLines[L24iB_Part1C].Value = value; } }
        public decimal line24jA_Part1C { get { return (decimal) mLines[L24jA_Part1C].Value; } set { mLines[L24jA_Part1C].Value = value; } }
        public decimal line24jB_Part1C { get { return (decimal) mLines[L24jB_Part1C].Value; } set { mLines[L24jB_Part1C].Value = value; } }
        public decimal line24kA_Part1C { get { return (decimal) mLines[L24kA_Part1C].Value; } set { mLines[L24kA_Part1C].Value = value; } }
        public decimal line24kB_Part1C { get { return (decimal) mLines[L24kB_Part1C].Value; } set { mLines[L24kB_Part1C].Value = value; } }
        public decimal line24z_Part1C { get { return (decimal) mLines[L24z_Part1C].Value; } set { mLines[L24z_Part1C].Value = value; } }
        public decimal line24zA_Part1C { get { return (decimal) mLines[L24zA_Part1C].Value; } set { mLines[L24zA_Part1C].Value = value; } }
        public decimal line24zB_Part1C { get { return (decimal) mLines[L24zB_Part1C].Value; } set { mLines[L24zB_Part1C].Value = value; } }
        public decimal line24zC_Part1C { get { return (decimal) mLines[L24zC_Part1C].Value; } set { mLines[L24zC_Part1C].Value = value; } }
        public decimal line25A_Part1C { get { return (decimal) mLines[L25A_Part1C].Value; } set { mLines[L25A_Part1C].Value = value; } }
        public decimal line25B_Part1C { get { return (decimal) mLines[L25B_Part1C].Value; } set { mLines[L25B_Part1C].Value = value; } }
        public decimal line25C_Part1C { get { return (decimal) mLines[L25C_Part1C].Value; } set { mLines[L25C_Part1C].Value = value; } }
        public decimal line26A_Part1C { get { return (decimal) mLines[L26A_Part1C].Value; } set { mLines[L26A_Part1C].Value = value; } }
        public decimal line26B_Part1C { get { return (decimal) mLines[L26B_Part1C].Value; } set { mLines[L26B_Part1C].Value = value; } }
        public decimal line26C_Part1C { get { return (decimal) mLines[L26C_Part1C].Value; } set { mLines[L26C_Part1C].Value = value; } }
        public decimal line27A_Part1C { get { return (decimal) mLines[L27A_Part1C].Value; } set { mLines[L27A_Part1C].Value = value; } }
        public decimal line27B_Part1C { get { return (decimal) mLines[L27B_Part1C].Value; } set { mLines[L27B_Part1C].Value = value; } }
        public decimal line27C_Part1C { get { return (decimal) mLines[L27C_Part1C].Value; } set { mLines[L27C_Part1C].Value = value; } }
        /// <summary>
        /// Part II starts here with two string accessors, for the heading at index 149 and the
        /// medical subheading at 150. The remaining Part II subheadings further down also use
        /// string.
        /// </summary>
        public string lineHeading_Part2 { get { return (string) mLines[LHeading_Part2].Value; } set { mLines[LHeading_Part2].Value = value; } }
        public string lineSubheading_Part2A { get { return (string) mLines[LSubheading_Part2A].Value; } set { mLines[LSubheading_Part2A].Value = value; } }
        public decimal line1_Part2 { get { return (decimal) mLines[L1_Part2].Value; } set { mLines[L1_Part2].Value = value; } }
        public decimal line2_Part2 { get { return (decimal) mLines[L2_Part2].Value; } set { mLines[L2_Part2].Value = value; } }
        public decimal line3_Part2 { get { return (decimal) mLines[L3_Part2].Value; } set { mLines[L3_Part2].Value = value; } }
        public decimal line4A_Part2 { get { return (decimal) mLines[L4A_Part2].Value; } set { mLines[L4A_Part2].Value = value; } }
        public decimal line4C_Part2 { get { return (decimal) mLines[L4C_Part2].Value; } set { mLines[L4C_Part2].Value = value; } }
        public string lineSubheading_Part2B { get { return (string) mLines[LSubheading_Part2B].Value; } set { mLines[LSubheading_Part2B].Value = value; } }
        public decimal line5aA_Part2 { get { return (decimal) mLines[L5aA_Part2].Value; } set { mLines[L5aA_Part2].Value = value; } }
        public decimal line5aB_Part2 { get { return (decimal) mLines[L5aB_Part2].Value; } set { mLines[L5aB_Part2].Value = value; } }
        public decimal line5bA_Part2 { get { return (decimal) mLines[L5bA_Part2].Value; } set { mLines[L5bA_Part2].Value = value; } }
        public decimal line5cA_Part2 { get { return (decimal) mLines[L5cA_Part2].Value; } set { mLines[L5cA_Part2].Value = value; } }
        public decimal line5dA_Part2 { get { return (decimal) mLines[L5dA_Part2].Value; } set { mLines[L5dA_Part2].Value = value; } }
        public decimal line5eA_Part2 { get { return (decimal) mLines[L5eA_Part2].Value; } set { mLines[L5eA_Part2].Value = value; } }
        public decimal line5eB_Part2 { get { return (decimal) mLines[L5eB_Part2].Value; } set { mLines[L5eB_Part2].Value = value; } }
        public decimal line5eC_Part2 { get { return (decimal) mLines[L5eC_Part2].Value; } set { mLines[L5eC_Part2].Value = value; } }
        public decimal line6_Part2 { get { return (decimal) mLines[L6_Part2].Value; } set { mLines[L6_Part2].Value = value; } }
        public decimal line6A_Part2 { get { return (decimal) mLines[L6A_Part2].Value; } set { mLines[L6A_Part2].Value = value; } }
        public decimal line6B_Part2 { get { return (decimal) mLines[L6B_Part2].Value; } set { mLines[L6B_Part2].Value = value; } }
        public decimal line6C_Part2 { get { return (decimal) mLines[L6C_Part2].Value; } set { mLines[L6C_Part2].Value = value; } }
        public decimal line7A_Part2 { get { return (decimal) mLines[L7A_Part2].Value; } set { mLines[L7A_Part2].Value = value; } }
        public decimal line7B_Part2 { get { return (decimal) mLines[L7B_Part2].Value; } set { mLines[L7B_Part2].Value = value; } }
        public decimal line7C_Part2 { get { return (decimal) mLines[L7C_Part2].Value; } set { mLines[L7C_Part2].Value = value; } }
        public string lineSubheading_Part2C { get { return (string) mLines[LSubheading_Part2C].Value; } set { mLines[LSubheading_Part2C].Value = value; } }
        public decimal line8aA_Part2 { get { return (decimal) mLines[L8aA_Part2].Value; } set { mLines[L8aA_Part2].Value = value; } }
        public decimal line8aC_Part2 { get { return (decimal) mLines[L8aC_Part2].Value; } set { mLines[L8aC_Part2].Value = value; } }
        public decimal line8bA_Part2 { get { return (decimal) mLines[L8bA_Part2].Value; } set { mLines[L8bA_Part2].Value = value; } }
        public decimal line8bC_Part2 { get { return (decimal) mLines[L8bC_Part2].Value; } set { mLines[L8bC_Part2].Value = value; } }
        public decimal line8cA_Part2 { get { return (decimal) mLines[L8cA_Part2].Value; } set { mLines[L8cA_Part2].Value = value; } }
        public decimal line8cC_Part2 { get { return (decimal) mLines[L8cC_Part2].Value; } set { mLines[L8cC_Part2].Value = value; } }
        public decimal line8dA_Part2 { get { return (decimal) mLines[L8dA_Part2].Value; } set { mLines[L8dA_Part2].Value = value; } }
        public decimal line8dB_Part2 { get { return (decimal) mLines[L8dB_Part2].Value; } set { mLines[L8dB_Part2].Value = value; } }
        public decimal line8eA_Part2 { get { return (decimal) mLines[L8eA_Part2].Value; } set { mLines[L8eA_Part2].Value = value; } }
        public decimal line8eB_Part2 { get { return (decimal) mLines[L8eB_Part2].Value; } set { mLines[L8eB_Part2].Value = value; } }
        public decimal line8eC_Part2 { get { return (decimal) mLines[L8eC_Part2].Value; } set { mLines[L8eC_Part2].Value = value; } }
        public decimal line9A_Part2 { get { return (decimal) mLines[L9A_Part2].Value; } set { mLines[L9A_Part2].Value = value; } }
        public decimal line9B_Part2 { get { return (decimal) mLines[L9B_Part2].Value; } set { mLines[L9B_Part2].Value = value; } }
        public decimal line9C_Part2 { get { return (decimal) mLines[L9C_Part2].Value; } set { mLines[L9C_Part2].Value = value; } }
        public decimal line10A_Part2 { get { return (decimal) mLines[L10A_Part2].Value; } set { mLines[L10A_Part2].Value = value; } }
        public decimal line10B_Part2 { get { return (decimal) mLines[L10B_Part2].Value; } set { mLines[L10B_Part2].Value = value; } }
        public decimal line10C_Part2 { get { return (decimal) mLines[L10C_Part2].Value; } set { mLines[L10C_Part2].Value = value; } }
        public string lineSubheading_Part2D { get { return (string) mLines[LSubheading_Part2D].Value; } set { mLines[LSubheading_Part2D].Value = value; } }
        public decimal line11A_Part2 { get { return (decimal) mLines[L11A_Part2].Value; } set { mLines[L11A_Part2].Value = value; } }
        public decimal line11B_Part2 { get { return (decimal) mLines[L11B_Part2].Value; } set { mLines[L11B_Part2].Value = value; } }
        public decimal line11C_Part2 { get { return (decimal) mLines[L11C_Part2].Value; } set { mLines[L11C_Part2].Value = value; } }
        public decimal line12A_Part2 { get { return (decimal) mLines[L12A_Part2].Value; } set { mLines[L12A_Part2].Value = value; } }
        public decimal line12B_Part2 { get { return (decimal) mLines[L12B_Part2].Value; } set { mLines[L12B_Part2].Value = value; } }
        public decimal line12C_Part2 { get { return (decimal) mLines[L12C_Part2].Value; } set { mLines[L12C_Part2].Value = value; } }
        public decimal line13A_Part2 { get { return (decimal) mLines[L13A_Part2].Value; } set { mLines[L13A_Part2].Value = value; } }
        public decimal line13B_Part2 { get { return (decimal) mLines[L13B_Part2].Value; } set { mLines[L13B_Part2].Value = value; } }
        public decimal line13C_Part2 { get { return (decimal) mLines[L13C_Part2].Value; } set { mLines[L13C_Part2].Value = value; } }
        public decimal line14A_Part2 { get { return (decimal) mLines[L14A_Part2].Value; } set { mLines[L14A_Part2].Value = value; } }
        public decimal line14B_Part2 { get { return (decimal) mLines[L14B_Part2].Value; } set { mLines[L14B_Part2].Value = value; } }
        public decimal line14C_Part2 { get { return (decimal) mLines[L14C_Part2].Value; } set { mLines[L14C_Part2].Value = value; } }
        public string lineSubheading_Part2E { get { return (string) mLines[LSubheading_Part2E].Value; } set { mLines[LSubheading_Part2E].Value = value; } }
        public decimal line15A_Part2 { get { return (decimal) mLines[L15A_Part2].Value; } set { mLines[L15A_Part2].Value = value; } }
        public decimal line15B_Part2 { get { return (decimal) mLines[L15B_Part2].Value; } set { mLines[L15B_Part2].Value = value; } }
        public decimal line15C_Part2 { get { return (decimal) mLines[L15C_Part2].Value; } set { mLines[L15C_Part2].Value = value; } }
        public string lineSubheading_Part2F { get { return (string) mLines[LSubheading_Part2F].Value; } set { mLines[LSubheading_Part2F].Value = value; } }
        public decimal line16A_Part2 { get { return (decimal) mLines[L16A_Part2].Value; } set { mLines[L16A_Part2].Value = value; } }
        public decimal line16B_Part2 { get { return (decimal) mLines[L16B_Part2].Value; } set { mLines[L16B_Part2].Value = value; } }
        public decimal line16C_Part2 { get { return (decimal) mLines[L16C_Part2].Value; } set { mLines[L16C_Part2].Value = value; } }
        public decimal line17A_Part2 { get { return (decimal) mLines[L17A_Part2].Value; } set { mLines[L17A_Part2].Value = value; } }
        public decimal line17B_Part2 { get { return (decimal) mLines[L17B_Part2].Value; } set { mLines[L17B_Part2].Value = value; } }
        public decimal line17C_Part2 { get { return (decimal) mLines[L17C_Part2].Value; } set { mLines[L17C_Part2].Value = value; } }
        public decimal line18_Part2 { get { return (decimal) mLines[L18_Part2].Value; } set { mLines[L18_Part2].Value = value; } }
        public string lineSubheading_Part2G { get { return (string) mLines[LSubheading_Part2G].Value; } set { mLines[LSubheading_Part2G].Value = value; } }
        public decimal line19_Part2 { get { return (decimal) mLines[L19_Part2].Value; } set { mLines[L19_Part2].Value = value; } }
        public decimal line20_Part2 { get { return (decimal) mLines[L20_Part2].Value; } set { mLines[L20_Part2].Value = value; } }
        public decimal line21_Part2 { get { return (decimal) mLines[L21_Part2].Value; } set { mLines[L21_Part2].Value = value; } }
        public decimal line22_Part2 { get { return (decimal) mLines[L22_Part2].Value; } set { mLines[L22_Part2].Value = value; } }
        public decimal line23_Part2 { get { return (decimal) mLines[L23_Part2].Value; } set { mLines[L23_Part2].Value = value; } }
        public decimal line24_Part2 { get { return (decimal) mLines[L24_Part2].Value; } set { mLines[L24_Part2].Value = value; } }
        public decimal line25_Part2 { get { return (decimal) mLines[L25_Part2].Value; } set { mLines[L25_Part2].Value = value; } }
        public decimal line26_Part2 { get { return (decimal) mLines[L26_Part2].Value; } set { mLines[L26_Part2].Value = value; } }
        public decimal line27_Part2 { get { return (decimal) mLines[L27_Part2].Value; } set { mLines[L27_Part2].Value = value; } }
        public decimal line28_Part2 { get { return (decimal) mLines[L28_Part2].Value; } set { mLines[L28_Part2].Value = value; } }
        public decimal line29_Part2 { get { return (decimal) mLines[L29_Part2].Value; } set { mLines[L29_Part2].Value = value; } }
        /// <summary>
        /// Last accessor, for index 227. A new line added after it needs its own constant, a Descr
        /// entry, an mLines entry and a LineCount increase together.
        /// </summary>
        public decimal line30_Part2 { get { return (decimal) mLines[L30_Part2].Value; } set { mLines[L30_Part2].Value = value; } }

        /// <summary>
        /// Per-instance line table built by a field initializer. Each FormLine gets a name, its
        /// Descr text and a starting value: "" for text lines and new decimal() (zero) for amounts.
        /// The names repeat the index constant without its leading L, for example "1A_Part1A" for
        /// L1A_Part1A. Position in this list is what the constants depend on, so inserting an entry
        /// shifts every later index. Each SchedCa540 gets its own array and FormLine objects, so
        /// values set on one schedule do not appear on another.
        /// </summary>
        private FormLine[] mLines = new FormLine[] {

	    new FormLine("Heading_Part1", Descr[0], ""),
	    new FormLine("Subheading_Part1A", Descr[1], ""),
	    new FormLine("1A_Part1A", Descr[2], new decimal()),
	    new FormLine("1B_Part1A", Descr[3], new decimal()),
	    new FormLine("1C_Part1A", Descr[4], new decimal()),
	    new FormLine("2a_Part1A", Descr[5], new decimal()),
	    new FormLine("2bA_Part1A", Descr[6], new decimal()),
	    new FormLine("2bB_Part1A", Descr[7], new decimal()),
	    new FormLine("2bC_Part1A", Descr[8], new decimal()),
	    new FormLine("3a_Part1A", Descr[9], new decimal()),
	    new FormLine("3bA_Part1A", Descr[10], new decimal()),
	    new FormLine("3bB_Part1A", Descr[11], new decimal()),
	    new FormLine("3bC_Part1A", Descr[12], new decimal()),
	    new FormLine("4a_Part1A", Descr[13], new decimal()),
	    new FormLine("4bA_Part1A", Descr[14], new decimal()),
	    new FormLine("4bB_Part1A", Descr[15], new decimal()),
	    new FormLine("4bC_Part1A", Descr[16], new decimal()),
	    new FormLine("5a_Part1A", Descr[17], new decimal()),
	    new FormLine("5bA_Part1A", Descr[18], new decimal()),
	    new FormLine("5bB_Part1A", Descr[19], new decimal()),
	    new FormLine("5bC_Part1A", Descr[20], new decimal()),
	    new FormLine("6a_Part1A", Descr[21], new decimal()),
	    new FormLine("6bA_Part1A", Descr[22], new decimal()),
	    new FormLine("6bB_Part1A", Descr[23], new decimal()),
	    new FormLine("7A_Part1A", Descr[24], new decimal()),
	    new FormLine("7B_Part1A", Descr[25], new decimal()),
	    new FormLine("7C_Part1A", Descr[26], new decimal()),
	    new FormLine("Subheading_Part1B", Descr[27], ""),
	    new FormLine("1A_Part1B", Descr[28], new decimal()),
	    new FormLine("1B_Part1B", Descr[29], new decimal()),
	    new FormLine("2aA_Part1B", Descr[30], new decimal()),
	    new FormLine("2aC_Part1B", Descr[31], new decimal()),
	    new FormLine("3A_Part1B", Descr[32], new decimal()),
	    new FormLine("3B_Part1B", Descr[33], new decimal()),
	    new FormLine("3C_Part1B", Descr[34], new decimal()),
	    new FormLine("4A_Part1B", Descr[35], new decimal()),
	    new FormLine("4B_Part1B", Descr[36], new decimal()),
	    new FormLine("4C_Part1B", Descr[37], new decimal()),
	    new FormLine("5A_Part1B", Descr[38], new decimal()),
	    new FormLine("5B_Part1B", Descr[39], new decimal()),
	    new FormLine("5C_Part1B", Descr[40], new decimal()),
	    new FormLine("6A_Part1B", Descr[41], new decimal()),
	    new FormLine("6B_Part1B", Descr[42], new decimal()),
	    new FormLine("6C_Part1B", Descr[43], new decimal()),
	    new FormLine("7A_Part1B", Descr[44], new decimal()),
	    new FormLine("7B_Part1B", Descr[45], new decimal()),
	    new FormLine("8aA_Part1B", Descr[46], new decimal()),
	    new FormLine("8aC_Part1B", Descr[47], new decimal()),
	    new FormLine("8bA_Part1B", Descr[48], new decimal()),
	    new FormLine("8bB_Part1B", Descr[49], new decimal()),
	    new FormLine("8cA_Part1B", Descr[50], new decimal()),
	    new FormLine("8cC_Part1B", Descr[51], new decimal()),
	    new FormLine("8dA_Part1B", Descr[52], new decimal()),
	    new FormLine("8dC_Part1B", Descr[53], new decimal()),
	    new FormLine("8eA_Part1B", Descr[54], new decimal()),
	    new FormLine("8eB_Part1B", Descr[55], new decimal()),
	    new FormLine("8fA_Part1B", Descr[56], new decimal()),
	    new FormLine("8gA_Part1B", Descr[57], new decimal()),
	    new FormLine("8hA_Part1B", Descr[58], new decimal()),
	    new FormLine("8iA_Part1B", Descr[59], new decimal()),
	    new FormLine("8jA_Part1B", Descr[60], new decimal()),
	    new FormLine("8kA_Part1B", Descr[61], new decimal()),
	    new FormLine("8lA_Part1B", Descr[62], new decimal()),
	    new FormLine("8mA_Part1B", Descr[63], new decimal()),
	    new FormLine("8mB_Part1B", Descr[64], new decimal()),
	    new FormLine("8nA_Part1B", Descr[65], new decimal()),
	    new FormLine("8nB_Part1B", Descr[66], new decimal()),
	    new FormLine("8oA_Part1B", Descr[67], new decimal()),
	    new FormLine("8oC_Part1B", Descr[68], new decimal()),
	    new FormLine("8pA_Part1B", Descr[69], new decimal()),
	    new FormLine("8z_Part1B", Descr[70], new decimal()),
	    new FormLine("8zA_Part1B", Descr[71], new decimal()),
	    new FormLine("8zB_Part1B", Descr[72], new decimal()),
	    new FormLine("8zC_Part1B", Descr[73], new decimal()),
	    new FormLine("9aA_Part1B", Descr[74], new decimal()),
	    new FormLine("9aB_Part1B", Descr[75], new decimal()),
	    new FormLine("9aC_Part1B", Descr[76], new decimal()),
	    new FormLine("9b1B_Part1B", Descr[77], new decimal()),
	    new FormLine("9b2B_Part1B", Descr[78], new decimal()),
	    new FormLine("9b3B_Part1B", Descr[79], new decimal()),
	    new FormLine("9b4A_Part1B", Descr[80], new decimal()),
	    new FormLine("9b4B_Part1B", Descr[81], new decimal()),
	    new FormLine("10A_Part1B", Descr[82], new decimal()),
	    new FormLine("10B_Part1B", Descr[83], new decimal()),
	    new FormLine("10C_Part1B", Descr[84], new decimal()),
	    new FormLine("Subheading_Part1C", Descr[85], ""),
	    new FormLine("11A_Part1C", Descr[86], new decimal()),
	    new FormLine("11B_Part1C", Descr[87], new decimal()),
	    new FormLine("12A_Part1C", Descr[88], new decimal()),
	    new FormLine("12B_Part1C", Descr[89], new decimal()),
	    new FormLine("12C_Part1C", Descr[90], new decimal()),
	    new FormLine("13A_Part1C", Descr[91], new decimal()),
	    new FormLine("13B_Part1C", Descr[92], new decimal()),
	    new FormLine("14A_Part1C", Descr[93], new decimal()),
	    new FormLine("14C_Part1C", Descr[94], new decimal()),
	    new FormLine("15A_Part1C", Descr[95], new decimal()),
	    new FormLine("15B_Part1C", Descr[96], new decimal()),
	    new FormLine("16A_Part1C", Descr[97], new decimal()),
	    new FormLine("17A_Part1C", Descr[98], new decimal()),
	    new FormLine("17B_Part1C", Descr[99], new decimal()),
	    new FormLine("18A_Part1C", Descr[100], new decimal()),
	    new FormLine("19aA_Part1C", Descr[101], new decimal()),
	    new FormLine("19aC_Part1C", Descr[102], new decimal()),
	    new FormLine("19b_Part1C", Descr[103], ""),
	    new FormLine("20A_Part1C", Descr[104], new decimal()),
	    new FormLine("20B_Part1C", Descr[105], new decimal()),
	    new FormLine("20C_Part1C", Descr[106], new decimal()),
	    new FormLine("21A_Part1C", Descr[107], new decimal()),
	    new FormLine("21C_Part1C", Descr[108], new decimal()),
	    new FormLine("22A_Part1C", Descr[109], new decimal()),
	    new FormLine("22B_Part1C", Descr[110], new decimal()),
	    new FormLine("22C_Part1C", Descr[111], new decimal()),
	    new FormLine("23A_Part1C", Descr[112], new decimal()),
	    new FormLine("24_Part1C", Descr[113], new decimal()),
	    new FormLine("24aA_Part1C", Descr[114], new decimal()),
	    new FormLine("24bA_Part1C", Descr[115], new decimal()),
	    new FormLine("24bB_Part1C", Descr[116], new decimal()),
	    new FormLine("24bC_Part1C", Descr[117], new decimal()),
	    new FormLine("24cA_Part1C", Descr[118], new decimal()),
	    new FormLine("24cB_Part1C", Descr[119], new decimal()),
	    new FormLine("24dA_Part1C", Descr[120], new decimal()),
	    new FormLine("24dB_Part1C", Descr[121], new decimal()),
	    new FormLine("24eA_Part1C", Descr[122], new decimal()),
	    new FormLine("24fA_Part1C", Descr[123], new decimal()),
	    new FormLine("24fB_Part1C", Descr[124], new decimal()),
	    new FormLine("24fC_Part1C", Descr[125], new decimal()),
	    new FormLine("24gA_Part1C", Descr[126], new decimal()),
	    new FormLine("24gB_Part1C", Descr[127], new decimal()),
	    new FormLine("24gC_Part1C", Descr[128], new decimal()),
	    new FormLine("24hA_Part1C", Descr[129], new decimal()),
	    new FormLine("24iA_Part1C", Descr[130], new decimal()),
	    new FormLine("24iB_Part1C", Descr[131], new decimal()),
	    new FormLine("24jA_Part1C", Descr[132], new decimal()),
	    new FormLine("24jB_Part1C", Descr[133], new decimal()),
	    new FormLine("24kA_Part1C", Descr[134], new decimal()),
	    new FormLine("24kB_Part1C", Descr[135], new decimal()),
	    new FormLine("24z_Part1C", Descr[136], new decimal()),
	    new FormLine("24zA_Part1C", Descr[137], new decimal()),
	    new FormLine("24zB_Part1C", Descr[138], new decimal()),
	    new FormLine("24zC_Part1C", Descr[139], new decimal()),
	    new FormLine("25A_Part1C", Descr[140], new decimal()),
	    new FormLine("25B_Part1C", Descr[141], new decimal()),
	    new FormLine("25C_Part1C", Descr[142], new decimal()),
	    new FormLine("26A_Part1C", Descr[143], new decimal()),
	    new FormLine("26B_Part1C", Descr[144], new decimal()),
	    new FormLine("26C_Part1C", Descr[145], new decimal()),
	    new FormLine("27A_Part1C", Descr[146], new decimal()),
	    new FormLine("27B_Part1C", Descr[147], new decimal()),
	    new FormLine("27C_Part1C", Descr[148], new decimal()),
	    new FormLine("Heading_Part2", Descr[149], ""),
	    new FormLine("Subheading_Part2A", Descr[150], ""),
	    new FormLine("1_Part2", Descr[151], new decimal()),
	    new FormLine("2_Part2", Descr[152], new decimal()),
	    new FormLine("3_Part2", Descr[153], new decimal()),
	    new FormLine("4A_Part2", Descr[154], new decimal()),
	    new FormLine("4C_Part2", Descr[155], new decimal()),
	    new FormLine("Subheading_Part2B", Descr[156], ""),
	    new FormLine("5aA_Part2", Descr[157], new decimal()),
	    new FormLine("5aB_Part2", Descr[158], new decimal()),
	    new FormLine("5bA_Part2", Descr[159], new decimal()),
	    new FormLine("5cA_Part2", Descr[160], new decimal()),
	    new FormLine("5dA_Part2", Descr[161], new decimal()),
	    new FormLine("5eA_Part2", Descr[162], new decimal()),
	    new FormLine("5eB_Part2", Descr[163], new decimal()),
	    new FormLine("5eC_Part2", Descr[164], new decimal()),
	    new FormLine("6_Part2", Descr[165], new decimal()),
	    new FormLine("6A_Part2", Descr[166], new decimal()),
	    new FormLine("6B_Part2", Descr[167], new decimal()),
	    new FormLine("6C_Part2", Descr[168], new decimal()),
	    new FormLine("7A_Part2", Descr[169], new decimal()),
	    new FormLine("7B_Part2", Descr[170], new decimal()),
	    new FormLine("7C_Part2", Descr[171], new decimal()),
	    new FormLine("Subheading_Part2C", Descr[172], ""),
	    new FormLine("8aA_Part2", Descr[173], new decimal()),
	    new FormLine("8aC_Part2", Descr[174], new decimal()),
	    new FormLine("8bA_Part2", Descr[175], new decimal()),
	    new FormLine("8bC_Part2", Descr[176], new decimal()),
	    new FormLine("8cA_Part2", Descr[177], new decimal()),
	    new FormLine("8cC_Part2", Descr[178], new decimal()),
	    new FormLine("8dA_Part2", Descr[179], new decimal()),
	    new FormLine("8dB_Part2", Descr[180], new decimal()),
	    new FormLine("8eA_Part2", Descr[181], new decimal()),
	    new FormLine("8eB_Part2", Descr[182], new decimal()),
	    new FormLine("8eC_Part2", Descr[183], new decimal()),
	    new FormLine("9A_Part2", Descr[184], new decimal()),
	    new FormLine("9B_Part2", Descr[185], new decimal()),
	    new FormLine("9C_Part2", Descr[186], new decimal()),
	    new FormLine("10A_Part2", Descr[187], new decimal()),
	    new FormLine("10B_Part2", Descr[188], new decimal()),
	    new FormLine("10C_Part2", Descr[189], new decimal()),
	    new FormLine("Subheading_Part2D", Descr[190], ""),
	    new FormLine("11A_Part2", Descr[191], new decimal()),
	    new FormLine("11B_Part2", Descr[192], new decimal()),
	    new FormLine("11C_Part2", Descr[193], new decimal()),
	    new FormLine("12A_Part2", Descr[194], new decimal()),
	    new FormLine("12B_Part2", Descr[195], new decimal()),
	    new FormLine("12C_Part2", Descr[196], new decimal()),
	    new FormLine("13A_Part2", Descr[197], new decimal()),
	    new FormLine("13B_Part2", Descr[198], new decimal()),
	    new FormLine("13C_Part2", Descr[199], new decimal()),
	    new FormLine("14A_Part2", Descr[200], new decimal()),
	    new FormLine("14B_Part2", Descr[201], new decimal()),
	    new FormLine("14C_Part2", Descr[202], new decimal()),
	    new FormLine("Subheading_Part2E", Descr[203], ""),
	    new FormLine("15A_Part2", Descr[204], new decimal()),
	    new FormLine("15B_Part2", Descr[205], new decimal()),
	    new FormLine("15C_Part2", Descr[206], new decimal()),
	    new FormLine("Subheading_Part2F", Descr[207], ""),
	    new FormLine("16A_Part2", Descr[208], new decimal()),
	    new FormLine("16B_Part2", Descr[209], new decimal()),
	    new FormLine("16C_Part2", Descr[210], new decimal()),
	    new FormLine("17A_Part2", Descr[211], new decimal()),
	    new FormLine("17B_Part2", Descr[212], new decimal()),
	    new FormLine("17C_Part2", Descr[213], new decimal()),
	    new FormLine("18_Part2", Descr[214], new decimal()),
	    new FormLine("Subheading_Part2G", Descr[215], ""),
	    new FormLine("19_Part2", Descr[216], new decimal()),
	    new FormLine("20_Part2", Descr[217], new decimal()),
	    new FormLine("21_Part2", Descr[218], new decimal()),
	    new FormLine("22_Part2", Descr[219], new decimal()),
	    new FormLine("23_Part2", Descr[220], new decimal()),
	    new FormLine("24_Part2", Descr[221], new decimal()),
	    new FormLine("25_Part2", Descr[222], new decimal()),
	    new FormLine("26_Part2", Descr[223], new decimal()),
	    new FormLine("27_Part2", Descr[224], new decimal()),
	    new FormLine("28_Part2", Descr[225], new decimal()),
	    new FormLine("29_Part2", Descr[226], new decimal()),
	    new FormLine("30_Part2", Descr[227], new decimal())
};
    }
}
