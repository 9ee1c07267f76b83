/*
 * Holds the data for a California filing-status adjustments worksheet: 185 decimal cells, arranged
 * as 37 groups of one line heading followed by columns A to D. The instance array mLines stores
 * one FormLine per cell, each built from a code label, the matching Descr text and a zero value.
 * The static UInt16 constants give each cell's position in both mLines and Descr. Each lineX
 * property reads or writes Value of the FormLine at its constant's index, and Lines hands out that
 * same array, so both views share one store. The class does no arithmetic; every total cell holds
 * whatever was last assigned.
 */
using System;
using System.Linq;

namespace west.tax.state.ca.y2011
{
    /// <summary>
    /// For serializers that honor this attribute, only instance state is written. That includes
    /// mLines with each FormLine and its current Value. The static constants, Descr and the form
    /// identity strings are not part of the serialized data; they come from the type's own
    /// initializers wherever the type is loaded.
    /// </summary>
    [Serializable]
    public class CaFsAdjWs : CTaxForm
    {
        /// <summary>
        /// One FormLine per worksheet cell, created at construction with Value zero, so a fresh
        /// form reads 0 from every lineX property. Array position must equal the matching L
        /// constant: mLines[L9B] is mLines[17], whose label is "9B". Inserting or removing an entry
        /// without renumbering every later constant would point each later property at a neighbor's
        /// cell. This is an instance field, so the static constants and Descr are already set when
        /// it runs. If it were made static, it would run first in textual order, before Descr
        /// exists, and type initialization would fail on the null array.
        /// </summary>
        private FormLine[] mLines = { new FormLine("7", Descr[(int)L7], decimal.Zero), new FormLine("7A", Descr[(int)L7A], decimal.Zero), new FormLine("7B", Descr[(int)L7B], decimal.Zero), new FormLine("7C", Descr[(int)L7C], decimal.Zero), new FormLine("7D", Descr[(int)L7D], decimal.Zero), new FormLine("8", Descr[(int)L8], decimal.Zero), new FormLine("8A", Descr[(int)L8A], decimal.Zero), new FormLine("8B", Descr[(int)L8B], decimal.Zero), new FormLine("8C", Descr[(int)L8C], decimal.Zero), new FormLine("8D", Descr[(int)L8D], decimal.Zero), new FormLine("8a", Descr[(int)L8a], decimal.Zero), new FormLine("8aA", Descr[(int)L8aA], decimal.Zero), new FormLine("8aB", Descr[(int)L8aB], decimal.Zero), new FormLine("8aC", Descr[(int)L8aC], decimal.Zero), new FormLine("8aD", Descr[(int)L8aD], decimal.Zero), new FormLine("9", Descr[(int)L9], decimal.Zero), new FormLine("9A", Descr[(int)L9A], decimal.Zero), new FormLine("9B", Descr[(int)L9B], decimal.Zero), new FormLine("9C", Descr[(int)L9C], decimal.Zero), new FormLine("9D", Descr[(int)L9D], decimal.Zero), new FormLine("9a", Descr[(int)L9a], decimal.Zero), new FormLine("9aA", Descr[(int)L9aA], decimal.Zero), new FormLine("9aB", Descr[(int)L9aB], decimal.Zero), new FormLine("9aC", Descr[(int)L9aC], decimal.Zero), new FormLine("9aD", Descr[(int)L9aD], decimal.Zero), new FormLine("10", Descr[(int)L10], decimal.Zero), new FormLine("10A", Descr[(int)L10A], decimal.Zero), new FormLine("10B", Descr[(int)L10B], decimal.Zero), new FormLine("10C", Descr[(int)L10C], decimal.Zero), new FormLine("10D", Descr[(int)L10D], decimal.Zero), new FormLine("11", Descr[(int)L11], decimal.Zero), new FormLine("11A", Descr[(int)L11A], decimal.Zero), new FormLine("11B", Descr[(int)L11B], decimal.Zero), new FormLine("11C", Descr[(int)L11C], decimal.Zero), new FormLine("11D", Descr[(int)L11D], decimal.Zero), new FormLine("12", Descr[(int)L12], decimal.Zero), new FormLine("12A", Descr[(int)L12A], decimal.Zero), new FormLine("12B", Descr[(int)L12B], decimal.Zero), new FormLine("12C", Descr[(int)L12C], decimal.Zero), new FormLine("12D", Descr[(int)L12D], decimal.Zero), new FormLine("13", Descr[(int)L13], decimal.Zero), new FormLine("13A", Descr[(int)L13A], decimal.Zero), new FormLine("13B", Descr[(int)L13B], decimal.Zero), new FormLine("13C", Descr[(int)L13C], decimal.Zero), new FormLine("13D", Descr[(int)L13D], decimal.Zero), new FormLine("14", Descr[(int)L14], decimal.Zero), new FormLine("14A", Descr[(int)L14A], decimal.Zero), new FormLine("14B", Descr[(int)L14B], decimal.Zero), new FormLine("14C", Descr[(int)L14C], decimal.Zero), new FormLine("14D", Descr[(int)L14D], decimal.Zero), new FormLine("15", Descr[(int)L15], decimal.Zero), new FormLine("15A", Descr[(int)L15A], decimal.Zero), new FormLine("15B", Descr[(int)L15B], decimal.Zero), new FormLine("15C", Descr[(int)L15C], decimal.Zero), new FormLine("15D", Descr[(int)L15D], decimal.Zero), new FormLine("15b", Descr[(int)L15b], decimal.Zero), new FormLine("15bA", Descr[(int)L15bA], decimal.Zero), new FormLine("15bB", Descr[(int)L15bB], decimal.Zero), new FormLine("15bC", Descr[(int)L15bC], decimal.Zero), new FormLine("15bD", Descr[(int)L15bD], decimal.Zero), new FormLine("16", Descr[(int)L16], decimal.Zero), new FormLine("16A", Descr[(int)L16A], decimal.Zero), new FormLine("16B", Descr[(int)L16B], decimal.Zero), new FormLine("16C", Descr[(int)L16C], decimal.Zero), new FormLine("16D", Descr[(int)L16D], decimal.Zero), new FormLine("16b", Descr[(int)L16b], decimal.Zero), new FormLine("16bA", Descr[(int)L16bA], decimal.Zero), new FormLine("16bB", Descr[(int)L16bB], decimal.Zero), new FormLine("16bC", Descr[(int)L16bC], decimal.Zero), new FormLine("16bD", Descr[(int)L16bD], decimal.Zero), new FormLine("17", Descr[(int)L17], decimal.Zero), new FormLine("17A", Descr[(int)L17A], decimal.Zero), new FormLine("17B", Descr[(int)L17B], decimal.Zero), new FormLine("17C", Descr[(int)L17C], decimal.Zero), new FormLine("17D", Descr[(int)L17D], decimal.Zero), new FormLine("18", Descr[(int)L18], decimal.Zero), new FormLine("18A", Descr[(int)L18A], decimal.Zero), new FormLine("18B", Descr[(int)L18B], decimal.Zero), new FormLine("18C", Descr[(int)L18C], decimal.Zero), new FormLine("18D", Descr[(int)L18D], decimal.Zero), new FormLine("19", Descr[(int)L19], decimal.Zero), new FormLine("19A", Descr[(int)L19A], decimal.Zero), new FormLine("19B", Descr[(int)L19B], decimal.Zero), new FormLine("19C", Descr[(int)L19C], decimal.Zero), new FormLine("19D", Descr[(int)L19D], decimal.Zero), new FormLine("20", Descr[(int)L20], decimal.Zero), new FormLine("20A", Descr[(int)L20A], decimal.Zero), new FormLine("20B", Descr[(int)L20B], decimal.Zero), new FormLine("20C", Descr[(int)L20C], decimal.Zero), new FormLine("20D", Descr[(int)L20D], decimal.Zero), new FormLine("20b", Descr[(int)L20b], decimal.Zero), new FormLine("20bA", Descr[(int)L20bA], decimal.Zero), new FormLine("20bB", Descr[(int)L20bB], decimal.Zero), new FormLine("20bC", Descr[(int)L20bC], decimal.Zero), new FormLine("20bD", Descr[(int)L20bD], decimal.Zero), new FormLine("21", Descr[(int)L21], decimal.Zero), new FormLine("21A", Descr[(int)L21A], decimal.Zero), new FormLine("21B", Descr[(int)L21B], decimal.Zero), new FormLine("21C", Descr[(int)L21C], decimal.Zero), new FormLine("21D", Descr[(int)L21D], decimal.Zero), new FormLine("22", Descr[(int)L22], decimal.Zero), new FormLine("22A", Descr[(int)L22A], decimal.Zero), new FormLine("22B", Descr[(int)L22B], decimal.Zero), new FormLine("22C", Descr[(int)L22C], decimal.Zero), new FormLine("22D", Descr[(int)L22D], decimal.Zero), new FormLine("23", Descr[(int)L23], decimal.Zero), new FormLine("23A", Descr[(int)L23A], decimal.Zero), new FormLine("23B", Descr[(int)L23B], decimal.Zero), new FormLine("23C", Descr[(int)L23C], decimal.Zero), new FormLine("23D", Descr[(int)L23D], decimal.Zero), new FormLine("24", Descr[(int)L24], decimal.Zero), new FormLine("24A", Descr[(int)L24A], decimal.Zero), new FormLine("24B", Descr[(int)L24B], decimal.Zero), new FormLine("24C", Descr[(int)L24C], decimal.Zero), new FormLine("24D", Descr[(int)L24D], decimal.Zero), new FormLine("25", Descr[(int)L25], decimal.Zero), new FormLine("25A", Descr[(int)L25A], decimal.Zero), new FormLine("25B", Descr[(int)L25B], decimal.Zero), new FormLine("25C", Descr[(int)L25C], decimal.Zero), new FormLine("25D", Descr[(int)L25D], decimal.Zero), new FormLine("26", Descr[(int)L26], decimal.Zero), new FormLine("26A", Descr[(int)L26A], decimal.Zero), new FormLine("26B", Descr[(int)L26B], decimal.Zero), new FormLine("26C", Descr[(int)L26C], decimal.Zero), new FormLine("26D", Descr[(int)L26D], decimal.Zero), new FormLine("27", Descr[(int)L27], decimal.Zero), new FormLine("27A", Descr[(int)L27A], decimal.Zero), new FormLine("27B", Descr[(int)L27B], decimal.Zero), new FormLine("27C", Descr[(int)L27C], decimal.Zero), new FormLine("27D", Descr[(int)L27D], decimal.Zero), new FormLine("28", Descr[(int)L28], decimal.Zero), new FormLine("28A", Descr[(int)L28A], decimal.Zero), new FormLine("28B", Descr[(int)L28B], decimal.Zero), new FormLine("28C", Descr[(int)L28C], decimal.Zero), new FormLine("28D", Descr[(int)L28D], decimal.Zero), new FormLine("29", Descr[(int)L29], decimal.Zero), new FormLine("29A", Descr[(int)L29A], decimal.Zero), new FormLine("29B", Descr[(int)L29B], decimal.Zero), new FormLine("29C", Descr[(int)L29C], decimal.Zero), new FormLine("29D", Descr[(int)L29D], decimal.Zero), new FormLine("30", Descr[(int)L30], decimal.Zero), new FormLine("30A", Descr[(int)L30A], decimal.Zero), new FormLine("30B", Descr[(int)L30B], decimal.Zero), new FormLine("30C", Descr[(int)L30C], decimal.Zero), new FormLine("30D", Descr[(int)L30D], decimal.Zero), new FormLine("31", Descr[(int)L31], decimal.Zero), new FormLine("31A", Descr[(int)L31A], decimal.Zero), new FormLine("31B", Descr[(int)L31B], decimal.Zero), new FormLine("31C", Descr[(int)L31C], decimal.Zero), new FormLine("31D", Descr[(int)L31D], decimal.Zero), new FormLine("32", Descr[(int)L32], decimal.Zero), new FormLine("32A", Descr[(int)L32A], decimal.Zero), new FormLine("32B", Descr[(int)L32B], decimal.Zero), new FormLine("32C", Descr[(int)L32C], decimal.Zero), new FormLine("32D", Descr[(int)L32D], decimal.Zero), new FormLine("33", Descr[(int)L33], decimal.Zero), new FormLine("33A", Descr[(int)L33A], decimal.Zero), new FormLine("33B", Descr[(int)L33B], decimal.Zero), new FormLine("33C", Descr[(int)L33C], decimal.Zero), new FormLine("33D", Descr[(int)L33D], decimal.Zero), new FormLine("34", Descr[(int)L34], decimal.Zero), new FormLine("34A", Descr[(int)L34A], decimal.Zero), new FormLine("34B", Descr[(int)L34B], decimal.Zero), new FormLine("34C", Descr[(int)L34C], decimal.Zero), new FormLine("34D", Descr[(int)L34D], decimal.Zero), new FormLine("35", Descr[(int)L35], decimal.Zero), new FormLine("35A", Descr[(int)L35A], decimal.Zero), new FormLine("35B", Descr[(int)L35B], decimal.Zero), new FormLine("35C", Descr[(int)L35C], decimal.Zero), new FormLine("35D", Descr[(int)L35D], decimal.Zero), new FormLine("36", Descr[(int)L36], decimal.Zero), new FormLine("36A", Descr[(int)L36A], decimal.Zero), new FormLine("36B", Descr[(int)L36B], decimal.Zero), new FormLine("36C", Descr[(int)L36C], decimal.Zero), new FormLine("36D", Descr[(int)L36D], decimal.Zero), new FormLine("37", Descr[(int)L37], decimal.Zero), new FormLine("37A", Descr[(int)L37A], decimal.Zero), new FormLine("37B", Descr[(int)L37B], decimal.Zero), new FormLine("37C", Descr[(int)L37C], decimal.Zero), new FormLine("37D", Descr[(int)L37D], decimal.Zero), new FormLine("38", Descr[(int)L38], decimal.Zero), new FormLine("38A", Descr[(int)L38A], decimal.Zero), new FormLine("38B", Descr[(int)L38B], decimal.Zero), new FormLine("38C", Descr[(int)L38C], decimal.Zero), new FormLine("38D", Descr[(int)L38D], decimal.Zero) };
        /// <summary>
        /// Same text as the literal passed to the base constructor, and returned by Id; changing
        /// one without the other would leave the form with two different identifiers.
        /// </summary>
        public static readonly string FormId = "CaFsAdjWs";
        /// <summary>
        /// Display title returned by the Name override.
        /// </summary>
        public static readonly string FormName = "California Filing Status Adjustments Worksheet";
        /// <summary>
        /// Category string returned by the Type override.
        /// </summary>
        public static readonly string FormType = "form";
        public static readonly string FormDescr = "";
        /// <summary>
        /// Index scheme for all constants: each line heading sits at a multiple of five, and its
        /// columns A, B, C and D take the next four slots. Per Descr, those columns are Taxpayer
        /// One, Taxpayer Two, Adjustments and Adjusted Federal Amounts. Example: group 22 starts at
        /// 100, so L22D = 100 + 4 = 104, and Descr[104] is the Adjusted Federal Amounts caption.
        /// These are static readonly rather than const, so their values are read at run time from
        /// the type's fields. The properties index mLines with them directly through the implicit
        /// ushort-to-int conversion, while the Descr lookups cast them to int explicitly.
        /// </summary>
        public static readonly UInt16 L7 = 0;
        public static readonly UInt16 L7A = 1;
        public static readonly UInt16 L7B = 2;
        public static readonly UInt16 L7C = 3;
        public static readonly UInt16 L7D = 4;
        public static readonly UInt16 L8 = 5;
        public static readonly UInt16 L8A = 6;
        public static readonly UInt16 L8B = 7;
        public static readonly UInt16 L8C = 8;
        public static readonly UInt16 L8D = 9;
        /// <summary>
        /// The lowercase-a group 8a is its own five-slot block at 10 to 14. It is distinct from
        /// column L8A at index 6: the names differ only in letter case, which C# treats as
        /// different identifiers. Mixing them up reads or writes the wrong cell without any compile
        /// error.
        /// </summary>
        public static readonly UInt16 L8a = 10;
        public static readonly UInt16 L8aA = 11;
        public static readonly UInt16 L8aB = 12;
        public static readonly UInt16 L8aC = 13;
        public static readonly UInt16 L8aD = 14;
        /// <summary>
        /// Group 9 occupies 15 to 19; every group from here on is shifted by the 8a block inserted
        /// before it.
        /// </summary>
        public static readonly UInt16 L9 = 15;
        public static readonly UInt16 L9A = 16;
        public static readonly UInt16 L9B = 17;
        public static readonly UInt16 L9C = 18;
        public static readonly UInt16 L9D = 19;
        /// <summary>
        /// Group 9a takes 20 to 24. As with 8a, L9a and L9A differ only in letter case: L9a is 20
        /// and L9A is 16.
        /// </summary>
        public static readonly UInt16 L9a = 20;
        public static readonly UInt16 L9aA = 21;
        public static readonly UInt16 L9aB = 22;
        public static readonly UInt16 L9aC = 23;
        public static readonly UInt16 L9aD = 24;
        /// <summary>
        /// Groups 10 through 15 follow in steps of five: 25, 30, 35, 40, 45 and 50.
        /// </summary>
        public static readonly UInt16 L10 = 25;
        public static readonly UInt16 L10A = 26;
        public static readonly UInt16 L10B = 27;
        public static readonly UInt16 L10C = 28;
        public static readonly UInt16 L10D = 29;
        public static readonly UInt16 L11 = 30;
        public static readonly UInt16 L11A = 31;
        public static readonly UInt16 L11B = 32;
        public static readonly UInt16 L11C = 33;
        public static readonly UInt16 L11D = 34;
        public static readonly UInt16 L12 = 35;
        public static readonly UInt16 L12A = 36;
        public static readonly UInt16 L12B = 37;
        public static readonly UInt16 L12C = 38;
        public static readonly UInt16 L12D = 39;
        public static readonly UInt16 L13 = 40;
        public static readonly UInt16 L13A = 41;
        public static readonly UInt16 L13B = 42;
        public static readonly UInt16 L13C = 43;
        public static readonly UInt16 L13D = 44;
        public static readonly UInt16 L14 = 45;
        public static readonly UInt16 L14A = 46;
        public static readonly UInt16 L14B = 47;
        public static readonly UInt16 L14C = 48;
        public static readonly UInt16 L14D = 49;
        public static readonly UInt16 L15 = 50;
        public static readonly UInt16 L15A = 51;
        public static readonly UInt16 L15B = 52;
        public static readonly UInt16 L15C = 53;
        public static readonly UInt16 L15D = 54;
        public static readonly UInt16 L15b = 55;
        public static readonly UInt16 L15bA = 56;
        public static readonly UInt16 L15bB = 57;
        public static readonly UInt16 L15bC = 58;
        public static readonly UInt16 L15bD = 59;
        public static readonly UInt16 L16 = 60;
        public static readonly UInt16 L16A = 61;
        public static readonly UInt16 L16B = 62;
        public static readonly UInt16 L16C = 63;
        public static readonly UInt16 L16D = 64;
        public static readonly UInt16 L16b = 65;
        public static readonly UInt16 L16bA = 66;
        public static readonly UInt16 L16bB = 67;
        public static readonly UInt16 L16bC = 68;
        public static readonly UInt16 L16bD = 69;
        /// <summary>
        /// Groups 17, 18 and 19 start at 70, 75 and 80.
        /// </summary>
        public static readonly UInt16 L17 = 70;
        public static readonly UInt16 L17A = 71;
        public static readonly UInt16 L17B = 72;
        public static readonly UInt16 L17C = 73;
        public static readonly UInt16 L17D = 74;
        public static readonly UInt16 L18 = 75;
        public static readonly UInt16 L18A = 76;
        public static readonly UInt16 L18B = 77;
        public static readonly UInt16 L18C = 78;
        public static readonly UInt16 L18D = 79;
        public static readonly UInt16 L19 = 80;
        public static readonly UInt16 L19A = 81;
        public static readonly UInt16 L19B = 82;
        public static readonly UInt16 L19C = 83;
        public static readonly UInt16 L19D = 84;
        public static readonly UInt16 L20 = 85;
        public static readonly UInt16 L20A = 86;
        public static readonly UInt16 L20B = 87;
        public static readonly UInt16 L20C = 88;
        public static readonly UInt16 L20D = 89;
        /// <summary>
        /// Group 20b at 90 to 94 is the last lowercase-suffix block. After it, groups 21 to 38 run
        /// unbroken from 95 to 184.
        /// </summary>
        public static readonly UInt16 L20b = 90;
        public static readonly UInt16 L20bA = 91;
        public static readonly UInt16 L20bB = 92;
        public static readonly UInt16 L20bC = 93;
        public static readonly UInt16 L20bD = 94;
        public static readonly UInt16 L21 = 95;
        public static readonly UInt16 L21A = 96;
        public static readonly UInt16 L21B = 97;
        public static readonly UInt16 L21C = 98;
        public static readonly UInt16 L21D = 99;
        public static readonly UInt16 L22 = 100;
        public static readonly UInt16 L22A = 101;
        public static readonly UInt16 L22B = 102;
        public static readonly UInt16 L22C = 103;
        public static readonly UInt16 L22D = 104;
        public static readonly UInt16 L23 = 105;
        public static readonly UInt16 L23A = 106;
        public static readonly UInt16 L23B = 107;
        public static readonly UInt16 L23C = 108;
        public static readonly UInt16 L23D = 109;
        public static readonly UInt16 L24 = 110;
        public static readonly UInt16 L24A = 111;
        public static readonly UInt16 L24B = 112;
        public static readonly UInt16 L24C = 113;
        public static readonly UInt16 L24D = 114;
        public static readonly UInt16 L25 = 115;
        public static readonly UInt16 L25A = 116;
        public static readonly UInt16 L25B = 117;
        public static readonly UInt16 L25C = 118;
        public static readonly UInt16 L25D = 119;
        public static readonly UInt16 L26 = 120;
        public static readonly UInt16 L26A = 121;
        public static readonly UInt16 L26B = 122;
        public static readonly UInt16 L26C = 123;
        public static readonly UInt16 L26D = 124;
        /// <summary>
        /// Groups 23 to 35 hold the adjustment-deduction lines, starting at 105 and ending with
        /// group 35 at 165 to 169.
        /// </summary>
        public static readonly UInt16 L27 = 125;
        public static readonly UInt16 L27A = 126;
        public static readonly UInt16 L27B = 127;
        public static readonly UInt16 L27C = 128;
        public static readonly UInt16 L27D = 129;
        public static readonly UInt16 L28 = 130;
        public static readonly UInt16 L28A = 131;
        public static readonly UInt16 L28B = 132;
        public static readonly UInt16 L28C = 133;
        public static readonly UInt16 L28D = 134;
        public static readonly UInt16 L29 = 135;
        public static readonly UInt16 L29A = 136;
        public static readonly UInt16 L29B = 137;
        public static readonly UInt16 L29C = 138;
        public static readonly UInt16 L29D = 139;
        public static readonly UInt16 L30 = 140;
        public static readonly UInt16 L30A = 141;
        public static readonly UInt16 L30B = 142;
        public static readonly UInt16 L30C = 143;
        public static readonly UInt16 L30D = 144;
        public static readonly UInt16 L31 = 145;
        public static readonly UInt16 L31A = 146;
        public static readonly UInt16 L31B = 147;
        public static readonly UInt16 L31C = 148;
        public static readonly UInt16 L31D = 149;
        public static readonly UInt16 L32 = 150;
        public static readonly UInt16 L32A = 151;
        public static readonly UInt16 L32B = 152;
        public static readonly UInt16 L32C = 153;
        public static readonly UInt16 L32D = 154;
        public static readonly UInt16 L33 = 155;
        public static readonly UInt16 L33A = 156;
        public static readonly UInt16 L33B = 157;
        public static readonly UInt16 L33C = 158;
        public static readonly UInt16 L33D = 159;
        public static readonly UInt16 L34 = 160;
        public static readonly UInt16 L34A = 161;
        public static readonly UInt16 L34B = 162;
        public static readonly UInt16 L34C = 163;
        public static readonly UInt16 L34D = 164;
        public static readonly UInt16 L35 = 165;
        public static readonly UInt16 L35A = 166;
        public static readonly UInt16 L35B = 167;
        public static readonly UInt16 L35C = 168;
        public static readonly UInt16 L35D = 169;
        /// <summary>
        /// Group 36 starts at 170, group 37 at 175, and group 38 at 180.
        /// </summary>
        public static readonly UInt16 L36 = 170;
        public static readonly UInt16 L36A = 171;
        public static readonly UInt16 L36B = 172;
        public static readonly UInt16 L36C = 173;
        public static readonly UInt16 L36D = 174;
        public static readonly UInt16 L37 = 175;
        public static readonly UInt16 L37A = 176;
        public static readonly UInt16 L37B = 177;
        public static readonly UInt16 L37C = 178;
        public static readonly UInt16 L37D = 179;
        public static readonly UInt16 L38 = 180;
        public static readonly UInt16 L38A = 181;
        public static readonly UInt16 L38B = 182;
        public static readonly UInt16 L38C = 183;
        /// <summary>
        /// Highest index in the form; LineCount is this value plus one, so both have to change
        /// together when a line is added.
        /// </summary>
        public static readonly UInt16 L38D = 184;
        /// <summary>
        /// Caption for each cell, read by position when mLines is built. Entry i describes the cell
        /// whose constant equals i, so this array must follow the same order and length as the
        /// constants. Every non-heading entry repeats one of the four column captions in A, B, C, D
        /// order. The field is public, static and not readonly. Changing an element afterwards
        /// affects only forms constructed later, because each FormLine receives the caption string
        /// at creation.
        /// </summary>
        public static string[] Descr = { "Wages, salaries, tips, etc...", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Taxable interest", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Ordinary dividends.", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Taxable refunds, credits, offsets of state and local income taxes", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Alimony received", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Business income or (loss)", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Capital gain or (loss)", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Other gains or (losses)", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "IRA distributions.", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Pensions and annuities.", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Rental real estate, royalties, partnerships, S corporations, trusts, etc", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Farm income or (loss)", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Unemployment compensation", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Social security benefits.", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Other income", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Total. Combine line 7 through line 21 in column D.", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Educator expenses. CAUTION: See instructions", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Certain business expenses of reservists, performing artists, and fee-basis government officials", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Health savings account deduction", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Moving expenses", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "One-half of self-employment tax", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Self-employed SEP, SIMPLE, and qualified plans", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Self-employed health insurance deduction", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Penalty on early withdrawal of savings", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Alimony paid", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "IRA deduction", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Student loan interest deduction", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Tuition and fees deduction. CAUTION: See instructions", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Domestic production activities deduction", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Add line 23 through line 35 in column D", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Total. Subtract line 36 from line 22 in column D. Enter the amount here and on Form 540, 540A, or 540NR (Long and Short), line 13", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts", "Federal itemized deductions. Add the amounts on each taxpayer's federal Schedule A (Form 1040), lines 4, 9, 15, 19, 20, 27, and 28. Enter the amount here and on line 38, Schedule CA (540)", "Taxpayer One", "Taxpayer Two", "Adjustments", "Adjusted Federal Amounts" };

        /// <summary>
        /// Equals the number of entries built into mLines and Descr: 37 groups times 5 cells gives
        /// 185, one more than L38D's 184.
        /// </summary>
        public const int LineCount = 185;

        /// <summary>
        /// Passes the form id and tax year 2011 to CTaxForm. The field initializer for mLines has
        /// already run by the time this body executes, so the form starts with all 185 cells at
        /// zero.
        /// </summary>
        public CaFsAdjWs()
            : base("CaFsAdjWs", 2011)
        {
        }

        /// <summary>
        /// Exposes every cell as a FormLine array for code that works with the form generically
        /// instead of through the named properties.
        /// </summary>
        public override FormLine[] Lines
        {
            // Returns the field itself rather than a copy. Assigning Lines[0].Value changes what
            // line7 reads, and replacing an element in the returned array replaces the cell the
            // matching property uses.
            get { return this.mLines; }
        }

        /// <summary>
        /// Reports the static FormName for this instance.
        /// </summary>
        public override string Name
        {
            // Qualified with the class name so it reads the static field of this class.
            get { return CaFsAdjWs.FormName; }
        }

        /// <summary>
        /// Reports the static FormType.
        /// </summary>
        public override string Type
        {
            get { return CaFsAdjWs.FormType; }
        }

        /// <summary>
        /// Reports the static FormId, which matches the id handed to the base constructor.
        /// </summary>
        public override string Id
        {
            get { return CaFsAdjWs.FormId; }
        }

        public decimal line7
        {
            // Reads the shared FormLine through the L7 index and casts its Value to decimal. A
            // value placed through Lines is seen here just the same as one set through this
            // property.
            get
            {
                return (decimal)this.mLines[L7].Value;
            }
            // Stores the decimal as given, with no range or sign check. Any value, including a
            // negative one, is kept until the next assignment.
            set
            {
                this.mLines[L7].Value = value;
            }
        }

        public decimal line7A
        {
            get
            {
                return (decimal)this.mLines[L7A].Value;
            }
            set
            {
                this.mLines[L7A].Value = value;
            }
        }

        public decimal line7B
        {
            get
            {
                return (decimal)this.mLines[L7B].Value;
            }
            set
            {
                this.mLines[L7B].Value = value;
            }
        }

        public decimal line7C
        {
            get
            {
                return (decimal)this.mLines[L7C].Value;
            }
            set
            {
                this.mLines[L7C].Value = value;
            }
        }

        public decimal line7D
        {
            get
            {
                return (decimal)this.mLines[L7D].Value;
            }
            set
            {
                this.mLines[L7D].Value = value;
            }
        }

        public decimal line8
        {
            get
            {
                return (decimal)this.mLines[L8].Value;
            }
            set
            {
                this.mLines[L8].Value = value;
            }
        }

        public decimal line8A
        {
            get
            {
                return (decimal)this.mLines[L8A].Value;
            }
            set
            {
                this.mLines[L8A].Value = value;
            }
        }

        public decimal line8B
        {
            get
            {
                return (decimal)this.mLines[L8B].Value;
            }
            set
            {
                this.mLines[L8B].Value = value;
            }
        }

        public decimal line8C
        {
            get
            {
                return (decimal)this.mLines[L8C].Value;
            }
            set
            {
                this.mLines[L8C].Value = value;
            }
        }

        public decimal line8D
        {
            get
            {
                return (decimal)this.mLines[L8D].Value;
            }
            set
            {
                this.mLines[L8D].Value = value;
            }
        }

        /// <summary>
        /// Heading of the 8a block at index 10, one slot after line8D's 9. Its four columns line8aA
        /// to line8aD use 11 to 14.
        /// </summary>
        public decimal line8a
        {
            get
            {
                return (decimal)this.mLines[L8a].Value;
            }
            set
            {
                this.mLines[L8a].Value = value;
            }
        }

        /// <summary>
        /// Column A of the 8a block at 11, not to be confused with line8A at 6.
        /// </summary>
        public decimal line8aA
        {
            get
            {
                return (decimal)this.mLines[L8aA].Value;
            }
            set
            {
                this.mLines[L8aA].Value = value;
            }
        }

        public decimal line8aB
        {
            get
            {
                return (decimal)this.mLines[L8aB].Value;
            }
            set
            {
                this.mLines[L8aB].Value = value;
            }
        }

        public decimal line8aC
        {
            get
            {
                return (decimal)this.mLines[L8aC].Value;
            }
            set
            {
                this.mLines[L8aC].Value = value;
            }
        }

        public decimal line8aD
        {
            get
            {
                return (decimal)this.mLines[L8aD].Value;
            }
            set
            {
                this.mLines[L8aD].Value = value;
            }
        }

        /// <summary>
        /// Ordinary dividends heading at index 15; its columns span 16 to 19.
        /// </summary>
        public decimal line9
        {
            get
            {
                return (decimal)this.mLines[L9].Value;
            }
            set
            {
                this.mLines[L9].Value = value;
            }
        }

        public decimal line9A
        {
            get
            {
                return (decimal)this.mLines[L9A].Value;
            }
            set
            {
                this.mLines[L9A].Value = value;
            }
        }

        public decimal line9B
        {
            get
            {
                return (decimal)this.mLines[L9B].Value;
            }
            set
            {
                this.mLines[L9B].Value = value;
            }
        }

        public decimal line9C
        {
            get
            {
                return (decimal)this.mLines[L9C].Value;
            }
            set
            {
                this.mLines[L9C].Value = value;
            }
        }

        public decimal line9D
        {
            get
            {
                return (decimal)this.mLines[L9D].Value;
            }
            set
            {
                this.mLines[L9D].Value = value;
            }
        }

        /// <summary>
        /// Heading of the 9a block at 20, with columns 21 to 24. line9aB is 22, for example, while
        /// line9B is 17.
        /// </summary>
        public decimal line9a
        {
            get
            {
                return (decimal)this.mLines[L9a].Value;
            }
            set
            {
                this.mLines[L9a].Value = value;
            }
        }

        public decimal line9aA
        {
            get
            {
                return (decimal)this.mLines[L9aA].Value;
            }
            set
            {
                this.mLines[L9aA].Value = value;
            }
        }

        public decimal line9aB
        {
            get
            {
                return (decimal)this.mLines[L9aB].Value;
            }
            set
            {
                this.mLines[L9aB].Value = value;
            }
        }

        public decimal line9aC
        {
            get
            {
                return (decimal)this.mLines[L9aC].Value;
            }
            set
            {
                this.mLines[L9aC].Value = value;
            }
        }

        public decimal line9aD
        {
            get
            {
                return (decimal)this.mLines[L9aD].Value;
            }
            set
            {
                this.mLines[L9aD].Value = value;
            }
        }

        /// <summary>
        /// Heading for taxable refunds, credits and offsets of state and local income taxes, at
        /// index 25. Its columns run from 26 to 29.
        /// </summary>
        public decimal line10
        {
            get
            {
                return (decimal)this.mLines[L10].Value;
            }
            set
            {
                this.mLines[L10].Value = value;
            }
        }

        public decimal line10A
        {
            get
            {
                return (decimal)this.mLines[L10A].Value;
            }
            set
            {
                this.mLines[L10A].Value = value;
            }
        }

        public decimal line10B
        {
            get
            {
                return (decimal)this.mLines[L10B].Value;
            }
            set
            {
                this.mLines[L10B].Value = value;
            }
        }

        public decimal line10C
        {
            get
            {
                return (decimal)this.mLines[L10C].Value;
            }
            set
            {
                this.mLines[L10C].Value = value;
            }
        }

        public decimal line10D
        {
            get
            {
                return (decimal)this.mLines[L10D].Value;
            }
            set
            {
                this.mLines[L10D].Value = value;
            }
        }

        /// <summary>
        /// Alimony received heading at 30; columns A to D are 31 to 34.
        /// </summary>
        public decimal line11
        {
            get
            {
                return (decimal)this.mLines[L11].Value;
            }
            set
            {
                this.mLines[L11].Value = value;
            }
        }

        public decimal line11A
        {
            get
            {
                return (decimal)this.mLines[L11A].Value;
            }
            set
            {
                this.mLines[L11A].Value = value;
            }
        }

        public decimal line11B
        {
            get
            {
                return (decimal)this.mLines[L11B].Value;
            }
            set
            {
                this.mLines[L11B].Value = value;
            }
        }

        public decimal line11C
        {
            get
            {
                return (decimal)this.mLines[L11C].Value;
            }
            set
            {
                this.mLines[L11C].Value = value;
            }
        }

        public decimal line11D
        {
            get
            {
                return (decimal)this.mLines[L11D].Value;
            }
            set
            {
                this.mLines[L11D].Value = value;
            }
        }

        /// <summary>
        /// Business income or loss heading at 35. The setter does no sign check, so a loss can be
        /// stored as a negative decimal in this cell or its columns 36 to 39.
        /// </summary>
        public decimal line12
        {
            get
            {
                return (decimal)this.mLines[L12].Value;
            }
            set
            {
                this.mLines[L12].Value = value;
            }
        }

        public decimal line12A
        {
            get
            {
                return (decimal)this.mLines[L12A].Value;
            }
            set
            {
                this.mLines[L12A].Value = value;
            }
        }

        public decimal line12B
        {
            get
            {
                return (decimal)this.mLines[L12B].Value;
            }
            set
            {
                this.mLines[L12B].Value = value;
            }
        }

        public decimal line12C
        {
            get
            {
                return (decimal)this.mLines[L12C].Value;
            }
            set
            {
                this.mLines[L12C].Value = value;
            }
        }

        public decimal line12D
        {
            get
            {
                return (decimal)this.mLines[L12D].Value;
            }
            set
            {
                this.mLines[L12D].Value = value;
            }
        }

        /// <summary>
        /// Capital gain or loss heading at index 40; columns at 41 to 44 can also hold negative
        /// amounts.
        /// </summary>
        public decimal line13
        {
            get
            {
                return (decimal)this.mLines[L13].Value;
            }
            set
            {
                this.mLines[L13].Value = value;
            }
        }

        public decimal line13A
        {
            get
            {
                return (decimal)this.mLines[L13A].Value;
            }
            set
            {
                this.mLines[L13A].Value = value;
            }
        }

        public decimal line13B
        {
            get
            {
                return (decimal)this.mLines[L13B].Value;
            }
            set
            {
                this.mLines[L13B].Value = value;
            }
        }

        public decimal line13C
        {
            get
            {
                return (decimal)this.mLines[L13C].Value;
            }
            set
            {
                this.mLines[L13C].Value = value;
            }
        }

        public decimal line13D
        {
            get
            {
                return (decimal)this.mLines[L13D].Value;
            }
            set
            {
                this.mLines[L13D].Value = value;
            }
        }

        /// <summary>
        /// Other gains or losses heading at 45; its columns occupy 46 to 49.
        /// </summary>
        public decimal line14
        {
            get
            {
                return (decimal)this.mLines[L14].Value;
            }
            set
            {
                this.mLines[L14].Value = value;
            }
        }

        public decimal line14A
        {
            get
            {
                return (decimal)this.mLines[L14A].Value;
            }
            set
            {
                this.mLines[L14A].Value = value;
            }
        }

        public decimal line14B
        {
            get
            {
                return (decimal)this.mLines[L14B].Value;
            }
            set
            {
                this.mLines[L14B].Value = value;
            }
        }

        public decimal line14C
        {
            get
            {
                return (decimal)this.mLines[L14C].Value;
            }
            set
            {
                this.mLines[L14C].Value = value;
            }
        }

        public decimal line14D
        {
            get
            {
                return (decimal)this.mLines[L14D].Value;
            }
            set
            {
                this.mLines[L14D].Value = value;
            }
        }

        /// <summary>
        /// IRA distributions heading at index 50, with columns 51 to 54.
        /// </summary>
        public decimal line15
        {
            get
            {
                return (decimal)this.mLines[L15].Value;
            }
            set
            {
                this.mLines[L15].Value = value;
            }
        }

        public decimal line15A
        {
            get
            {
                return (decimal)this.mLines[L15A].Value;
            }
            set
            {
                this.mLines[L15A].Value = value;
            }
        }

        public decimal line15B
        {
            get
            {
                return (decimal)this.mLines[L15B].Value;
            }
            set
            {
                this.mLines[L15B].Value = value;
            }
        }

        public decimal line15C
        {
            get
            {
                return (decimal)this.mLines[L15C].Value;
            }
            set
            {
                this.mLines[L15C].Value = value;
            }
        }

        public decimal line15D
        {
            get
            {
                return (decimal)this.mLines[L15D].Value;
            }
            set
            {
                this.mLines[L15D].Value = value;
            }
        }

        /// <summary>
        /// Heading of the 15b block at 55, directly after line15D's 54. Its columns line15bA to
        /// line15bD are 56 to 59.
        /// </summary>
        public decimal line15b
        {
            get
            {
                return (decimal)this.mLines[L15b].Value;
            }
            set
            {
                this.mLines[L15b].Value = value;
            }
        }

        public decimal line15bA
        {
            get
            {
                return (decimal)this.mLines[L15bA].Value;
            }
            set
            {
                this.mLines[L15bA].Value = value;
            }
        }

        public decimal line15bB
        {
            get
            {
                return (decimal)this.mLines[L15bB].Value;
            }
            set
            {
                this.mLines[L15bB].Value = value;
            }
        }

        public decimal line15bC
        {
            get
            {
                return (decimal)this.mLines[L15bC].Value;
            }
            set
            {
                this.mLines[L15bC].Value = value;
            }
        }

        public decimal line15bD
        {
            get
            {
                return (decimal)this.mLines[L15bD].Value;
            }
            set
            {
                this.mLines[L15bD].Value = value;
            }
        }

        /// <summary>
        /// Pensions and annuities heading at 60; columns A to D at 61 to 64.
        /// </summary>
        public decimal line16
        {
            get
            {
                return (decimal)this.mLines[L16].Value;
            }
            set
            {
                this.mLines[L16].Value = value;
            }
        }

        public decimal line16A
        {
            get
            {
                return (decimal)this.mLines[L16A].Value;
            }
            set
            {
                this.mLines[L16A].Value = value;
            }
        }

        public decimal line16B
        {
            get
            {
                return (decimal)this.mLines[L16B].Value;
            }
            set
            {
                this.mLines[L16B].Value = value;
            }
        }

        public decimal line16C
        {
            get
            {
                return (decimal)this.mLines[L16C].Value;
            }
            set
            {
                this.mLines[L16C].Value = value;
            }
        }

        public decimal line16D
        {
            get
            {
                return (decimal)this.mLines[L16D].Value;
            }
            set
            {
                this.mLines[L16D].Value = value;
            }
        }

        public decimal line16b
        {
            get
            {
                return (decimal)this.mLines[L16b].Value;
            }
            set
            {
                this.mLines[L16b].Value = value;
            }
        }

        public decimal line16bA
        {
            get
            {
                return (decimal)this.mLines[L16bA].Value;
            }
            set
            {
                this.mLines[L16bA].Value = value;
            }
        }

        public decimal line16bB
        {
            get
            {
                return (decimal)this.mLines[L16bB].Value;
            }
            set
            {
                this.mLines[L16bB].Value = value;
            }
        }

        public decimal line16bC
        {
            get
            {
                return (decimal)this.mLines[L16bC].Value;
            }
            set
            {
                this.mLines[L16bC].Value = value;
            }
        }

        public decimal line16bD
        {
            get
            {
                return (decimal)this.mLines[L16bD].Value;
            }
            set
            {
                this.mLines[L16bD].Value = value;
            }
        }

        /// <summary>
        /// Heading for rental real estate, royalties, partnerships, S corporations and trusts, at
        /// index 70. Its columns are 71 to 74.
        /// </summary>
        public decimal line17
        {
            get
            {
                return (decimal)this.mLines[L17].Value;
            }
            set
            {
                this.mLines[L17].Value = value;
            }
        }

        public decimal line17A
        {
            get
            {
                return (decimal)this.mLines[L17A].Value;
            }
            set
            {
                this.mLines[L17A].Value = value;
            }
        }

        public decimal line17B
        {
            get
            {
                return (decimal)this.mLines[L17B].Value;
            }
            set
            {
                this.mLines[L17B].Value = value;
            }
        }

        public decimal line17C
        {
            get
            {
                return (decimal)this.mLines[L17C].Value;
            }
            set
            {
                this.mLines[L17C].Value = value;
            }
        }

        public decimal line17D
        {
            get
            {
                return (decimal)this.mLines[L17D].Value;
            }
            set
            {
                this.mLines[L17D].Value = value;
            }
        }

        /// <summary>
        /// Farm income or loss heading at 75; negative values pass through the setter unchanged,
        /// and columns use 76 to 79.
        /// </summary>
        public decimal line18
        {
            get
            {
                return (decimal)this.mLines[L18].Value;
            }
            set
            {
                this.mLines[L18].Value = value;
            }
        }

        public decimal line18A
        {
            get
            {
                return (decimal)this.mLines[L18A].Value;
            }
            set
            {
                this.mLines[L18A].Value = value;
            }
        }

        public decimal line18B
        {
            get
            {
                return (decimal)this.mLines[L18B].Value;
            }
            set
            {
                this.mLines[L18B].Value = value;
            }
        }

        public decimal line18C
        {
            get
            {
                return (decimal)this.mLines[L18C].Value;
            }
            set
            {
                this.mLines[L18C].Value = value;
            }
        }

        public decimal line18D
        {
            get
            {
                return (decimal)this.mLines[L18D].Value;
            }
            set
            {
                this.mLines[L18D].Value = value;
            }
        }

        /// <summary>
        /// Unemployment compensation heading at 80; columns A to D occupy 81 to 84.
        /// </summary>
        public decimal line19
        {
            get
            {
                return (decimal)this.mLines[L19].Value;
            }
            set
            {
                this.mLines[L19].Value = value;
            }
        }

        public decimal line19A
        {
            get
            {
                return (decimal)this.mLines[L19A].Value;
            }
            set
            {
                this.mLines[L19A].Value = value;
            }
        }

        public decimal line19B
        {
            get
            {
                return (decimal)this.mLines[L19B].Value;
            }
            set
            {
                this.mLines[L19B].Value = value;
            }
        }

        public decimal line19C
        {
            get
            {
                return (decimal)this.mLines[L19C].Value;
            }
            set
            {
                this.mLines[L19C].Value = value;
            }
        }

        public decimal line19D
        {
            get
            {
                return (decimal)this.mLines[L19D].Value;
            }
            set
            {
                this.mLines[L19D].Value = value;
            }
        }

        /// <summary>
        /// Social security benefits heading at 85, with columns 86 to 89.
        /// </summary>
        public decimal line20
        {
            get
            {
                return (decimal)this.mLines[L20].Value;
            }
            set
            {
                this.mLines[L20].Value = value;
            }
        }

        public decimal line20A
        {
            get
            {
                return (decimal)this.mLines[L20A].Value;
            }
            set
            {
                this.mLines[L20A].Value = value;
            }
        }

        public decimal line20B
        {
            get
            {
                return (decimal)this.mLines[L20B].Value;
            }
            set
            {
                this.mLines[L20B].Value = value;
            }
        }

        public decimal line20C
        {
            get
            {
                return (decimal)this.mLines[L20C].Value;
            }
            set
            {
                this.mLines[L20C].Value = value;
            }
        }

        public decimal line20D
        {
            get
            {
                return (decimal)this.mLines[L20D].Value;
            }
            set
            {
                this.mLines[L20D].Value = value;
            }
        }

        /// <summary>
        /// Heading of the 20b block at 90, with columns 91 to 94. It is the last of the
        /// lowercase-suffix groups.
        /// </summary>
        public decimal line20b
        {
            get
            {
                return (decimal)this.mLines[L20b].Value;
            }
            set
            {
                this.mLines[L20b].Value = value;
            }
        }

        public decimal line20bA
        {
            get
            {
                return (decimal)this.mLines[L20bA].Value;
            }
            set
            {
                this.mLines[L20bA].Value = value;
            }
        }

        public decimal line20bB
        {
            get
            {
                return (decimal)this.mLines[L20bB].Value;
            }
            set
            {
                this.mLines[L20bB].Value = value;
            }
        }

        public decimal line20bC
        {
            get
            {
                return (decimal)this.mLines[L20bC].Value;
            }
            set
            {
                this.mLines[L20bC].Value = value;
            }
        }

        public decimal line20bD
        {
            get
            {
                return (decimal)this.mLines[L20bD].Value;
            }
            set
            {
                this.mLines[L20bD].Value = value;
            }
        }

        public decimal line21
        {
            get
            {
                return (decimal)this.mLines[L21].Value;
            }
            set
            {
                this.mLines[L21].Value = value;
            }
        }

        public decimal line21A
        {
            get
            {
                return (decimal)this.mLines[L21A].Value;
            }
            set
            {
                this.mLines[L21A].Value = value;
            }
        }

        public decimal line21B
        {
            get
            {
                return (decimal)this.mLines[L21B].Value;
            }
            set
            {
                this.mLines[L21B].Value = value;
            }
        }

        public decimal line21C
        {
            get
            {
                return (decimal)this.mLines[L21C].Value;
            }
            set
            {
                this.mLines[L21C].Value = value;
            }
        }

        public decimal line21D
        {
            get
            {
                return (decimal)this.mLines[L21D].Value;
            }
            set
            {
                this.mLines[L21D].Value = value;
            }
        }

        public decimal line22
        {
            get
            {
                return (decimal)this.mLines[L22].Value;
            }
            set
            {
                this.mLines[L22].Value = value;
            }
        }

        public decimal line22A
        {
            get
            {
                return (decimal)this.mLines[L22A].Value;
            }
            set
            {
                this.mLines[L22A].Value = value;
            }
        }

        public decimal line22B
        {
            get
            {
                return (decimal)this.mLines[L22B].Value;
            }
            set
            {
                this.mLines[L22B].Value = value;
            }
        }

        public decimal line22C
        {
            get
            {
                return (decimal)this.mLines[L22C].Value;
            }
            set
            {
                this.mLines[L22C].Value = value;
            }
        }

        public decimal line22D
        {
            get
            {
                return (decimal)this.mLines[L22D].Value;
            }
            set
            {
                this.mLines[L22D].Value = value;
            }
        }

        /// <summary>
        /// Educator expenses heading at 105, the first of the adjustment-deduction groups. Its
        /// columns are 106 to 109.
        /// </summary>
        public decimal line23
        {
            get
            {
                return (decimal)this.mLines[L23].Value;
            }
            set
            {
                this.mLines[L23].Value = value;
            }
        }

        public decimal line23A
        {
            get
            {
                return (decimal)this.mLines[L23A].Value;
            }
            set
            {
                this.mLines[L23A].Value = value;
            }
        }

        public decimal line23B
        {
            get
            {
                return (decimal)this.mLines[L23B].Value;
            }
            set
            {
                this.mLines[L23B].Value = value;
            }
        }

        public decimal line23C
        {
            get
            {
                return (decimal)this.mLines[L23C].Value;
            }
            set
            {
                this.mLines[L23C].Value = value;
            }
        }

        public decimal line23D
        {
            get
            {
                return (decimal)this.mLines[L23D].Value;
            }
            set
            {
                this.mLines[L23D].Value = value;
            }
        }

        /// <summary>
        /// Heading for certain business expenses of reservists, performing artists and fee-basis
        /// government officials, at 110. Columns run from 111 to 114.
        /// </summary>
        public decimal line24
        {
            get
            {
                return (decimal)this.mLines[L24].Value;
            }
            set
            {
                this.mLines[L24].Value = value;
            }
        }

        public decimal line24A
        {
            get
            {
                return (decimal)this.mLines[L24A].Value;
            }
            set
            {
                this.mLines[L24A].Value = value;
            }
        }

        public decimal line24B
        {
            get
            {
                return (decimal)this.mLines[L24B].Value;
            }
            set
            {
                this.mLines[L24B].Value = value;
            }
        }

        public decimal line24C
        {
            get
            {
                return (decimal)this.mLines[L24C].Value;
            }
            set
            {
                this.mLines[L24C].Value = value;
            }
        }

        public decimal line24D
        {
            get
            {
                return (decimal)this.mLines[L24D].Value;
            }
            set
            {
                this.mLines[L24D].Value = value;
            }
        }

        /// <summary>
        /// Health savings account deduction heading at 115; columns at 116 to 119.
        /// </summary>
        public decimal line25
        {
            get
            {
                return (decimal)this.mLines[L25].Value;
            }
            set
            {
                this.mLines[L25].Value = value;
            }
        }

        public decimal line25A
        {
            get
            {
                return (decimal)this.mLines[L25A].Value;
            }
            set
            {
                this.mLines[L25A].Value = value;
            }
        }

        public decimal line25B
        {
            get
            {
                return (decimal)this.mLines[L25B].Value;
            }
            set
            {
                this.mLines[L25B].Value = value;
            }
        }

        public decimal line25C
        {
            get
            {
                return (decimal)this.mLines[L25C].Value;
            }
            set
            {
                this.mLines[L25C].Value = value;
            }
        }

        public decimal line25D
        {
            get
            {
                return (decimal)this.mLines[L25D].Value;
            }
            set
            {
                this.mLines[L25D].Value = value;
            }
        }

        /// <summary>
        /// Moving expenses heading at 120, with columns 121 to 124.
        /// </summary>
        public decimal line26
        {
            get
            {
                return (decimal)this.mLines[L26].Value;
            }
            set
            {
                this.mLines[L26].Value = value;
            }
        }

        public decimal line26A
        {
            get
            {
                return (decimal)this.mLines[L26A].Value;
            }
            set
            {
                this.mLines[L26A].Value = value;
            }
        }

        public decimal line26B
        {
            get
            {
                return (decimal)this.mLines[L26B].Value;
            }
            set
            {
                this.mLines[L26B].Value = value;
            }
        }

        public decimal line26C
        {
            get
            {
                return (decimal)this.mLines[L26C].Value;
            }
            set
            {
                this.mLines[L26C].Value = value;
            }
        }

        public decimal line26D
        {
            get
            {
                return (decimal)this.mLines[L26D].Value;
            }
            set
            {
                this.mLines[L26D].Value = value;
            }
        }

        /// <summary>
        /// One-half of self-employment tax heading at 125; columns A to D at 126 to 129.
        /// </summary>
        public decimal line27
        {
            get
            {
                return (decimal)this.mLines[L27].Value;
            }
            set
            {
                this.mLines[L27].Value = value;
            }
        }

        public decimal line27A
        {
            get
            {
                return (decimal)this.mLines[L27A].Value;
            }
            set
            {
                this.mLines[L27A].Value = value;
            }
        }

        public decimal line27B
        {
            get
            {
                return (decimal)this.mLines[L27B].Value;
            }
            set
            {
                this.mLines[L27B].Value = value;
            }
        }

        public decimal line27C
        {
            get
            {
                return (decimal)this.mLines[L27C].Value;
            }
            set
            {
                this.mLines[L27C].Value = value;
            }
        }

        public decimal line27D
        {
            get
            {
                return (decimal)this.mLines[L27D].Value;
            }
            set
            {
                this.mLines[L27D].Value = value;
            }
        }

        /// <summary>
        /// Heading for self-employed SEP, SIMPLE and qualified plans at 130; columns at 131 to 134.
        /// </summary>
        public decimal line28
        {
            get
            {
                return (decimal)this.mLines[L28].Value;
            }
            set
            {
                this.mLines[L28].Value = value;
            }
        }

        public decimal line28A
        {
            get
            {
                return (decimal)this.mLines[L28A].Value;
            }
            set
            {
                this.mLines[L28A].Value = value;
            }
        }

        public decimal line28B
        {
            get
            {
                return (decimal)this.mLines[L28B].Value;
            }
            set
            {
                this.mLines[L28B].Value = value;
            }
        }

        public decimal line28C
        {
            get
            {
                return (decimal)this.mLines[L28C].Value;
            }
            set
            {
                this.mLines[L28C].Value = value;
            }
        }

        public decimal line28D
        {
            get
            {
                return (decimal)this.mLines[L28D].Value;
            }
            set
            {
                this.mLines[L28D].Value = value;
            }
        }

        /// <summary>
        /// Self-employed health insurance deduction heading at 135, with columns 136 to 139.
        /// </summary>
        public decimal line29
        {
            get
            {
                return (decimal)this.mLines[L29].Value;
            }
            set
            {
                this.mLines[L29].Value = value;
            }
        }

        public decimal line29A
        {
            get
            {
                return (decimal)this.mLines[L29A].Value;
            }
            set
            {
                this.mLines[L29A].Value = value;
            }
        }

        public decimal line29B
        {
            get
            {
                return (decimal)this.mLines[L29B].Value;
            }
            set
            {
                this.mLines[L29B].Value = value;
            }
        }

        public decimal line29C
        {
            get
            {
                return (decimal)this.mLines[L29C].Value;
            }
            set
            {
                this.mLines[L29C].Value = value;
            }
        }

        public decimal line29D
        {
            get
            {
                return (decimal)this.mLines[L29D].Value;
            }
            set
            {
                this.mLines[L29D].Value = value;
            }
        }

        /// <summary>
        /// Heading for the penalty on early withdrawal of savings at 140; columns at 141 to 144.
        /// </summary>
        public decimal line30
        {
            get
            {
                return (decimal)this.mLines[L30].Value;
            }
            set
            {
                this.mLines[L30].Value = value;
            }
        }

        public decimal line30A
        {
            get
            {
                return (decimal)this.mLines[L30A].Value;
            }
            set
            {
                this.mLines[L30A].Value = value;
            }
        }

        public decimal line30B
        {
            get
            {
                return (decimal)this.mLines[L30B].Value;
            }
            set
            {
                this.mLines[L30B].Value = value;
            }
        }

        public decimal line30C
        {
            get
            {
                return (decimal)this.mLines[L30C].Value;
            }
            set
            {
                this.mLines[L30C].Value = value;
            }
        }

        public decimal line30D
        {
            get
            {
                return (decimal)this.mLines[L30D].Value;
            }
            set
            {
                this.mLines[L30D].Value = value;
            }
        }

        /// <summary>
        /// Alimony paid heading at 145; columns A to D at 146 to 149.
        /// </summary>
        public decimal line31
        {
            get
            {
                return (decimal)this.mLines[L31].Value;
            }
            set
            {
                this.mLines[L31].Value = value;
            }
        }

        public decimal line31A
        {
            get
            {
                return (decimal)this.mLines[L31A].Value;
            }
            set
            {
                this.mLines[L31A].Value = value;
            }
        }

        public decimal line31B
        {
            get
            {
                return (decimal)this.mLines[L31B].Value;
            }
            set
            {
                this.mLines[L31B].Value = value;
            }
        }

        public decimal line31C
        {
            get
            {
                return (decimal)this.mLines[L31C].Value;
            }
            set
            {
                this.mLines[L31C].Value = value;
            }
        }

        public decimal line31D
        {
            get
            {
                return (decimal)this.mLines[L31D].Value;
            }
            set
            {
                this.mLines[L31D].Value = value;
            }
        }

        /// <summary>
        /// IRA deduction heading at 150, with columns 151 to 154.
        /// </summary>
        public decimal line32
        {
            get
            {
                return (decimal)this.mLines[L32].Value;
            }
            set
            {
                this.mLines[L32].Value = value;
            }
        }

        public decimal line32A
        {
            get
            {
                return (decimal)this.mLines[L32A].Value;
            }
            set
            {
                this.mLines[L32A].Value = value;
            }
        }

        public decimal line32B
        {
            get
            {
                return (decimal)this.mLines[L32B].Value;
            }
            set
            {
                this.mLines[L32B].Value = value;
            }
        }

        public decimal line32C
        {
            get
            {
                return (decimal)this.mLines[L32C].Value;
            }
            set
            {
                this.mLines[L32C].Value = value;
            }
        }

        public decimal line32D
        {
            get
            {
                return (decimal)this.mLines[L32D].Value;
            }
            set
            {
                this.mLines[L32D].Value = value;
            }
        }

        /// <summary>
        /// Student loan interest deduction heading at 155; columns at 156 to 159.
        /// </summary>
        public decimal line33
        {
            get
            {
                return (decimal)this.mLines[L33].Value;
            }
            set
            {
                this.mLines[L33].Value = value;
            }
        }

        public decimal line33A
        {
            get
            {
                return (decimal)this.mLines[L33A].Value;
            }
            set
            {
                this.mLines[L33A].Value = value;
            }
        }

        public decimal line33B
        {
            get
            {
                return (decimal)this.mLines[L33B].Value;
            }
            set
            {
                this.mLines[L33B].Value = value;
            }
        }

        public decimal line33C
        {
            get
            {
                return (decimal)this.mLines[L33C].Value;
            }
            set
            {
                this.mLines[L33C].Value = value;
            }
        }

        public decimal line33D
        {
            get
            {
                return (decimal)this.mLines[L33D].Value;
            }
            set
            {
                this.mLines[L33D].Value = value;
            }
        }

        /// <summary>
        /// Tuition and fees deduction heading at 160; columns A to D at 161 to 164.
        /// </summary>
        public decimal line34
        {
            get
            {
                return (decimal)this.mLines[L34].Value;
            }
            set
            {
                this.mLines[L34].Value = value;
            }
        }

        public decimal line34A
        {
            get
            {
                return (decimal)this.mLines[L34A].Value;
            }
            set
            {
                this.mLines[L34A].Value = value;
            }
        }

        public decimal line34B
        {
            get
            {
                return (decimal)this.mLines[L34B].Value;
            }
            set
            {
                this.mLines[L34B].Value = value;
            }
        }

        public decimal line34C
        {
            get
            {
                return (decimal)this.mLines[L34C].Value;
            }
            set
            {
                this.mLines[L34C].Value = value;
            }
        }

        public decimal line34D
        {
            get
            {
                return (decimal)this.mLines[L34D].Value;
            }
            set
            {
                this.mLines[L34D].Value = value;
            }
        }

        public decimal line35
        {
            get
            {
                return (decimal)this.mLines[L35].Value;
            }
            set
            {
                this.mLines[L35].Value = value;
            }
        }

        public decimal line35A
        {
            get
            {
                return (decimal)this.mLines[L35A].Value;
            }
            set
            {
                this.mLines[L35A].Value = value;
            }
        }

        public decimal line35B
        {
            get
            {
                return (decimal)this.mLines[L35B].Value;
            }
            set
            {
                this.mLines[L35B].Value = value;
            }
        }

        public decimal line35C
        {
            get
            {
                return (decimal)this.mLines[L35C].Value;
            }
            set
            {
                this.mLines[L35C].Value = value;
            }
        }

        public decimal line35D
        {
            get
            {
                return (decimal)this.mLines[L35D].Value;
            }
            set
            {
                this.mLines[L35D].Value = value;
            }
        }

        public decimal line36
        {
            get
            {
                return (decimal)this.mLines[L36].Value;
            }
            set
            {
                this.mLines[L36].Value = value;
            }
        }

        public decimal line36A
        {
            get
            {
                return (decimal)this.mLines[L36A].Value;
            }
            set
            {
                this.mLines[L36A].Value = value;
            }
        }

        public decimal line36B
        {
            get
            {
                return (decimal)this.mLines[L36B].Value;
            }
            set
            {
                this.mLines[L36B].Value = value;
            }
        }

        public decimal line36C
        {
            get
            {
                return (decimal)this.mLines[L36C].Value;
            }
            set
            {
                this.mLines[L36C].Value = value;
            }
        }

        /// <summary>
        /// Index 174, meant to hold the D-column sum of the thirteen deduction lines. Example: D
        /// cells of 250 for educator expenses and 3,750 for the IRA deduction would call for 4,000
        /// here, but only a caller's assignment puts it there.
        /// </summary>
        public decimal line36D
        {
            get
            {
                return (decimal)this.mLines[L36D].Value;
            }
            set
            {
                this.mLines[L36D].Value = value;
            }
        }

        public decimal line37
        {
            get
            {
                return (decimal)this.mLines[L37].Value;
            }
            set
            {
                this.mLines[L37].Value = value;
            }
        }

        public decimal line37A
        {
            get
            {
                return (decimal)this.mLines[L37A].Value;
            }
            set
            {
                this.mLines[L37A].Value = value;
            }
        }

        public decimal line37B
        {
            get
            {
                return (decimal)this.mLines[L37B].Value;
            }
            set
            {
                this.mLines[L37B].Value = value;
            }
        }

        public decimal line37C
        {
            get
            {
                return (decimal)this.mLines[L37C].Value;
            }
            set
            {
                this.mLines[L37C].Value = value;
            }
        }

        /// <summary>
        /// Index 179. Worked example: line22D of 50,000 and line36D of 4,000 give 46,000 for this
        /// cell by the worksheet's rule. This property neither computes nor checks that difference;
        /// it keeps what is assigned, even a negative result.
        /// </summary>
        public decimal line37D
        {
            get
            {
                return (decimal)this.mLines[L37D].Value;
            }
            set
            {
                this.mLines[L37D].Value = value;
            }
        }

        /// <summary>
        /// Federal itemized deductions heading at 180, the last group. Per its caption, it adds
        /// each taxpayer's federal Schedule A amounts, and the same figure also goes to Schedule CA
        /// (540).
        /// </summary>
        public decimal line38
        {
            get
            {
                return (decimal)this.mLines[L38].Value;
            }
            set
            {
                this.mLines[L38].Value = value;
            }
        }

        public decimal line38A
        {
            get
            {
                return (decimal)this.mLines[L38A].Value;
            }
            set
            {
                this.mLines[L38A].Value = value;
            }
        }

        public decimal line38B
        {
            get
            {
                return (decimal)this.mLines[L38B].Value;
            }
            set
            {
                this.mLines[L38B].Value = value;
            }
        }

        public decimal line38C
        {
            get
            {
                return (decimal)this.mLines[L38C].Value;
            }
            set
            {
                this.mLines[L38C].Value = value;
            }
        }

        /// <summary>
        /// Final cell, index 184, equal to LineCount minus one. Any constant above this value would
        /// index past the end of mLines and throw IndexOutOfRangeException on first access.
        /// </summary>
        public decimal line38D
        {
            get
            {
                return (decimal)this.mLines[L38D].Value;
            }
            set
            {
                this.mLines[L38D].Value = value;
            }
        }
    }
}
