/*
 * Holds one instance's entries for a two-part state adjustment schedule as a fixed table of 228
 * FormLine slots, each addressed by a named ushort index. The static index fields, the static
 * Descr label array and the per-instance mLines array are kept in step by position: index N names
 * mLines[N], and mLines[N] is built with Descr[N] as its label. The typed line properties read and
 * write mLines[N].Value through those indexes, and Lines hands the same array to code working with
 * the base form type. No arithmetic between lines happens here; every value is whatever a caller
 * stores, starting at 0M or an empty string.
 */
namespace west.tax.state.ca.y2023 
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Marked serializable, so runtime serialization of an instance carries its instance state,
    /// chiefly mLines and the values in it. Static members such as Descr, the index fields and the
    /// form metadata strings are never part of that state. Every object reachable from mLines,
    /// FormLine included, must itself be serializable for such a call to succeed.
    /// </summary>
    [Serializable]
    public class SchedCa540 : west.tax.CTaxForm
    {
        /// <summary>
        /// Number of slots in the table: indexes run from 0 (LHeading_Part1) to 227 (L30_Part2), so
        /// LineCount is one past the last index. Being a const, its value is compiled into any
        /// assembly that reads it. If a row is added or removed, this count, the index fields,
        /// mLines and Descr must all change together, and code compiled against the old value keeps
        /// the old count until rebuilt.
        /// </summary>
        public const int LineCount = 228;
        /// <summary>
        /// Identity text returned by Id. The constructor passes its own literal "SchedCa540" to the
        /// base rather than this field, so the two match only textually; changing FormId alone
        /// would leave the id held by the base different from the one Id reports.
        /// </summary>
        public static readonly string FormId = "SchedCa540";
        /// <summary>
        /// FormType, FormName, FormNumber, FormDescr, FormParent and CollationOrder are shared by
        /// all instances, and each is surfaced unchanged by one instance property further down.
        /// Being static readonly rather than const, they are read at run time, so other assemblies
        /// see an edited value without being recompiled.
        /// </summary>
        public static readonly string FormType = "schedule";
        public static readonly string FormName = "California Adjustments - Residents";
        public static readonly  string FormNumber = "CA";
        /// <summary>
        /// Empty, so Description returns an empty string for this schedule; nothing here
        /// substitutes FormName or any other text when it is empty.
        /// </summary>
        public static readonly string FormDescr = "";
        /// <summary>
        /// Links the schedule to its parent form by that form's id text. This class only exposes
        /// the value through Parent and performs no lookup with it.
        /// </summary>
        public static readonly string FormParent = "540";
        /// <summary>
        /// Kept as text, not a number. If it is ever compared as a plain string, "34" sorts after
        /// "100" because the first characters are compared first; this class only hands it out
        /// through Order.
        /// </summary>
        public static readonly string CollationOrder = "34";        
        /// <summary>
        /// First of the row indexes. Each index field from here to L30_Part2 is the position of one
        /// row in both mLines and Descr; they rise by exactly one with no gaps, in the same order
        /// the rows are declared in mLines. Heading and subheading rows take indexes inside that
        /// run, so a section's rows are not renumbered from zero and inserting a row shifts every
        /// later index.
        /// </summary>
        public static readonly ushort LHeading_Part1 = 0;
        public static readonly ushort LSubheading_Part1A = 1;
        /// <summary>
        /// Capital letters after the item number are column tags; the descriptions of later total
        /// rows speak of columns A, B and C. L1A_Part1A, L1B_Part1A and L1C_Part1A are therefore
        /// three separate slots (2, 3 and 4) for one item, and only the A slot carries the item's
        /// label, while B and C have a single-space description.
        /// </summary>
        public static readonly ushort L1A_Part1A = 2;
        public static readonly ushort L1B_Part1A = 3;
        public static readonly ushort L1C_Part1A = 4;
        /// <summary>
        /// The item's label sits on the 2a slot (5), which has no column letter, while the 2bA, 2bB
        /// and 2bC slots (6 to 8) carry blank descriptions. Items 3, 4 and 5 of this section follow
        /// the same split into an a slot plus b slots.
        /// </summary>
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
        /// <summary>
        /// Item 6 has only two b slots, 6bA at 22 and 6bB at 23. There is no C slot, so no
        /// L6bC_Part1A field or property exists and the next index, L7A_Part1A, is 24.
        /// </summary>
        public static readonly ushort L6bA_Part1A = 22;
        public static readonly ushort L6bB_Part1A = 23;
        /// <summary>
        /// Item 7 drops the sub-letter: its label is on the column A slot at 24, and B and C follow
        /// at 25 and 26. This is the last row of Section A; the Section B subheading takes 27.
        /// </summary>
        public static readonly ushort L7A_Part1A = 24;
        public static readonly ushort L7B_Part1A = 25;
        public static readonly ushort L7C_Part1A = 26;
        /// <summary>
        /// Section B begins at 27. Its items reuse the numbers 1 to 10 that Section A already used,
        /// so the _Part1B suffix is all that keeps L1A_Part1B (28) apart from L1A_Part1A (2);
        /// writing the wrong suffix still compiles and silently addresses another section's slot.
        /// </summary>
        public static readonly ushort LSubheading_Part1B = 27;
        public static readonly ushort L1A_Part1B = 28;
        public static readonly ushort L1B_Part1B = 29;
        /// <summary>
        /// Item 2a here has column A and column C slots only, with no B. Which columns an item has
        /// varies from item to item and cannot be worked out from its number; this list is the only
        /// record of it.
        /// </summary>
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
        /// <summary>
        /// Items 8a through 8p each have a column A slot carrying the label, plus at most one B or
        /// C slot. Items 8f to 8l and 8p have an A slot only, so properties such as line8fB_Part1B
        /// do not exist.
        /// </summary>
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
        /// Slot 70, 8z, has no column letter and carries the "list type and amount" label. It is
        /// followed by 8zA, 8zB and 8zC at 71 to 73; the 8zA description is its own income label
        /// rather than a blank.
        /// </summary>
        public static readonly ushort L8z_Part1B = 70;
        public static readonly ushort L8zA_Part1B = 71;
        public static readonly ushort L8zB_Part1B = 72;
        public static readonly ushort L8zC_Part1B = 73;
        public static readonly ushort L9aA_Part1B = 74;
        public static readonly ushort L9aB_Part1B = 75;
        public static readonly ushort L9aC_Part1B = 76;
        /// <summary>
        /// Items 9b1, 9b2 and 9b3 have a B slot only (77 to 79), and 9b4 has A and B (80, 81). None
        /// of the 9b items has a C slot.
        /// </summary>
        public static readonly ushort L9b1B_Part1B = 77;
        public static readonly ushort L9b2B_Part1B = 78;
        public static readonly ushort L9b3B_Part1B = 79;
        public static readonly ushort L9b4A_Part1B = 80;
        public static readonly ushort L9b4B_Part1B = 81;
        /// <summary>
        /// Item 10 (82 to 84) closes Section B. Its description is one long string with embedded
        /// CRLF breaks that spells out which Section A and Section B lines feed each column.
        /// </summary>
        public static readonly ushort L10A_Part1B = 82;
        public static readonly ushort L10B_Part1B = 83;
        public static readonly ushort L10C_Part1B = 84;
        /// <summary>
        /// Section C spans 85 to 148, items 11 to 27, with its own subheading row at 85. Numbering
        /// continues from Section B's 10 instead of restarting, so these names do not collide with
        /// earlier sections by number alone, but the _Part1C suffix is still part of every name.
        /// </summary>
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
        /// <summary>
        /// The only non-heading row seeded with a string instead of 0M; its description is a
        /// fill-in prompt for a recipient identifier and last name, and its property is typed
        /// string.
        /// </summary>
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
        /// Slot 113, item 24, has no column letter and carries the "Other adjustments:" label. Its
        /// sub-items 24a to 24z follow from 114 to 139; 24a, 24e and 24h have an A slot only.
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
        /// As with 8z in Section B, 24z (136) holds the "list type and amount" label and 24zA to
        /// 24zC (137 to 139) follow with empty descriptions.
        /// </summary>
        public static readonly ushort L24z_Part1C = 136;
        public static readonly ushort L24zA_Part1C = 137;
        public static readonly ushort L24zB_Part1C = 138;
        public static readonly ushort L24zC_Part1C = 139;
        /// <summary>
        /// Items 25, 26 and 27 (140 to 148) each have A, B and C slots. Their descriptions chain
        /// them: 25 totals 24a to 24z, 26 adds 11 to 23 and 25, and 27 subtracts 26 from Section
        /// B's item 10.
        /// </summary>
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
        /// Part II starts at 149 and restarts item numbering at 1. Its row names use a bare _Part2
        /// suffix with no section letter, while its subheadings carry letters A to G at 150, 156,
        /// 172, 190, 203, 207 and 215.
        /// </summary>
        public static readonly ushort LHeading_Part2 = 149;
        public static readonly ushort LSubheading_Part2A = 150;
        /// <summary>
        /// Items 1, 2 and 3 (151 to 153) have one slot each with no column letter. Item 4 has only
        /// A and C slots (154, 155).
        /// </summary>
        public static readonly ushort L1_Part2 = 151;
        public static readonly ushort L2_Part2 = 152;
        public static readonly ushort L3_Part2 = 153;
        public static readonly ushort L4A_Part2 = 154;
        public static readonly ushort L4C_Part2 = 155;
        public static readonly ushort LSubheading_Part2B = 156;
        /// <summary>
        /// Under the taxes subheading, 5a has A and B slots, 5b to 5d have an A slot only, and 5e
        /// has A, B and C (162 to 164).
        /// </summary>
        public static readonly ushort L5aA_Part2 = 157;
        public static readonly ushort L5aB_Part2 = 158;
        public static readonly ushort L5bA_Part2 = 159;
        public static readonly ushort L5cA_Part2 = 160;
        public static readonly ushort L5dA_Part2 = 161;
        public static readonly ushort L5eA_Part2 = 162;
        public static readonly ushort L5eB_Part2 = 163;
        public static readonly ushort L5eC_Part2 = 164;
        /// <summary>
        /// Slot 165, item 6, carries the "list type" label with no column letter, and 6A to 6C (166
        /// to 168) hold the amounts. Item 7 follows at 169 to 171.
        /// </summary>
        public static readonly ushort L6_Part2 = 165;
        public static readonly ushort L6A_Part2 = 166;
        public static readonly ushort L6B_Part2 = 167;
        public static readonly ushort L6C_Part2 = 168;
        public static readonly ushort L7A_Part2 = 169;
        public static readonly ushort L7B_Part2 = 170;
        public static readonly ushort L7C_Part2 = 171;
        public static readonly ushort LSubheading_Part2C = 172;
        /// <summary>
        /// Interest rows 8a to 8d each have an A slot plus one C or B slot. Item 8e (181 to 183) is
        /// their described total and has all three columns, as do items 9 and 10.
        /// </summary>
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
        /// <summary>
        /// Under the charity subheading at 190, items 11 to 14 all have A, B and C slots, 191 to
        /// 202, with 14 described as the total of 11 through 13.
        /// </summary>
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
        public static readonly ushort LSubheading_Part2E = 203;
        /// <summary>
        /// Item 15 (204 to 206) is the only row under the casualty subheading at 203.
        /// </summary>
        public static readonly ushort L15A_Part2 = 204;
        public static readonly ushort L15B_Part2 = 205;
        public static readonly ushort L15C_Part2 = 206;
        public static readonly ushort LSubheading_Part2F = 207;
        /// <summary>
        /// Items 16 and 17 (208 to 213) have three columns each, and item 18 (214) has one slot
        /// that its description fills from the three columns of 17.
        /// </summary>
        public static readonly ushort L16A_Part2 = 208;
        public static readonly ushort L16B_Part2 = 209;
        public static readonly ushort L16C_Part2 = 210;
        public static readonly ushort L17A_Part2 = 211;
        public static readonly ushort L17B_Part2 = 212;
        public static readonly ushort L17C_Part2 = 213;
        public static readonly ushort L18_Part2 = 214;
        public static readonly ushort LSubheading_Part2G = 215;
        /// <summary>
        /// Items 19 to 30 (216 to 227) sit under the last subheading and have no column letters,
        /// one slot per item.
        /// </summary>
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
        /// <summary>
        /// Last index, 227, which is LineCount minus one. The last mLines entry reads Descr[227],
        /// so Descr must keep at least LineCount entries or constructing an instance throws an
        /// index-out-of-range exception.
        /// </summary>
        public static readonly ushort L30_Part2 = 227;
        /// <summary>
        /// Each instance builds its own array and its own FormLine objects, so values set on one
        /// form never show up on another. Each entry gets the row id (the index field's name
        /// without its leading L), the label from Descr at the same position, and a seed value: ""
        /// for heading and subheading rows and for 19b, 0M for every other row. That seed fixes the
        /// type the matching property's getter expects. C# runs instance field initializers before
        /// the base constructor, so the table is already filled if the base constructor reads the
        /// overridden Lines.
        /// </summary>
        private FormLine[] mLines = 
        {
            new FormLine("Heading_Part1", SchedCa540.Descr[0], ""),
            new FormLine("Subheading_Part1A", SchedCa540.Descr[1], ""),
            new FormLine("1A_Part1A", SchedCa540.Descr[2], 0M),
            new FormLine("1B_Part1A", SchedCa540.Descr[3], 0M),
            new FormLine("1C_Part1A", SchedCa540.Descr[4], 0M),
            new FormLine("2a_Part1A", SchedCa540.Descr[5], 0M),
            new FormLine("2bA_Part1A", SchedCa540.Descr[6], 0M),
            new FormLine("2bB_Part1A", SchedCa540.Descr[7], 0M),
            new FormLine("2bC_Part1A", SchedCa540.Descr[8], 0M),
            new FormLine("3a_Part1A", SchedCa540.Descr[9], 0M),
            new FormLine("3bA_Part1A", SchedCa540.Descr[10], 0M),
            new FormLine("3bB_Part1A", SchedCa540.Descr[11], 0M),
            new FormLine("3bC_Part1A", SchedCa540.Descr[12], 0M),
            new FormLine("4a_Part1A", SchedCa540.Descr[13], 0M),
            new FormLine("4bA_Part1A", SchedCa540.Descr[14], 0M),
            new FormLine("4bB_Part1A", SchedCa540.Descr[15], 0M),
            new FormLine("4bC_Part1A", SchedCa540.Descr[16], 0M),
            new FormLine("5a_Part1A", SchedCa540.Descr[17], 0M),
            new FormLine("5bA_Part1A", SchedCa540.Descr[18], 0M),
            new FormLine("5bB_Part1A", SchedCa540.Descr[19], 0M),
            new FormLine("5bC_Part1A", SchedCa540.Descr[20], 0M),
            new FormLine("6a_Part1A", SchedCa540.Descr[21], 0M),
            new FormLine("6bA_Part1A", SchedCa540.Descr[22], 0M),
            new FormLine("6bB_Part1A", SchedCa540.Descr[23], 0M),
            new FormLine("7A_Part1A", SchedCa540.Descr[24], 0M),
            new FormLine("7B_Part1A", SchedCa540.Descr[25], 0M),
            new FormLine("7C_Part1A", SchedCa540.Descr[26], 0M),
            new FormLine("Subheading_Part1B", SchedCa540.Descr[27], ""),
            new FormLine("1A_Part1B", SchedCa540.Descr[28], 0M),
            new FormLine("1B_Part1B", SchedCa540.Descr[29], 0M),
            new FormLine("2aA_Part1B", SchedCa540.Descr[30], 0M),
            new FormLine("2aC_Part1B", SchedCa540.Descr[31], 0M),
            new FormLine("3A_Part1B", SchedCa540.Descr[32], 0M),
            new FormLine("3B_Part1B", SchedCa540.Descr[33], 0M),
            new FormLine("3C_Part1B", SchedCa540.Descr[34], 0M),
            new FormLine("4A_Part1B", SchedCa540.Descr[35], 0M),
            new FormLine("4B_Part1B", SchedCa540.Descr[36], 0M),
            new FormLine("4C_Part1B", SchedCa540.Descr[37], 0M),
            new FormLine("5A_Part1B", SchedCa540.Descr[38], 0M),
            new FormLine("5B_Part1B", SchedCa540.Descr[39], 0M),
            new FormLine("5C_Part1B", SchedCa540.Descr[40], 0M),
            new FormLine("6A_Part1B", SchedCa540.Descr[41], 0M),
            new FormLine("6B_Part1B", SchedCa540.Descr[42], 0M),
            new FormLine("6C_Part1B", SchedCa540.Descr[43], 0M),
            new FormLine("7A_Part1B", SchedCa540.Descr[44], 0M),
            new FormLine("7B_Part1B", SchedCa540.Descr[45], 0M),
            new FormLine("8aA_Part1B", SchedCa540.Descr[46], 0M),
            new FormLine("8aC_Part1B", SchedCa540.Descr[47], 0M),
            new FormLine("8bA_Part1B", SchedCa540.Descr[48], 0M),
            new FormLine("8bB_Part1B", SchedCa540.Descr[49], 0M),
            new FormLine("8cA_Part1B", SchedCa540.Descr[50], 0M),
            new FormLine("8cC_Part1B", SchedCa540.Descr[51], 0M),
            new FormLine("8dA_Part1B", SchedCa540.Descr[52], 0M),
            new FormLine("8dC_Part1B", SchedCa540.Descr[53], 0M),
            new FormLine("8eA_Part1B", SchedCa540.Descr[54], 0M),
            new FormLine("8eB_Part1B", SchedCa540.Descr[55], 0M),
            new FormLine("8fA_Part1B", SchedCa540.Descr[56], 0M),
            new FormLine("8gA_Part1B", SchedCa540.Descr[57], 0M),
            new FormLine("8hA_Part1B", SchedCa540.Descr[58], 0M),
            new FormLine("8iA_Part1B", SchedCa540.Descr[59], 0M),
            new FormLine("8jA_Part1B", SchedCa540.Descr[60], 0M),
            new FormLine("8kA_Part1B", SchedCa540.Descr[61], 0M),
            new FormLine("8lA_Part1B", SchedCa540.Descr[62], 0M),
            new FormLine("8mA_Part1B", SchedCa540.Descr[63], 0M),
            new FormLine("8mB_Part1B", SchedCa540.Descr[64], 0M),
            new FormLine("8nA_Part1B", SchedCa540.Descr[65], 0M),
            new FormLine("8nB_Part1B", SchedCa540.Descr[66], 0M),
            new FormLine("8oA_Part1B", SchedCa540.Descr[67], 0M),
            new FormLine("8oC_Part1B", SchedCa540.Descr[68], 0M),
            new FormLine("8pA_Part1B", SchedCa540.Descr[69], 0M),
            new FormLine("8z_Part1B", SchedCa540.Descr[70], 0M),
            new FormLine("8zA_Part1B", SchedCa540.Descr[71], 0M),
            new FormLine("8zB_Part1B", SchedCa540.Descr[72], 0M),
            new FormLine("8zC_Part1B", SchedCa540.Descr[73], 0M),
            new FormLine("9aA_Part1B", SchedCa540.Descr[74], 0M),
            new FormLine("9aB_Part1B", SchedCa540.Descr[75], 0M),
            new FormLine("9aC_Part1B", SchedCa540.Descr[76], 0M),
            new FormLine("9b1B_Part1B", SchedCa540.Descr[77], 0M),
            new FormLine("9b2B_Part1B", SchedCa540.Descr[78], 0M),
            new FormLine("9b3B_Part1B", SchedCa540.Descr[79], 0M),
            new FormLine("9b4A_Part1B", SchedCa540.Descr[80], 0M),
            new FormLine("9b4B_Part1B", SchedCa540.Descr[81], 0M),
            new FormLine("10A_Part1B", SchedCa540.Descr[82], 0M),
            new FormLine("10B_Part1B", SchedCa540.Descr[83], 0M),
            new FormLine("10C_Part1B", SchedCa540.Descr[84], 0M),
            new FormLine("Subheading_Part1C", SchedCa540.Descr[85], ""),
            new FormLine("11A_Part1C", SchedCa540.Descr[86], 0M),
            new FormLine("11B_Part1C", SchedCa540.Descr[87], 0M),
            new FormLine("12A_Part1C", SchedCa540.Descr[88], 0M),
            new FormLine("12B_Part1C", SchedCa540.Descr[89], 0M),
            new FormLine("12C_Part1C", SchedCa540.Descr[90], 0M),
            new FormLine("13A_Part1C", SchedCa540.Descr[91], 0M),
            new FormLine("13B_Part1C", SchedCa540.Descr[92], 0M),
            new FormLine("14A_Part1C", SchedCa540.Descr[93], 0M),
            new FormLine("14C_Part1C", SchedCa540.Descr[94], 0M),
            new FormLine("15A_Part1C", SchedCa540.Descr[95], 0M),
            new FormLine("15B_Part1C", SchedCa540.Descr[96], 0M),
            new FormLine("16A_Part1C", SchedCa540.Descr[97], 0M),
            new FormLine("17A_Part1C", SchedCa540.Descr[98], 0M),
            new FormLine("17B_Part1C", SchedCa540.Descr[99], 0M),
            new FormLine("18A_Part1C", SchedCa540.Descr[100], 0M),
            new FormLine("19aA_Part1C", SchedCa540.Descr[101], 0M),
            new FormLine("19aC_Part1C", SchedCa540.Descr[102], 0M),
            new FormLine("19b_Part1C", SchedCa540.Descr[103], ""),
            new FormLine("20A_Part1C", SchedCa540.Descr[104], 0M),
            new FormLine("20B_Part1C", SchedCa540.Descr[105], 0M),
            new FormLine("20C_Part1C", SchedCa540.Descr[106], 0M),
            new FormLine("21A_Part1C", SchedCa540.Descr[107], 0M),
            new FormLine("21C_Part1C", SchedCa540.Descr[108], 0M),
            new FormLine("22A_Part1C", SchedCa540.Descr[109], 0M),
            new FormLine("22B_Part1C", SchedCa540.Descr[110], 0M),
            new FormLine("22C_Part1C", SchedCa540.Descr[111], 0M),
            new FormLine("23A_Part1C", SchedCa540.Descr[112], 0M),
            new FormLine("24_Part1C", SchedCa540.Descr[113], 0M),
            new FormLine("24aA_Part1C", SchedCa540.Descr[114], 0M),
            new FormLine("24bA_Part1C", SchedCa540.Descr[115], 0M),
            new FormLine("24bB_Part1C", SchedCa540.Descr[116], 0M),
            new FormLine("24bC_Part1C", SchedCa540.Descr[117], 0M),
            new FormLine("24cA_Part1C", SchedCa540.Descr[118], 0M),
            new FormLine("24cB_Part1C", SchedCa540.Descr[119], 0M),
            new FormLine("24dA_Part1C", SchedCa540.Descr[120], 0M),
            new FormLine("24dB_Part1C", SchedCa540.Descr[121], 0M),
            new FormLine("24eA_Part1C", SchedCa540.Descr[122], 0M),
            new FormLine("24fA_Part1C", SchedCa540.Descr[123], 0M),
            new FormLine("24fB_Part1C", SchedCa540.Descr[124], 0M),
            new FormLine("24fC_Part1C", SchedCa540.Descr[125], 0M),
            new FormLine("24gA_Part1C", SchedCa540.Descr[126], 0M),
            new FormLine("24gB_Part1C", SchedCa540.Descr[127], 0M),
            new FormLine("24gC_Part1C", SchedCa540.Descr[128], 0M),
            new FormLine("24hA_Part1C", SchedCa540.Descr[129], 0M),
            new FormLine("24iA_Part1C", SchedCa540.Descr[130], 0M),
            new FormLine("24iB_Part1C", SchedCa540.Descr[131], 0M),
            new FormLine("24jA_Part1C", SchedCa540.Descr[132], 0M),
            new FormLine("24jB_Part1C", SchedCa540.Descr[133], 0M),
            new FormLine("24kA_Part1C", SchedCa540.Descr[134], 0M),
            new FormLine("24kB_Part1C", SchedCa540.Descr[135], 0M),
            new FormLine("24z_Part1C", SchedCa540.Descr[136], 0M),
            new FormLine("24zA_Part1C", SchedCa540.Descr[137], 0M),
            new FormLine("24zB_Part1C", SchedCa540.Descr[138], 0M),
            new FormLine("24zC_Part1C", SchedCa540.Descr[139], 0M),
            new FormLine("25A_Part1C", SchedCa540.Descr[140], 0M),
            new FormLine("25B_Part1C", SchedCa540.Descr[141], 0M),
            new FormLine("25C_Part1C", SchedCa540.Descr[142], 0M),
            new FormLine("26A_Part1C", SchedCa540.Descr[143], 0M),
            new FormLine("26B_Part1C", SchedCa540.Descr[144], 0M),
            new FormLine("26C_Part1C", SchedCa540.Descr[145], 0M),
            new FormLine("27A_Part1C", SchedCa540.Descr[146], 0M),
            new FormLine("27B_Part1C", SchedCa540.Descr[147], 0M),
            new FormLine("27C_Part1C", SchedCa540.Descr[148], 0M),
            new FormLine("Heading_Part2", SchedCa540.Descr[149], ""),
            new FormLine("Subheading_Part2A", SchedCa540.Descr[150], ""),
            new FormLine("1_Part2", SchedCa540.Descr[151], 0M),
            new FormLine("2_Part2", SchedCa540.Descr[152], 0M),
            new FormLine("3_Part2", SchedCa540.Descr[153], 0M),
            new FormLine("4A_Part2", SchedCa540.Descr[154], 0M),
            new FormLine("4C_Part2", SchedCa540.Descr[155], 0M),
            new FormLine("Subheading_Part2B", SchedCa540.Descr[156], ""),
            new FormLine("5aA_Part2", SchedCa540.Descr[157], 0M),
            new FormLine("5aB_Part2", SchedCa540.Descr[158], 0M),
            new FormLine("5bA_Part2", SchedCa540.Descr[159], 0M),
            new FormLine("5cA_Part2", SchedCa540.Descr[160], 0M),
            new FormLine("5dA_Part2", SchedCa540.Descr[161], 0M),
            new FormLine("5eA_Part2", SchedCa540.Descr[162], 0M),
            new FormLine("5eB_Part2", SchedCa540.Descr[163], 0M),
            new FormLine("5eC_Part2", SchedCa540.Descr[164], 0M),
            new FormLine("6_Part2", SchedCa540.Descr[165], 0M),
            new FormLine("6A_Part2", SchedCa540.Descr[166], 0M),
            new FormLine("6B_Part2", SchedCa540.Descr[167], 0M),
            new FormLine("6C_Part2", SchedCa540.Descr[168], 0M),
            new FormLine("7A_Part2", SchedCa540.Descr[169], 0M),
            new FormLine("7B_Part2", SchedCa540.Descr[170], 0M),
            new FormLine("7C_Part2", SchedCa540.Descr[171], 0M),
            new FormLine("Subheading_Part2C", SchedCa540.Descr[172], ""),
            new FormLine("8aA_Part2", SchedCa540.Descr[173], 0M),
            new FormLine("8aC_Part2", SchedCa540.Descr[174], 0M),
            new FormLine("8bA_Part2", SchedCa540.Descr[175], 0M),
            new FormLine("8bC_Part2", SchedCa540.Descr[176], 0M),
            new FormLine("8cA_Part2", SchedCa540.Descr[177], 0M),
            new FormLine("8cC_Part2", SchedCa540.Descr[178], 0M),
            new FormLine("8dA_Part2", SchedCa540.Descr[179], 0M),
            new FormLine("8dB_Part2", SchedCa540.Descr[180], 0M),
            new FormLine("8eA_Part2", SchedCa540.Descr[181], 0M),
            new FormLine("8eB_Part2", SchedCa540.Descr[182], 0M),
            new FormLine("8eC_Part2", SchedCa540.Descr[183], 0M),
            new FormLine("9A_Part2", SchedCa540.Descr[184], 0M),
            new FormLine("9B_Part2", SchedCa540.Descr[185], 0M),
            new FormLine("9C_Part2", SchedCa540.Descr[186], 0M),
            new FormLine("10A_Part2", SchedCa540.Descr[187], 0M),
            new FormLine("10B_Part2", SchedCa540.Descr[188], 0M),
            new FormLine("10C_Part2", SchedCa540.Descr[189], 0M),
            new FormLine("Subheading_Part2D", SchedCa540.Descr[190], ""),
            new FormLine("11A_Part2", SchedCa540.Descr[191], 0M),
            new FormLine("11B_Part2", SchedCa540.Descr[192], 0M),
            new FormLine("11C_Part2", SchedCa540.Descr[193], 0M),
            new FormLine("12A_Part2", SchedCa540.Descr[194], 0M),
            new FormLine("12B_Part2", SchedCa540.Descr[195], 0M),
            new FormLine("12C_Part2", SchedCa540.Descr[196], 0M),
            new FormLine("13A_Part2", SchedCa540.Descr[197], 0M),
            new FormLine("13B_Part2", SchedCa540.Descr[198], 0M),
            new FormLine("13C_Part2", SchedCa540.Descr[199], 0M),
            new FormLine("14A_Part2", SchedCa540.Descr[200], 0M),
            new FormLine("14B_Part2", SchedCa540.Descr[201], 0M),
            new FormLine("14C_Part2", SchedCa540.Descr[202], 0M),
            new FormLine("Subheading_Part2E", SchedCa540.Descr[203], ""),
            new FormLine("15A_Part2", SchedCa540.Descr[204], 0M),
            new FormLine("15B_Part2", SchedCa540.Descr[205], 0M),
            new FormLine("15C_Part2", SchedCa540.Descr[206], 0M),
            new FormLine("Subheading_Part2F", SchedCa540.Descr[207], ""),
            new FormLine("16A_Part2", SchedCa540.Descr[208], 0M),
            new FormLine("16B_Part2", SchedCa540.Descr[209], 0M),
            new FormLine("16C_Part2", SchedCa540.Descr[210], 0M),
            new FormLine("17A_Part2", SchedCa540.Descr[211], 0M),
            new FormLine("17B_Part2", SchedCa540.Descr[212], 0M),
            new FormLine("17C_Part2", SchedCa540.Descr[213], 0M),
            new FormLine("18_Part2", SchedCa540.Descr[214], 0M),
            new FormLine("Subheading_Part2G", SchedCa540.Descr[215], ""),
            new FormLine("19_Part2", SchedCa540.Descr[216], 0M),
            new FormLine("20_Part2", SchedCa540.Descr[217], 0M),
            new FormLine("21_Part2", SchedCa540.Descr[218], 0M),
            new FormLine("22_Part2", SchedCa540.Descr[219], 0M),
            new FormLine("23_Part2", SchedCa540.Descr[220], 0M),
            new FormLine("24_Part2", SchedCa540.Descr[221], 0M),
            new FormLine("25_Part2", SchedCa540.Descr[222], 0M),
            new FormLine("26_Part2", SchedCa540.Descr[223], 0M),
            new FormLine("27_Part2", SchedCa540.Descr[224], 0M),
            new FormLine("28_Part2", SchedCa540.Descr[225], 0M),
            new FormLine("29_Part2", SchedCa540.Descr[226], 0M),
            new FormLine("30_Part2", SchedCa540.Descr[227], 0M)
        };
        /// <summary>
        /// Labels in index order, shared by all instances and read only while an instance's mLines
        /// is being built; static initialization finishes before any instance exists, so declaring
        /// it after mLines causes no ordering issue. A " " or "" entry marks an extra column slot
        /// for the item above it. Several labels embed CRLF breaks, and the dollar figures in the
        /// last labels are plain text that nothing here parses. Replacing an element changes labels
        /// only for instances built afterwards, since existing FormLine objects already received
        /// the earlier string.
        /// </summary>
        public static string[] Descr = 
        {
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
            "Taxable refunds, credits, or offsets of state and local income taxes",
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
            "",
            "",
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
        /// Passes the id literal and the schedule year to the base. No further setup is needed
        /// here, because the mLines initializer has already run before the base constructor begins.
        /// </summary>
        public SchedCa540() : base("SchedCa540", 2023) { }
        /// <summary>
        /// Name, Type, Id and Lines override members of the base form type, so code holding a
        /// west.tax.CTaxForm reference receives this schedule's metadata and line table.
        /// </summary>
        public override string Name { get { return SchedCa540.FormName; } }
        public override string Type { get { return SchedCa540.FormType; } }
        public override string Id { get { return SchedCa540.FormId; } }
        /// <summary>
        /// Parent, Description, Number and Order are declared here without override, so they are
        /// reached through a SchedCa540 reference; each simply returns its shared static string.
        /// </summary>
        public string Parent { get { return SchedCa540.FormParent; } }
        public string Description { get { return SchedCa540.FormDescr; } }
        public string Number { get { return SchedCa540.FormNumber; } }
        public string Order { get { return SchedCa540.CollationOrder; } }        
        /// <summary>
        /// Returns the instance's own mLines array, not a copy. A caller that sets a FormLine's
        /// Value through Lines changes what the matching typed property returns, and one that
        /// replaces an array element replaces the slot those properties read.
        /// </summary>
        public override FormLine[] Lines { get { return this.mLines; } }

        /// <summary>
        /// Every property below follows one pattern: the getter reads mLines[index].Value and casts
        /// it to the property's type, and the setter stores the value as given. The setter applies
        /// no checks, so negative, zero or very large amounts are accepted and no dependent total
        /// is recalculated. The index and cast type must agree with the slot's seed, string for ""
        /// rows and decimal for 0M rows; a mismatch shows up only when the getter runs, not at
        /// compile time.
        /// </summary>
        public string lineHeading_Part1 { get { return (string)this.mLines[SchedCa540.LHeading_Part1].Value; } set { this.mLines[SchedCa540.LHeading_Part1].Value = value; } }
        public string lineSubheading_Part1A { get { return (string)this.mLines[SchedCa540.LSubheading_Part1A].Value; } set { this.mLines[SchedCa540.LSubheading_Part1A].Value = value; } }
        /// <summary>
        /// The three item-1 properties each reach their own slot. Setting line1A_Part1A leaves 1B
        /// and 1C unchanged, and no property copies or nets values between columns, so any column
        /// arithmetic has to happen in the caller.
        /// </summary>
        public decimal line1A_Part1A { get { return (decimal)this.mLines[SchedCa540.L1A_Part1A].Value; } set { this.mLines[SchedCa540.L1A_Part1A].Value = value; } }
        public decimal line1B_Part1A { get { return (decimal)this.mLines[SchedCa540.L1B_Part1A].Value; } set { this.mLines[SchedCa540.L1B_Part1A].Value = value; } }
        public decimal line1C_Part1A { get { return (decimal)this.mLines[SchedCa540.L1C_Part1A].Value; } set { this.mLines[SchedCa540.L1C_Part1A].Value = value; } }
        /// <summary>
        /// line2a_Part1A reads slot 5, the one holding the item label, and is typed decimal because
        /// that slot is seeded with 0M. The amounts listed beside it are line2bA_Part1A to
        /// line2bC_Part1A.
        /// </summary>
        public decimal line2a_Part1A { get { return (decimal)this.mLines[SchedCa540.L2a_Part1A].Value; } set { this.mLines[SchedCa540.L2a_Part1A].Value = value; } }
        public decimal line2bA_Part1A { get { return (decimal)this.mLines[SchedCa540.L2bA_Part1A].Value; } set { this.mLines[SchedCa540.L2bA_Part1A].Value = value; } }
        public decimal line2bB_Part1A { get { return (decimal)this.mLines[SchedCa540.L2bB_Part1A].Value; } set { this.mLines[SchedCa540.L2bB_Part1A].Value = value; } }
        public decimal line2bC_Part1A { get { return (decimal)this.mLines[SchedCa540.L2bC_Part1A].Value; } set { this.mLines[SchedCa540.L2bC_Part1A].Value = value; } }
        public decimal line3a_Part1A { get { return (decimal)this.mLines[SchedCa540.L3a_Part1A].Value; } set { this.mLines[SchedCa540.L3a_Part1A].Value = value; } }
        public decimal line3bA_Part1A { get { return (decimal)this.mLines[SchedCa540.L3bA_Part1A].Value; } set { this.mLines[SchedCa540.L3bA_Part1A].Value = value; } }
        public decimal line3bB_Part1A { get { return (decimal)this.mLines[SchedCa540.L3bB_Part1A].Value; } set { this.mLines[SchedCa540.L3bB_Part1A].Value = value; } }
        public decimal line3bC_Part1A { get { return (decimal)this.mLines[SchedCa540.L3bC_Part1A].Value; } set { this.mLines[SchedCa540.L3bC_Part1A].Value = value; } }
        public decimal line4a_Part1A { get { return (decimal)this.mLines[SchedCa540.L4a_Part1A].Value; } set { this.mLines[SchedCa540.L4a_Part1A].Value = value; } }
        public decimal line4bA_Part1A { get { return (decimal)this.mLines[SchedCa540.L4bA_Part1A].Value; } set { this.mLines[SchedCa540.L4bA_Part1A].Value = value; } }
        public decimal line4bB_Part1A { get { return (decimal)this.mLines[SchedCa540.L4bB_Part1A].Value; } set { this.mLines[SchedCa540.L4bB_Part1A].Value = value; } }
        public decimal line4bC_Part1A { get { return (decimal)this.mLines[SchedCa540.L4bC_Part1A].Value; } set { this.mLines[SchedCa540.L4bC_Part1A].Value = value; } }
        public decimal line5a_Part1A { get { return (decimal)this.mLines[SchedCa540.L5a_Part1A].Value; } set { this.mLines[SchedCa540.L5a_Part1A].Value = value; } }
        public decimal line5bA_Part1A { get { return (decimal)this.mLines[SchedCa540.L5bA_Part1A].Value; } set { this.mLines[SchedCa540.L5bA_Part1A].Value = value; } }
        public decimal line5bB_Part1A { get { return (decimal)this.mLines[SchedCa540.L5bB_Part1A].Value; } set { this.mLines[SchedCa540.L5bB_Part1A].Value = value; } }
        public decimal line5bC_Part1A { get { return (decimal)this.mLines[SchedCa540.L5bC_Part1A].Value; } set { this.mLines[SchedCa540.L5bC_Part1A].Value = value; } }
        public decimal line6a_Part1A { get { return (decimal)this.mLines[SchedCa540.L6a_Part1A].Value; } set { this.mLines[SchedCa540.L6a_Part1A].Value = value; } }
        public decimal line6bA_Part1A { get { return (decimal)this.mLines[SchedCa540.L6bA_Part1A].Value; } set { this.mLines[SchedCa540.L6bA_Part1A].Value = value; } }
        public decimal line6bB_Part1A { get { return (decimal)this.mLines[SchedCa540.L6bB_Part1A].Value; } set { this.mLines[SchedCa540.L6bB_Part1A].Value = value; } }
        /// <summary>
        /// Item 7 in Section A has no sub-letter, so its properties are line7A, line7B and line7C
        /// with the _Part1A suffix. The Section B item 7 properties differ only in that suffix and
        /// have no C column.
        /// </summary>
        public decimal line7A_Part1A { get { return (decimal)this.mLines[SchedCa540.L7A_Part1A].Value; } set { this.mLines[SchedCa540.L7A_Part1A].Value = value; } }
        public decimal line7B_Part1A { get { return (decimal)this.mLines[SchedCa540.L7B_Part1A].Value; } set { this.mLines[SchedCa540.L7B_Part1A].Value = value; } }
        public decimal line7C_Part1A { get { return (decimal)this.mLines[SchedCa540.L7C_Part1A].Value; } set { this.mLines[SchedCa540.L7C_Part1A].Value = value; } }
        /// <summary>
        /// Subheading properties are typed string to match their "" seed. Writing text here changes
        /// only this instance's row value; the label supplied from Descr is a separate constructor
        /// argument that this setter does not touch.
        /// </summary>
        public string lineSubheading_Part1B { get { return (string)this.mLines[SchedCa540.LSubheading_Part1B].Value; } set { this.mLines[SchedCa540.LSubheading_Part1B].Value = value; } }
        public decimal line1A_Part1B { get { return (decimal)this.mLines[SchedCa540.L1A_Part1B].Value; } set { this.mLines[SchedCa540.L1A_Part1B].Value = value; } }
        public decimal line1B_Part1B { get { return (decimal)this.mLines[SchedCa540.L1B_Part1B].Value; } set { this.mLines[SchedCa540.L1B_Part1B].Value = value; } }
        public decimal line2aA_Part1B { get { return (decimal)this.mLines[SchedCa540.L2aA_Part1B].Value; } set { this.mLines[SchedCa540.L2aA_Part1B].Value = value; } }
        public decimal line2aC_Part1B { get { return (decimal)this.mLines[SchedCa540.L2aC_Part1B].Value; } set { this.mLines[SchedCa540.L2aC_Part1B].Value = value; } }
        public decimal line3A_Part1B { get { return (decimal)this.mLines[SchedCa540.L3A_Part1B].Value; } set { this.mLines[SchedCa540.L3A_Part1B].Value = value; } }
        public decimal line3B_Part1B { get { return (decimal)this.mLines[SchedCa540.L3B_Part1B].Value; } set { this.mLines[SchedCa540.L3B_Part1B].Value = value; } }
        public decimal line3C_Part1B { get { return (decimal)this.mLines[SchedCa540.L3C_Part1B].Value; } set { this.mLines[SchedCa540.L3C_Part1B].Value = value; } }
        public decimal line4A_Part1B { get { return (decimal)this.mLines[SchedCa540.L4A_Part1B].Value; } set { this.mLines[SchedCa540.L4A_Part1B].Value = value; } }
        public decimal line4B_Part1B { get { return (decimal)this.mLines[SchedCa540.L4B_Part1B].Value; } set { this.mLines[SchedCa540.L4B_Part1B].Value = value; } }
        public decimal line4C_Part1B { get { return (decimal)this.mLines[SchedCa540.L4C_Part1B].Value; } set { this.mLines[SchedCa540.L4C_Part1B].Value = value; } }
        public decimal line5A_Part1B { get { return (decimal)this.mLines[SchedCa540.L5A_Part1B].Value; } set { this.mLines[SchedCa540.L5A_Part1B].Value = value; } }
        public decimal line5B_Part1B { get { return (decimal)this.mLines[SchedCa540.L5B_Part1B].Value; } set { this.mLines[SchedCa540.L5B_Part1B].Value = value; } }
        public decimal line5C_Part1B { get { return (decimal)this.mLines[SchedCa540.L5C_Part1B].Value; } set { this.mLines[SchedCa540.L5C_Part1B].Value = value; } }
        public decimal line6A_Part1B { get { return (decimal)this.mLines[SchedCa540.L6A_Part1B].Value; } set { this.mLines[SchedCa540.L6A_Part1B].Value = value; } }
        public decimal line6B_Part1B { get { return (decimal)this.mLines[SchedCa540.L6B_Part1B].Value; } set { this.mLines[SchedCa540.L6B_Part1B].Value = value; } }
        public decimal line6C_Part1B { get { return (decimal)this.mLines[SchedCa540.L6C_Part1B].Value; } set { this.mLines[SchedCa540.L6C_Part1B].Value = value; } }
        public decimal line7A_Part1B { get { return (decimal)this.mLines[SchedCa540.L7A_Part1B].Value; } set { this.mLines[SchedCa540.L7A_Part1B].Value = value; } }
        public decimal line7B_Part1B { get { return (decimal)this.mLines[SchedCa540.L7B_Part1B].Value; } set { this.mLines[SchedCa540.L7B_Part1B].Value = value; } }
        public decimal line8aA_Part1B { get { return (decimal)this.mLines[SchedCa540.L8aA_Part1B].Value; } set { this.mLines[SchedCa540.L8aA_Part1B].Value = value; } }
        public decimal line8aC_Part1B { get { return (decimal)this.mLines[SchedCa540.L8aC_Part1B].Value; } set { this.mLines[SchedCa540.L8aC_Part1B].Value = value; } }
        public decimal line8bA_Part1B { get { return (decimal)this.mLines[SchedCa540.L8bA_Part1B].Value; } set { this.mLines[SchedCa540.L8bA_Part1B].Value = value; } }
        public decimal line8bB_Part1B { get { return (decimal)this.mLines[SchedCa540.L8bB_Part1B].Value; } set { this.mLines[SchedCa540.L8bB_Part1B].Value = value; } }
        public decimal line8cA_Part1B { get { return (decimal)this.mLines[SchedCa540.L8cA_Part1B].Value; } set { this.mLines[SchedCa540.L8cA_Part1B].Value = value; } }
        public decimal line8cC_Part1B { get { return (decimal)this.mLines[SchedCa540.L8cC_Part1B].Value; } set { this.mLines[SchedCa540.L8cC_Part1B].Value = value; } }
        public decimal line8dA_Part1B { get { return (decimal)this.mLines[SchedCa540.L8dA_Part1B].Value; } set { this.mLines[SchedCa540.L8dA_Part1B].Value = value; } }
        public decimal line8dC_Part1B { get { return (decimal)this.mLines[SchedCa540.L8dC_Part1B].Value; } set { this.mLines[SchedCa540.L8dC_Part1B].Value = value; } }
        public decimal line8eA_Part1B { get { return (decimal)this.mLines[SchedCa540.L8eA_Part1B].Value; } set { this.mLines[SchedCa540.L8eA_Part1B].Value = value; } }
        public decimal line8eB_Part1B { get { return (decimal)this.mLines[SchedCa540.L8eB_Part1B].Value; } set { this.mLines[SchedCa540.L8eB_Part1B].Value = value; } }
        public decimal line8fA_Part1B { get { return (decimal)this.mLines[SchedCa540.L8fA_Part1B].Value; } set { this.mLines[SchedCa540.L8fA_Part1B].Value = value; } }
        public decimal line8gA_Part1B { get { return (decimal)this.mLines[SchedCa540.L8gA_Part1B].Value; } set { this.mLines[SchedCa540.L8gA_Part1B].Value = value; } }
        public decimal line8hA_Part1B { get { return (decimal)this.mLines[SchedCa540.L8hA_Part1B].Value; } set { this.mLines[SchedCa540.L8hA_Part1B].Value = value; } }
        public decimal line8iA_Part1B { get { return (decimal)this.mLines[SchedCa540.L8iA_Part1B].Value; } set { this.mLines[SchedCa540.L8iA_Part1B].Value = value; } }
        public decimal line8jA_Part1B { get { return (decimal)this.mLines[SchedCa540.L8jA_Part1B].Value; } set { this.mLines[SchedCa540.L8jA_Part1B].Value = value; } }
        public decimal line8kA_Part1B { get { return (decimal)this.mLines[SchedCa540.L8kA_Part1B].Value; } set { this.mLines[SchedCa540.L8kA_Part1B].Value = value; } }
        public decimal line8lA_Part1B { get { return (decimal)this.mLines[SchedCa540.L8lA_Part1B].Value; } set { this.mLines[SchedCa540.L8lA_Part1B].Value = value; } }
        public decimal line8mA_Part1B { get { return (decimal)this.mLines[SchedCa540.L8mA_Part1B].Value; } set { this.mLines[SchedCa540.L8mA_Part1B].Value = value; } }
        public decimal line8mB_Part1B { get { return (decimal)this.mLines[SchedCa540.L8mB_Part1B].Value; } set { this.mLines[SchedCa540.L8mB_Part1B].Value = value; } }
        public decimal line8nA_Part1B { get { return (decimal)this.mLines[SchedCa540.L8nA_Part1B].Value; } set { this.mLines[SchedCa540.L8nA_Part1B].Value = value; } }
        public decimal line8nB_Part1B { get { return (decimal)this.mLines[SchedCa540.L8nB_Part1B].Value; } set { this.mLines[SchedCa540.L8nB_Part1B].Value = value; } }
        public decimal line8oA_Part1B { get { return (decimal)this.mLines[SchedCa540.L8oA_Part1B].Value; } set { this.mLines[SchedCa540.L8oA_Part1B].Value = value; } }
        public decimal line8oC_Part1B { get { return (decimal)this.mLines[SchedCa540.L8oC_Part1B].Value; } set { this.mLines[SchedCa540.L8oC_Part1B].Value = value; } }
        public decimal line8pA_Part1B { get { return (decimal)this.mLines[SchedCa540.L8pA_Part1B].Value; } set { this.mLines[SchedCa540.L8pA_Part1B].Value = value; } }
        /// <summary>
        /// line8z_Part1B is decimal even though its row carries a "list type and amount" label,
        /// because its slot was seeded with 0M.
        /// </summary>
        public decimal line8z_Part1B { get { return (decimal)this.mLines[SchedCa540.L8z_Part1B].Value; } set { this.mLines[SchedCa540.L8z_Part1B].Value = value; } }
        public decimal line8zA_Part1B { get { return (decimal)this.mLines[SchedCa540.L8zA_Part1B].Value; } set { this.mLines[SchedCa540.L8zA_Part1B].Value = value; } }
        public decimal line8zB_Part1B { get { return (decimal)this.mLines[SchedCa540.L8zB_Part1B].Value; } set { this.mLines[SchedCa540.L8zB_Part1B].Value = value; } }
        public decimal line8zC_Part1B { get { return (decimal)this.mLines[SchedCa540.L8zC_Part1B].Value; } set { this.mLines[SchedCa540.L8zC_Part1B].Value = value; } }
        /// <summary>
        /// Worked from the 9a description, with 8bA at 1,200 and 8hA at 300 and every other item-8
        /// column A slot at 0, line9aA_Part1B would be 1,500. That figure exists only if a caller
        /// writes it; reading line9aA_Part1B never adds anything up.
        /// </summary>
        public decimal line9aA_Part1B { get { return (decimal)this.mLines[SchedCa540.L9aA_Part1B].Value; } set { this.mLines[SchedCa540.L9aA_Part1B].Value = value; } }
        public decimal line9aB_Part1B { get { return (decimal)this.mLines[SchedCa540.L9aB_Part1B].Value; } set { this.mLines[SchedCa540.L9aB_Part1B].Value = value; } }
        public decimal line9aC_Part1B { get { return (decimal)this.mLines[SchedCa540.L9aC_Part1B].Value; } set { this.mLines[SchedCa540.L9aC_Part1B].Value = value; } }
        public decimal line9b1B_Part1B { get { return (decimal)this.mLines[SchedCa540.L9b1B_Part1B].Value; } set { this.mLines[SchedCa540.L9b1B_Part1B].Value = value; } }
        public decimal line9b2B_Part1B { get { return (decimal)this.mLines[SchedCa540.L9b2B_Part1B].Value; } set { this.mLines[SchedCa540.L9b2B_Part1B].Value = value; } }
        public decimal line9b3B_Part1B { get { return (decimal)this.mLines[SchedCa540.L9b3B_Part1B].Value; } set { this.mLines[SchedCa540.L9b3B_Part1B].Value = value; } }
        public decimal line9b4A_Part1B { get { return (decimal)this.mLines[SchedCa540.L9b4A_Part1B].Value; } set { this.mLines[SchedCa540.L9b4A_Part1B].Value = value; } }
        public decimal line9b4B_Part1B { get { return (decimal)this.mLines[SchedCa540.L9b4B_Part1B].Value; } set { this.mLines[SchedCa540.L9b4B_Part1B].Value = value; } }
        /// <summary>
        /// Worked from the item 10 description for column A, Section A wages of 58,300 in 1A,
        /// Section B 1A of 200 and 9aA of 1,500 with everything else 0 give 60,000. This property
        /// returns whatever was last stored, which is 0 until someone sets it.
        /// </summary>
        public decimal line10A_Part1B { get { return (decimal)this.mLines[SchedCa540.L10A_Part1B].Value; } set { this.mLines[SchedCa540.L10A_Part1B].Value = value; } }
        public decimal line10B_Part1B { get { return (decimal)this.mLines[SchedCa540.L10B_Part1B].Value; } set { this.mLines[SchedCa540.L10B_Part1B].Value = value; } }
        public decimal line10C_Part1B { get { return (decimal)this.mLines[SchedCa540.L10C_Part1B].Value; } set { this.mLines[SchedCa540.L10C_Part1B].Value = value; } }
        /// <summary>
        /// Section C properties start here, each ending in _Part1C. Every property through
        /// line27C_Part1C is decimal except line19b_Part1C.
        /// </summary>
        public string lineSubheading_Part1C { get { return (string)this.mLines[SchedCa540.LSubheading_Part1C].Value; } set { this.mLines[SchedCa540.LSubheading_Part1C].Value = value; } }
        public decimal line11A_Part1C { get { return (decimal)this.mLines[SchedCa540.L11A_Part1C].Value; } set { this.mLines[SchedCa540.L11A_Part1C].Value = value; } }
        public decimal line11B_Part1C { get { return (decimal)this.mLines[SchedCa540.L11B_Part1C].Value; } set { this.mLines[SchedCa540.L11B_Part1C].Value = value; } }
        public decimal line12A_Part1C { get { return (decimal)this.mLines[SchedCa540.L12A_Part1C].Value; } set { this.mLines[SchedCa540.L12A_Part1C].Value = value; } }
        public decimal line12B_Part1C { get { return (decimal)this.mLines[SchedCa540.L12B_Part1C].Value; } set { this.mLines[SchedCa540.L12B_Part1C].Value = value; } }
        public decimal line12C_Part1C { get { return (decimal)this.mLines[SchedCa540.L12C_Part1C].Value; } set { this.mLines[SchedCa540.L12C_Part1C].Value = value; } }
        public decimal line13A_Part1C { get { return (decimal)this.mLines[SchedCa540.L13A_Part1C].Value; } set { this.mLines[SchedCa540.L13A_Part1C].Value = value; } }
        public decimal line13B_Part1C { get { return (decimal)this.mLines[SchedCa540.L13B_Part1C].Value; } set { this.mLines[SchedCa540.L13B_Part1C].Value = value; } }
        public decimal line14A_Part1C { get { return (decimal)this.mLines[SchedCa540.L14A_Part1C].Value; } set { this.mLines[SchedCa540.L14A_Part1C].Value = value; } }
        public decimal line14C_Part1C { get { return (decimal)this.mLines[SchedCa540.L14C_Part1C].Value; } set { this.mLines[SchedCa540.L14C_Part1C].Value = value; } }
        public decimal line15A_Part1C { get { return (decimal)this.mLines[SchedCa540.L15A_Part1C].Value; } set { this.mLines[SchedCa540.L15A_Part1C].Value = value; } }
        public decimal line15B_Part1C { get { return (decimal)this.mLines[SchedCa540.L15B_Part1C].Value; } set { this.mLines[SchedCa540.L15B_Part1C].Value = value; } }
        public decimal line16A_Part1C { get { return (decimal)this.mLines[SchedCa540.L16A_Part1C].Value; } set { this.mLines[SchedCa540.L16A_Part1C].Value = value; } }
        public decimal line17A_Part1C { get { return (decimal)this.mLines[SchedCa540.L17A_Part1C].Value; } set { this.mLines[SchedCa540.L17A_Part1C].Value = value; } }
        public decimal line17B_Part1C { get { return (decimal)this.mLines[SchedCa540.L17B_Part1C].Value; } set { this.mLines[SchedCa540.L17B_Part1C].Value = value; } }
        public decimal line18A_Part1C { get { return (decimal)this.mLines[SchedCa540.L18A_Part1C].Value; } set { this.mLines[SchedCa540.L18A_Part1C].Value = value; } }
        public decimal line19aA_Part1C { get { return (decimal)this.mLines[SchedCa540.L19aA_Part1C].Value; } set { this.mLines[SchedCa540.L19aA_Part1C].Value = value; } }
        public decimal line19aC_Part1C { get { return (decimal)this.mLines[SchedCa540.L19aC_Part1C].Value; } set { this.mLines[SchedCa540.L19aC_Part1C].Value = value; } }
        /// <summary>
        /// Typed string to match the "" seed of slot 103. Turning it into an amount would need both
        /// its mLines seed and this property changed, or the getter's cast would not accept what
        /// the slot holds.
        /// </summary>
        public string line19b_Part1C { get { return (string)this.mLines[SchedCa540.L19b_Part1C].Value; } set { this.mLines[SchedCa540.L19b_Part1C].Value = value; } }
        public decimal line20A_Part1C { get { return (decimal)this.mLines[SchedCa540.L20A_Part1C].Value; } set { this.mLines[SchedCa540.L20A_Part1C].Value = value; } }
        public decimal line20B_Part1C { get { return (decimal)this.mLines[SchedCa540.L20B_Part1C].Value; } set { this.mLines[SchedCa540.L20B_Part1C].Value = value; } }
        public decimal line20C_Part1C { get { return (decimal)this.mLines[SchedCa540.L20C_Part1C].Value; } set { this.mLines[SchedCa540.L20C_Part1C].Value = value; } }
        public decimal line21A_Part1C { get { return (decimal)this.mLines[SchedCa540.L21A_Part1C].Value; } set { this.mLines[SchedCa540.L21A_Part1C].Value = value; } }
        public decimal line21C_Part1C { get { return (decimal)this.mLines[SchedCa540.L21C_Part1C].Value; } set { this.mLines[SchedCa540.L21C_Part1C].Value = value; } }
        public decimal line22A_Part1C { get { return (decimal)this.mLines[SchedCa540.L22A_Part1C].Value; } set { this.mLines[SchedCa540.L22A_Part1C].Value = value; } }
        public decimal line22B_Part1C { get { return (decimal)this.mLines[SchedCa540.L22B_Part1C].Value; } set { this.mLines[SchedCa540.L22B_Part1C].Value = value; } }
        public decimal line22C_Part1C { get { return (decimal)this.mLines[SchedCa540.L22C_Part1C].Value; } set { this.mLines[SchedCa540.L22C_Part1C].Value = value; } }
        public decimal line23A_Part1C { get { return (decimal)this.mLines[SchedCa540.L23A_Part1C].Value; } set { this.mLines[SchedCa540.L23A_Part1C].Value = value; } }
        /// <summary>
        /// line24_Part1C is decimal although its row carries only the "Other adjustments:" label,
        /// because its slot is seeded with 0M like the other non-heading rows.
        /// </summary>
        public decimal line24_Part1C { get { return (decimal)this.mLines[SchedCa540.L24_Part1C].Value; } set { this.mLines[SchedCa540.L24_Part1C].Value = value; } }
        public decimal line24aA_Part1C { get { return (decimal)this.mLines[SchedCa540.L24aA_Part1C].Value; } set { this.mLines[SchedCa540.L24aA_Part1C].Value = value; } }
        public decimal line24bA_Part1C { get { return (decimal)this.mLines[SchedCa540.L24bA_Part1C].Value; } set { this.mLines[SchedCa540.L24bA_Part1C].Value = value; } }
        public decimal line24bB_Part1C { get { return (decimal)this.mLines[SchedCa540.L24bB_Part1C].Value; } set { this.mLines[SchedCa540.L24bB_Part1C].Value = value; } }
        public decimal line24bC_Part1C { get { return (decimal)this.mLines[SchedCa540.L24bC_Part1C].Value; } set { this.mLines[SchedCa540.L24bC_Part1C].Value = value; } }
        public decimal line24cA_Part1C { get { return (decimal)this.mLines[SchedCa540.L24cA_Part1C].Value; } set { this.mLines[SchedCa540.L24cA_Part1C].Value = value; } }
        public decimal line24cB_Part1C { get { return (decimal)this.mLines[SchedCa540.L24cB_Part1C].Value; } set { this.mLines[SchedCa540.L24cB_Part1C].Value = value; } }
        public decimal line24dA_Part1C { get { return (decimal)this.mLines[SchedCa540.L24dA_Part1C].Value; } set { this.mLines[SchedCa540.L24dA_Part1C].Value = value; } }
        public decimal line24dB_Part1C { get { return (decimal)this.mLines[SchedCa540.L24dB_Part1C].Value; } set { this.mLines[SchedCa540.L24dB_Part1C].Value = value; } }
        public decimal line24eA_Part1C { get { return (decimal)this.mLines[SchedCa540.L24eA_Part1C].Value; } set { this.mLines[SchedCa540.L24eA_Part1C].Value = value; } }
        public decimal line24fA_Part1C { get { return (decimal)this.mLines[SchedCa540.L24fA_Part1C].Value; } set { this.mLines[SchedCa540.L24fA_Part1C].Value = value; } }
        public decimal line24fB_Part1C { get { return (decimal)this.mLines[SchedCa540.L24fB_Part1C].Value; } set { this.mLines[SchedCa540.L24fB_Part1C].Value = value; } }
        public decimal line24fC_Part1C { get { return (decimal)this.mLines[SchedCa540.L24fC_Part1C].Value; } set { this.mLines[SchedCa540.L24fC_Part1C].Value = value; } }
        public decimal line24gA_Part1C { get { return (decimal)this.mLines[SchedCa540.L24gA_Part1C].Value; } set { this.mLines[SchedCa540.L24gA_Part1C].Value = value; } }
        public decimal line24gB_Part1C { get { return (decimal)this.mLines[SchedCa540.L24gB_Part1C].Value; } set { this.mLines[SchedCa540.L24gB_Part1C].Value = value; } }
        public decimal line24gC_Part1C { get { return (decimal)this.mLines[SchedCa540.L24gC_Part1C].Value; } set { this.mLines[SchedCa540.L24gC_Part1C].Value = value; } }
        public decimal line24hA_Part1C { get { return (decimal)this.mLines[SchedCa540.L24hA_Part1C].Value; } set { this.mLines[SchedCa540.L24hA_Part1C].Value = value; } }
        public decimal line24iA_Part1C { get { return (decimal)this.mLines[SchedCa540.L24iA_Part1C].Value; } set { this.mLines[SchedCa540.L24iA_Part1C].Value = value; } }
        public decimal line24iB_Part1C { get { return (decimal)this.mLines[SchedCa540.L24iB_Part1C].Value; } set { this.mLines[SchedCa540.L24iB_Part1C].Value = value; } }
        public decimal line24jA_Part1C { get { return (decimal)this.mLines[SchedCa540.L24jA_Part1C].Value; } set { this.mLines[SchedCa540.L24jA_Part1C].Value = value; } }
        public decimal line24jB_Part1C { get { return (decimal)this.mLines[SchedCa540.L24jB_Part1C].Value; } set { this.mLines[SchedCa540.L24jB_Part1C].Value = value; } }
        public decimal line24kA_Part1C { get { return (decimal)this.mLines[SchedCa540.L24kA_Part1C].Value; } set { this.mLines[SchedCa540.L24kA_Part1C].Value = value; } }
        public decimal line24kB_Part1C { get { return (decimal)this.mLines[SchedCa540.L24kB_Part1C].Value; } set { this.mLines[SchedCa540.L24kB_Part1C].Value = value; } }
        /// <summary>
        /// line24z_Part1C sits beside line24zA to line24zC in the same way line8z_Part1B sits
        /// beside the 8z columns in Section B.
        /// </summary>
        public decimal line24z_Part1C { get { return (decimal)this.mLines[SchedCa540.L24z_Part1C].Value; } set { this.mLines[SchedCa540.L24z_Part1C].Value = value; } }
        public decimal line24zA_Part1C { get { return (decimal)this.mLines[SchedCa540.L24zA_Part1C].Value; } set { this.mLines[SchedCa540.L24zA_Part1C].Value = value; } }
        public decimal line24zB_Part1C { get { return (decimal)this.mLines[SchedCa540.L24zB_Part1C].Value; } set { this.mLines[SchedCa540.L24zB_Part1C].Value = value; } }
        public decimal line24zC_Part1C { get { return (decimal)this.mLines[SchedCa540.L24zC_Part1C].Value; } set { this.mLines[SchedCa540.L24zC_Part1C].Value = value; } }
        /// <summary>
        /// Worked from the 25 description, 24aA of 750 and 24dA of 2,000 with the other item-24
        /// column A slots at 0 give line25A_Part1C of 2,750, but only once a caller stores it.
        /// </summary>
        public decimal line25A_Part1C { get { return (decimal)this.mLines[SchedCa540.L25A_Part1C].Value; } set { this.mLines[SchedCa540.L25A_Part1C].Value = value; } }
        public decimal line25B_Part1C { get { return (decimal)this.mLines[SchedCa540.L25B_Part1C].Value; } set { this.mLines[SchedCa540.L25B_Part1C].Value = value; } }
        public decimal line25C_Part1C { get { return (decimal)this.mLines[SchedCa540.L25C_Part1C].Value; } set { this.mLines[SchedCa540.L25C_Part1C].Value = value; } }
        /// <summary>
        /// Worked from the 26 description for column A, 11A of 250, 13A of 1,000 and 25A of 2,750
        /// give 4,000. Items 24 itself and 19b are not in that sum; 19b holds text, not an amount.
        /// </summary>
        public decimal line26A_Part1C { get { return (decimal)this.mLines[SchedCa540.L26A_Part1C].Value; } set { this.mLines[SchedCa540.L26A_Part1C].Value = value; } }
        public decimal line26B_Part1C { get { return (decimal)this.mLines[SchedCa540.L26B_Part1C].Value; } set { this.mLines[SchedCa540.L26B_Part1C].Value = value; } }
        public decimal line26C_Part1C { get { return (decimal)this.mLines[SchedCa540.L26C_Part1C].Value; } set { this.mLines[SchedCa540.L26C_Part1C].Value = value; } }
        /// <summary>
        /// Worked from the 27 description, 10A of 60,000 less 26A of 4,000 gives 56,000 for this
        /// property. The result can be negative when 26 exceeds 10, and the setter stores a
        /// negative value as readily as a positive one.
        /// </summary>
        public decimal line27A_Part1C { get { return (decimal)this.mLines[SchedCa540.L27A_Part1C].Value; } set { this.mLines[SchedCa540.L27A_Part1C].Value = value; } }
        public decimal line27B_Part1C { get { return (decimal)this.mLines[SchedCa540.L27B_Part1C].Value; } set { this.mLines[SchedCa540.L27B_Part1C].Value = value; } }
        public decimal line27C_Part1C { get { return (decimal)this.mLines[SchedCa540.L27C_Part1C].Value; } set { this.mLines[SchedCa540.L27C_Part1C].Value = value; } }
        public string lineHeading_Part2 { get { return (string)this.mLines[SchedCa540.LHeading_Part2].Value; } set { this.mLines[SchedCa540.LHeading_Part2].Value = value; } }
        public string lineSubheading_Part2A { get { return (string)this.mLines[SchedCa540.LSubheading_Part2A].Value; } set { this.mLines[SchedCa540.LSubheading_Part2A].Value = value; } }
        public decimal line1_Part2 { get { return (decimal)this.mLines[SchedCa540.L1_Part2].Value; } set { this.mLines[SchedCa540.L1_Part2].Value = value; } }
        public decimal line2_Part2 { get { return (decimal)this.mLines[SchedCa540.L2_Part2].Value; } set { this.mLines[SchedCa540.L2_Part2].Value = value; } }
        public decimal line3_Part2 { get { return (decimal)this.mLines[SchedCa540.L3_Part2].Value; } set { this.mLines[SchedCa540.L3_Part2].Value = value; } }
        public decimal line4A_Part2 { get { return (decimal)this.mLines[SchedCa540.L4A_Part2].Value; } set { this.mLines[SchedCa540.L4A_Part2].Value = value; } }
        public decimal line4C_Part2 { get { return (decimal)this.mLines[SchedCa540.L4C_Part2].Value; } set { this.mLines[SchedCa540.L4C_Part2].Value = value; } }
        public string lineSubheading_Part2B { get { return (string)this.mLines[SchedCa540.LSubheading_Part2B].Value; } set { this.mLines[SchedCa540.LSubheading_Part2B].Value = value; } }
        /// <summary>
        /// Worked from the 5e label, a 5d of 14,200 gives 5eA of 10,000, the cap, or 5,000 when
        /// married filing separately, and 5eC of 4,200, the difference. 5eB takes the value of 5aB
        /// as the label directs, and none of this is done by these setters.
        /// </summary>
        public decimal line5aA_Part2 { get { return (decimal)this.mLines[SchedCa540.L5aA_Part2].Value; } set { this.mLines[SchedCa540.L5aA_Part2].Value = value; } }
        public decimal line5aB_Part2 { get { return (decimal)this.mLines[SchedCa540.L5aB_Part2].Value; } set { this.mLines[SchedCa540.L5aB_Part2].Value = value; } }
        public decimal line5bA_Part2 { get { return (decimal)this.mLines[SchedCa540.L5bA_Part2].Value; } set { this.mLines[SchedCa540.L5bA_Part2].Value = value; } }
        public decimal line5cA_Part2 { get { return (decimal)this.mLines[SchedCa540.L5cA_Part2].Value; } set { this.mLines[SchedCa540.L5cA_Part2].Value = value; } }
        public decimal line5dA_Part2 { get { return (decimal)this.mLines[SchedCa540.L5dA_Part2].Value; } set { this.mLines[SchedCa540.L5dA_Part2].Value = value; } }
        public decimal line5eA_Part2 { get { return (decimal)this.mLines[SchedCa540.L5eA_Part2].Value; } set { this.mLines[SchedCa540.L5eA_Part2].Value = value; } }
        public decimal line5eB_Part2 { get { return (decimal)this.mLines[SchedCa540.L5eB_Part2].Value; } set { this.mLines[SchedCa540.L5eB_Part2].Value = value; } }
        public decimal line5eC_Part2 { get { return (decimal)this.mLines[SchedCa540.L5eC_Part2].Value; } set { this.mLines[SchedCa540.L5eC_Part2].Value = value; } }
        /// <summary>
        /// line6_Part2 is the row carrying the "list type" label and, like the other rows without a
        /// column letter, has no A, B or C suffix. Its amounts go to line6A to line6C.
        /// </summary>
        public decimal line6_Part2 { get { return (decimal)this.mLines[SchedCa540.L6_Part2].Value; } set { this.mLines[SchedCa540.L6_Part2].Value = value; } }
        public decimal line6A_Part2 { get { return (decimal)this.mLines[SchedCa540.L6A_Part2].Value; } set { this.mLines[SchedCa540.L6A_Part2].Value = value; } }
        public decimal line6B_Part2 { get { return (decimal)this.mLines[SchedCa540.L6B_Part2].Value; } set { this.mLines[SchedCa540.L6B_Part2].Value = value; } }
        public decimal line6C_Part2 { get { return (decimal)this.mLines[SchedCa540.L6C_Part2].Value; } set { this.mLines[SchedCa540.L6C_Part2].Value = value; } }
        /// <summary>
        /// Worked from the 7 label, 5eA of 10,000 plus 6A of 500 gives 10,500 for line7A_Part2. The
        /// B and C columns are summed the same way, each on its own.
        /// </summary>
        public decimal line7A_Part2 { get { return (decimal)this.mLines[SchedCa540.L7A_Part2].Value; } set { this.mLines[SchedCa540.L7A_Part2].Value = value; } }
        public decimal line7B_Part2 { get { return (decimal)this.mLines[SchedCa540.L7B_Part2].Value; } set { this.mLines[SchedCa540.L7B_Part2].Value = value; } }
        public decimal line7C_Part2 { get { return (decimal)this.mLines[SchedCa540.L7C_Part2].Value; } set { this.mLines[SchedCa540.L7C_Part2].Value = value; } }
        public string lineSubheading_Part2C { get { return (string)this.mLines[SchedCa540.LSubheading_Part2C].Value; } set { this.mLines[SchedCa540.LSubheading_Part2C].Value = value; } }
        /// <summary>
        /// For interest, 8a and 8b have A and C slots, 8c has A and C, and 8d has A and B. A
        /// property for a missing column, such as line8aB_Part2, does not exist.
        /// </summary>
        public decimal line8aA_Part2 { get { return (decimal)this.mLines[SchedCa540.L8aA_Part2].Value; } set { this.mLines[SchedCa540.L8aA_Part2].Value = value; } }
        public decimal line8aC_Part2 { get { return (decimal)this.mLines[SchedCa540.L8aC_Part2].Value; } set { this.mLines[SchedCa540.L8aC_Part2].Value = value; } }
        public decimal line8bA_Part2 { get { return (decimal)this.mLines[SchedCa540.L8bA_Part2].Value; } set { this.mLines[SchedCa540.L8bA_Part2].Value = value; } }
        public decimal line8bC_Part2 { get { return (decimal)this.mLines[SchedCa540.L8bC_Part2].Value; } set { this.mLines[SchedCa540.L8bC_Part2].Value = value; } }
        public decimal line8cA_Part2 { get { return (decimal)this.mLines[SchedCa540.L8cA_Part2].Value; } set { this.mLines[SchedCa540.L8cA_Part2].Value = value; } }
        public decimal line8cC_Part2 { get { return (decimal)this.mLines[SchedCa540.L8cC_Part2].Value; } set { this.mLines[SchedCa540.L8cC_Part2].Value = value; } }
        public decimal line8dA_Part2 { get { return (decimal)this.mLines[SchedCa540.L8dA_Part2].Value; } set { this.mLines[SchedCa540.L8dA_Part2].Value = value; } }
        public decimal line8dB_Part2 { get { return (decimal)this.mLines[SchedCa540.L8dB_Part2].Value; } set { this.mLines[SchedCa540.L8dB_Part2].Value = value; } }
        /// <summary>
        /// Worked from the 8e label, 8aA of 12,000 and 8dA of 600 with 8b and 8c at 0 give
        /// line8eA_Part2 of 12,600. With 9A at 400, the label for 10 gives line10A_Part2 of 13,000.
        /// </summary>
        public decimal line8eA_Part2 { get { return (decimal)this.mLines[SchedCa540.L8eA_Part2].Value; } set { this.mLines[SchedCa540.L8eA_Part2].Value = value; } }
        public decimal line8eB_Part2 { get { return (decimal)this.mLines[SchedCa540.L8eB_Part2].Value; } set { this.mLines[SchedCa540.L8eB_Part2].Value = value; } }
        public decimal line8eC_Part2 { get { return (decimal)this.mLines[SchedCa540.L8eC_Part2].Value; } set { this.mLines[SchedCa540.L8eC_Part2].Value = value; } }
        public decimal line9A_Part2 { get { return (decimal)this.mLines[SchedCa540.L9A_Part2].Value; } set { this.mLines[SchedCa540.L9A_Part2].Value = value; } }
        public decimal line9B_Part2 { get { return (decimal)this.mLines[SchedCa540.L9B_Part2].Value; } set { this.mLines[SchedCa540.L9B_Part2].Value = value; } }
        public decimal line9C_Part2 { get { return (decimal)this.mLines[SchedCa540.L9C_Part2].Value; } set { this.mLines[SchedCa540.L9C_Part2].Value = value; } }
        /// <summary>
        /// Item 10 feeds item 17 by the 17 label, alongside items 4, 7, 14, 15 and 16.
        /// </summary>
        public decimal line10A_Part2 { get { return (decimal)this.mLines[SchedCa540.L10A_Part2].Value; } set { this.mLines[SchedCa540.L10A_Part2].Value = value; } }
        public decimal line10B_Part2 { get { return (decimal)this.mLines[SchedCa540.L10B_Part2].Value; } set { this.mLines[SchedCa540.L10B_Part2].Value = value; } }
        public decimal line10C_Part2 { get { return (decimal)this.mLines[SchedCa540.L10C_Part2].Value; } set { this.mLines[SchedCa540.L10C_Part2].Value = value; } }
        public string lineSubheading_Part2D { get { return (string)this.mLines[SchedCa540.LSubheading_Part2D].Value; } set { this.mLines[SchedCa540.LSubheading_Part2D].Value = value; } }
        /// <summary>
        /// Charity properties have all three columns per item. Worked from the 14 label, 11A of
        /// 2,000, 12A of 500 and 13A of 0 give line14A_Part2 of 2,500.
        /// </summary>
        public decimal line11A_Part2 { get { return (decimal)this.mLines[SchedCa540.L11A_Part2].Value; } set { this.mLines[SchedCa540.L11A_Part2].Value = value; } }
        public decimal line11B_Part2 { get { return (decimal)this.mLines[SchedCa540.L11B_Part2].Value; } set { this.mLines[SchedCa540.L11B_Part2].Value = value; } }
        public decimal line11C_Part2 { get { return (decimal)this.mLines[SchedCa540.L11C_Part2].Value; } set { this.mLines[SchedCa540.L11C_Part2].Value = value; } }
        public decimal line12A_Part2 { get { return (decimal)this.mLines[SchedCa540.L12A_Part2].Value; } set { this.mLines[SchedCa540.L12A_Part2].Value = value; } }
        public decimal line12B_Part2 { get { return (decimal)this.mLines[SchedCa540.L12B_Part2].Value; } set { this.mLines[SchedCa540.L12B_Part2].Value = value; } }
        public decimal line12C_Part2 { get { return (decimal)this.mLines[SchedCa540.L12C_Part2].Value; } set { this.mLines[SchedCa540.L12C_Part2].Value = value; } }
        public decimal line13A_Part2 { get { return (decimal)this.mLines[SchedCa540.L13A_Part2].Value; } set { this.mLines[SchedCa540.L13A_Part2].Value = value; } }
        public decimal line13B_Part2 { get { return (decimal)this.mLines[SchedCa540.L13B_Part2].Value; } set { this.mLines[SchedCa540.L13B_Part2].Value = value; } }
        public decimal line13C_Part2 { get { return (decimal)this.mLines[SchedCa540.L13C_Part2].Value; } set { this.mLines[SchedCa540.L13C_Part2].Value = value; } }
        public decimal line14A_Part2 { get { return (decimal)this.mLines[SchedCa540.L14A_Part2].Value; } set { this.mLines[SchedCa540.L14A_Part2].Value = value; } }
        public decimal line14B_Part2 { get { return (decimal)this.mLines[SchedCa540.L14B_Part2].Value; } set { this.mLines[SchedCa540.L14B_Part2].Value = value; } }
        public decimal line14C_Part2 { get { return (decimal)this.mLines[SchedCa540.L14C_Part2].Value; } set { this.mLines[SchedCa540.L14C_Part2].Value = value; } }
        public string lineSubheading_Part2E { get { return (string)this.mLines[SchedCa540.LSubheading_Part2E].Value; } set { this.mLines[SchedCa540.LSubheading_Part2E].Value = value; } }
        /// <summary>
        /// Casualty amounts for item 15 have their own A, B and C properties, and item 15 enters
        /// the 17 total directly with no subtotal row.
        /// </summary>
        public decimal line15A_Part2 { get { return (decimal)this.mLines[SchedCa540.L15A_Part2].Value; } set { this.mLines[SchedCa540.L15A_Part2].Value = value; } }
        public decimal line15B_Part2 { get { return (decimal)this.mLines[SchedCa540.L15B_Part2].Value; } set { this.mLines[SchedCa540.L15B_Part2].Value = value; } }
        public decimal line15C_Part2 { get { return (decimal)this.mLines[SchedCa540.L15C_Part2].Value; } set { this.mLines[SchedCa540.L15C_Part2].Value = value; } }
        public string lineSubheading_Part2F { get { return (string)this.mLines[SchedCa540.LSubheading_Part2F].Value; } set { this.mLines[SchedCa540.LSubheading_Part2F].Value = value; } }
        /// <summary>
        /// Item 16 properties follow the same three-column pattern as item 15. Both have a
        /// subheading row just before them, which takes an index but has no amount property.
        /// </summary>
        public decimal line16A_Part2 { get { return (decimal)this.mLines[SchedCa540.L16A_Part2].Value; } set { this.mLines[SchedCa540.L16A_Part2].Value = value; } }
        public decimal line16B_Part2 { get { return (decimal)this.mLines[SchedCa540.L16B_Part2].Value; } set { this.mLines[SchedCa540.L16B_Part2].Value = value; } }
        public decimal line16C_Part2 { get { return (decimal)this.mLines[SchedCa540.L16C_Part2].Value; } set { this.mLines[SchedCa540.L16C_Part2].Value = value; } }
        /// <summary>
        /// Worked from the 17 label for column A, with 4A at 1,500, 7A at 10,500, 10A at 13,000,
        /// 14A at 2,500 and 15A and 16A at 0, line17A_Part2 comes to 27,500.
        /// </summary>
        public decimal line17A_Part2 { get { return (decimal)this.mLines[SchedCa540.L17A_Part2].Value; } set { this.mLines[SchedCa540.L17A_Part2].Value = value; } }
        public decimal line17B_Part2 { get { return (decimal)this.mLines[SchedCa540.L17B_Part2].Value; } set { this.mLines[SchedCa540.L17B_Part2].Value = value; } }
        public decimal line17C_Part2 { get { return (decimal)this.mLines[SchedCa540.L17C_Part2].Value; } set { this.mLines[SchedCa540.L17C_Part2].Value = value; } }
        /// <summary>
        /// Worked from the 18 label, column A less column B plus column C: 17A of 27,500, 17B of
        /// 3,000 and 17C of 500 give line18_Part2 of 25,000. The class holds the value and does not
        /// perform the combination.
        /// </summary>
        public decimal line18_Part2 { get { return (decimal)this.mLines[SchedCa540.L18_Part2].Value; } set { this.mLines[SchedCa540.L18_Part2].Value = value; } }
        public string lineSubheading_Part2G { get { return (string)this.mLines[SchedCa540.LSubheading_Part2G].Value; } set { this.mLines[SchedCa540.LSubheading_Part2G].Value = value; } }
        /// <summary>
        /// Items 19 to 21 are single amounts with no column letter. Worked from the 22 label, 1,000
        /// plus 300 plus 1,200 gives line22_Part2 of 2,500.
        /// </summary>
        public decimal line19_Part2 { get { return (decimal)this.mLines[SchedCa540.L19_Part2].Value; } set { this.mLines[SchedCa540.L19_Part2].Value = value; } }
        public decimal line20_Part2 { get { return (decimal)this.mLines[SchedCa540.L20_Part2].Value; } set { this.mLines[SchedCa540.L20_Part2].Value = value; } }
        public decimal line21_Part2 { get { return (decimal)this.mLines[SchedCa540.L21_Part2].Value; } set { this.mLines[SchedCa540.L21_Part2].Value = value; } }
        public decimal line22_Part2 { get { return (decimal)this.mLines[SchedCa540.L22_Part2].Value; } set { this.mLines[SchedCa540.L22_Part2].Value = value; } }
        public decimal line23_Part2 { get { return (decimal)this.mLines[SchedCa540.L23_Part2].Value; } set { this.mLines[SchedCa540.L23_Part2].Value = value; } }
        public decimal line24_Part2 { get { return (decimal)this.mLines[SchedCa540.L24_Part2].Value; } set { this.mLines[SchedCa540.L24_Part2].Value = value; } }
        public decimal line25_Part2 { get { return (decimal)this.mLines[SchedCa540.L25_Part2].Value; } set { this.mLines[SchedCa540.L25_Part2].Value = value; } }
        /// <summary>
        /// Worked from the 26 label, line18_Part2 of 25,000 plus line25_Part2 of 500 gives 25,500.
        /// The 27 label asks for a specified adjustment, and 28 combines 26 with 27, so with 27 at
        /// 0, 28 is also 25,500.
        /// </summary>
        public decimal line26_Part2 { get { return (decimal)this.mLines[SchedCa540.L26_Part2].Value; } set { this.mLines[SchedCa540.L26_Part2].Value = value; } }
        public decimal line27_Part2 { get { return (decimal)this.mLines[SchedCa540.L27_Part2].Value; } set { this.mLines[SchedCa540.L27_Part2].Value = value; } }
        public decimal line28_Part2 { get { return (decimal)this.mLines[SchedCa540.L28_Part2].Value; } set { this.mLines[SchedCa540.L28_Part2].Value = value; } }
        public decimal line29_Part2 { get { return (decimal)this.mLines[SchedCa540.L29_Part2].Value; } set { this.mLines[SchedCa540.L29_Part2].Value = value; } }
        public decimal line30_Part2 { get { return (decimal)this.mLines[SchedCa540.L30_Part2].Value; } set { this.mLines[SchedCa540.L30_Part2].Value = value; } }
    }
}
