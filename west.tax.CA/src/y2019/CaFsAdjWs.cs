/*
 * Holds the cells of a California filing status adjustments worksheet for tax year 2019 as one
 * flat array of 185 FormLine entries, one entry per cell. Each worksheet row from 7 to 38 takes
 * five slots in a row: the row cell itself, then columns A, B, C and D. The sub-rows 8a, 9a, 15b,
 * 16b and 20b count as rows too. The UInt16 constants give each slot's index, Descr gives its
 * label at the same index, and mLines pairs the two. The decimal properties read and write mLines
 * through those constants, and the CTaxForm overrides expose the array and the form's identity
 * strings. No method here derives one cell from another; every value is whatever a caller stored.
 */
using System;
using System.Linq;

namespace west.tax.state.ca.y2019 {
  /// <summary>
  /// Runtime serialization saves the instance field mLines, so FormLine must itself be serializable
  /// for a save to succeed. Static members such as Descr and the identity strings are not part of
  /// the serialized state. A restored object therefore takes them from the class as it is loaded.
  /// </summary>
  [Serializable]
  public class CaFsAdjWs : CTaxForm {
    /// <summary>
    /// Id returns this value, while the constructor passes the same text to CTaxForm as a literal.
    /// Changing one without the other leaves the two identifiers out of step.
    /// </summary>
    public static readonly string FormId = "CaFsAdjWs";
    /// <summary>
    /// Returned unchanged by the Type override.
    /// </summary>
    public static readonly string FormType = "worksheet";
    /// <summary>
    /// Returned unchanged by the Name override.
    /// </summary>
    public static readonly string FormName = "California Filing Status Adjustments Worksheet";

    /// <summary>
    /// Returned by Number, and held as text rather than as a number.
    /// </summary>
    public static readonly string FormNumber = "540";
    /// <summary>
    /// Returned as is by Description, and FormParent below by Parent; neither string is used
    /// anywhere else in this class.
    /// </summary>
    public static readonly string FormDescr = "";
    public static readonly string FormParent = "";
    /// <summary>
    /// Returned by Order. It is stored as a string, so any numeric ordering of forms has to parse
    /// it first.
    /// </summary>
    public static readonly string CollationOrder = "36";

    /// <summary>
    /// Each constant is an index into both mLines and Descr. Rows follow worksheet order, and each
    /// row owns five slots: base = 5 × its position counting from 0, then A = base+1, B = +2, C =
    /// +3, D = +4. Example: row 13 is the ninth row, position 8, so L13 = 40 and L13C = 43.
    /// Sub-rows count as rows in this scheme, which is why L9 is 15 and not 10. Array indexing
    /// accepts these ushort values through the implicit conversion to int.
    /// </summary>
    public static readonly UInt16 L7 = 0, L7A = 1, L7B = 2, L7C = 3, L7D = 4, L8 = 5,
    L8A = 6, L8B = 7, L8C = 8, L8D = 9, L8a = 10, L8aA = 11, L8aB = 12, L8aC = 13, L8aD = 14,
    L9 = 15, L9A = 16, L9B = 17, L9C = 18, L9D = 19, L9a = 20, L9aA = 21, L9aB = 22, L9aC = 23, L9aD = 24,
    L10 = 25, L10A = 26, L10B = 27, L10C = 28, L10D = 29, L11 = 30, L11A = 31, L11B = 32, L11C = 33,
    L11D = 34, L12 = 35, L12A = 36, L12B = 37, L12C = 38, L12D = 39, L13 = 40, L13A = 41, L13B = 42,
    L13C = 43, L13D = 44, L14 = 45, L14A = 46, L14B = 47, L14C = 48, L14D = 49, L15 = 50, L15A = 51,
    L15B = 52, L15C = 53, L15D = 54, L15b = 55, L15bA = 56, L15bB = 57, L15bC = 58, L15bD = 59, L16 = 60,
    L16A = 61, L16B = 62, L16C = 63, L16D = 64, L16b = 65, L16bA = 66, L16bB = 67, L16bC = 68, L16bD = 69,
    L17 = 70, L17A = 71, L17B = 72, L17C = 73, L17D = 74, L18 = 75, L18A = 76, L18B = 77, L18C = 78,
    L18D = 79, L19 = 80, L19A = 81, L19B = 82, L19C = 83, L19D = 84, L20 = 85, L20A = 86, L20B = 87,
    L20C = 88, L20D = 89, L20b = 90, L20bA = 91, L20bB = 92, L20bC = 93, L20bD = 94, L21 = 95, L21A = 96,
    L21B = 97, L21C = 98, L21D = 99, L22 = 100, L22A = 101, L22B = 102, L22C = 103, L22D = 104, L23 = 105,
    L23A = 106, L23B = 107, L23C = 108, L23D = 109, L24 = 110, L24A = 111, L24B = 112, L24C = 113,
    L24D = 114, L25 = 115, L25A = 116, L25B = 117, L25C = 118, L25D = 119, L26 = 120, L26A = 121,
    L26B = 122, L26C = 123, L26D = 124, L27 = 125, L27A = 126, L27B = 127, L27C = 128, L27D = 129,
    L28 = 130, L28A = 131, L28B = 132, L28C = 133, L28D = 134, L29 = 135, L29A = 136, L29B = 137,
    L29C = 138, L29D = 139, L30 = 140, L30A = 141, L30B = 142, L30C = 143, L30D = 144, L31 = 145,
    L31A = 146, L31B = 147, L31C = 148, L31D = 149, L32 = 150, L32A = 151, L32B = 152, L32C = 153,
    L32D = 154, L33 = 155, L33A = 156, L33B = 157, L33C = 158, L33D = 159, L34 = 160, L34A = 161,
    L34B = 162, L34C = 163, L34D = 164, L35 = 165, L35A = 166, L35B = 167, L35C = 168, L35D = 169,
    L36 = 170, L36A = 171, L36B = 172, L36C = 173, L36D = 174, L37 = 175, L37A = 176, L37B = 177,
    L37C = 178, L37D = 179, L38 = 180, L38A = 181, L38B = 182, L38C = 183, L38D = 184;

    /// <summary>
    /// Equals the number of constants, of Descr entries and of mLines entries: 37 rows × 5 = 185.
    /// The highest index, L38D = 184, is LineCount − 1. Adding or removing a row means changing all
    /// four lists together and shifting every later index by five.
    /// </summary>
    public const int LineCount = 185;

    /// <summary>
    /// Labels in the same order as the constants. Descr[L12] is the row caption, and Descr[L12A]
    /// through Descr[L12D] hold the four column captions that repeat for every row. The trailing
    /// comments tag which slot each string fills, and the five sub-rows have empty captions. Each
    /// FormLine receives its string when mLines is built, so assigning a new element here later
    /// does not relabel an instance that already exists.
    /// </summary>
    public static string[] Descr = new string[] {
      "Wages, salaries, tips, etc...", /*7*/ "Taxpayer One", /*7A*/ "Taxpayer Two", /*7B*/ "Adjustments", /*7C*/ "Adjusted Federal Amounts", /*7D*/
      "Taxable interest", /*8*/ "Taxpayer One", /*8A*/ "Taxpayer Two", /*8B*/ "Adjustments", /*8C*/ "Adjusted Federal Amounts", /*8D*/
      "", /*8a*/ "Taxpayer One", /*8aA*/ "Taxpayer Two", /*8aB*/ "Adjustments", /*8aC*/ "Adjusted Federal Amounts", /*8aD*/
      "Ordinary dividends.", /*9*/ "Taxpayer One", /*9A*/ "Taxpayer Two", /*9B*/ "Adjustments", /*9C*/ "Adjusted Federal Amounts", /*9D*/
      "", /*9a*/ "Taxpayer One", /*9aA*/ "Taxpayer Two", /*9aB*/ "Adjustments", /*9aC*/ "Adjusted Federal Amounts", /*9aD*/
      "Taxable refunds, credits, offsets of state and local income taxes", /*10*/ "Taxpayer One", /*10A*/ "Taxpayer Two", /*10B*/ "Adjustments", /*10C*/ "Adjusted Federal Amounts", /*10D*/
      "Alimony received", /*11*/ "Taxpayer One", /*11A*/ "Taxpayer Two", /*11B*/ "Adjustments", /*11C*/ "Adjusted Federal Amounts", /*11D*/
      "Business income or (loss)", /*12*/ "Taxpayer One", /*12A*/ "Taxpayer Two", /*12B*/ "Adjustments", /*12C*/ "Adjusted Federal Amounts", /*12D*/
      "Capital gain or (loss)", /*13*/ "Taxpayer One", /*13A*/ "Taxpayer Two", /*13B*/ "Adjustments", /*13C*/ "Adjusted Federal Amounts", /*13D*/
      "Other gains or (losses)", /*14*/ "Taxpayer One", /*14A*/ "Taxpayer Two", /*14B*/ "Adjustments", /*14C*/ "Adjusted Federal Amounts", /*14D*/
      "IRA distributions.", /*15*/ "Taxpayer One", /*15A*/ "Taxpayer Two", /*15B*/ "Adjustments", /*15C*/ "Adjusted Federal Amounts", /*15D*/
      "", /*15b*/ "Taxpayer One", /*15bA*/ "Taxpayer Two", /*15bB*/ "Adjustments", /*15bC*/ "Adjusted Federal Amounts", /*15bD*/
      "Pensions and annuities.", /*16*/ "Taxpayer One", /*16A*/ "Taxpayer Two", /*16B*/ "Adjustments", /*16C*/ "Adjusted Federal Amounts", /*16D*/
      "", /*16b*/ "Taxpayer One", /*16bA*/ "Taxpayer Two", /*16bB*/ "Adjustments", /*16bC*/ "Adjusted Federal Amounts", /*16bD*/
      "Rental real estate, royalties, partnerships, S corporations, trusts, etc", /*17*/ "Taxpayer One", /*17A*/ "Taxpayer Two", /*17B*/ "Adjustments", /*17C*/ "Adjusted Federal Amounts", /*17D*/
      "Farm income or (loss)", /*18*/ "Taxpayer One", /*18A*/ "Taxpayer Two", /*18B*/ "Adjustments", /*18C*/ "Adjusted Federal Amounts", /*18D*/
      "Unemployment compensation", /*19*/ "Taxpayer One", /*19A*/ "Taxpayer Two", /*19B*/ "Adjustments", /*19C*/ "Adjusted Federal Amounts", /*19D*/
      "Social security benefits.", /*20*/ "Taxpayer One", /*20A*/ "Taxpayer Two", /*20B*/ "Adjustments", /*20C*/ "Adjusted Federal Amounts", /*20D*/
      "", /*20b*/ "Taxpayer One", /*20bA*/ "Taxpayer Two", /*20bB*/ "Adjustments", /*20bC*/ "Adjusted Federal Amounts", /*20bD*/
      "Other income", /*21*/ "Taxpayer One", /*21A*/ "Taxpayer Two", /*21B*/ "Adjustments", /*21C*/ "Adjusted Federal Amounts", /*21D*/
      "Total. Combine line 7 through line 21 in column D.", /*22*/ "Taxpayer One", /*22A*/ "Taxpayer Two", /*22B*/ "Adjustments", /*22C*/ "Adjusted Federal Amounts", /*22D*/
      "Educator expenses. CAUTION: See instructions", /*23*/ "Taxpayer One", /*23A*/ "Taxpayer Two", /*23B*/ "Adjustments", /*23C*/ "Adjusted Federal Amounts", /*23D*/
      "Certain business expenses of reservists, performing artists, and fee-basis government officials", /*24*/ "Taxpayer One", /*24A*/ "Taxpayer Two", /*24B*/ "Adjustments", /*24C*/ "Adjusted Federal Amounts", /*24D*/
      "Health savings account deduction", /*25*/ "Taxpayer One", /*25A*/ "Taxpayer Two", /*25B*/ "Adjustments", /*25C*/ "Adjusted Federal Amounts", /*25D*/
      "Moving expenses", /*26*/ "Taxpayer One", /*26A*/ "Taxpayer Two", /*26B*/ "Adjustments", /*26C*/ "Adjusted Federal Amounts", /*26D*/
      "One-half of self-employment tax", /*27*/ "Taxpayer One", /*27A*/ "Taxpayer Two", /*27B*/ "Adjustments", /*27C*/ "Adjusted Federal Amounts", /*27D*/
      "Self-employed SEP, SIMPLE, and qualified plans", /*28*/ "Taxpayer One", /*28A*/ "Taxpayer Two", /*28B*/ "Adjustments", /*28C*/ "Adjusted Federal Amounts", /*28D*/
      "Self-employed health insurance deduction", /*29*/ "Taxpayer One", /*29A*/ "Taxpayer Two", /*29B*/ "Adjustments", /*29C*/ "Adjusted Federal Amounts", /*29D*/
      "Penalty on early withdrawal of savings", /*30*/ "Taxpayer One", /*30A*/ "Taxpayer Two", /*30B*/ "Adjustments", /*30C*/ "Adjusted Federal Amounts", /*30D*/
      "Alimony paid", /*31*/ "Taxpayer One", /*31A*/ "Taxpayer Two", /*31B*/ "Adjustments", /*31C*/ "Adjusted Federal Amounts", /*31D*/
      "IRA deduction", /*32*/ "Taxpayer One", /*32A*/ "Taxpayer Two", /*32B*/ "Adjustments", /*32C*/ "Adjusted Federal Amounts", /*32D*/
      "Student loan interest deduction", /*33*/ "Taxpayer One", /*33A*/ "Taxpayer Two", /*33B*/ "Adjustments", /*33C*/ "Adjusted Federal Amounts", /*33D*/
      "Tuition and fees deduction. CAUTION: See instructions", /*34*/ "Taxpayer One", /*34A*/ "Taxpayer Two", /*34B*/ "Adjustments", /*34C*/ "Adjusted Federal Amounts", /*34D*/
      "Domestic production activities deduction", /*35*/ "Taxpayer One", /*35A*/ "Taxpayer Two", /*35B*/ "Adjustments", /*35C*/ "Adjusted Federal Amounts", /*35D*/
      "Add line 23 through line 35 in column D", /*36*/ "Taxpayer One", /*36A*/ "Taxpayer Two", /*36B*/ "Adjustments", /*36C*/ "Adjusted Federal Amounts", /*36D*/
      "Total. Subtract line 36 from line 22 in column D. Enter the amount here and on Form 540, 540A, or 540NR (Long and Short), line 13", /*37*/ "Taxpayer One", /*37A*/ "Taxpayer Two", /*37B*/ "Adjustments", /*37C*/ "Adjusted Federal Amounts", /*37D*/
      "Federal itemized deductions. Add the amounts on each taxpayer's federal Schedule A (Form 1040), lines 4, 9, 15, 19, 20, 27, and 28. Enter the amount here and on line 38, Schedule CA (540)", /*38*/ "Taxpayer One", /*38A*/ "Taxpayer Two", /*38B*/ "Adjustments", /*38C*/ "Adjusted Federal Amounts", /*38D*/
    };

    /// <summary>
    /// Passes the form id text and the tax year 2019 to CTaxForm. C# runs instance field
    /// initializers before the base constructor, so mLines already holds its 185 zero-valued lines
    /// when CTaxForm's constructor runs. The overridden Lines therefore returns the filled array
    /// even if the base constructor reads it.
    /// </summary>
    public CaFsAdjWs()
      : base("CaFsAdjWs",2019) { }

    /// <summary>
    /// Every cell property has this shape: the getter casts the stored Value to decimal, and the
    /// setter writes into the same FormLine, found by the matching constant. There is no copy in
    /// between, so a change made through Lines is seen here, and a change made here is seen through
    /// Lines.
    /// </summary>
    public decimal line7 { get { return (decimal)mLines[L7].Value; } set { mLines[L7].Value = value; } }
    /// <summary>
    /// For row 7 the columns A to D sit at indexes 1 to 4, so line7A reads mLines[1]. Its label,
    /// Descr[1], is the "Taxpayer One" column caption.
    /// </summary>
    public decimal line7A { get { return (decimal)mLines[L7A].Value; } set { mLines[L7A].Value = value; } }
    public decimal line7B { get { return (decimal)mLines[L7B].Value; } set { mLines[L7B].Value = value; } }
    /// <summary>
    /// Column C of row 7, index 3, whose label is the "Adjustments" column caption.
    /// </summary>
    public decimal line7C { get { return (decimal)mLines[L7C].Value; } set { mLines[L7C].Value = value; } }
    /// <summary>
    /// Stored, not computed: nothing in this class adds 7A, 7B and 7C into 7D. It holds whatever a
    /// caller last wrote, or 0 from the initializer.
    /// </summary>
    public decimal line7D { get { return (decimal)mLines[L7D].Value; } set { mLines[L7D].Value = value; } }
    /// <summary>
    /// Row 8 starts at index 5. The property without a suffix is the row-level cell, which carries
    /// the row caption from Descr.
    /// </summary>
    public decimal line8 { get { return (decimal)mLines[L8].Value; } set { mLines[L8].Value = value; } }
    public decimal line8A { get { return (decimal)mLines[L8A].Value; } set { mLines[L8A].Value = value; } }
    public decimal line8B { get { return (decimal)mLines[L8B].Value; } set { mLines[L8B].Value = value; } }
    public decimal line8C { get { return (decimal)mLines[L8C].Value; } set { mLines[L8C].Value = value; } }
    public decimal line8D { get { return (decimal)mLines[L8D].Value; } set { mLines[L8D].Value = value; } }
    /// <summary>
    /// C# names are case-sensitive, so line8a (index 10, the sub-row) and line8A (index 6, column A
    /// of row 8) are different cells. Using one for the other reads the wrong slot with no error.
    /// </summary>
    public decimal line8a { get { return (decimal)mLines[L8a].Value; } set { mLines[L8a].Value = value; } }
    public decimal line8aA { get { return (decimal)mLines[L8aA].Value; } set { mLines[L8aA].Value = value; } }
    public decimal line8aB { get { return (decimal)mLines[L8aB].Value; } set { mLines[L8aB].Value = value; } }
    public decimal line8aC { get { return (decimal)mLines[L8aC].Value; } set { mLines[L8aC].Value = value; } }
    public decimal line8aD { get { return (decimal)mLines[L8aD].Value; } set { mLines[L8aD].Value = value; } }
    /// <summary>
    /// Because sub-row 8a sits between rows 8 and 9, row 9 starts at 15 rather than 10, and every
    /// later row is shifted by five as well.
    /// </summary>
    public decimal line9 { get { return (decimal)mLines[L9].Value; } set { mLines[L9].Value = value; } }
    public decimal line9A { get { return (decimal)mLines[L9A].Value; } set { mLines[L9A].Value = value; } }
    public decimal line9B { get { return (decimal)mLines[L9B].Value; } set { mLines[L9B].Value = value; } }
    public decimal line9C { get { return (decimal)mLines[L9C].Value; } set { mLines[L9C].Value = value; } }
    public decimal line9D { get { return (decimal)mLines[L9D].Value; } set { mLines[L9D].Value = value; } }
    /// <summary>
    /// Sub-row 9a takes index 20 and has an empty caption in Descr[20]. It still has its own four
    /// column cells, 21 to 24.
    /// </summary>
    public decimal line9a { get { return (decimal)mLines[L9a].Value; } set { mLines[L9a].Value = value; } }
    public decimal line9aA { get { return (decimal)mLines[L9aA].Value; } set { mLines[L9aA].Value = value; } }
    public decimal line9aB { get { return (decimal)mLines[L9aB].Value; } set { mLines[L9aB].Value = value; } }
    public decimal line9aC { get { return (decimal)mLines[L9aC].Value; } set { mLines[L9aC].Value = value; } }
    public decimal line9aD { get { return (decimal)mLines[L9aD].Value; } set { mLines[L9aD].Value = value; } }

    /// <summary>
    /// Row 10 is at position 5, so line10 is mLines[25] and line10D is mLines[29].
    /// </summary>
    public decimal line10 { get { return (decimal)mLines[L10].Value; } set { mLines[L10].Value = value; } }
    public decimal line10A { get { return (decimal)mLines[L10A].Value; } set { mLines[L10A].Value = value; } }
    public decimal line10B { get { return (decimal)mLines[L10B].Value; } set { mLines[L10B].Value = value; } }
    public decimal line10C { get { return (decimal)mLines[L10C].Value; } set { mLines[L10C].Value = value; } }
    public decimal line10D { get { return (decimal)mLines[L10D].Value; } set { mLines[L10D].Value = value; } }
    /// <summary>
    /// Row 11 starts at 30: 6 × 5.
    /// </summary>
    public decimal line11 { get { return (decimal)mLines[L11].Value; } set { mLines[L11].Value = value; } }
    public decimal line11A { get { return (decimal)mLines[L11A].Value; } set { mLines[L11A].Value = value; } }
    public decimal line11B { get { return (decimal)mLines[L11B].Value; } set { mLines[L11B].Value = value; } }
    /// <summary>
    /// Index 33 = 30 + 3, the "Adjustments" column of row 11.
    /// </summary>
    public decimal line11C { get { return (decimal)mLines[L11C].Value; } set { mLines[L11C].Value = value; } }

    public decimal line11D { get { return (decimal)mLines[L11D].Value; } set { mLines[L11D].Value = value; } }
    /// <summary>
    /// Row 12 starts at 35.
    /// </summary>
    public decimal line12 { get { return (decimal)mLines[L12].Value; } set { mLines[L12].Value = value; } }
    public decimal line12A { get { return (decimal)mLines[L12A].Value; } set { mLines[L12A].Value = value; } }
    public decimal line12B { get { return (decimal)mLines[L12B].Value; } set { mLines[L12B].Value = value; } }
    public decimal line12C { get { return (decimal)mLines[L12C].Value; } set { mLines[L12C].Value = value; } }
    public decimal line12D { get { return (decimal)mLines[L12D].Value; } set { mLines[L12D].Value = value; } }
    public decimal line13 { get { return (decimal)mLines[L13].Value; } set { mLines[L13].Value = value; } }
    public decimal line13A { get { return (decimal)mLines[L13A].Value; } set { mLines[L13A].Value = value; } }
    public decimal line13B { get { return (decimal)mLines[L13B].Value; } set { mLines[L13B].Value = value; } }
    public decimal line13C { get { return (decimal)mLines[L13C].Value; } set { mLines[L13C].Value = value; } }
    /// <summary>
    /// Index 44 = 40 + 4, the last cell of row 13. The next index, 45, begins row 14.
    /// </summary>
    public decimal line13D { get { return (decimal)mLines[L13D].Value; } set { mLines[L13D].Value = value; } }
    public decimal line14 { get { return (decimal)mLines[L14].Value; } set { mLines[L14].Value = value; } }
    public decimal line14A { get { return (decimal)mLines[L14A].Value; } set { mLines[L14A].Value = value; } }
    public decimal line14B { get { return (decimal)mLines[L14B].Value; } set { mLines[L14B].Value = value; } }
    public decimal line14C { get { return (decimal)mLines[L14C].Value; } set { mLines[L14C].Value = value; } }
    public decimal line14D { get { return (decimal)mLines[L14D].Value; } set { mLines[L14D].Value = value; } }

    /// <summary>
    /// Row 15 starts at 50. It is followed by sub-row 15b at 55 before row 16.
    /// </summary>
    public decimal line15 { get { return (decimal)mLines[L15].Value; } set { mLines[L15].Value = value; } }
    public decimal line15A { get { return (decimal)mLines[L15A].Value; } set { mLines[L15A].Value = value; } }
    public decimal line15B { get { return (decimal)mLines[L15B].Value; } set { mLines[L15B].Value = value; } }
    public decimal line15C { get { return (decimal)mLines[L15C].Value; } set { mLines[L15C].Value = value; } }
    public decimal line15D { get { return (decimal)mLines[L15D].Value; } set { mLines[L15D].Value = value; } }
    /// <summary>
    /// Index 55, the second of the five empty-caption sub-rows. Like the others, it is a full
    /// five-slot row.
    /// </summary>
    public decimal line15b { get { return (decimal)mLines[L15b].Value; } set { mLines[L15b].Value = value; } }
    public decimal line15bA { get { return (decimal)mLines[L15bA].Value; } set { mLines[L15bA].Value = value; } }
    public decimal line15bB { get { return (decimal)mLines[L15bB].Value; } set { mLines[L15bB].Value = value; } }
    public decimal line15bC { get { return (decimal)mLines[L15bC].Value; } set { mLines[L15bC].Value = value; } }
    public decimal line15bD { get { return (decimal)mLines[L15bD].Value; } set { mLines[L15bD].Value = value; } }
    /// <summary>
    /// Row 16 starts at 60, after both 15 and 15b.
    /// </summary>
    public decimal line16 { get { return (decimal)mLines[L16].Value; } set { mLines[L16].Value = value; } }
    public decimal line16A { get { return (decimal)mLines[L16A].Value; } set { mLines[L16A].Value = value; } }
    public decimal line16B { get { return (decimal)mLines[L16B].Value; } set { mLines[L16B].Value = value; } }
    public decimal line16C { get { return (decimal)mLines[L16C].Value; } set { mLines[L16C].Value = value; } }
    public decimal line16D { get { return (decimal)mLines[L16D].Value; } set { mLines[L16D].Value = value; } }
    /// <summary>
    /// Sub-row 16b at 65. The two sub-rows in a row pair push row 17 to 70.
    /// </summary>
    public decimal line16b { get { return (decimal)mLines[L16b].Value; } set { mLines[L16b].Value = value; } }
    public decimal line16bA { get { return (decimal)mLines[L16bA].Value; } set { mLines[L16bA].Value = value; } }
    public decimal line16bB { get { return (decimal)mLines[L16bB].Value; } set { mLines[L16bB].Value = value; } }

    public decimal line16bC { get { return (decimal)mLines[L16bC].Value; } set { mLines[L16bC].Value = value; } }
    public decimal line16bD { get { return (decimal)mLines[L16bD].Value; } set { mLines[L16bD].Value = value; } }
    /// <summary>
    /// Row 17 starts at 70: position 14 × 5.
    /// </summary>
    public decimal line17 { get { return (decimal)mLines[L17].Value; } set { mLines[L17].Value = value; } }
    public decimal line17A { get { return (decimal)mLines[L17A].Value; } set { mLines[L17A].Value = value; } }
    public decimal line17B { get { return (decimal)mLines[L17B].Value; } set { mLines[L17B].Value = value; } }
    public decimal line17C { get { return (decimal)mLines[L17C].Value; } set { mLines[L17C].Value = value; } }
    public decimal line17D { get { return (decimal)mLines[L17D].Value; } set { mLines[L17D].Value = value; } }
    /// <summary>
    /// Row 18 starts at 75.
    /// </summary>
    public decimal line18 { get { return (decimal)mLines[L18].Value; } set { mLines[L18].Value = value; } }
    public decimal line18A { get { return (decimal)mLines[L18A].Value; } set { mLines[L18A].Value = value; } }
    public decimal line18B { get { return (decimal)mLines[L18B].Value; } set { mLines[L18B].Value = value; } }
    public decimal line18C { get { return (decimal)mLines[L18C].Value; } set { mLines[L18C].Value = value; } }
    public decimal line18D { get { return (decimal)mLines[L18D].Value; } set { mLines[L18D].Value = value; } }
    /// <summary>
    /// Row 19 starts at 80.
    /// </summary>
    public decimal line19 { get { return (decimal)mLines[L19].Value; } set { mLines[L19].Value = value; } }
    public decimal line19A { get { return (decimal)mLines[L19A].Value; } set { mLines[L19A].Value = value; } }
    public decimal line19B { get { return (decimal)mLines[L19B].Value; } set { mLines[L19B].Value = value; } }
    public decimal line19C { get { return (decimal)mLines[L19C].Value; } set { mLines[L19C].Value = value; } }
    public decimal line19D { get { return (decimal)mLines[L19D].Value; } set { mLines[L19D].Value = value; } }

    /// <summary>
    /// Row 20 starts at 85, with sub-row 20b following at 90.
    /// </summary>
    public decimal line20 { get { return (decimal)mLines[L20].Value; } set { mLines[L20].Value = value; } }
    public decimal line20A { get { return (decimal)mLines[L20A].Value; } set { mLines[L20A].Value = value; } }
    public decimal line20B { get { return (decimal)mLines[L20B].Value; } set { mLines[L20B].Value = value; } }
    public decimal line20C { get { return (decimal)mLines[L20C].Value; } set { mLines[L20C].Value = value; } }
    public decimal line20D { get { return (decimal)mLines[L20D].Value; } set { mLines[L20D].Value = value; } }
    /// <summary>
    /// Index 90, the last of the sub-rows. From here on every row number maps directly to a
    /// five-slot block.
    /// </summary>
    public decimal line20b { get { return (decimal)mLines[L20b].Value; } set { mLines[L20b].Value = value; } }
    public decimal line20bA { get { return (decimal)mLines[L20bA].Value; } set { mLines[L20bA].Value = value; } }
    public decimal line20bB { get { return (decimal)mLines[L20bB].Value; } set { mLines[L20bB].Value = value; } }
    public decimal line20bC { get { return (decimal)mLines[L20bC].Value; } set { mLines[L20bC].Value = value; } }
    public decimal line20bD { get { return (decimal)mLines[L20bD].Value; } set { mLines[L20bD].Value = value; } }
    /// <summary>
    /// Row 21 starts at 95. It is the last income row before the total in row 22.
    /// </summary>
    public decimal line21 { get { return (decimal)mLines[L21].Value; } set { mLines[L21].Value = value; } }
    public decimal line21A { get { return (decimal)mLines[L21A].Value; } set { mLines[L21A].Value = value; } }

    public decimal line21B { get { return (decimal)mLines[L21B].Value; } set { mLines[L21B].Value = value; } }
    public decimal line21C { get { return (decimal)mLines[L21C].Value; } set { mLines[L21C].Value = value; } }
    public decimal line21D { get { return (decimal)mLines[L21D].Value; } set { mLines[L21D].Value = value; } }
    /// <summary>
    /// The caption of row 22 asks for rows 7 through 21 to be combined in column D. This class
    /// never sums them into line22D, which reads 0 until a caller writes it.
    /// </summary>
    public decimal line22 { get { return (decimal)mLines[L22].Value; } set { mLines[L22].Value = value; } }
    public decimal line22A { get { return (decimal)mLines[L22A].Value; } set { mLines[L22A].Value = value; } }
    public decimal line22B { get { return (decimal)mLines[L22B].Value; } set { mLines[L22B].Value = value; } }
    public decimal line22C { get { return (decimal)mLines[L22C].Value; } set { mLines[L22C].Value = value; } }
    /// <summary>
    /// Index 104 = 100 + 4.
    /// </summary>
    public decimal line22D { get { return (decimal)mLines[L22D].Value; } set { mLines[L22D].Value = value; } }
    /// <summary>
    /// Row 23 starts at 105. It is the first of the rows whose column D values row 36's caption
    /// adds up.
    /// </summary>
    public decimal line23 { get { return (decimal)mLines[L23].Value; } set { mLines[L23].Value = value; } }
    public decimal line23A { get { return (decimal)mLines[L23A].Value; } set { mLines[L23A].Value = value; } }
    public decimal line23B { get { return (decimal)mLines[L23B].Value; } set { mLines[L23B].Value = value; } }
    public decimal line23C { get { return (decimal)mLines[L23C].Value; } set { mLines[L23C].Value = value; } }
    public decimal line23D { get { return (decimal)mLines[L23D].Value; } set { mLines[L23D].Value = value; } }

    /// <summary>
    /// Row 24 starts at 110.
    /// </summary>
    public decimal line24 { get { return (decimal)mLines[L24].Value; } set { mLines[L24].Value = value; } }
    public decimal line24A { get { return (decimal)mLines[L24A].Value; } set { mLines[L24A].Value = value; } }
    public decimal line24B { get { return (decimal)mLines[L24B].Value; } set { mLines[L24B].Value = value; } }
    public decimal line24C { get { return (decimal)mLines[L24C].Value; } set { mLines[L24C].Value = value; } }
    public decimal line24D { get { return (decimal)mLines[L24D].Value; } set { mLines[L24D].Value = value; } }
    public decimal line25 { get { return (decimal)mLines[L25].Value; } set { mLines[L25].Value = value; } }
    public decimal line25A { get { return (decimal)mLines[L25A].Value; } set { mLines[L25A].Value = value; } }
    public decimal line25B { get { return (decimal)mLines[L25B].Value; } set { mLines[L25B].Value = value; } }
    public decimal line25C { get { return (decimal)mLines[L25C].Value; } set { mLines[L25C].Value = value; } }
    public decimal line25D { get { return (decimal)mLines[L25D].Value; } set { mLines[L25D].Value = value; } }
    /// <summary>
    /// Row 26 starts at 120.
    /// </summary>
    public decimal line26 { get { return (decimal)mLines[L26].Value; } set { mLines[L26].Value = value; } }
    public decimal line26A { get { return (decimal)mLines[L26A].Value; } set { mLines[L26A].Value = value; } }

    public decimal line26B { get { return (decimal)mLines[L26B].Value; } set { mLines[L26B].Value = value; } }
    public decimal line26C { get { return (decimal)mLines[L26C].Value; } set { mLines[L26C].Value = value; } }
    public decimal line26D { get { return (decimal)mLines[L26D].Value; } set { mLines[L26D].Value = value; } }
    public decimal line27 { get { return (decimal)mLines[L27].Value; } set { mLines[L27].Value = value; } }
    public decimal line27A { get { return (decimal)mLines[L27A].Value; } set { mLines[L27A].Value = value; } }
    public decimal line27B { get { return (decimal)mLines[L27B].Value; } set { mLines[L27B].Value = value; } }
    public decimal line27C { get { return (decimal)mLines[L27C].Value; } set { mLines[L27C].Value = value; } }
    public decimal line27D { get { return (decimal)mLines[L27D].Value; } set { mLines[L27D].Value = value; } }
    /// <summary>
    /// Row 28 starts at 130.
    /// </summary>
    public decimal line28 { get { return (decimal)mLines[L28].Value; } set { mLines[L28].Value = value; } }
    public decimal line28A { get { return (decimal)mLines[L28A].Value; } set { mLines[L28A].Value = value; } }
    public decimal line28B { get { return (decimal)mLines[L28B].Value; } set { mLines[L28B].Value = value; } }
    public decimal line28C { get { return (decimal)mLines[L28C].Value; } set { mLines[L28C].Value = value; } }
    public decimal line28D { get { return (decimal)mLines[L28D].Value; } set { mLines[L28D].Value = value; } }

    public decimal line29 { get { return (decimal)mLines[L29].Value; } set { mLines[L29].Value = value; } }
    public decimal line29A { get { return (decimal)mLines[L29A].Value; } set { mLines[L29A].Value = value; } }
    public decimal line29B { get { return (decimal)mLines[L29B].Value; } set { mLines[L29B].Value = value; } }
    public decimal line29C { get { return (decimal)mLines[L29C].Value; } set { mLines[L29C].Value = value; } }
    public decimal line29D { get { return (decimal)mLines[L29D].Value; } set { mLines[L29D].Value = value; } }
    /// <summary>
    /// Row 30 starts at 140.
    /// </summary>
    public decimal line30 { get { return (decimal)mLines[L30].Value; } set { mLines[L30].Value = value; } }
    public decimal line30A { get { return (decimal)mLines[L30A].Value; } set { mLines[L30A].Value = value; } }
    public decimal line30B { get { return (decimal)mLines[L30B].Value; } set { mLines[L30B].Value = value; } }
    public decimal line30C { get { return (decimal)mLines[L30C].Value; } set { mLines[L30C].Value = value; } }
    public decimal line30D { get { return (decimal)mLines[L30D].Value; } set { mLines[L30D].Value = value; } }
    public decimal line31 { get { return (decimal)mLines[L31].Value; } set { mLines[L31].Value = value; } }
    public decimal line31A { get { return (decimal)mLines[L31A].Value; } set { mLines[L31A].Value = value; } }

    public decimal line31B { get { return (decimal)mLines[L31B].Value; } set { mLines[L31B].Value = value; } }
    public decimal line31C { get { return (decimal)mLines[L31C].Value; } set { mLines[L31C].Value = value; } }
    public decimal line31D { get { return (decimal)mLines[L31D].Value; } set { mLines[L31D].Value = value; } }
    /// <summary>
    /// Row 32 starts at 150.
    /// </summary>
    public decimal line32 { get { return (decimal)mLines[L32].Value; } set { mLines[L32].Value = value; } }
    public decimal line32A { get { return (decimal)mLines[L32A].Value; } set { mLines[L32A].Value = value; } }
    public decimal line32B { get { return (decimal)mLines[L32B].Value; } set { mLines[L32B].Value = value; } }
    public decimal line32C { get { return (decimal)mLines[L32C].Value; } set { mLines[L32C].Value = value; } }
    public decimal line32D { get { return (decimal)mLines[L32D].Value; } set { mLines[L32D].Value = value; } }
    public decimal line33 { get { return (decimal)mLines[L33].Value; } set { mLines[L33].Value = value; } }
    public decimal line33A { get { return (decimal)mLines[L33A].Value; } set { mLines[L33A].Value = value; } }
    public decimal line33B { get { return (decimal)mLines[L33B].Value; } set { mLines[L33B].Value = value; } }
    public decimal line33C { get { return (decimal)mLines[L33C].Value; } set { mLines[L33C].Value = value; } }
    public decimal line33D { get { return (decimal)mLines[L33D].Value; } set { mLines[L33D].Value = value; } }

    /// <summary>
    /// Row 34 starts at 160.
    /// </summary>
    public decimal line34 { get { return (decimal)mLines[L34].Value; } set { mLines[L34].Value = value; } }
    public decimal line34A { get { return (decimal)mLines[L34A].Value; } set { mLines[L34A].Value = value; } }
    public decimal line34B { get { return (decimal)mLines[L34B].Value; } set { mLines[L34B].Value = value; } }
    public decimal line34C { get { return (decimal)mLines[L34C].Value; } set { mLines[L34C].Value = value; } }
    public decimal line34D { get { return (decimal)mLines[L34D].Value; } set { mLines[L34D].Value = value; } }
    public decimal line35 { get { return (decimal)mLines[L35].Value; } set { mLines[L35].Value = value; } }
    public decimal line35A { get { return (decimal)mLines[L35A].Value; } set { mLines[L35A].Value = value; } }
    public decimal line35B { get { return (decimal)mLines[L35B].Value; } set { mLines[L35B].Value = value; } }
    public decimal line35C { get { return (decimal)mLines[L35C].Value; } set { mLines[L35C].Value = value; } }
    public decimal line35D { get { return (decimal)mLines[L35D].Value; } set { mLines[L35D].Value = value; } }
    /// <summary>
    /// Row 36 starts at 170. Its caption describes adding rows 23 through 35 in column D, but like
    /// line22D this cell only stores what is written to it.
    /// </summary>
    public decimal line36 { get { return (decimal)mLines[L36].Value; } set { mLines[L36].Value = value; } }
    public decimal line36A { get { return (decimal)mLines[L36A].Value; } set { mLines[L36A].Value = value; } }

    public decimal line36B { get { return (decimal)mLines[L36B].Value; } set { mLines[L36B].Value = value; } }
    public decimal line36C { get { return (decimal)mLines[L36C].Value; } set { mLines[L36C].Value = value; } }
    /// <summary>
    /// Index 174. It is the value the caption of row 37 subtracts from row 22.
    /// </summary>
    public decimal line36D { get { return (decimal)mLines[L36D].Value; } set { mLines[L36D].Value = value; } }
    /// <summary>
    /// Row 37 starts at 175.
    /// </summary>
    public decimal line37 { get { return (decimal)mLines[L37].Value; } set { mLines[L37].Value = value; } }
    public decimal line37A { get { return (decimal)mLines[L37A].Value; } set { mLines[L37A].Value = value; } }
    public decimal line37B { get { return (decimal)mLines[L37B].Value; } set { mLines[L37B].Value = value; } }
    public decimal line37C { get { return (decimal)mLines[L37C].Value; } set { mLines[L37C].Value = value; } }
    /// <summary>
    /// Index 179. It is stored like every other cell, with no subtraction done here.
    /// </summary>
    public decimal line37D { get { return (decimal)mLines[L37D].Value; } set { mLines[L37D].Value = value; } }
    /// <summary>
    /// Row 38 starts at 180. It is the last row.
    /// </summary>
    public decimal line38 { get { return (decimal)mLines[L38].Value; } set { mLines[L38].Value = value; } }
    public decimal line38A { get { return (decimal)mLines[L38A].Value; } set { mLines[L38A].Value = value; } }
    public decimal line38B { get { return (decimal)mLines[L38B].Value; } set { mLines[L38B].Value = value; } }
    public decimal line38C { get { return (decimal)mLines[L38C].Value; } set { mLines[L38C].Value = value; } }
    /// <summary>
    /// Index 184, the last slot, equal to LineCount − 1. Any row added after it would start at 185.
    /// </summary>
    public decimal line38D { get { return (decimal)mLines[L38D].Value; } set { mLines[L38D].Value = value; } }

    /// <summary>
    /// Holds one FormLine per index, built from its line code, the Descr entry at the same
    /// position, and 0.0m. Order is the contract: entry i must carry the code and label of the
    /// constant whose value is i, since every property relies on it, and the entry count must equal
    /// LineCount. Each instance builds its own array, so instances never share cell values.
    /// </summary>
    private FormLine[] mLines = new FormLine[] {
      new FormLine("7", Descr[0], 0.0m),
      new FormLine("7A", Descr[1], 0.0m),
      new FormLine("7B", Descr[2], 0.0m),
      new FormLine("7C", Descr[3], 0.0m),
      new FormLine("7D", Descr[4], 0.0m),
      new FormLine("8", Descr[5], 0.0m),
      new FormLine("8A", Descr[6], 0.0m),
      new FormLine("8B", Descr[7], 0.0m),
      new FormLine("8C", Descr[8], 0.0m),
      new FormLine("8D", Descr[9], 0.0m),
      new FormLine("8a", Descr[10], 0.0m),
      new FormLine("8aA", Descr[11], 0.0m),
      new FormLine("8aB", Descr[12], 0.0m),
      new FormLine("8aC", Descr[13], 0.0m),
      new FormLine("8aD", Descr[14], 0.0m),
      new FormLine("9", Descr[15], 0.0m),
      new FormLine("9A", Descr[16], 0.0m),
      new FormLine("9B", Descr[17], 0.0m),
      new FormLine("9C", Descr[18], 0.0m),
      new FormLine("9D", Descr[19], 0.0m),
      new FormLine("9a", Descr[20], 0.0m),
      new FormLine("9aA", Descr[21], 0.0m),
      new FormLine("9aB", Descr[22], 0.0m),
      new FormLine("9aC", Descr[23], 0.0m),
      new FormLine("9aD", Descr[24], 0.0m),
      new FormLine("10", Descr[25], 0.0m),
      new FormLine("10A", Descr[26], 0.0m),
      new FormLine("10B", Descr[27], 0.0m),
      new FormLine("10C", Descr[28], 0.0m),
      new FormLine("10D", Descr[29], 0.0m),
      new FormLine("11", Descr[30], 0.0m),
      new FormLine("11A", Descr[31], 0.0m),
      new FormLine("11B", Descr[32], 0.0m),
      new FormLine("11C", Descr[33], 0.0m),
      new FormLine("11D", Descr[34], 0.0m),
      new FormLine("12", Descr[35], 0.0m),
      new FormLine("12A", Descr[36], 0.0m),
      new FormLine("12B", Descr[37], 0.0m),
      new FormLine("12C", Descr[38], 0.0m),
      new FormLine("12D", Descr[39], 0.0m),
      new FormLine("13", Descr[40], 0.0m),
      new FormLine("13A", Descr[41], 0.0m),
      new FormLine("13B", Descr[42], 0.0m),
      new FormLine("13C", Descr[43], 0.0m),
      new FormLine("13D", Descr[44], 0.0m),
      new FormLine("14", Descr[45], 0.0m),
      new FormLine("14A", Descr[46], 0.0m),
      new FormLine("14B", Descr[47], 0.0m),
      new FormLine("14C", Descr[48], 0.0m),
      new FormLine("14D", Descr[49], 0.0m),
      new FormLine("15", Descr[50], 0.0m),
      new FormLine("15A", Descr[51], 0.0m),
      new FormLine("15B", Descr[52], 0.0m),
      new FormLine("15C", Descr[53], 0.0m),
      new FormLine("15D", Descr[54], 0.0m),
      new FormLine("15b", Descr[55], 0.0m),
      new FormLine("15bA", Descr[56], 0.0m),
      new FormLine("15bB", Descr[57], 0.0m),
      new FormLine("15bC", Descr[58], 0.0m),
      new FormLine("15bD", Descr[59], 0.0m),
      new FormLine("16", Descr[60], 0.0m),
      new FormLine("16A", Descr[61], 0.0m),
      new FormLine("16B", Descr[62], 0.0m),
      new FormLine("16C", Descr[63], 0.0m),
      new FormLine("16D", Descr[64], 0.0m),
      new FormLine("16b", Descr[65], 0.0m),
      new FormLine("16bA", Descr[66], 0.0m),
      new FormLine("16bB", Descr[67], 0.0m),
      new FormLine("16bC", Descr[68], 0.0m),
      new FormLine("16bD", Descr[69], 0.0m),
      new FormLine("17", Descr[70], 0.0m),
      new FormLine("17A", Descr[71], 0.0m),
      new FormLine("17B", Descr[72], 0.0m),
      new FormLine("17C", Descr[73], 0.0m),
      new FormLine("17D", Descr[74], 0.0m),
      new FormLine("18", Descr[75], 0.0m),
      new FormLine("18A", Descr[76], 0.0m),
      new FormLine("18B", Descr[77], 0.0m),
      new FormLine("18C", Descr[78], 0.0m),
      new FormLine("18D", Descr[79], 0.0m),
      new FormLine("19", Descr[80], 0.0m),
      new FormLine("19A", Descr[81], 0.0m),
      new FormLine("19B", Descr[82], 0.0m),
      new FormLine("19C", Descr[83], 0.0m),
      new FormLine("19D", Descr[84], 0.0m),
      new FormLine("20", Descr[85], 0.0m),
      new FormLine("20A", Descr[86], 0.0m),
      new FormLine("20B", Descr[87], 0.0m),
      new FormLine("20C", Descr[88], 0.0m),
      new FormLine("20D", Descr[89], 0.0m),
      new FormLine("20b", Descr[90], 0.0m),
      new FormLine("20bA", Descr[91], 0.0m),
      new FormLine("20bB", Descr[92], 0.0m),
      new FormLine("20bC", Descr[93], 0.0m),
      new FormLine("20bD", Descr[94], 0.0m),
      new FormLine("21", Descr[95], 0.0m),
      new FormLine("21A", Descr[96], 0.0m),
      new FormLine("21B", Descr[97], 0.0m),
      new FormLine("21C", Descr[98], 0.0m),
      new FormLine("21D", Descr[99], 0.0m),
      new FormLine("22", Descr[100], 0.0m),
      new FormLine("22A", Descr[101], 0.0m),
      new FormLine("22B", Descr[102], 0.0m),
      new FormLine("22C", Descr[103], 0.0m),
      new FormLine("22D", Descr[104], 0.0m),
      new FormLine("23", Descr[105], 0.0m),
      new FormLine("23A", Descr[106], 0.0m),
      new FormLine("23B", Descr[107], 0.0m),
      new FormLine("23C", Descr[108], 0.0m),
      new FormLine("23D", Descr[109], 0.0m),
      new FormLine("24", Descr[110], 0.0m),
      new FormLine("24A", Descr[111], 0.0m),
      new FormLine("24B", Descr[112], 0.0m),
      new FormLine("24C", Descr[113], 0.0m),
      new FormLine("24D", Descr[114], 0.0m),
      new FormLine("25", Descr[115], 0.0m),
      new FormLine("25A", Descr[116], 0.0m),
      new FormLine("25B", Descr[117], 0.0m),
      new FormLine("25C", Descr[118], 0.0m),
      new FormLine("25D", Descr[119], 0.0m),
      new FormLine("26", Descr[120], 0.0m),
      new FormLine("26A", Descr[121], 0.0m),
      new FormLine("26B", Descr[122], 0.0m),
      new FormLine("26C", Descr[123], 0.0m),
      new FormLine("26D", Descr[124], 0.0m),
      new FormLine("27", Descr[125], 0.0m),
      new FormLine("27A", Descr[126], 0.0m),
      new FormLine("27B", Descr[127], 0.0m),
      new FormLine("27C", Descr[128], 0.0m),
      new FormLine("27D", Descr[129], 0.0m),
      new FormLine("28", Descr[130], 0.0m),
      new FormLine("28A", Descr[131], 0.0m),
      new FormLine("28B", Descr[132], 0.0m),
      new FormLine("28C", Descr[133], 0.0m),
      new FormLine("28D", Descr[134], 0.0m),
      new FormLine("29", Descr[135], 0.0m),
      new FormLine("29A", Descr[136], 0.0m),
      new FormLine("29B", Descr[137], 0.0m),
      new FormLine("29C", Descr[138], 0.0m),
      new FormLine("29D", Descr[139], 0.0m),
      new FormLine("30", Descr[140], 0.0m),
      new FormLine("30A", Descr[141], 0.0m),
      new FormLine("30B", Descr[142], 0.0m),
      new FormLine("30C", Descr[143], 0.0m),
      new FormLine("30D", Descr[144], 0.0m),
      new FormLine("31", Descr[145], 0.0m),
      new FormLine("31A", Descr[146], 0.0m),
      new FormLine("31B", Descr[147], 0.0m),
      new FormLine("31C", Descr[148], 0.0m),
      new FormLine("31D", Descr[149], 0.0m),
      new FormLine("32", Descr[150], 0.0m),
      new FormLine("32A", Descr[151], 0.0m),
      new FormLine("32B", Descr[152], 0.0m),
      new FormLine("32C", Descr[153], 0.0m),
      new FormLine("32D", Descr[154], 0.0m),
      new FormLine("33", Descr[155], 0.0m),
      new FormLine("33A", Descr[156], 0.0m),
      new FormLine("33B", Descr[157], 0.0m),
      new FormLine("33C", Descr[158], 0.0m),
      new FormLine("33D", Descr[159], 0.0m),
      new FormLine("34", Descr[160], 0.0m),
      new FormLine("34A", Descr[161], 0.0m),
      new FormLine("34B", Descr[162], 0.0m),
      new FormLine("34C", Descr[163], 0.0m),
      new FormLine("34D", Descr[164], 0.0m),
      new FormLine("35", Descr[165], 0.0m),
      new FormLine("35A", Descr[166], 0.0m),
      new FormLine("35B", Descr[167], 0.0m),
      new FormLine("35C", Descr[168], 0.0m),
      new FormLine("35D", Descr[169], 0.0m),
      new FormLine("36", Descr[170], 0.0m),
      new FormLine("36A", Descr[171], 0.0m),
      new FormLine("36B", Descr[172], 0.0m),
      new FormLine("36C", Descr[173], 0.0m),
      new FormLine("36D", Descr[174], 0.0m),
      new FormLine("37", Descr[175], 0.0m),
      new FormLine("37A", Descr[176], 0.0m),
      new FormLine("37B", Descr[177], 0.0m),
      new FormLine("37C", Descr[178], 0.0m),
      new FormLine("37D", Descr[179], 0.0m),
      new FormLine("38", Descr[180], 0.0m),
      new FormLine("38A", Descr[181], 0.0m),
      new FormLine("38B", Descr[182], 0.0m),
      new FormLine("38C", Descr[183], 0.0m),
      new FormLine("38D", Descr[184], 0.0m)
    };

    /// <summary>
    /// Returns the internal array itself, not a copy. Callers working through CTaxForm therefore
    /// read and change the same FormLine objects that the decimal properties use.
    /// </summary>
    public override FormLine[] Lines { get { return mLines; } }
    /// <summary>
    /// Returns FormName.
    /// </summary>
    public override string Name { get { return FormName; } }

    /// <summary>
    /// Returns FormType.
    /// </summary>
    public override string Type { get { return FormType; } }

    /// <summary>
    /// Returns FormId, the same text the constructor gave to CTaxForm.
    /// </summary>
    public override string Id { get { return FormId; } }

    /// <summary>
    /// Returns FormParent. Being non-virtual, it is reached only through a CaFsAdjWs reference.
    /// </summary>
    public string Parent { get { return FormParent; } }

    /// <summary>
    /// Returns FormDescr as is.
    /// </summary>
    public string Description { get { return FormDescr; } }

    /// <summary>
    /// Returns FormNumber.
    /// </summary>
    public string Number { get { return FormNumber; } }

    /// <summary>
    /// Returns CollationOrder as text.
    /// </summary>
    public string Order { get { return CollationOrder; } }
  }
}
