/*
 * Models the 2022 California Schedule CA (540) as a fixed array of 228 FormLine entries, each
 * pairing a string key, a description from Descr and a starting value: an empty string for heading
 * and text lines and 0m for amount lines. The ushort constants hold each entry's position in that
 * array. Every typed property reads or writes the entry's Value through its constant, so mLines,
 * the constants and Descr must stay in the same order. Lines exposes the whole array through the
 * base type's override, while the other properties return the static metadata strings. No property
 * derives one line from another: the sums, limits and zero floors named in the descriptions are
 * left to whoever sets the values.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace west.tax.state.ca.y2022
{
/// <summary>
/// California Adjustments - Residents (Schedule CA (540))
/// </summary>
    [Serializable]
    public class SchedCa540 : CTaxForm
    {
        // Expose the form name, type, and ID.
        public static readonly string
        FormId          = "SchedCa540",
        FormType        = "schedule",
        FormName        = "California Adjustments - Residents",
        FormNumber      = "CA",
        FormDescr       = "",
        FormParent      = "540",
        CollationOrder  = "34";

        // Number of lines on the form.
        public const int LineCount = 228;

        // Line storage.
        private FormLine[] mLines = new FormLine[] {
            new FormLine("Heading_Part1", Descr[0], ""),
            new FormLine("Subheading_Part1A", Descr[1], ""),
            new FormLine("1A_Part1A", Descr[2], 0m),
            new FormLine("1B_Part1A", Descr[3], 0m),
            new FormLine("1C_Part1A", Descr[4], 0m),
            new FormLine("2a_Part1A", Descr[5], 0m),
            new FormLine("2bA_Part1A", Descr[6], 0m),
            new FormLine("2bB_Part1A", Descr[7], 0m),
            new FormLine("2bC_Part1A", Descr[8], 0m),
            new FormLine("3a_Part1A", Descr[9], 0m),
            new FormLine("3bA_Part1A", Descr[10], 0m),
            new FormLine("3bB_Part1A", Descr[11], 0m),
            new FormLine("3bC_Part1A", Descr[12], 0m),
            new FormLine("4a_Part1A", Descr[13], 0m),
            new FormLine("4bA_Part1A", Descr[14], 0m),
            new FormLine("4bB_Part1A", Descr[15], 0m),
            new FormLine("4bC_Part1A", Descr[16], 0m),
            new FormLine("5a_Part1A", Descr[17], 0m),
            new FormLine("5bA_Part1A", Descr[18], 0m),
            new FormLine("5bB_Part1A", Descr[19], 0m),
            new FormLine("5bC_Part1A", Descr[20], 0m),
            new FormLine("6a_Part1A", Descr[21], 0m),
            new FormLine("6bA_Part1A", Descr[22], 0m),
            new FormLine("6bB_Part1A", Descr[23], 0m),
            new FormLine("7A_Part1A", Descr[24], 0m),
            new FormLine("7B_Part1A", Descr[25], 0m),
            new FormLine("7C_Part1A", Descr[26], 0m),
            new FormLine("Subheading_Part1B", Descr[27], ""),
            new FormLine("1A_Part1B", Descr[28], 0m),
            new FormLine("1B_Part1B", Descr[29], 0m),
            new FormLine("2aA_Part1B", Descr[30], 0m),
            new FormLine("2aC_Part1B", Descr[31], 0m),
            new FormLine("3A_Part1B", Descr[32], 0m),
            new FormLine("3B_Part1B", Descr[33], 0m),
            new FormLine("3C_Part1B", Descr[34], 0m),
            new FormLine("4A_Part1B", Descr[35], 0m),
            new FormLine("4B_Part1B", Descr[36], 0m),
            new FormLine("4C_Part1B", Descr[37], 0m),
            new FormLine("5A_Part1B", Descr[38], 0m),
            new FormLine("5B_Part1B", Descr[39], 0m),
            new FormLine("5C_Part1B", Descr[40], 0m),
            new FormLine("6A_Part1B", Descr[41], 0m),
            new FormLine("6B_Part1B", Descr[42], 0m),
            new FormLine("6C_Part1B", Descr[43], 0m),
            new FormLine("7A_Part1B", Descr[44], 0m),
            new FormLine("7B_Part1B", Descr[45], 0m),
            new FormLine("8aA_Part1B", Descr[46], 0m),
            new FormLine("8aC_Part1B", Descr[47], 0m),
            new FormLine("8bA_Part1B", Descr[48], 0m),
            new FormLine("8bB_Part1B", Descr[49], 0m),
            new FormLine("8cA_Part1B", Descr[50], 0m),
            new FormLine("8cC_Part1B", Descr[51], 0m),
            new FormLine("8dA_Part1B", Descr[52], 0m),
            new FormLine("8dC_Part1B", Descr[53], 0m),
            new FormLine("8eA_Part1B", Descr[54], 0m),
            new FormLine("8eB_Part1B", Descr[55], 0m),
            new FormLine("8fA_Part1B", Descr[56], 0m),
            new FormLine("8gA_Part1B", Descr[57], 0m),
            new FormLine("8hA_Part1B", Descr[58], 0m),
            new FormLine("8iA_Part1B", Descr[59], 0m),
            new FormLine("8jA_Part1B", Descr[60], 0m),
            new FormLine("8kA_Part1B", Descr[61], 0m),
            new FormLine("8lA_Part1B", Descr[62], 0m),
            new FormLine("8mA_Part1B", Descr[63], 0m),
            new FormLine("8mB_Part1B", Descr[64], 0m),
            new FormLine("8nA_Part1B", Descr[65], 0m),
            new FormLine("8nB_Part1B", Descr[66], 0m),
            new FormLine("8oA_Part1B", Descr[67], 0m),
            new FormLine("8oC_Part1B", Descr[68], 0m),
            new FormLine("8pA_Part1B", Descr[69], 0m),
            new FormLine("8z_Part1B", Descr[70], 0m),
            new FormLine("8zA_Part1B", Descr[71], 0m),
            new FormLine("8zB_Part1B", Descr[72], 0m),
            new FormLine("8zC_Part1B", Descr[73], 0m),
            new FormLine("9aA_Part1B", Descr[74], 0m),
            new FormLine("9aB_Part1B", Descr[75], 0m),
            new FormLine("9aC_Part1B", Descr[76], 0m),
            new FormLine("9b1B_Part1B", Descr[77], 0m),
            new FormLine("9b2B_Part1B", Descr[78], 0m),
            new FormLine("9b3B_Part1B", Descr[79], 0m),
            new FormLine("9b4A_Part1B", Descr[80], 0m),
            new FormLine("9b4B_Part1B", Descr[81], 0m),
            new FormLine("10A_Part1B", Descr[82], 0m),
            new FormLine("10B_Part1B", Descr[83], 0m),
            new FormLine("10C_Part1B", Descr[84], 0m),
            new FormLine("Subheading_Part1C", Descr[85], ""),
            new FormLine("11A_Part1C", Descr[86], 0m),
            new FormLine("11B_Part1C", Descr[87], 0m),
            new FormLine("12A_Part1C", Descr[88], 0m),
            new FormLine("12B_Part1C", Descr[89], 0m),
            new FormLine("12C_Part1C", Descr[90], 0m),
            new FormLine("13A_Part1C", Descr[91], 0m),
            new FormLine("13B_Part1C", Descr[92], 0m),
            new FormLine("14A_Part1C", Descr[93], 0m),
            new FormLine("14C_Part1C", Descr[94], 0m),
            new FormLine("15A_Part1C", Descr[95], 0m),
            new FormLine("15B_Part1C", Descr[96], 0m),
            new FormLine("16A_Part1C", Descr[97], 0m),
            new FormLine("17A_Part1C", Descr[98], 0m),
            new FormLine("17B_Part1C", Descr[99], 0m),
            new FormLine("18A_Part1C", Descr[100], 0m),
            new FormLine("19aA_Part1C", Descr[101], 0m),
            new FormLine("19aC_Part1C", Descr[102], 0m),
            new FormLine("19b_Part1C", Descr[103], ""),
            new FormLine("20A_Part1C", Descr[104], 0m),
            new FormLine("20B_Part1C", Descr[105], 0m),
            new FormLine("20C_Part1C", Descr[106], 0m),
            new FormLine("21A_Part1C", Descr[107], 0m),
            new FormLine("21C_Part1C", Descr[108], 0m),
            new FormLine("22A_Part1C", Descr[109], 0m),
            new FormLine("22B_Part1C", Descr[110], 0m),
            new FormLine("22C_Part1C", Descr[111], 0m),
            new FormLine("23A_Part1C", Descr[112], 0m),
            new FormLine("24_Part1C", Descr[113], 0m),
            new FormLine("24aA_Part1C", Descr[114], 0m),
            new FormLine("24bA_Part1C", Descr[115], 0m),
            new FormLine("24bB_Part1C", Descr[116], 0m),
            new FormLine("24bC_Part1C", Descr[117], 0m),
            new FormLine("24cA_Part1C", Descr[118], 0m),
            new FormLine("24cB_Part1C", Descr[119], 0m),
            new FormLine("24dA_Part1C", Descr[120], 0m),
            new FormLine("24dB_Part1C", Descr[121], 0m),
            new FormLine("24eA_Part1C", Descr[122], 0m),
            new FormLine("24fA_Part1C", Descr[123], 0m),
            new FormLine("24fB_Part1C", Descr[124], 0m),
            new FormLine("24fC_Part1C", Descr[125], 0m),
            new FormLine("24gA_Part1C", Descr[126], 0m),
            new FormLine("24gB_Part1C", Descr[127], 0m),
            new FormLine("24gC_Part1C", Descr[128], 0m),
            new FormLine("24hA_Part1C", Descr[129], 0m),
            new FormLine("24iA_Part1C", Descr[130], 0m),
            new FormLine("24iB_Part1C", Descr[131], 0m),
            new FormLine("24jA_Part1C", Descr[132], 0m),
            new FormLine("24jB_Part1C", Descr[133], 0m),
            new FormLine("24kA_Part1C", Descr[134], 0m),
            new FormLine("24kB_Part1C", Descr[135], 0m),
            new FormLine("24z_Part1C", Descr[136], 0m),
            new FormLine("24zA_Part1C", Descr[137], 0m),
            new FormLine("24zB_Part1C", Descr[138], 0m),
            new FormLine("24zC_Part1C", Descr[139], 0m),
            new FormLine("25A_Part1C", Descr[140], 0m),
            new FormLine("25B_Part1C", Descr[141], 0m),
            new FormLine("25C_Part1C", Descr[142], 0m),
            new FormLine("26A_Part1C", Descr[143], 0m),
            new FormLine("26B_Part1C", Descr[144], 0m),
            new FormLine("26C_Part1C", Descr[145], 0m),
            new FormLine("27A_Part1C", Descr[146], 0m),
            new FormLine("27B_Part1C", Descr[147], 0m),
            new FormLine("27C_Part1C", Descr[148], 0m),
            new FormLine("Heading_Part2", Descr[149], ""),
            new FormLine("Subheading_Part2A", Descr[150], ""),
            new FormLine("1_Part2", Descr[151], 0m),
            new FormLine("2_Part2", Descr[152], 0m),
            new FormLine("3_Part2", Descr[153], 0m),
            new FormLine("4A_Part2", Descr[154], 0m),
            new FormLine("4C_Part2", Descr[155], 0m),
            new FormLine("Subheading_Part2B", Descr[156], ""),
            new FormLine("5aA_Part2", Descr[157], 0m),
            new FormLine("5aB_Part2", Descr[158], 0m),
            new FormLine("5bA_Part2", Descr[159], 0m),
            new FormLine("5cA_Part2", Descr[160], 0m),
            new FormLine("5dA_Part2", Descr[161], 0m),
            new FormLine("5eA_Part2", Descr[162], 0m),
            new FormLine("5eB_Part2", Descr[163], 0m),
            new FormLine("5eC_Part2", Descr[164], 0m),
            new FormLine("6_Part2", Descr[165], 0m),
            new FormLine("6A_Part2", Descr[166], 0m),
            new FormLine("6B_Part2", Descr[167], 0m),
            new FormLine("6C_Part2", Descr[168], 0m),
            new FormLine("7A_Part2", Descr[169], 0m),
            new FormLine("7B_Part2", Descr[170], 0m),
            new FormLine("7C_Part2", Descr[171], 0m),
            new FormLine("Subheading_Part2C", Descr[172], ""),
            new FormLine("8aA_Part2", Descr[173], 0m),
            new FormLine("8aC_Part2", Descr[174], 0m),
            new FormLine("8bA_Part2", Descr[175], 0m),
            new FormLine("8bC_Part2", Descr[176], 0m),
            new FormLine("8cA_Part2", Descr[177], 0m),
            new FormLine("8cC_Part2", Descr[178], 0m),
            new FormLine("8dA_Part2", Descr[179], 0m),
            new FormLine("8dB_Part2", Descr[180], 0m),
            new FormLine("8eA_Part2", Descr[181], 0m),
            new FormLine("8eB_Part2", Descr[182], 0m),
            new FormLine("8eC_Part2", Descr[183], 0m),
            new FormLine("9A_Part2", Descr[184], 0m),
            new FormLine("9B_Part2", Descr[185], 0m),
            new FormLine("9C_Part2", Descr[186], 0m),
            new FormLine("10A_Part2", Descr[187], 0m),
            new FormLine("10B_Part2", Descr[188], 0m),
            new FormLine("10C_Part2", Descr[189], 0m),
            new FormLine("Subheading_Part2D", Descr[190], ""),
            new FormLine("11A_Part2", Descr[191], 0m),
            new FormLine("11B_Part2", Descr[192], 0m),
            new FormLine("11C_Part2", Descr[193], 0m),
            new FormLine("12A_Part2", Descr[194], 0m),
            new FormLine("12B_Part2", Descr[195], 0m),
            new FormLine("12C_Part2", Descr[196], 0m),
            new FormLine("13A_Part2", Descr[197], 0m),
            new FormLine("13B_Part2", Descr[198], 0m),
            new FormLine("13C_Part2", Descr[199], 0m),
            new FormLine("14A_Part2", Descr[200], 0m),
            new FormLine("14B_Part2", Descr[201], 0m),
            new FormLine("14C_Part2", Descr[202], 0m),
            new FormLine("Subheading_Part2E", Descr[203], ""),
            new FormLine("15A_Part2", Descr[204], 0m),
            new FormLine("15B_Part2", Descr[205], 0m),
            new FormLine("15C_Part2", Descr[206], 0m),
            new FormLine("Subheading_Part2F", Descr[207], ""),
            new FormLine("16A_Part2", Descr[208], 0m),
            new FormLine("16B_Part2", Descr[209], 0m),
            new FormLine("16C_Part2", Descr[210], 0m),
            new FormLine("17A_Part2", Descr[211], 0m),
            new FormLine("17B_Part2", Descr[212], 0m),
            new FormLine("17C_Part2", Descr[213], 0m),
            new FormLine("18_Part2", Descr[214], 0m),
            new FormLine("Subheading_Part2G", Descr[215], ""),
            new FormLine("19_Part2", Descr[216], 0m),
            new FormLine("20_Part2", Descr[217], 0m),
            new FormLine("21_Part2", Descr[218], 0m),
            new FormLine("22_Part2", Descr[219], 0m),
            new FormLine("23_Part2", Descr[220], 0m),
            new FormLine("24_Part2", Descr[221], 0m),
            new FormLine("25_Part2", Descr[222], 0m),
            new FormLine("26_Part2", Descr[223], 0m),
            new FormLine("27_Part2", Descr[224], 0m),
            new FormLine("28_Part2", Descr[225], 0m),
            new FormLine("29_Part2", Descr[226], 0m),
            new FormLine("30_Part2", Descr[227], 0m)
        };

        // constructor
        public SchedCa540()
        : base("SchedCa540", 2022)
        {

        }

        // Line array.
        public override FormLine[] Lines { get { return mLines; } }

        // Name property.
        public override string Name { get { return FormName; } }

        // Type property.
        public override string Type { get { return FormType; } }

        // Identifier property.
        public override string Id { get { return FormId; } }

        // Parent property.
        public string Parent { get { return FormParent; } }

        // Description property.
        public string Description { get { return FormDescr; } }

        // Number property.
        public string Number { get { return FormNumber; } }

        // Order property.
        public string Order { get { return CollationOrder; } }

        #region Line Numbers

        /// <summary>
        /// Positions of each entry in mLines, used as indexes by every property below and matching
        /// the Descr index passed to the same entry. For example, L1A_Part1A = 2 selects the entry
        /// built as FormLine("1A_Part1A", Descr[2], 0m), whose description is the wages text. The
        /// values run from 0 to 227 without gaps, one less than LineCount. Inserting or removing an
        /// entry in mLines shifts every later position, so each later constant and Descr index has
        /// to move with it. A stale constant makes a property read or write a neighbouring line, or
        /// fail its cast if that neighbour holds the other value type.
        /// </summary>
        public static readonly ushort
        LHeading_Part1 = 0,
        LSubheading_Part1A = 1,
        L1A_Part1A = 2,
        L1B_Part1A = 3,
        L1C_Part1A = 4,
        L2a_Part1A = 5,
        L2bA_Part1A = 6,
        L2bB_Part1A = 7,
        L2bC_Part1A = 8,
        L3a_Part1A = 9,
        L3bA_Part1A = 10,
        L3bB_Part1A = 11,
        L3bC_Part1A = 12,
        L4a_Part1A = 13,
        L4bA_Part1A = 14,
        L4bB_Part1A = 15,
        L4bC_Part1A = 16,
        L5a_Part1A = 17,
        L5bA_Part1A = 18,
        L5bB_Part1A = 19,
        L5bC_Part1A = 20,
        L6a_Part1A = 21,
        L6bA_Part1A = 22,
        L6bB_Part1A = 23,
        L7A_Part1A = 24,
        L7B_Part1A = 25,
        L7C_Part1A = 26,
        LSubheading_Part1B = 27,
        L1A_Part1B = 28,
        L1B_Part1B = 29,
        L2aA_Part1B = 30,
        L2aC_Part1B = 31,
        L3A_Part1B = 32,
        L3B_Part1B = 33,
        L3C_Part1B = 34,
        L4A_Part1B = 35,
        L4B_Part1B = 36,
        L4C_Part1B = 37,
        L5A_Part1B = 38,
        L5B_Part1B = 39,
        L5C_Part1B = 40,
        L6A_Part1B = 41,
        L6B_Part1B = 42,
        L6C_Part1B = 43,
        L7A_Part1B = 44,
        L7B_Part1B = 45,
        L8aA_Part1B = 46,
        L8aC_Part1B = 47,
        L8bA_Part1B = 48,
        L8bB_Part1B = 49,
        L8cA_Part1B = 50,
        L8cC_Part1B = 51,
        L8dA_Part1B = 52,
        L8dC_Part1B = 53,
        L8eA_Part1B = 54,
        L8eB_Part1B = 55,
        L8fA_Part1B = 56,
        L8gA_Part1B = 57,
        L8hA_Part1B = 58,
        L8iA_Part1B = 59,
        L8jA_Part1B = 60,
        L8kA_Part1B = 61,
        L8lA_Part1B = 62,
        L8mA_Part1B = 63,
        L8mB_Part1B = 64,
        L8nA_Part1B = 65,
        L8nB_Part1B = 66,
        L8oA_Part1B = 67,
        L8oC_Part1B = 68,
        L8pA_Part1B = 69,
        L8z_Part1B = 70,
        L8zA_Part1B = 71,
        L8zB_Part1B = 72,
        L8zC_Part1B = 73,
        L9aA_Part1B = 74,
        L9aB_Part1B = 75,
        L9aC_Part1B = 76,
        L9b1B_Part1B = 77,
        L9b2B_Part1B = 78,
        L9b3B_Part1B = 79,
        L9b4A_Part1B = 80,
        L9b4B_Part1B = 81,
        L10A_Part1B = 82,
        L10B_Part1B = 83,
        L10C_Part1B = 84,
        LSubheading_Part1C = 85,
        L11A_Part1C = 86,
        L11B_Part1C = 87,
        L12A_Part1C = 88,
        L12B_Part1C = 89,
        L12C_Part1C = 90,
        L13A_Part1C = 91,
        L13B_Part1C = 92,
        L14A_Part1C = 93,
        L14C_Part1C = 94,
        L15A_Part1C = 95,
        L15B_Part1C = 96,
        L16A_Part1C = 97,
        L17A_Part1C = 98,
        L17B_Part1C = 99,
        L18A_Part1C = 100,
        L19aA_Part1C = 101,
        L19aC_Part1C = 102,
        L19b_Part1C = 103,
        L20A_Part1C = 104,
        L20B_Part1C = 105,
        L20C_Part1C = 106,
        L21A_Part1C = 107,
        L21C_Part1C = 108,
        L22A_Part1C = 109,
        L22B_Part1C = 110,
        L22C_Part1C = 111,
        L23A_Part1C = 112,
        L24_Part1C = 113,
        L24aA_Part1C = 114,
        L24bA_Part1C = 115,
        L24bB_Part1C = 116,
        L24bC_Part1C = 117,
        L24cA_Part1C = 118,
        L24cB_Part1C = 119,
        L24dA_Part1C = 120,
        L24dB_Part1C = 121,
        L24eA_Part1C = 122,
        L24fA_Part1C = 123,
        L24fB_Part1C = 124,
        L24fC_Part1C = 125,
        L24gA_Part1C = 126,
        L24gB_Part1C = 127,
        L24gC_Part1C = 128,
        L24hA_Part1C = 129,
        L24iA_Part1C = 130,
        L24iB_Part1C = 131,
        L24jA_Part1C = 132,
        L24jB_Part1C = 133,
        L24kA_Part1C = 134,
        L24kB_Part1C = 135,
        L24z_Part1C = 136,
        L24zA_Part1C = 137,
        L24zB_Part1C = 138,
        L24zC_Part1C = 139,
        L25A_Part1C = 140,
        L25B_Part1C = 141,
        L25C_Part1C = 142,
        L26A_Part1C = 143,
        L26B_Part1C = 144,
        L26C_Part1C = 145,
        L27A_Part1C = 146,
        L27B_Part1C = 147,
        L27C_Part1C = 148,
        LHeading_Part2 = 149,
        LSubheading_Part2A = 150,
        L1_Part2 = 151,
        L2_Part2 = 152,
        L3_Part2 = 153,
        L4A_Part2 = 154,
        L4C_Part2 = 155,
        LSubheading_Part2B = 156,
        L5aA_Part2 = 157,
        L5aB_Part2 = 158,
        L5bA_Part2 = 159,
        L5cA_Part2 = 160,
        L5dA_Part2 = 161,
        L5eA_Part2 = 162,
        L5eB_Part2 = 163,
        L5eC_Part2 = 164,
        L6_Part2 = 165,
        L6A_Part2 = 166,
        L6B_Part2 = 167,
        L6C_Part2 = 168,
        L7A_Part2 = 169,
        L7B_Part2 = 170,
        L7C_Part2 = 171,
        LSubheading_Part2C = 172,
        L8aA_Part2 = 173,
        L8aC_Part2 = 174,
        L8bA_Part2 = 175,
        L8bC_Part2 = 176,
        L8cA_Part2 = 177,
        L8cC_Part2 = 178,
        L8dA_Part2 = 179,
        L8dB_Part2 = 180,
        L8eA_Part2 = 181,
        L8eB_Part2 = 182,
        L8eC_Part2 = 183,
        L9A_Part2 = 184,
        L9B_Part2 = 185,
        L9C_Part2 = 186,
        L10A_Part2 = 187,
        L10B_Part2 = 188,
        L10C_Part2 = 189,
        LSubheading_Part2D = 190,
        L11A_Part2 = 191,
        L11B_Part2 = 192,
        L11C_Part2 = 193,
        L12A_Part2 = 194,
        L12B_Part2 = 195,
        L12C_Part2 = 196,
        L13A_Part2 = 197,
        L13B_Part2 = 198,
        L13C_Part2 = 199,
        L14A_Part2 = 200,
        L14B_Part2 = 201,
        L14C_Part2 = 202,
        LSubheading_Part2E = 203,
        L15A_Part2 = 204,
        L15B_Part2 = 205,
        L15C_Part2 = 206,
        LSubheading_Part2F = 207,
        L16A_Part2 = 208,
        L16B_Part2 = 209,
        L16C_Part2 = 210,
        L17A_Part2 = 211,
        L17B_Part2 = 212,
        L17C_Part2 = 213,
        L18_Part2 = 214,
        LSubheading_Part2G = 215,
        L19_Part2 = 216,
        L20_Part2 = 217,
        L21_Part2 = 218,
        L22_Part2 = 219,
        L23_Part2 = 220,
        L24_Part2 = 221,
        L25_Part2 = 222,
        L26_Part2 = 223,
        L27_Part2 = 224,
        L28_Part2 = 225,
        L29_Part2 = 226,
        L30_Part2 = 227;

        /// <summary>
        /// Descriptions handed to the FormLine constructors, indexed by the same numbers as the L
        /// constants; the comment beside each string gives its index. Entries that are a single
        /// space or empty follow the labelled entry for the same line number, as Descr[3] and
        /// Descr[4] follow the wages text at Descr[2] for keys 1B_Part1A and 1C_Part1A. Embedded
        /// \r\n pairs split long labels into several display lines. Dollar figures inside the
        /// strings, such as those at indexes 226 and 227, appear only as text, and no code here
        /// compares any amount against them.
        /// </summary>
        public static string
        [] Descr = new string[] {
/*   0 */ "Part I Income Adjustment Schedule",
/*   1 */ "Section A Income from federal Form 1040 or 1040-SR",
/*   2 */ "Wages, salaries, tips, etc. See instructions before making an entry in column B or C",
/*   3 */ " ",
/*   4 */ " ",
/*   5 */ "Taxable interest",
/*   6 */ " ",
/*   7 */ " ",
/*   8 */ " ",
/*   9 */ "Ordinary dividends. See instructions.",
/*  10 */ " ",
/*  11 */ " ",
/*  12 */ " ",
/*  13 */ "IRA Distributions. See instructions.",
/*  14 */ " ",
/*  15 */ " ",
/*  16 */ " ",
/*  17 */ "Pensions and annuities. See instructions",
/*  18 */ " ",
/*  19 */ " ",
/*  20 */ " ",
/*  21 */ "Social security benefits",
/*  22 */ " ",
/*  23 */ " ",
/*  24 */ "Capital gain or (loss). See instructions",
/*  25 */ " ",
/*  26 */ " ",
/*  27 */ "Section B Additional Income from federal Schedule 1 (Form 1040)",
/*  28 */ "Taxable refunds, credits, or offsets of state and local income taxes",
/*  29 */ " ",
/*  30 */ "Alimony received. See instructions",
/*  31 */ " ",
/*  32 */ "Business income or (loss). See instructions",
/*  33 */ " ",
/*  34 */ " ",
/*  35 */ "Other gains or (losses)",
/*  36 */ " ",
/*  37 */ " ",
/*  38 */ "Rental real estate, royalties, partnerships, S corporations, trusts, etc.",
/*  39 */ " ",
/*  40 */ " ",
/*  41 */ "Farm income or (loss)",
/*  42 */ " ",
/*  43 */ " ",
/*  44 */ "Unemployment compensation",
/*  45 */ " ",
/*  46 */ "Federal net operating loss",
/*  47 */ " ",
/*  48 */ "Gambling income",
/*  49 */ " ",
/*  50 */ "Cancellation of debt",
/*  51 */ " ",
/*  52 */ "Foreign earned income exclusion from federal Form 2555",
/*  53 */ " ",
/*  54 */ "Taxable Health Savings Account distribution",
/*  55 */ " ",
/*  56 */ "Alaska Permanent Fund dividends",
/*  57 */ "Jury duty pay",
/*  58 */ "Prizes and awards",
/*  59 */ "Activity not engaged in for profit income",
/*  60 */ "Stock options",
/*  61 */ "Income from the rental of personal property if you engaged in the rental for profit but were not in the business of renting such property",
/*  62 */ "Olympic and Paralympic medals and USOC prize money",
/*  63 */ "IRC Section 951(a) inclusion",
/*  64 */ " ",
/*  65 */ "IRC Section 951A(a) inclusion",
/*  66 */ " ",
/*  67 */ "IRC Section 461(l) excess business loss adjustment",
/*  68 */ " ",
/*  69 */ "Taxable distributions from an ABLE account",
/*  70 */ "Other income. List type and amount.",
/*  71 */ "Miscellaneous ordinary taxable income",
/*  72 */ " ",
/*  73 */ " ",
/*  74 */ "Total other income. Add lines 8a through 8z.",
/*  75 */ " ",
/*  76 */ " ",
/*  77 */ "Disaster loss deduction from form FTB 3805V",
/*  78 */ "NOL deduction from form FTB 3805V",
/*  79 */ "NOL from form FTB 3805Z, 3807, or 3809",
/*  80 */ "Student loan discharged due to closure of a for-profit school",
/*  81 */ " ",
/*  82 */ "Total. Combine Section A, line 1 through line 7, and Section B, line 1 through line 7, line 9a, and line 9b4\r\nin column A (as applicable). Add Section A, line 1 through\r\nline 7, and Section B, line 1 through line 7, line 9a and\r\nline 9b1 through line 9b4 in column B and column C\r\n(as applicable). See instructions",
/*  83 */ " ",
/*  84 */ " ",
/*  85 */ "Section C – Adjustments to Income from federal Schedule 1 (Form 1040)",
/*  86 */ "Educator expenses",
/*  87 */ " ",
/*  88 */ "Certain business expenses of reservists, performing artists, and fee-basis government officials",
/*  89 */ " ",
/*  90 */ " ",
/*  91 */ "Health savings account deduction",
/*  92 */ " ",
/*  93 */ "Moving expenses. Attach form FTB 3913. See instructions",
/*  94 */ " ",
/*  95 */ "Deductible part of self-employment tax. See instructions.",
/*  96 */ " ",
/*  97 */ "Self-employed SEP, SIMPLE, and qualified plans",
/*  98 */ "Self-employed health insurance deduction. See instructions.",
/*  99 */ " ",
/* 100 */ "Penalty on early withdrawal of savings",
/* 101 */ "Alimony paid. ",
/* 102 */ " ",
/* 103 */ "Recipient's SSN ______-____-______   Last name ___________________",
/* 104 */ "IRA deduction",
/* 105 */ " ",
/* 106 */ " ",
/* 107 */ "Student loan interest deduction",
/* 108 */ " ",
/* 109 */ "Reserved for future use",
/* 110 */ " ",
/* 111 */ " ",
/* 112 */ "Archer MSA deduction",
/* 113 */ "Other adjustments:",
/* 114 */ "Jury duty pay.",
/* 115 */ "Deductible expenses related to income reported\r\non line 8k from the rental of personal property\r\nengaged in for profit.",
/* 116 */ "",
/* 117 */ "",
/* 118 */ "Nontaxable amount of the value of Olympic and\r\nParalympic medals and USOC prize money\r\nreported on line 8l",
/* 119 */ "",
/* 120 */ "Reforestation amortization and expenses",
/* 121 */ "",
/* 122 */ "Repayment of supplemental unemployment\r\nbenefits under the Trade Act of 1974",
/* 123 */ "Contributions to IRC Section 501(c)(18)(D)\r\npension plans ",
/* 124 */ "",
/* 125 */ "",
/* 126 */ "Contributions by certain chaplains to\r\nIRC Section 403(b) plans",
/* 127 */ "",
/* 128 */ "",
/* 129 */ "Attorney fees and court costs for actions involving\r\ncertain unlawful discrimination claims",
/* 130 */ "Attorney fees and court costs you paid in connection\r\nwith an award from the IRS for information you provided\r\nthat helped the IRS detect tax law violations",
/* 131 */ "",
/* 132 */ "Housing deduction from federal Form 2555 ",
/* 133 */ "",
/* 134 */ "Excess deductions of IRC Section 67(e) expenses\r\nfrom federal Schedule K-1 (Form 1041)",
/* 135 */ "",
/* 136 */ "Other adjustments. List type and amount.",
/* 137 */ "",
/* 138 */ "",
/* 139 */ "",
/* 140 */ "Total other adjustments. Add lines 24a through\r\n24z",
/* 141 */ " ",
/* 142 */ " ",
/* 143 */ "Add lines 11 through 23 and line 25 in columns A, B, and C. See instructions",
/* 144 */ " ",
/* 145 */ " ",
/* 146 */ "Total. Subtract line 26 from line 10 in columns A, B, and C. See instructions",
/* 147 */ " ",
/* 148 */ " ",
/* 149 */ "Part II Adustments to Federal Itemized Deductions",
/* 150 */ "Medical and Dental Expenses",
/* 151 */ "Medical and dental expenses",
/* 152 */ "Enter amount from federal Form 1040 or 1040-SR, line 8b.",
/* 153 */ "Multiply line 2 by 7.5% (.075)",
/* 154 */ "Subtract line 3 from line 1. If line 3 is more than line 1, enter 0",
/* 155 */ " ",
/* 156 */ "Taxes you paid",
/* 157 */ "State and local income tax or general sales tax",
/* 158 */ " ",
/* 159 */ "State and local real estate taxes",
/* 160 */ "State and Local personal property taxes",
/* 161 */ "Add lines 5a through 5c",
/* 162 */ "Enter the smaller of line 5d or $10,000 ($5,000 if\r\nmarried filing separately) in column A.\r\nEnter the amount from line 5a, column B\r\nin line 5e, column B.\r\nEnter the difference from line 5d and line 5e,\r\ncolumn A in line 5e, column C",
/* 163 */ "",
/* 164 */ "",
/* 165 */ "Other taxes. List type",
/* 166 */ " ",
/* 167 */ " ",
/* 168 */ " ",
/* 169 */ "Add line 5e and line 6",
/* 170 */ " ",
/* 171 */ " ",
/* 172 */ "Interest you paid",
/* 173 */ "Home mortgage interest and points reported to you on federal Form 1098",
/* 174 */ " ",
/* 175 */ "Home mortgage interest not reported to you on federal Form 1098.",
/* 176 */ " ",
/* 177 */ "Points not reported to you on federal Form 1098.",
/* 178 */ " ",
/* 179 */ "Mortgage insurance premiums",
/* 180 */ " ",
/* 181 */ "Add line 8a through line 8d",
/* 182 */ " ",
/* 183 */ " ",
/* 184 */ "Investment interest.",
/* 185 */ " ",
/* 186 */ " ",
/* 187 */ "Add line 8e and line 9.",
/* 188 */ " ",
/* 189 */ " ",
/* 190 */ "Gifts to charity",
/* 191 */ "Gifts by cash or check",
/* 192 */ " ",
/* 193 */ " ",
/* 194 */ "Other than by cash or check",
/* 195 */ " ",
/* 196 */ " ",
/* 197 */ "Carryover from prior year",
/* 198 */ " ",
/* 199 */ " ",
/* 200 */ "Add line 11 through line 13",
/* 201 */ " ",
/* 202 */ " ",
/* 203 */ "Casualty and Theft Losses",
/* 204 */ "Casualty or theft loss(es) (other than net qualified disaster losses). Attach federal Form 4684. See instructions",
/* 205 */ " ",
/* 206 */ " ",
/* 207 */ "Other Itemized Deductions",
/* 208 */ "Other itemized deductions—from list in federal instructions",
/* 209 */ " ",
/* 210 */ " ",
/* 211 */ "Add lines 4, 7, 10, 14, 15, and 16 in columns A, B, and C",
/* 212 */ " ",
/* 213 */ " ",
/* 214 */ "Total. Combine line 17 column A less column B plus column C",
/* 215 */ "Job Expenses and Certain Miscellaneous Deductions",
/* 216 */ "Unreimbursed employee expenses - job travel, union dues, job education, etc. Attach federal Form 2106 if required. See instructions",
/* 217 */ "Tax preparation fees",
/* 218 */ "Other expenses - investment, safe deposit box, etc. List type.",
/* 219 */ "Add line 19 through line 21",
/* 220 */ "Enter amount from federal Form 1040 or 1040-SR, line 8b",
/* 221 */ "Multiply line 23 by 2% (0.02). If less than zero, enter 0.",
/* 222 */ "Subtract line 24 from line 22. If line 24 is more than line 22, enter 0.",
/* 223 */ "Total Itemized Deductions. Add line 18 and line 25",
/* 224 */ "Other adjustments. See instructions. Specify.",
/* 225 */ "Combine line 26 and line 27",
/* 226 */ "Is your federal AGI (Form 540, line 13) more than the amount shown below for your filing status?\r\nSingle or married/RDP filing separately . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . $212,288\r\nHead of household . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . $318,437\r\nMarried/RDP filing jointly or qualifying widow(er) . . . . . . . . . . . . . . . . . . . . . . . . . $424,581\r\nNo. Transfer the amount on line 28 to line 29.\r\nYes. Complete the Itemized Deductions Worksheet in the instructions for Schedule CA (540), line 29",
/* 227 */ "Enter the larger of the amount on line 29 or your standard deduction listed below\r\nSingle or married/RDP filing separately. See instructions . . . . . . . . . . . . . . . . . . . . . $4,803\r\nMarried/RDP filing jointly, head of household, or qualifying widow(er) . . . . . . . . . . . $9,606\r\nTransfer the amount on line 30 to Form 540, line 18.",
        };

        #endregion Line Numbers

        //
        // Public property accessors.
        //

public string lineHeading_Part1
        {
            get { return (string)mLines[LHeading_Part1].Value; }
            // Writing here changes only the stored value; the label passed in as Descr[0] is a
            // separate constructor argument and stays as it was.
            set { mLines[LHeading_Part1].Value = value; }
        }

        /// <summary>
        /// Section A subheading at index 1, stored as text like every heading and subheading line.
        /// </summary>
        public string lineSubheading_Part1A
        {
            get { return (string)mLines[LSubheading_Part1A].Value; }
            set { mLines[LSubheading_Part1A].Value = value; }
        }

        /// <summary>
        /// Wages amount at index 2, the first of the three entries 1A, 1B and 1C that share the
        /// label at Descr[2].
        /// </summary>
        public decimal line1A_Part1A
        {
            // Reading back relies on the stored value still being a decimal, because the getter
            // casts it; the typed setter below keeps it one.
            get { return (decimal)mLines[L1A_Part1A].Value; }
            // Any decimal is accepted, including negatives; nothing here rounds or clamps the
            // amount before storing it.
            set { mLines[L1A_Part1A].Value = value; }
        }

        /// <summary>
        /// Second wages entry at index 3, whose own description is a single space.
        /// </summary>
        public decimal line1B_Part1A
        {
            get { return (decimal)mLines[L1B_Part1A].Value; }
            set { mLines[L1B_Part1A].Value = value; }
        }

        /// <summary>
        /// Third wages entry at index 4; no accessor sums 1A, 1B and 1C, so each holds only what
        /// was last written to it.
        /// </summary>
        public decimal line1C_Part1A
        {
            get { return (decimal)mLines[L1C_Part1A].Value; }
            set { mLines[L1C_Part1A].Value = value; }
        }

        /// <summary>
        /// Taxable interest at index 5; key 2a has no A, B or C suffix, unlike the three 2b entries
        /// that follow.
        /// </summary>
        public decimal line2a_Part1A
        {
            get { return (decimal)mLines[L2a_Part1A].Value; }
            set { mLines[L2a_Part1A].Value = value; }
        }

        /// <summary>
        /// First of the 2b entries at indexes 6 to 8, which share blank descriptions after the
        /// taxable-interest label.
        /// </summary>
        public decimal line2bA_Part1A
        {
            get { return (decimal)mLines[L2bA_Part1A].Value; }
            set { mLines[L2bA_Part1A].Value = value; }
        }

        /// <summary>
        /// Middle 2b entry at index 7, independent of its neighbours.
        /// </summary>
        public decimal line2bB_Part1A
        {
            get { return (decimal)mLines[L2bB_Part1A].Value; }
            set { mLines[L2bB_Part1A].Value = value; }
        }

        /// <summary>
        /// Last 2b entry at index 8, the end of the taxable-interest group.
        /// </summary>
        public decimal line2bC_Part1A
        {
            get { return (decimal)mLines[L2bC_Part1A].Value; }
            set { mLines[L2bC_Part1A].Value = value; }
        }

        /// <summary>
        /// Ordinary dividends at index 9, opening the 3a/3b group whose layout repeats the 2a/2b
        /// group.
        /// </summary>
        public decimal line3a_Part1A
        {
            get { return (decimal)mLines[L3a_Part1A].Value; }
            set { mLines[L3a_Part1A].Value = value; }
        }

        /// <summary>
        /// First 3b entry at index 10.
        /// </summary>
        public decimal line3bA_Part1A
        {
            get { return (decimal)mLines[L3bA_Part1A].Value; }
            set { mLines[L3bA_Part1A].Value = value; }
        }

        /// <summary>
        /// Second 3b entry at index 11.
        /// </summary>
        public decimal line3bB_Part1A
        {
            get { return (decimal)mLines[L3bB_Part1A].Value; }
            set { mLines[L3bB_Part1A].Value = value; }
        }

        /// <summary>
        /// Third 3b entry at index 12.
        /// </summary>
        public decimal line3bC_Part1A
        {
            get { return (decimal)mLines[L3bC_Part1A].Value; }
            set { mLines[L3bC_Part1A].Value = value; }
        }

        /// <summary>
        /// IRA distributions at index 13; 4a is followed by 4bA to 4bC at indexes 14 to 16.
        /// </summary>
        public decimal line4a_Part1A
        {
            get { return (decimal)mLines[L4a_Part1A].Value; }
            set { mLines[L4a_Part1A].Value = value; }
        }

        /// <summary>
        /// First 4b entry at index 14.
        /// </summary>
        public decimal line4bA_Part1A
        {
            get { return (decimal)mLines[L4bA_Part1A].Value; }
            set { mLines[L4bA_Part1A].Value = value; }
        }

        /// <summary>
        /// Second 4b entry at index 15.
        /// </summary>
        public decimal line4bB_Part1A
        {
            get { return (decimal)mLines[L4bB_Part1A].Value; }
            set { mLines[L4bB_Part1A].Value = value; }
        }

        /// <summary>
        /// Third 4b entry at index 16.
        /// </summary>
        public decimal line4bC_Part1A
        {
            get { return (decimal)mLines[L4bC_Part1A].Value; }
            set { mLines[L4bC_Part1A].Value = value; }
        }

        /// <summary>
        /// Pensions and annuities at index 17, with 5bA to 5bC following at indexes 18 to 20.
        /// </summary>
        public decimal line5a_Part1A
        {
            get { return (decimal)mLines[L5a_Part1A].Value; }
            set { mLines[L5a_Part1A].Value = value; }
        }

        /// <summary>
        /// First 5b entry at index 18.
        /// </summary>
        public decimal line5bA_Part1A
        {
            get { return (decimal)mLines[L5bA_Part1A].Value; }
            set { mLines[L5bA_Part1A].Value = value; }
        }

        /// <summary>
        /// Second 5b entry at index 19.
        /// </summary>
        public decimal line5bB_Part1A
        {
            get { return (decimal)mLines[L5bB_Part1A].Value; }
            set { mLines[L5bB_Part1A].Value = value; }
        }

        /// <summary>
        /// Third 5b entry at index 20, the last before the social security group.
        /// </summary>
        public decimal line5bC_Part1A
        {
            get { return (decimal)mLines[L5bC_Part1A].Value; }
            set { mLines[L5bC_Part1A].Value = value; }
        }

        /// <summary>
        /// Social security benefits at index 21; this group has only 6bA and 6bB, so no property
        /// exists for a 6bC amount.
        /// </summary>
        public decimal line6a_Part1A
        {
            get { return (decimal)mLines[L6a_Part1A].Value; }
            set { mLines[L6a_Part1A].Value = value; }
        }

        /// <summary>
        /// First 6b entry at index 22.
        /// </summary>
        public decimal line6bA_Part1A
        {
            get { return (decimal)mLines[L6bA_Part1A].Value; }
            set { mLines[L6bA_Part1A].Value = value; }
        }

        /// <summary>
        /// Second and last 6b entry at index 23.
        /// </summary>
        public decimal line6bB_Part1A
        {
            get { return (decimal)mLines[L6bB_Part1A].Value; }
            set { mLines[L6bB_Part1A].Value = value; }
        }

        /// <summary>
        /// Capital gain or loss at index 24; the setter accepts negative values, so a loss can be
        /// held as one.
        /// </summary>
        public decimal line7A_Part1A
        {
            get { return (decimal)mLines[L7A_Part1A].Value; }
            set { mLines[L7A_Part1A].Value = value; }
        }

        /// <summary>
        /// Second capital gain entry at index 25.
        /// </summary>
        public decimal line7B_Part1A
        {
            get { return (decimal)mLines[L7B_Part1A].Value; }
            set { mLines[L7B_Part1A].Value = value; }
        }

        /// <summary>
        /// Third capital gain entry at index 26, the last amount in Section A.
        /// </summary>
        public decimal line7C_Part1A
        {
            get { return (decimal)mLines[L7C_Part1A].Value; }
            set { mLines[L7C_Part1A].Value = value; }
        }

        /// <summary>
        /// Section B subheading at index 27, a string line between two runs of amounts.
        /// </summary>
        public string lineSubheading_Part1B
        {
            get { return (string)mLines[LSubheading_Part1B].Value; }
            set { mLines[LSubheading_Part1B].Value = value; }
        }

        /// <summary>
        /// Taxable refunds of state and local taxes at index 28; this line has only the 1A and 1B
        /// keys.
        /// </summary>
        public decimal line1A_Part1B
        {
            get { return (decimal)mLines[L1A_Part1B].Value; }
            set { mLines[L1A_Part1B].Value = value; }
        }

        /// <summary>
        /// Second refunds entry at index 29.
        /// </summary>
        public decimal line1B_Part1B
        {
            get { return (decimal)mLines[L1B_Part1B].Value; }
            set { mLines[L1B_Part1B].Value = value; }
        }

        /// <summary>
        /// Alimony received at index 30; the pair is keyed 2aA and 2aC, with no 2aB entry.
        /// </summary>
        public decimal line2aA_Part1B
        {
            get { return (decimal)mLines[L2aA_Part1B].Value; }
            set { mLines[L2aA_Part1B].Value = value; }
        }

        /// <summary>
        /// Second alimony entry at index 31.
        /// </summary>
        public decimal line2aC_Part1B
        {
            get { return (decimal)mLines[L2aC_Part1B].Value; }
            set { mLines[L2aC_Part1B].Value = value; }
        }

        /// <summary>
        /// Business income or loss at index 32, with 3B and 3C at 33 and 34; a loss can be stored
        /// as a negative amount.
        /// </summary>
        public decimal line3A_Part1B
        {
            get { return (decimal)mLines[L3A_Part1B].Value; }
            set { mLines[L3A_Part1B].Value = value; }
        }

        /// <summary>
        /// Second business income entry at index 33.
        /// </summary>
        public decimal line3B_Part1B
        {
            get { return (decimal)mLines[L3B_Part1B].Value; }
            set { mLines[L3B_Part1B].Value = value; }
        }

        /// <summary>
        /// Third business income entry at index 34.
        /// </summary>
        public decimal line3C_Part1B
        {
            get { return (decimal)mLines[L3C_Part1B].Value; }
            set { mLines[L3C_Part1B].Value = value; }
        }

        /// <summary>
        /// Other gains or losses at index 35, followed by 4B and 4C.
        /// </summary>
        public decimal line4A_Part1B
        {
            get { return (decimal)mLines[L4A_Part1B].Value; }
            set { mLines[L4A_Part1B].Value = value; }
        }

        /// <summary>
        /// Second other-gains entry at index 36.
        /// </summary>
        public decimal line4B_Part1B
        {
            get { return (decimal)mLines[L4B_Part1B].Value; }
            set { mLines[L4B_Part1B].Value = value; }
        }

        /// <summary>
        /// Third other-gains entry at index 37.
        /// </summary>
        public decimal line4C_Part1B
        {
            get { return (decimal)mLines[L4C_Part1B].Value; }
            set { mLines[L4C_Part1B].Value = value; }
        }

        /// <summary>
        /// Rental real estate, royalties, partnerships and similar income at index 38.
        /// </summary>
        public decimal line5A_Part1B
        {
            get { return (decimal)mLines[L5A_Part1B].Value; }
            set { mLines[L5A_Part1B].Value = value; }
        }

        /// <summary>
        /// Second rental entry at index 39.
        /// </summary>
        public decimal line5B_Part1B
        {
            get { return (decimal)mLines[L5B_Part1B].Value; }
            set { mLines[L5B_Part1B].Value = value; }
        }

        /// <summary>
        /// Third rental entry at index 40.
        /// </summary>
        public decimal line5C_Part1B
        {
            get { return (decimal)mLines[L5C_Part1B].Value; }
            set { mLines[L5C_Part1B].Value = value; }
        }

        /// <summary>
        /// Farm income or loss at index 41.
        /// </summary>
        public decimal line6A_Part1B
        {
            get { return (decimal)mLines[L6A_Part1B].Value; }
            set { mLines[L6A_Part1B].Value = value; }
        }

        /// <summary>
        /// Second farm entry at index 42.
        /// </summary>
        public decimal line6B_Part1B
        {
            get { return (decimal)mLines[L6B_Part1B].Value; }
            set { mLines[L6B_Part1B].Value = value; }
        }

        /// <summary>
        /// Third farm entry at index 43.
        /// </summary>
        public decimal line6C_Part1B
        {
            get { return (decimal)mLines[L6C_Part1B].Value; }
            set { mLines[L6C_Part1B].Value = value; }
        }

        /// <summary>
        /// Unemployment compensation at index 44; only the 7A and 7B keys exist for it.
        /// </summary>
        public decimal line7A_Part1B
        {
            get { return (decimal)mLines[L7A_Part1B].Value; }
            set { mLines[L7A_Part1B].Value = value; }
        }

        /// <summary>
        /// Second unemployment entry at index 45.
        /// </summary>
        public decimal line7B_Part1B
        {
            get { return (decimal)mLines[L7B_Part1B].Value; }
            set { mLines[L7B_Part1B].Value = value; }
        }

        /// <summary>
        /// Federal net operating loss at index 46, paired with 8aC rather than 8aB.
        /// </summary>
        public decimal line8aA_Part1B
        {
            get { return (decimal)mLines[L8aA_Part1B].Value; }
            set { mLines[L8aA_Part1B].Value = value; }
        }

        /// <summary>
        /// Second federal NOL entry at index 47.
        /// </summary>
        public decimal line8aC_Part1B
        {
            get { return (decimal)mLines[L8aC_Part1B].Value; }
            set { mLines[L8aC_Part1B].Value = value; }
        }

        /// <summary>
        /// Gambling income at index 48, paired with 8bB.
        /// </summary>
        public decimal line8bA_Part1B
        {
            get { return (decimal)mLines[L8bA_Part1B].Value; }
            set { mLines[L8bA_Part1B].Value = value; }
        }

        /// <summary>
        /// Second gambling entry at index 49.
        /// </summary>
        public decimal line8bB_Part1B
        {
            get { return (decimal)mLines[L8bB_Part1B].Value; }
            set { mLines[L8bB_Part1B].Value = value; }
        }

        /// <summary>
        /// Cancellation of debt at index 50, paired with 8cC.
        /// </summary>
        public decimal line8cA_Part1B
        {
            get { return (decimal)mLines[L8cA_Part1B].Value; }
            set { mLines[L8cA_Part1B].Value = value; }
        }

        /// <summary>
        /// Second cancellation-of-debt entry at index 51.
        /// </summary>
        public decimal line8cC_Part1B
        {
            get { return (decimal)mLines[L8cC_Part1B].Value; }
            set { mLines[L8cC_Part1B].Value = value; }
        }

        /// <summary>
        /// Foreign earned income exclusion at index 52, paired with 8dC.
        /// </summary>
        public decimal line8dA_Part1B
        {
            get { return (decimal)mLines[L8dA_Part1B].Value; }
            set { mLines[L8dA_Part1B].Value = value; }
        }

        /// <summary>
        /// Second foreign-exclusion entry at index 53.
        /// </summary>
        public decimal line8dC_Part1B
        {
            get { return (decimal)mLines[L8dC_Part1B].Value; }
            set { mLines[L8dC_Part1B].Value = value; }
        }

        /// <summary>
        /// Taxable health savings account distribution at index 54, paired with 8eB.
        /// </summary>
        public decimal line8eA_Part1B
        {
            get { return (decimal)mLines[L8eA_Part1B].Value; }
            set { mLines[L8eA_Part1B].Value = value; }
        }

        /// <summary>
        /// Second HSA-distribution entry at index 55.
        /// </summary>
        public decimal line8eB_Part1B
        {
            get { return (decimal)mLines[L8eB_Part1B].Value; }
            set { mLines[L8eB_Part1B].Value = value; }
        }

        /// <summary>
        /// Alaska Permanent Fund dividends at index 56, a single entry with no companion keys.
        /// </summary>
        public decimal line8fA_Part1B
        {
            get { return (decimal)mLines[L8fA_Part1B].Value; }
            set { mLines[L8fA_Part1B].Value = value; }
        }

        /// <summary>
        /// Jury duty pay at index 57; the 24aA_Part1C entry at index 114 has the same label but is
        /// stored apart, so writing one leaves the other unchanged.
        /// </summary>
        public decimal line8gA_Part1B
        {
            get { return (decimal)mLines[L8gA_Part1B].Value; }
            set { mLines[L8gA_Part1B].Value = value; }
        }

        /// <summary>
        /// Prizes and awards at index 58, a single entry.
        /// </summary>
        public decimal line8hA_Part1B
        {
            get { return (decimal)mLines[L8hA_Part1B].Value; }
            set { mLines[L8hA_Part1B].Value = value; }
        }

        /// <summary>
        /// Income from an activity not engaged in for profit at index 59.
        /// </summary>
        public decimal line8iA_Part1B
        {
            get { return (decimal)mLines[L8iA_Part1B].Value; }
            set { mLines[L8iA_Part1B].Value = value; }
        }

        /// <summary>
        /// Stock options at index 60, a single entry.
        /// </summary>
        public decimal line8jA_Part1B
        {
            get { return (decimal)mLines[L8jA_Part1B].Value; }
            set { mLines[L8jA_Part1B].Value = value; }
        }

        public decimal line8kA_Part1B
        {
            get { return (decimal)mLines[L8kA_Part1B].Value; }
            set { mLines[L8kA_Part1B].Value = value; }
        }

        public decimal line8lA_Part1B
        {
            get { return (decimal)mLines[L8lA_Part1B].Value; }
            set { mLines[L8lA_Part1B].Value = value; }
        }

        /// <summary>
        /// IRC Section 951(a) inclusion at index 63, paired with 8mB.
        /// </summary>
        public decimal line8mA_Part1B
        {
            get { return (decimal)mLines[L8mA_Part1B].Value; }
            set { mLines[L8mA_Part1B].Value = value; }
        }

        /// <summary>
        /// Second 951(a) entry at index 64.
        /// </summary>
        public decimal line8mB_Part1B
        {
            get { return (decimal)mLines[L8mB_Part1B].Value; }
            set { mLines[L8mB_Part1B].Value = value; }
        }

        /// <summary>
        /// IRC Section 951A(a) inclusion at index 65, paired with 8nB.
        /// </summary>
        public decimal line8nA_Part1B
        {
            get { return (decimal)mLines[L8nA_Part1B].Value; }
            set { mLines[L8nA_Part1B].Value = value; }
        }

        /// <summary>
        /// Second 951A(a) entry at index 66.
        /// </summary>
        public decimal line8nB_Part1B
        {
            get { return (decimal)mLines[L8nB_Part1B].Value; }
            set { mLines[L8nB_Part1B].Value = value; }
        }

        /// <summary>
        /// IRC Section 461(l) excess business loss adjustment at index 67, paired with 8oC.
        /// </summary>
        public decimal line8oA_Part1B
        {
            get { return (decimal)mLines[L8oA_Part1B].Value; }
            set { mLines[L8oA_Part1B].Value = value; }
        }

        /// <summary>
        /// Second 461(l) entry at index 68.
        /// </summary>
        public decimal line8oC_Part1B
        {
            get { return (decimal)mLines[L8oC_Part1B].Value; }
            set { mLines[L8oC_Part1B].Value = value; }
        }

        /// <summary>
        /// Taxable ABLE account distributions at index 69, a single entry.
        /// </summary>
        public decimal line8pA_Part1B
        {
            get { return (decimal)mLines[L8pA_Part1B].Value; }
            set { mLines[L8pA_Part1B].Value = value; }
        }

        /// <summary>
        /// Key 8z at index 70 is a decimal line although its description asks for a type and an
        /// amount; only a number can be kept here, starting at 0m.
        /// </summary>
        public decimal line8z_Part1B
        {
            get { return (decimal)mLines[L8z_Part1B].Value; }
            set { mLines[L8z_Part1B].Value = value; }
        }

        /// <summary>
        /// Miscellaneous ordinary taxable income at index 71, the first of 8zA to 8zC.
        /// </summary>
        public decimal line8zA_Part1B
        {
            get { return (decimal)mLines[L8zA_Part1B].Value; }
            set { mLines[L8zA_Part1B].Value = value; }
        }

        /// <summary>
        /// Second 8z entry at index 72.
        /// </summary>
        public decimal line8zB_Part1B
        {
            get { return (decimal)mLines[L8zB_Part1B].Value; }
            set { mLines[L8zB_Part1B].Value = value; }
        }

        /// <summary>
        /// Third 8z entry at index 73.
        /// </summary>
        public decimal line8zC_Part1B
        {
            get { return (decimal)mLines[L8zC_Part1B].Value; }
            set { mLines[L8zC_Part1B].Value = value; }
        }

        public decimal line9aA_Part1B
        {
            get { return (decimal)mLines[L9aA_Part1B].Value; }
            set { mLines[L9aA_Part1B].Value = value; }
        }

        /// <summary>
        /// Second total-other-income entry at index 75, also stored rather than summed.
        /// </summary>
        public decimal line9aB_Part1B
        {
            get { return (decimal)mLines[L9aB_Part1B].Value; }
            set { mLines[L9aB_Part1B].Value = value; }
        }

        /// <summary>
        /// Third total-other-income entry at index 76.
        /// </summary>
        public decimal line9aC_Part1B
        {
            get { return (decimal)mLines[L9aC_Part1B].Value; }
            set { mLines[L9aC_Part1B].Value = value; }
        }

        /// <summary>
        /// Disaster loss deduction from form FTB 3805V at index 77, present only under the 9b1B
        /// key.
        /// </summary>
        public decimal line9b1B_Part1B
        {
            get { return (decimal)mLines[L9b1B_Part1B].Value; }
            set { mLines[L9b1B_Part1B].Value = value; }
        }

        /// <summary>
        /// NOL deduction from form FTB 3805V at index 78, only under 9b2B.
        /// </summary>
        public decimal line9b2B_Part1B
        {
            get { return (decimal)mLines[L9b2B_Part1B].Value; }
            set { mLines[L9b2B_Part1B].Value = value; }
        }

        /// <summary>
        /// NOL from forms FTB 3805Z, 3807 or 3809 at index 79, only under 9b3B.
        /// </summary>
        public decimal line9b3B_Part1B
        {
            get { return (decimal)mLines[L9b3B_Part1B].Value; }
            set { mLines[L9b3B_Part1B].Value = value; }
        }

        /// <summary>
        /// Discharged student loan at index 80; unlike 9b1 to 9b3 it has both 9b4A and 9b4B
        /// entries.
        /// </summary>
        public decimal line9b4A_Part1B
        {
            get { return (decimal)mLines[L9b4A_Part1B].Value; }
            set { mLines[L9b4A_Part1B].Value = value; }
        }

        /// <summary>
        /// Second student-loan-discharge entry at index 81.
        /// </summary>
        public decimal line9b4B_Part1B
        {
            get { return (decimal)mLines[L9b4B_Part1B].Value; }
            set { mLines[L9b4B_Part1B].Value = value; }
        }

        public decimal line10A_Part1B
        {
            get { return (decimal)mLines[L10A_Part1B].Value; }
            set { mLines[L10A_Part1B].Value = value; }
        }

        public decimal line10B_Part1B
        {
            get { return (decimal)mLines[L10B_Part1B].Value; }
            set { mLines[L10B_Part1B].Value = value; }
        }

        public decimal line10C_Part1B
        {
            get { return (decimal)mLines[L10C_Part1B].Value; }
            set { mLines[L10C_Part1B].Value = value; }
        }

        /// <summary>
        /// Section C subheading at index 85, stored as text.
        /// </summary>
        public string lineSubheading_Part1C
        {
            get { return (string)mLines[LSubheading_Part1C].Value; }
            set { mLines[LSubheading_Part1C].Value = value; }
        }

        /// <summary>
        /// Educator expenses at index 86, with 11B at index 87.
        /// </summary>
        public decimal line11A_Part1C
        {
            get { return (decimal)mLines[L11A_Part1C].Value; }
            set { mLines[L11A_Part1C].Value = value; }
        }

        /// <summary>
        /// Second educator-expenses entry at index 87.
        /// </summary>
        public decimal line11B_Part1C
        {
            get { return (decimal)mLines[L11B_Part1C].Value; }
            set { mLines[L11B_Part1C].Value = value; }
        }

        /// <summary>
        /// Business expenses of reservists, performing artists and fee-basis officials at index 88.
        /// </summary>
        public decimal line12A_Part1C
        {
            get { return (decimal)mLines[L12A_Part1C].Value; }
            set { mLines[L12A_Part1C].Value = value; }
        }

        public decimal line12B_Part1C
        {
            get { return (decimal)mLines[L12B_Part1C].Value; }
            set { mLines[L12B_Part1C].Value = value; }
        }

        public decimal line12C_Part1C
        {
            get { return (decimal)mLines[L12C_Part1C].Value; }
            set { mLines[L12C_Part1C].Value = value; }
        }

        /// <summary>
        /// Health savings account deduction at index 91.
        /// </summary>
        public decimal line13A_Part1C
        {
            get { return (decimal)mLines[L13A_Part1C].Value; }
            set { mLines[L13A_Part1C].Value = value; }
        }

        /// <summary>
        /// Second HSA-deduction entry at index 92.
        /// </summary>
        public decimal line13B_Part1C
        {
            get { return (decimal)mLines[L13B_Part1C].Value; }
            set { mLines[L13B_Part1C].Value = value; }
        }

        /// <summary>
        /// Moving expenses at index 93, keyed 14A and 14C with no 14B.
        /// </summary>
        public decimal line14A_Part1C
        {
            get { return (decimal)mLines[L14A_Part1C].Value; }
            set { mLines[L14A_Part1C].Value = value; }
        }

        /// <summary>
        /// Second moving-expenses entry at index 94.
        /// </summary>
        public decimal line14C_Part1C
        {
            get { return (decimal)mLines[L14C_Part1C].Value; }
            set { mLines[L14C_Part1C].Value = value; }
        }

        /// <summary>
        /// Deductible part of self-employment tax at index 95.
        /// </summary>
        public decimal line15A_Part1C
        {
            get { return (decimal)mLines[L15A_Part1C].Value; }
            set { mLines[L15A_Part1C].Value = value; }
        }

        /// <summary>
        /// Second self-employment-tax entry at index 96.
        /// </summary>
        public decimal line15B_Part1C
        {
            get { return (decimal)mLines[L15B_Part1C].Value; }
            set { mLines[L15B_Part1C].Value = value; }
        }

        /// <summary>
        /// Self-employed SEP, SIMPLE and qualified plans at index 97, a single 16A entry.
        /// </summary>
        public decimal line16A_Part1C
        {
            get { return (decimal)mLines[L16A_Part1C].Value; }
            set { mLines[L16A_Part1C].Value = value; }
        }

        /// <summary>
        /// Self-employed health insurance deduction at index 98.
        /// </summary>
        public decimal line17A_Part1C
        {
            get { return (decimal)mLines[L17A_Part1C].Value; }
            set { mLines[L17A_Part1C].Value = value; }
        }

        /// <summary>
        /// Second health-insurance entry at index 99.
        /// </summary>
        public decimal line17B_Part1C
        {
            get { return (decimal)mLines[L17B_Part1C].Value; }
            set { mLines[L17B_Part1C].Value = value; }
        }

        /// <summary>
        /// Penalty on early withdrawal of savings at index 100, a single entry.
        /// </summary>
        public decimal line18A_Part1C
        {
            get { return (decimal)mLines[L18A_Part1C].Value; }
            set { mLines[L18A_Part1C].Value = value; }
        }

        /// <summary>
        /// Alimony paid at index 101, paired with 19aC.
        /// </summary>
        public decimal line19aA_Part1C
        {
            get { return (decimal)mLines[L19aA_Part1C].Value; }
            set { mLines[L19aA_Part1C].Value = value; }
        }

        /// <summary>
        /// Second alimony-paid entry at index 102.
        /// </summary>
        public decimal line19aC_Part1C
        {
            get { return (decimal)mLines[L19aC_Part1C].Value; }
            set { mLines[L19aC_Part1C].Value = value; }
        }

        /// <summary>
        /// A string line at index 103 sits between decimal amounts; its description is a blank for
        /// a recipient's SSN and last name, so it starts empty and is read with a string cast.
        /// </summary>
        public string line19b_Part1C
        {
            // The getter casts to string, so calling it through a decimal property by mistake is
            // not possible; only this accessor reads index 103.
            get { return (string)mLines[L19b_Part1C].Value; }
            // Writing text here does not touch the alimony amounts at indexes 101 and 102.
            set { mLines[L19b_Part1C].Value = value; }
        }

        /// <summary>
        /// IRA deduction at index 104, with 20B and 20C following.
        /// </summary>
        public decimal line20A_Part1C
        {
            get { return (decimal)mLines[L20A_Part1C].Value; }
            set { mLines[L20A_Part1C].Value = value; }
        }

        /// <summary>
        /// Second IRA-deduction entry at index 105.
        /// </summary>
        public decimal line20B_Part1C
        {
            get { return (decimal)mLines[L20B_Part1C].Value; }
            set { mLines[L20B_Part1C].Value = value; }
        }

        /// <summary>
        /// Third IRA-deduction entry at index 106.
        /// </summary>
        public decimal line20C_Part1C
        {
            get { return (decimal)mLines[L20C_Part1C].Value; }
            set { mLines[L20C_Part1C].Value = value; }
        }

        /// <summary>
        /// Student loan interest deduction at index 107, keyed 21A and 21C.
        /// </summary>
        public decimal line21A_Part1C
        {
            get { return (decimal)mLines[L21A_Part1C].Value; }
            set { mLines[L21A_Part1C].Value = value; }
        }

        /// <summary>
        /// Second student-loan-interest entry at index 108.
        /// </summary>
        public decimal line21C_Part1C
        {
            get { return (decimal)mLines[L21C_Part1C].Value; }
            set { mLines[L21C_Part1C].Value = value; }
        }

        public decimal line22A_Part1C
        {
            get { return (decimal)mLines[L22A_Part1C].Value; }
            set { mLines[L22A_Part1C].Value = value; }
        }

        public decimal line22B_Part1C
        {
            get { return (decimal)mLines[L22B_Part1C].Value; }
            set { mLines[L22B_Part1C].Value = value; }
        }

        public decimal line22C_Part1C
        {
            get { return (decimal)mLines[L22C_Part1C].Value; }
            set { mLines[L22C_Part1C].Value = value; }
        }

        /// <summary>
        /// Archer MSA deduction at index 112, a single entry.
        /// </summary>
        public decimal line23A_Part1C
        {
            get { return (decimal)mLines[L23A_Part1C].Value; }
            set { mLines[L23A_Part1C].Value = value; }
        }

        /// <summary>
        /// Index 113 holds the "Other adjustments:" label as a decimal line at 0m, separate from
        /// the lettered 24a to 24z entries after it.
        /// </summary>
        public decimal line24_Part1C
        {
            get { return (decimal)mLines[L24_Part1C].Value; }
            set { mLines[L24_Part1C].Value = value; }
        }

        /// <summary>
        /// Jury duty pay adjustment at index 114; it is stored apart from the income entry 8gA at
        /// index 57, so equal amounts must be written to both when wanted.
        /// </summary>
        public decimal line24aA_Part1C
        {
            get { return (decimal)mLines[L24aA_Part1C].Value; }
            set { mLines[L24aA_Part1C].Value = value; }
        }

        public decimal line24bA_Part1C
        {
            get { return (decimal)mLines[L24bA_Part1C].Value; }
            set { mLines[L24bA_Part1C].Value = value; }
        }

        /// <summary>
        /// Second 24b entry at index 116, whose description is empty.
        /// </summary>
        public decimal line24bB_Part1C
        {
            get { return (decimal)mLines[L24bB_Part1C].Value; }
            set { mLines[L24bB_Part1C].Value = value; }
        }

        /// <summary>
        /// Third 24b entry at index 117.
        /// </summary>
        public decimal line24bC_Part1C
        {
            get { return (decimal)mLines[L24bC_Part1C].Value; }
            set { mLines[L24bC_Part1C].Value = value; }
        }

        /// <summary>
        /// Nontaxable Olympic and Paralympic amount at index 118, related by its label to 8lA but
        /// not linked in code.
        /// </summary>
        public decimal line24cA_Part1C
        {
            get { return (decimal)mLines[L24cA_Part1C].Value; }
            set { mLines[L24cA_Part1C].Value = value; }
        }

        /// <summary>
        /// Second 24c entry at index 119.
        /// </summary>
        public decimal line24cB_Part1C
        {
            get { return (decimal)mLines[L24cB_Part1C].Value; }
            set { mLines[L24cB_Part1C].Value = value; }
        }

        /// <summary>
        /// Reforestation amortization and expenses at index 120.
        /// </summary>
        public decimal line24dA_Part1C
        {
            get { return (decimal)mLines[L24dA_Part1C].Value; }
            set { mLines[L24dA_Part1C].Value = value; }
        }

        /// <summary>
        /// Second reforestation entry at index 121.
        /// </summary>
        public decimal line24dB_Part1C
        {
            get { return (decimal)mLines[L24dB_Part1C].Value; }
            set { mLines[L24dB_Part1C].Value = value; }
        }

        /// <summary>
        /// Repayment of supplemental unemployment benefits at index 122, a single entry.
        /// </summary>
        public decimal line24eA_Part1C
        {
            get { return (decimal)mLines[L24eA_Part1C].Value; }
            set { mLines[L24eA_Part1C].Value = value; }
        }

        /// <summary>
        /// Contributions to IRC Section 501(c)(18)(D) pension plans at index 123.
        /// </summary>
        public decimal line24fA_Part1C
        {
            get { return (decimal)mLines[L24fA_Part1C].Value; }
            set { mLines[L24fA_Part1C].Value = value; }
        }

        /// <summary>
        /// Second 24f entry at index 124.
        /// </summary>
        public decimal line24fB_Part1C
        {
            get { return (decimal)mLines[L24fB_Part1C].Value; }
            set { mLines[L24fB_Part1C].Value = value; }
        }

        /// <summary>
        /// Third 24f entry at index 125.
        /// </summary>
        public decimal line24fC_Part1C
        {
            get { return (decimal)mLines[L24fC_Part1C].Value; }
            set { mLines[L24fC_Part1C].Value = value; }
        }

        /// <summary>
        /// Chaplains' contributions to IRC Section 403(b) plans at index 126.
        /// </summary>
        public decimal line24gA_Part1C
        {
            get { return (decimal)mLines[L24gA_Part1C].Value; }
            set { mLines[L24gA_Part1C].Value = value; }
        }

        /// <summary>
        /// Second 24g entry at index 127.
        /// </summary>
        public decimal line24gB_Part1C
        {
            get { return (decimal)mLines[L24gB_Part1C].Value; }
            set { mLines[L24gB_Part1C].Value = value; }
        }

        /// <summary>
        /// Third 24g entry at index 128.
        /// </summary>
        public decimal line24gC_Part1C
        {
            get { return (decimal)mLines[L24gC_Part1C].Value; }
            set { mLines[L24gC_Part1C].Value = value; }
        }

        /// <summary>
        /// Attorney fees for certain unlawful discrimination claims at index 129, a single entry.
        /// </summary>
        public decimal line24hA_Part1C
        {
            get { return (decimal)mLines[L24hA_Part1C].Value; }
            set { mLines[L24hA_Part1C].Value = value; }
        }

        /// <summary>
        /// Attorney fees tied to an IRS informant award at index 130, paired with 24iB.
        /// </summary>
        public decimal line24iA_Part1C
        {
            get { return (decimal)mLines[L24iA_Part1C].Value; }
            set { mLines[L24iA_Part1C].Value = value; }
        }

        /// <summary>
        /// Second 24i entry at index 131.
        /// </summary>
        public decimal line24iB_Part1C
        {
            get { return (decimal)mLines[L24iB_Part1C].Value; }
            set { mLines[L24iB_Part1C].Value = value; }
        }

        /// <summary>
        /// Housing deduction from federal Form 2555 at index 132.
        /// </summary>
        public decimal line24jA_Part1C
        {
            get { return (decimal)mLines[L24jA_Part1C].Value; }
            set { mLines[L24jA_Part1C].Value = value; }
        }

        /// <summary>
        /// Second housing-deduction entry at index 133.
        /// </summary>
        public decimal line24jB_Part1C
        {
            get { return (decimal)mLines[L24jB_Part1C].Value; }
            set { mLines[L24jB_Part1C].Value = value; }
        }

        /// <summary>
        /// Excess IRC Section 67(e) deductions from Schedule K-1 (Form 1041) at index 134.
        /// </summary>
        public decimal line24kA_Part1C
        {
            get { return (decimal)mLines[L24kA_Part1C].Value; }
            set { mLines[L24kA_Part1C].Value = value; }
        }

        /// <summary>
        /// Second 67(e) entry at index 135.
        /// </summary>
        public decimal line24kB_Part1C
        {
            get { return (decimal)mLines[L24kB_Part1C].Value; }
            set { mLines[L24kB_Part1C].Value = value; }
        }

        /// <summary>
        /// Key 24z at index 136 mirrors 8z: a decimal line whose description asks for a type and an
        /// amount.
        /// </summary>
        public decimal line24z_Part1C
        {
            get { return (decimal)mLines[L24z_Part1C].Value; }
            set { mLines[L24z_Part1C].Value = value; }
        }

        /// <summary>
        /// First of the 24zA to 24zC entries at index 137.
        /// </summary>
        public decimal line24zA_Part1C
        {
            get { return (decimal)mLines[L24zA_Part1C].Value; }
            set { mLines[L24zA_Part1C].Value = value; }
        }

        /// <summary>
        /// Second 24z entry at index 138.
        /// </summary>
        public decimal line24zB_Part1C
        {
            get { return (decimal)mLines[L24zB_Part1C].Value; }
            set { mLines[L24zB_Part1C].Value = value; }
        }

        /// <summary>
        /// Third 24z entry at index 139.
        /// </summary>
        public decimal line24zC_Part1C
        {
            get { return (decimal)mLines[L24zC_Part1C].Value; }
            set { mLines[L24zC_Part1C].Value = value; }
        }

        public decimal line25A_Part1C
        {
            get { return (decimal)mLines[L25A_Part1C].Value; }
            set { mLines[L25A_Part1C].Value = value; }
        }

        /// <summary>
        /// Second total-other-adjustments entry at index 141.
        /// </summary>
        public decimal line25B_Part1C
        {
            get { return (decimal)mLines[L25B_Part1C].Value; }
            set { mLines[L25B_Part1C].Value = value; }
        }

        /// <summary>
        /// Third total-other-adjustments entry at index 142.
        /// </summary>
        public decimal line25C_Part1C
        {
            get { return (decimal)mLines[L25C_Part1C].Value; }
            set { mLines[L25C_Part1C].Value = value; }
        }

        public decimal line26A_Part1C
        {
            get { return (decimal)mLines[L26A_Part1C].Value; }
            set { mLines[L26A_Part1C].Value = value; }
        }

        public decimal line26B_Part1C
        {
            get { return (decimal)mLines[L26B_Part1C].Value; }
            set { mLines[L26B_Part1C].Value = value; }
        }

        public decimal line26C_Part1C
        {
            get { return (decimal)mLines[L26C_Part1C].Value; }
            set { mLines[L26C_Part1C].Value = value; }
        }

        public decimal line27A_Part1C
        {
            get { return (decimal)mLines[L27A_Part1C].Value; }
            set { mLines[L27A_Part1C].Value = value; }
        }

        public decimal line27B_Part1C
        {
            get { return (decimal)mLines[L27B_Part1C].Value; }
            set { mLines[L27B_Part1C].Value = value; }
        }

        public decimal line27C_Part1C
        {
            get { return (decimal)mLines[L27C_Part1C].Value; }
            set { mLines[L27C_Part1C].Value = value; }
        }

        public string lineHeading_Part2
        {
            get { return (string)mLines[LHeading_Part2].Value; }
            set { mLines[LHeading_Part2].Value = value; }
        }

        /// <summary>
        /// Medical and dental subheading at index 150.
        /// </summary>
        public string lineSubheading_Part2A
        {
            get { return (string)mLines[LSubheading_Part2A].Value; }
            set { mLines[LSubheading_Part2A].Value = value; }
        }

        /// <summary>
        /// Medical and dental expenses at index 151, a single amount with no column suffix.
        /// </summary>
        public decimal line1_Part2
        {
            get { return (decimal)mLines[L1_Part2].Value; }
            set { mLines[L1_Part2].Value = value; }
        }

        public decimal line2_Part2
        {
            get { return (decimal)mLines[L2_Part2].Value; }
            set { mLines[L2_Part2].Value = value; }
        }

        public decimal line3_Part2
        {
            get { return (decimal)mLines[L3_Part2].Value; }
            set { mLines[L3_Part2].Value = value; }
        }

        public decimal line4A_Part2
        {
            get { return (decimal)mLines[L4A_Part2].Value; }
            set { mLines[L4A_Part2].Value = value; }
        }

        public decimal line4C_Part2
        {
            get { return (decimal)mLines[L4C_Part2].Value; }
            set { mLines[L4C_Part2].Value = value; }
        }

        /// <summary>
        /// Taxes subheading at index 156.
        /// </summary>
        public string lineSubheading_Part2B
        {
            get { return (string)mLines[LSubheading_Part2B].Value; }
            set { mLines[LSubheading_Part2B].Value = value; }
        }

        /// <summary>
        /// State and local income or sales tax at index 157, paired with 5aB.
        /// </summary>
        public decimal line5aA_Part2
        {
            get { return (decimal)mLines[L5aA_Part2].Value; }
            set { mLines[L5aA_Part2].Value = value; }
        }

        public decimal line5aB_Part2
        {
            get { return (decimal)mLines[L5aB_Part2].Value; }
            set { mLines[L5aB_Part2].Value = value; }
        }

        /// <summary>
        /// Real estate taxes at index 159, a single 5bA entry.
        /// </summary>
        public decimal line5bA_Part2
        {
            get { return (decimal)mLines[L5bA_Part2].Value; }
            set { mLines[L5bA_Part2].Value = value; }
        }

        /// <summary>
        /// Personal property taxes at index 160, a single 5cA entry.
        /// </summary>
        public decimal line5cA_Part2
        {
            get { return (decimal)mLines[L5cA_Part2].Value; }
            set { mLines[L5cA_Part2].Value = value; }
        }

        public decimal line5dA_Part2
        {
            get { return (decimal)mLines[L5dA_Part2].Value; }
            set { mLines[L5dA_Part2].Value = value; }
        }

        public decimal line5eA_Part2
        {
            get { return (decimal)mLines[L5eA_Part2].Value; }
            set { mLines[L5eA_Part2].Value = value; }
        }

        public decimal line5eB_Part2
        {
            get { return (decimal)mLines[L5eB_Part2].Value; }
            set { mLines[L5eB_Part2].Value = value; }
        }

        public decimal line5eC_Part2
        {
            get { return (decimal)mLines[L5eC_Part2].Value; }
            set { mLines[L5eC_Part2].Value = value; }
        }

        public decimal line6_Part2
        {
            get { return (decimal)mLines[L6_Part2].Value; }
            set { mLines[L6_Part2].Value = value; }
        }

        public decimal line6A_Part2
        {
            get { return (decimal)mLines[L6A_Part2].Value; }
            set { mLines[L6A_Part2].Value = value; }
        }

        public decimal line6B_Part2
        {
            get { return (decimal)mLines[L6B_Part2].Value; }
            set { mLines[L6B_Part2].Value = value; }
        }

        public decimal line6C_Part2
        {
            get { return (decimal)mLines[L6C_Part2].Value; }
            set { mLines[L6C_Part2].Value = value; }
        }

        public decimal line7A_Part2
        {
            get { return (decimal)mLines[L7A_Part2].Value; }
            set { mLines[L7A_Part2].Value = value; }
        }

        public decimal line7B_Part2
        {
            get { return (decimal)mLines[L7B_Part2].Value; }
            set { mLines[L7B_Part2].Value = value; }
        }

        public decimal line7C_Part2
        {
            get { return (decimal)mLines[L7C_Part2].Value; }
            set { mLines[L7C_Part2].Value = value; }
        }

        /// <summary>
        /// Interest subheading at index 172.
        /// </summary>
        public string lineSubheading_Part2C
        {
            get { return (string)mLines[LSubheading_Part2C].Value; }
            set { mLines[LSubheading_Part2C].Value = value; }
        }

        /// <summary>
        /// Mortgage interest and points reported on Form 1098 at index 173, paired with 8aC.
        /// </summary>
        public decimal line8aA_Part2
        {
            get { return (decimal)mLines[L8aA_Part2].Value; }
            set { mLines[L8aA_Part2].Value = value; }
        }

        /// <summary>
        /// Second 8a entry at index 174.
        /// </summary>
        public decimal line8aC_Part2
        {
            get { return (decimal)mLines[L8aC_Part2].Value; }
            set { mLines[L8aC_Part2].Value = value; }
        }

        /// <summary>
        /// Mortgage interest not reported on Form 1098 at index 175.
        /// </summary>
        public decimal line8bA_Part2
        {
            get { return (decimal)mLines[L8bA_Part2].Value; }
            set { mLines[L8bA_Part2].Value = value; }
        }

        /// <summary>
        /// Second 8b entry at index 176.
        /// </summary>
        public decimal line8bC_Part2
        {
            get { return (decimal)mLines[L8bC_Part2].Value; }
            set { mLines[L8bC_Part2].Value = value; }
        }

        /// <summary>
        /// Points not reported on Form 1098 at index 177.
        /// </summary>
        public decimal line8cA_Part2
        {
            get { return (decimal)mLines[L8cA_Part2].Value; }
            set { mLines[L8cA_Part2].Value = value; }
        }

        /// <summary>
        /// Second 8c entry at index 178.
        /// </summary>
        public decimal line8cC_Part2
        {
            get { return (decimal)mLines[L8cC_Part2].Value; }
            set { mLines[L8cC_Part2].Value = value; }
        }

        /// <summary>
        /// Mortgage insurance premiums at index 179, paired with 8dB rather than a C entry.
        /// </summary>
        public decimal line8dA_Part2
        {
            get { return (decimal)mLines[L8dA_Part2].Value; }
            set { mLines[L8dA_Part2].Value = value; }
        }

        /// <summary>
        /// Second 8d entry at index 180.
        /// </summary>
        public decimal line8dB_Part2
        {
            get { return (decimal)mLines[L8dB_Part2].Value; }
            set { mLines[L8dB_Part2].Value = value; }
        }

        public decimal line8eA_Part2
        {
            get { return (decimal)mLines[L8eA_Part2].Value; }
            set { mLines[L8eA_Part2].Value = value; }
        }

        /// <summary>
        /// Second 8e entry at index 182.
        /// </summary>
        public decimal line8eB_Part2
        {
            get { return (decimal)mLines[L8eB_Part2].Value; }
            set { mLines[L8eB_Part2].Value = value; }
        }

        /// <summary>
        /// Third 8e entry at index 183.
        /// </summary>
        public decimal line8eC_Part2
        {
            get { return (decimal)mLines[L8eC_Part2].Value; }
            set { mLines[L8eC_Part2].Value = value; }
        }

        /// <summary>
        /// Investment interest at index 184.
        /// </summary>
        public decimal line9A_Part2
        {
            get { return (decimal)mLines[L9A_Part2].Value; }
            set { mLines[L9A_Part2].Value = value; }
        }

        /// <summary>
        /// Second investment-interest entry at index 185.
        /// </summary>
        public decimal line9B_Part2
        {
            get { return (decimal)mLines[L9B_Part2].Value; }
            set { mLines[L9B_Part2].Value = value; }
        }

        /// <summary>
        /// Third investment-interest entry at index 186.
        /// </summary>
        public decimal line9C_Part2
        {
            get { return (decimal)mLines[L9C_Part2].Value; }
            set { mLines[L9C_Part2].Value = value; }
        }

        public decimal line10A_Part2
        {
            get { return (decimal)mLines[L10A_Part2].Value; }
            set { mLines[L10A_Part2].Value = value; }
        }

        public decimal line10B_Part2
        {
            get { return (decimal)mLines[L10B_Part2].Value; }
            set { mLines[L10B_Part2].Value = value; }
        }

        public decimal line10C_Part2
        {
            get { return (decimal)mLines[L10C_Part2].Value; }
            set { mLines[L10C_Part2].Value = value; }
        }

        /// <summary>
        /// Charitable gifts subheading at index 190.
        /// </summary>
        public string lineSubheading_Part2D
        {
            get { return (string)mLines[LSubheading_Part2D].Value; }
            set { mLines[LSubheading_Part2D].Value = value; }
        }

        /// <summary>
        /// Gifts by cash or check at index 191.
        /// </summary>
        public decimal line11A_Part2
        {
            get { return (decimal)mLines[L11A_Part2].Value; }
            set { mLines[L11A_Part2].Value = value; }
        }

        /// <summary>
        /// Second cash-gift entry at index 192.
        /// </summary>
        public decimal line11B_Part2
        {
            get { return (decimal)mLines[L11B_Part2].Value; }
            set { mLines[L11B_Part2].Value = value; }
        }

        /// <summary>
        /// Third cash-gift entry at index 193.
        /// </summary>
        public decimal line11C_Part2
        {
            get { return (decimal)mLines[L11C_Part2].Value; }
            set { mLines[L11C_Part2].Value = value; }
        }

        /// <summary>
        /// Gifts other than by cash or check at index 194.
        /// </summary>
        public decimal line12A_Part2
        {
            get { return (decimal)mLines[L12A_Part2].Value; }
            set { mLines[L12A_Part2].Value = value; }
        }

        /// <summary>
        /// Second non-cash-gift entry at index 195.
        /// </summary>
        public decimal line12B_Part2
        {
            get { return (decimal)mLines[L12B_Part2].Value; }
            set { mLines[L12B_Part2].Value = value; }
        }

        /// <summary>
        /// Third non-cash-gift entry at index 196.
        /// </summary>
        public decimal line12C_Part2
        {
            get { return (decimal)mLines[L12C_Part2].Value; }
            set { mLines[L12C_Part2].Value = value; }
        }

        /// <summary>
        /// Prior-year carryover at index 197.
        /// </summary>
        public decimal line13A_Part2
        {
            get { return (decimal)mLines[L13A_Part2].Value; }
            set { mLines[L13A_Part2].Value = value; }
        }

        /// <summary>
        /// Second carryover entry at index 198.
        /// </summary>
        public decimal line13B_Part2
        {
            get { return (decimal)mLines[L13B_Part2].Value; }
            set { mLines[L13B_Part2].Value = value; }
        }

        /// <summary>
        /// Third carryover entry at index 199.
        /// </summary>
        public decimal line13C_Part2
        {
            get { return (decimal)mLines[L13C_Part2].Value; }
            set { mLines[L13C_Part2].Value = value; }
        }

        public decimal line14A_Part2
        {
            get { return (decimal)mLines[L14A_Part2].Value; }
            set { mLines[L14A_Part2].Value = value; }
        }

        public decimal line14B_Part2
        {
            get { return (decimal)mLines[L14B_Part2].Value; }
            set { mLines[L14B_Part2].Value = value; }
        }

        public decimal line14C_Part2
        {
            get { return (decimal)mLines[L14C_Part2].Value; }
            set { mLines[L14C_Part2].Value = value; }
        }

        /// <summary>
        /// Casualty and theft losses subheading at index 203.
        /// </summary>
        public string lineSubheading_Part2E
        {
            get { return (string)mLines[LSubheading_Part2E].Value; }
            set { mLines[LSubheading_Part2E].Value = value; }
        }

        /// <summary>
        /// Casualty or theft losses at index 204.
        /// </summary>
        public decimal line15A_Part2
        {
            get { return (decimal)mLines[L15A_Part2].Value; }
            set { mLines[L15A_Part2].Value = value; }
        }

        /// <summary>
        /// Second casualty entry at index 205.
        /// </summary>
        public decimal line15B_Part2
        {
            get { return (decimal)mLines[L15B_Part2].Value; }
            set { mLines[L15B_Part2].Value = value; }
        }

        /// <summary>
        /// Third casualty entry at index 206.
        /// </summary>
        public decimal line15C_Part2
        {
            get { return (decimal)mLines[L15C_Part2].Value; }
            set { mLines[L15C_Part2].Value = value; }
        }

        /// <summary>
        /// Other itemized deductions subheading at index 207.
        /// </summary>
        public string lineSubheading_Part2F
        {
            get { return (string)mLines[LSubheading_Part2F].Value; }
            set { mLines[LSubheading_Part2F].Value = value; }
        }

        /// <summary>
        /// Other itemized deductions at index 208.
        /// </summary>
        public decimal line16A_Part2
        {
            get { return (decimal)mLines[L16A_Part2].Value; }
            set { mLines[L16A_Part2].Value = value; }
        }

        /// <summary>
        /// Second other-itemized entry at index 209.
        /// </summary>
        public decimal line16B_Part2
        {
            get { return (decimal)mLines[L16B_Part2].Value; }
            set { mLines[L16B_Part2].Value = value; }
        }

        /// <summary>
        /// Third other-itemized entry at index 210.
        /// </summary>
        public decimal line16C_Part2
        {
            get { return (decimal)mLines[L16C_Part2].Value; }
            set { mLines[L16C_Part2].Value = value; }
        }

        public decimal line17A_Part2
        {
            get { return (decimal)mLines[L17A_Part2].Value; }
            set { mLines[L17A_Part2].Value = value; }
        }

        public decimal line17B_Part2
        {
            get { return (decimal)mLines[L17B_Part2].Value; }
            set { mLines[L17B_Part2].Value = value; }
        }

        public decimal line17C_Part2
        {
            get { return (decimal)mLines[L17C_Part2].Value; }
            set { mLines[L17C_Part2].Value = value; }
        }

        public decimal line18_Part2
        {
            get { return (decimal)mLines[L18_Part2].Value; }
            set { mLines[L18_Part2].Value = value; }
        }

        /// <summary>
        /// Job expenses and miscellaneous deductions subheading at index 215, the last string line.
        /// </summary>
        public string lineSubheading_Part2G
        {
            get { return (string)mLines[LSubheading_Part2G].Value; }
            set { mLines[LSubheading_Part2G].Value = value; }
        }

        /// <summary>
        /// Unreimbursed employee expenses at index 216, a single amount.
        /// </summary>
        public decimal line19_Part2
        {
            get { return (decimal)mLines[L19_Part2].Value; }
            set { mLines[L19_Part2].Value = value; }
        }

        /// <summary>
        /// Tax preparation fees at index 217.
        /// </summary>
        public decimal line20_Part2
        {
            get { return (decimal)mLines[L20_Part2].Value; }
            set { mLines[L20_Part2].Value = value; }
        }

        /// <summary>
        /// Other expenses at index 218; the description asks for a type, but only a decimal is
        /// held.
        /// </summary>
        public decimal line21_Part2
        {
            get { return (decimal)mLines[L21_Part2].Value; }
            set { mLines[L21_Part2].Value = value; }
        }

        public decimal line22_Part2
        {
            get { return (decimal)mLines[L22_Part2].Value; }
            set { mLines[L22_Part2].Value = value; }
        }

        public decimal line23_Part2
        {
            get { return (decimal)mLines[L23_Part2].Value; }
            set { mLines[L23_Part2].Value = value; }
        }

        public decimal line24_Part2
        {
            get { return (decimal)mLines[L24_Part2].Value; }
            set { mLines[L24_Part2].Value = value; }
        }

        public decimal line25_Part2
        {
            get { return (decimal)mLines[L25_Part2].Value; }
            set { mLines[L25_Part2].Value = value; }
        }

        public decimal line26_Part2
        {
            get { return (decimal)mLines[L26_Part2].Value; }
            set { mLines[L26_Part2].Value = value; }
        }

        /// <summary>
        /// Other adjustments at index 224, stored as a single amount.
        /// </summary>
        public decimal line27_Part2
        {
            get { return (decimal)mLines[L27_Part2].Value; }
            set { mLines[L27_Part2].Value = value; }
        }

        public decimal line28_Part2
        {
            get { return (decimal)mLines[L28_Part2].Value; }
            set { mLines[L28_Part2].Value = value; }
        }

        public decimal line29_Part2
        {
            get { return (decimal)mLines[L29_Part2].Value; }
            set { mLines[L29_Part2].Value = value; }
        }

        public decimal line30_Part2
        {
            // Storing here is the last write the layout allows; any entry added after it needs a
            // new constant of 228 and a larger LineCount.
            get { return (decimal)mLines[L30_Part2].Value; }
            set { mLines[L30_Part2].Value = value; }
        }

    }
}
