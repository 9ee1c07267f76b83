using System;
using D = System.Decimal;

namespace west.tax.state.ca.y2023
{
    /// <summary>
    /// Marks the form for runtime serialization, so an instance's own fields, such as the mLines
    /// array, are part of its saved state. The static ordinals, the identifying strings and Descr
    /// belong to the type and are not written with each instance.
    /// </summary>
    [ Serializable ]
    public class CaFsAdjWs : CTaxForm
    {
        /// <summary>
        /// Passes FormId and the year 2023 to CTaxForm and does no other work. In C#, the mLines
        /// field initializer runs before this base call, so the array is already filled when the
        /// base constructor runs. FormId is static and is set during type initialization, before
        /// any instance exists. Every new form therefore starts with 185 zero cells.
        /// </summary>
        public CaFsAdjWs() : base( FormId, 2023 ) { }
        
        /// <summary>
        /// Equals the number of entries in both mLines and Descr: 37 lines times five cells each
        /// gives 185. It is also one more than the last ordinal, L38D = 184. The two arrays get
        /// their sizes from their initializers, not from this constant. Adding a line therefore
        /// means changing this value, both arrays, the ordinals and the properties together.
        /// </summary>
        public const int LineCount = 185;

        /// <summary>
        /// Passed to the base constructor and returned by the Id override. It is static readonly,
        /// so it is fixed once the type is initialized and is the same for every instance.
        /// </summary>
        public static readonly String FormId    = "CaFsAdjWs";
        /// <summary>
        /// Returned unchanged by the Type override and shared by all instances.
        /// </summary>
        public static readonly String FormType  = "worksheet";
        /// <summary>
        /// Title text that the Name override returns.
        /// </summary>
        public static readonly String FormName  = "California Filing Status Adjustments Worksheet";
        /// <summary>
        /// Holds the form number as text rather than as a numeric type. Number returns it as is.
        /// </summary>
        public static readonly String FormNumber= "540";
        public static readonly String FormDescr = "";
        public static readonly String FormParent= "";
        /// <summary>
        /// Holds the collation value as the string "36", not as a number. Order returns it
        /// unchanged.
        /// </summary>
        public static readonly String CollationOrder = "36";

        /// <summary>
        /// Returns the mLines array itself, not a copy. A caller that changes an element's Value
        /// through Lines changes the same cell that the named properties read and write. The
        /// array's indexes are the ordinals L7 through L38D.
        /// </summary>
        public override FormLine[] Lines { get { return mLines; } }

        /// <summary>
        /// Overrides the base member with the static FormName text. Name, Type and Id therefore
        /// report the same values for every instance.
        /// </summary>
        public override String Name { get { return FormName; } }

        public override String Type { get { return FormType; } }

        public override String Id { get { return FormId; } }

        /// <summary>
        /// Parent, Description, Number and Order are declared without override. Through these
        /// declarations they are reached only from a CaFsAdjWs reference, not from a CTaxForm
        /// reference. Each one returns its static string unchanged.
        /// </summary>
        public String Parent { get { return FormParent; } }

        public String Description { get { return FormDescr; } }

        public String Number { get { return FormNumber; } }

        public String Order { get { return CollationOrder; } }
        // line 7 accessor properties
        public decimal line7
        {
            // Every getter in the class follows this pattern: it indexes mLines with an ordinal
            // and casts the cell's Value through the D alias for System.Decimal. For line7 the
            // index is L7 = 0, the entry labeled "7" whose description is "Wages, salaries, tips,
            // etc...". It reads 0 until something is stored in it.
            get { return (D)(mLines[ L7 ].Value); }
            // Every setter stores the decimal it is given into the same cell, with no range or
            // sign check, so negative amounts are kept exactly as supplied. Because the property
            // and Lines share one array element, a value set here shows up at once through
            // Lines[0].
            set { mLines[ L7 ].Value = value; }
        }
        public decimal line7A
        {
            get { return (D)(mLines[ L7A ].Value); }
            set { mLines[ L7A ].Value = value; }
        }
        public decimal line7B
        {
            // Column B, "Taxpayer Two", uses ordinal 2.
            get { return (D)(mLines[ L7B ].Value); }
            set { mLines[ L7B ].Value = value; }
        }
        public decimal line7C
        {
            // Column C, "Adjustments", uses ordinal 3, as the formula above gives.
            get { return (D)(mLines[ L7C ].Value); }
            set { mLines[ L7C ].Value = value; }
        }
        public decimal line7D
        {
            get { return (D)(mLines[ L7D ].Value); }
            set { mLines[ L7D ].Value = value; }
        }
        // line 8 accessor properties
        public decimal line8
        {
            // line8 reads mLines[5], labeled "8" with the description "Taxable interest". The four
            // properties after it read ordinals 6 to 9, one per column A to D.
            get { return (D)(mLines[ L8 ].Value); }
            set { mLines[ L8 ].Value = value; }
        }
        public decimal line8A
        {
            get { return (D)(mLines[ L8A ].Value); }
            set { mLines[ L8A ].Value = value; }
        }
        public decimal line8B
        {
            get { return (D)(mLines[ L8B ].Value); }
            set { mLines[ L8B ].Value = value; }
        }
        public decimal line8C
        {
            get { return (D)(mLines[ L8C ].Value); }
            set { mLines[ L8C ].Value = value; }
        }
        public decimal line8D
        {
            get { return (D)(mLines[ L8D ].Value); }
            set { mLines[ L8D ].Value = value; }
        }
        // line 8a accessor properties
        public decimal line8a
        {
            // line8a reads mLines[10], labeled "8a", and its Descr entry is an empty string. Its
            // columns are at ordinals 11 to 14. A lowercase letter after the number names a
            // separate line, while uppercase A to D name columns. So line8a (index 10) and line8A
            // (index 6) are different cells, and confusing them moves an amount to another line.
            get { return (D)(mLines[ L8a ].Value); }
            set { mLines[ L8a ].Value = value; }
        }
        public decimal line8aA
        {
            get { return (D)(mLines[ L8aA ].Value); }
            set { mLines[ L8aA ].Value = value; }
        }
        public decimal line8aB
        {
            get { return (D)(mLines[ L8aB ].Value); }
            set { mLines[ L8aB ].Value = value; }
        }
        public decimal line8aC
        {
            get { return (D)(mLines[ L8aC ].Value); }
            set { mLines[ L8aC ].Value = value; }
        }
        public decimal line8aD
        {
            get { return (D)(mLines[ L8aD ].Value); }
            set { mLines[ L8aD ].Value = value; }
        }
        // line 9 accessor properties
        public decimal line9
        {
            // line9 reads mLines[15], labeled "9" with the description "Ordinary dividends.". Its
            // columns A to D read ordinals 16 to 19.
            get { return (D)(mLines[ L9 ].Value); }
            set { mLines[ L9 ].Value = value; }
        }
        public decimal line9A
        {
            get { return (D)(mLines[ L9A ].Value); }
            set { mLines[ L9A ].Value = value; }
        }
        public decimal line9B
        {
            get { return (D)(mLines[ L9B ].Value); }
            set { mLines[ L9B ].Value = value; }
        }
        public decimal line9C
        {
            get { return (D)(mLines[ L9C ].Value); }
            set { mLines[ L9C ].Value = value; }
        }
        public decimal line9D
        {
            get { return (D)(mLines[ L9D ].Value); }
            set { mLines[ L9D ].Value = value; }
        }
        // line 9a accessor properties
        public decimal line9a
        {
            // line9a reads mLines[20], labeled "9a", which also has an empty description. Its
            // columns are ordinals 21 to 24. line9aD is 24, which fits the formula: group position
            // 4, so 5 × 4 + 4.
            get { return (D)(mLines[ L9a ].Value); }
            set { mLines[ L9a ].Value = value; }
        }
        public decimal line9aA
        {
            get { return (D)(mLines[ L9aA ].Value); }
            set { mLines[ L9aA ].Value = value; }
        }
        public decimal line9aB
        {
            get { return (D)(mLines[ L9aB ].Value); }
            set { mLines[ L9aB ].Value = value; }
        }
        public decimal line9aC
        {
            get { return (D)(mLines[ L9aC ].Value); }
            set { mLines[ L9aC ].Value = value; }
        }
        public decimal line9aD
        {
            get { return (D)(mLines[ L9aD ].Value); }
            set { mLines[ L9aD ].Value = value; }
        }
        // line 10 accessor properties
        public decimal line10
        {
            // line10 reads mLines[25], "Taxable refunds, credits, offsets of state and local
            // income taxes". Its column cells are at 26 to 29.
            get { return (D)(mLines[ L10 ].Value); }
            set { mLines[ L10 ].Value = value; }
        }
        public decimal line10A
        {
            get { return (D)(mLines[ L10A ].Value); }
            set { mLines[ L10A ].Value = value; }
        }
        public decimal line10B
        {
            get { return (D)(mLines[ L10B ].Value); }
            set { mLines[ L10B ].Value = value; }
        }
        public decimal line10C
        {
            get { return (D)(mLines[ L10C ].Value); }
            set { mLines[ L10C ].Value = value; }
        }
        public decimal line10D
        {
            get { return (D)(mLines[ L10D ].Value); }
            set { mLines[ L10D ].Value = value; }
        }
        // line 11 accessor properties
        public decimal line11
        {
            // line11 reads mLines[30], described as "Alimony received". Its columns occupy
            // ordinals 31 to 34.
            get { return (D)(mLines[ L11 ].Value); }
            set { mLines[ L11 ].Value = value; }
        }
        public decimal line11A
        {
            get { return (D)(mLines[ L11A ].Value); }
            set { mLines[ L11A ].Value = value; }
        }
        public decimal line11B
        {
            get { return (D)(mLines[ L11B ].Value); }
            set { mLines[ L11B ].Value = value; }
        }
        public decimal line11C
        {
            get { return (D)(mLines[ L11C ].Value); }
            set { mLines[ L11C ].Value = value; }
        }
        public decimal line11D
        {
            get { return (D)(mLines[ L11D ].Value); }
            set { mLines[ L11D ].Value = value; }
        }
        // line 12 accessor properties
        public decimal line12
        {
            // line12 reads mLines[35], "Business income or (loss)". A loss is entered as a
            // negative decimal, and the setters store it unchanged. Columns A to D are at 36 to
            // 39.
            get { return (D)(mLines[ L12 ].Value); }
            set { mLines[ L12 ].Value = value; }
        }
        public decimal line12A
        {
            get { return (D)(mLines[ L12A ].Value); }
            set { mLines[ L12A ].Value = value; }
        }
        public decimal line12B
        {
            get { return (D)(mLines[ L12B ].Value); }
            set { mLines[ L12B ].Value = value; }
        }
        public decimal line12C
        {
            get { return (D)(mLines[ L12C ].Value); }
            set { mLines[ L12C ].Value = value; }
        }
        public decimal line12D
        {
            get { return (D)(mLines[ L12D ].Value); }
            set { mLines[ L12D ].Value = value; }
        }
        // line 13 accessor properties
        public decimal line13
        {
            get { return (D)(mLines[ L13 ].Value); }
            set { mLines[ L13 ].Value = value; }
        }
        public decimal line13A
        {
            get { return (D)(mLines[ L13A ].Value); }
            set { mLines[ L13A ].Value = value; }
        }
        public decimal line13B
        {
            get { return (D)(mLines[ L13B ].Value); }
            set { mLines[ L13B ].Value = value; }
        }
        public decimal line13C
        {
            get { return (D)(mLines[ L13C ].Value); }
            set { mLines[ L13C ].Value = value; }
        }
        public decimal line13D
        {
            get { return (D)(mLines[ L13D ].Value); }
            set { mLines[ L13D ].Value = value; }
        }
        // line 14 accessor properties
        public decimal line14
        {
            // line14 reads mLines[45], "Other gains or (losses)". Its columns A to D use ordinals
            // 46 to 49.
            get { return (D)(mLines[ L14 ].Value); }
            set { mLines[ L14 ].Value = value; }
        }
        public decimal line14A
        {
            get { return (D)(mLines[ L14A ].Value); }
            set { mLines[ L14A ].Value = value; }
        }
        public decimal line14B
        {
            get { return (D)(mLines[ L14B ].Value); }
            set { mLines[ L14B ].Value = value; }
        }
        public decimal line14C
        {
            get { return (D)(mLines[ L14C ].Value); }
            set { mLines[ L14C ].Value = value; }
        }
        public decimal line14D
        {
            get { return (D)(mLines[ L14D ].Value); }
            set { mLines[ L14D ].Value = value; }
        }
        // line 15 accessor properties
        public decimal line15
        {
            get { return (D)(mLines[ L15 ].Value); }
            set { mLines[ L15 ].Value = value; }
        }
        public decimal line15A
        {
            get { return (D)(mLines[ L15A ].Value); }
            set { mLines[ L15A ].Value = value; }
        }
        public decimal line15B
        {
            get { return (D)(mLines[ L15B ].Value); }
            set { mLines[ L15B ].Value = value; }
        }
        public decimal line15C
        {
            get { return (D)(mLines[ L15C ].Value); }
            set { mLines[ L15C ].Value = value; }
        }
        public decimal line15D
        {
            get { return (D)(mLines[ L15D ].Value); }
            set { mLines[ L15D ].Value = value; }
        }
        // line 15b accessor properties
        public decimal line15b
        {
            // line15b reads mLines[55], labeled "15b" with an empty description. Its columns are
            // at 56 to 59. For example, line15bC resolves to L15bC = 58, the entry labeled "15bC"
            // whose description is "Adjustments".
            get { return (D)(mLines[ L15b ].Value); }
            set { mLines[ L15b ].Value = value; }
        }
        public decimal line15bA
        {
            get { return (D)(mLines[ L15bA ].Value); }
            set { mLines[ L15bA ].Value = value; }
        }
        public decimal line15bB
        {
            get { return (D)(mLines[ L15bB ].Value); }
            set { mLines[ L15bB ].Value = value; }
        }
        public decimal line15bC
        {
            get { return (D)(mLines[ L15bC ].Value); }
            set { mLines[ L15bC ].Value = value; }
        }
        public decimal line15bD
        {
            get { return (D)(mLines[ L15bD ].Value); }
            set { mLines[ L15bD ].Value = value; }
        }
        // line 16 accessor properties
        public decimal line16
        {
            // line16 reads mLines[60], "Pensions and annuities.". Its columns use ordinals 61 to
            // 64.
            get { return (D)(mLines[ L16 ].Value); }
            set { mLines[ L16 ].Value = value; }
        }
        public decimal line16A
        {
            get { return (D)(mLines[ L16A ].Value); }
            set { mLines[ L16A ].Value = value; }
        }
        public decimal line16B
        {
            get { return (D)(mLines[ L16B ].Value); }
            set { mLines[ L16B ].Value = value; }
        }
        public decimal line16C
        {
            get { return (D)(mLines[ L16C ].Value); }
            set { mLines[ L16C ].Value = value; }
        }
        public decimal line16D
        {
            get { return (D)(mLines[ L16D ].Value); }
            set { mLines[ L16D ].Value = value; }
        }
        // line 16b accessor properties
        public decimal line16b
        {
            // line16b reads mLines[65], labeled "16b" with an empty description. Its columns are
            // at 66 to 69, and it is distinct from line16B at 62.
            get { return (D)(mLines[ L16b ].Value); }
            set { mLines[ L16b ].Value = value; }
        }
        public decimal line16bA
        {
            get { return (D)(mLines[ L16bA ].Value); }
            set { mLines[ L16bA ].Value = value; }
        }
        public decimal line16bB
        {
            get { return (D)(mLines[ L16bB ].Value); }
            set { mLines[ L16bB ].Value = value; }
        }
        public decimal line16bC
        {
            get { return (D)(mLines[ L16bC ].Value); }
            set { mLines[ L16bC ].Value = value; }
        }
        public decimal line16bD
        {
            get { return (D)(mLines[ L16bD ].Value); }
            set { mLines[ L16bD ].Value = value; }
        }
        // line 17 accessor properties
        public decimal line17
        {
            // line17 reads mLines[70], the rental real estate, royalties, partnerships, S
            // corporations and trusts line. Its columns are at 71 to 74.
            get { return (D)(mLines[ L17 ].Value); }
            set { mLines[ L17 ].Value = value; }
        }
        public decimal line17A
        {
            get { return (D)(mLines[ L17A ].Value); }
            set { mLines[ L17A ].Value = value; }
        }
        public decimal line17B
        {
            get { return (D)(mLines[ L17B ].Value); }
            set { mLines[ L17B ].Value = value; }
        }
        public decimal line17C
        {
            get { return (D)(mLines[ L17C ].Value); }
            set { mLines[ L17C ].Value = value; }
        }
        public decimal line17D
        {
            get { return (D)(mLines[ L17D ].Value); }
            set { mLines[ L17D ].Value = value; }
        }
        // line 18 accessor properties
        public decimal line18
        {
            // line18 reads mLines[75], "Farm income or (loss)". Negative amounts are stored as
            // given. Columns A to D are at 76 to 79.
            get { return (D)(mLines[ L18 ].Value); }
            set { mLines[ L18 ].Value = value; }
        }
        public decimal line18A
        {
            get { return (D)(mLines[ L18A ].Value); }
            set { mLines[ L18A ].Value = value; }
        }
        public decimal line18B
        {
            get { return (D)(mLines[ L18B ].Value); }
            set { mLines[ L18B ].Value = value; }
        }
        public decimal line18C
        {
            get { return (D)(mLines[ L18C ].Value); }
            set { mLines[ L18C ].Value = value; }
        }
        public decimal line18D
        {
            get { return (D)(mLines[ L18D ].Value); }
            set { mLines[ L18D ].Value = value; }
        }
        // line 19 accessor properties
        public decimal line19
        {
            // line19 reads mLines[80], "Unemployment compensation". Its column cells use 81 to 84.
            get { return (D)(mLines[ L19 ].Value); }
            set { mLines[ L19 ].Value = value; }
        }
        public decimal line19A
        {
            get { return (D)(mLines[ L19A ].Value); }
            set { mLines[ L19A ].Value = value; }
        }
        public decimal line19B
        {
            get { return (D)(mLines[ L19B ].Value); }
            set { mLines[ L19B ].Value = value; }
        }
        public decimal line19C
        {
            get { return (D)(mLines[ L19C ].Value); }
            set { mLines[ L19C ].Value = value; }
        }
        public decimal line19D
        {
            get { return (D)(mLines[ L19D ].Value); }
            set { mLines[ L19D ].Value = value; }
        }
        // line 20 accessor properties
        public decimal line20
        {
            // line20 reads mLines[85], "Social security benefits.". Its columns are at 86 to 89.
            // line20B (87) is a column of this line, while line20b is the next group.
            get { return (D)(mLines[ L20 ].Value); }
            set { mLines[ L20 ].Value = value; }
        }
        public decimal line20A
        {
            get { return (D)(mLines[ L20A ].Value); }
            set { mLines[ L20A ].Value = value; }
        }
        public decimal line20B
        {
            get { return (D)(mLines[ L20B ].Value); }
            set { mLines[ L20B ].Value = value; }
        }
        public decimal line20C
        {
            get { return (D)(mLines[ L20C ].Value); }
            set { mLines[ L20C ].Value = value; }
        }
        public decimal line20D
        {
            get { return (D)(mLines[ L20D ].Value); }
            set { mLines[ L20D ].Value = value; }
        }
        // line 20b accessor properties
        public decimal line20b
        {
            // line20b reads mLines[90], labeled "20b" with an empty description, and its columns
            // are at 91 to 94. As a check of the formula, 20b is group position 18, so its column
            // D is 5 × 18 + 4 = 94, which matches L20bD.
            get { return (D)(mLines[ L20b ].Value); }
            set { mLines[ L20b ].Value = value; }
        }
        public decimal line20bA
        {
            get { return (D)(mLines[ L20bA ].Value); }
            set { mLines[ L20bA ].Value = value; }
        }
        public decimal line20bB
        {
            get { return (D)(mLines[ L20bB ].Value); }
            set { mLines[ L20bB ].Value = value; }
        }
        public decimal line20bC
        {
            get { return (D)(mLines[ L20bC ].Value); }
            set { mLines[ L20bC ].Value = value; }
        }
        public decimal line20bD
        {
            get { return (D)(mLines[ L20bD ].Value); }
            set { mLines[ L20bD ].Value = value; }
        }
        // line 21 accessor properties
        public decimal line21
        {
            get { return (D)(mLines[ L21 ].Value); }
            set { mLines[ L21 ].Value = value; }
        }
        public decimal line21A
        {
            get { return (D)(mLines[ L21A ].Value); }
            set { mLines[ L21A ].Value = value; }
        }
        public decimal line21B
        {
            get { return (D)(mLines[ L21B ].Value); }
            set { mLines[ L21B ].Value = value; }
        }
        public decimal line21C
        {
            get { return (D)(mLines[ L21C ].Value); }
            set { mLines[ L21C ].Value = value; }
        }
        public decimal line21D
        {
            get { return (D)(mLines[ L21D ].Value); }
            set { mLines[ L21D ].Value = value; }
        }
        // line 22 accessor properties
        public decimal line22
        {
            get { return (D)(mLines[ L22 ].Value); }
            set { mLines[ L22 ].Value = value; }
        }
        public decimal line22A
        {
            get { return (D)(mLines[ L22A ].Value); }
            set { mLines[ L22A ].Value = value; }
        }
        public decimal line22B
        {
            get { return (D)(mLines[ L22B ].Value); }
            set { mLines[ L22B ].Value = value; }
        }
        public decimal line22C
        {
            get { return (D)(mLines[ L22C ].Value); }
            set { mLines[ L22C ].Value = value; }
        }
        public decimal line22D
        {
            get { return (D)(mLines[ L22D ].Value); }
            set { mLines[ L22D ].Value = value; }
        }
        // line 23 accessor properties
        public decimal line23
        {
            get { return (D)(mLines[ L23 ].Value); }
            set { mLines[ L23 ].Value = value; }
        }
        public decimal line23A
        {
            get { return (D)(mLines[ L23A ].Value); }
            set { mLines[ L23A ].Value = value; }
        }
        public decimal line23B
        {
            get { return (D)(mLines[ L23B ].Value); }
            set { mLines[ L23B ].Value = value; }
        }
        public decimal line23C
        {
            get { return (D)(mLines[ L23C ].Value); }
            set { mLines[ L23C ].Value = value; }
        }
        public decimal line23D
        {
            get { return (D)(mLines[ L23D ].Value); }
            set { mLines[ L23D ].Value = value; }
        }
        // line 24 accessor properties
        public decimal line24
        {
            // line24 reads mLines[110], the business expenses line for reservists, performing
            // artists and fee-basis government officials. Its columns are at 111 to 114.
            get { return (D)(mLines[ L24 ].Value); }
            set { mLines[ L24 ].Value = value; }
        }
        public decimal line24A
        {
            get { return (D)(mLines[ L24A ].Value); }
            set { mLines[ L24A ].Value = value; }
        }
        public decimal line24B
        {
            get { return (D)(mLines[ L24B ].Value); }
            set { mLines[ L24B ].Value = value; }
        }
        public decimal line24C
        {
            get { return (D)(mLines[ L24C ].Value); }
            set { mLines[ L24C ].Value = value; }
        }
        public decimal line24D
        {
            get { return (D)(mLines[ L24D ].Value); }
            set { mLines[ L24D ].Value = value; }
        }
        // line 25 accessor properties
        public decimal line25
        {
            // line25 reads mLines[115], "Health savings account deduction". Its columns use
            // ordinals 116 to 119.
            get { return (D)(mLines[ L25 ].Value); }
            set { mLines[ L25 ].Value = value; }
        }
        public decimal line25A
        {
            get { return (D)(mLines[ L25A ].Value); }
            set { mLines[ L25A ].Value = value; }
        }
        public decimal line25B
        {
            get { return (D)(mLines[ L25B ].Value); }
            set { mLines[ L25B ].Value = value; }
        }
        public decimal line25C
        {
            get { return (D)(mLines[ L25C ].Value); }
            set { mLines[ L25C ].Value = value; }
        }
        public decimal line25D
        {
            get { return (D)(mLines[ L25D ].Value); }
            set { mLines[ L25D ].Value = value; }
        }
        // line 26 accessor properties
        public decimal line26
        {
            // line26 reads mLines[120], "Moving expenses". Its column cells are at 121 to 124.
            get { return (D)(mLines[ L26 ].Value); }
            set { mLines[ L26 ].Value = value; }
        }
        public decimal line26A
        {
            get { return (D)(mLines[ L26A ].Value); }
            set { mLines[ L26A ].Value = value; }
        }
        public decimal line26B
        {
            get { return (D)(mLines[ L26B ].Value); }
            set { mLines[ L26B ].Value = value; }
        }
        public decimal line26C
        {
            get { return (D)(mLines[ L26C ].Value); }
            set { mLines[ L26C ].Value = value; }
        }
        public decimal line26D
        {
            get { return (D)(mLines[ L26D ].Value); }
            set { mLines[ L26D ].Value = value; }
        }
        // line 27 accessor properties
        public decimal line27
        {
            // line27 reads mLines[125], "One-half of self-employment tax". Its columns are at 126
            // to 129.
            get { return (D)(mLines[ L27 ].Value); }
            set { mLines[ L27 ].Value = value; }
        }
        public decimal line27A
        {
            get { return (D)(mLines[ L27A ].Value); }
            set { mLines[ L27A ].Value = value; }
        }
        public decimal line27B
        {
            get { return (D)(mLines[ L27B ].Value); }
            set { mLines[ L27B ].Value = value; }
        }
        public decimal line27C
        {
            get { return (D)(mLines[ L27C ].Value); }
            set { mLines[ L27C ].Value = value; }
        }
        public decimal line27D
        {
            get { return (D)(mLines[ L27D ].Value); }
            set { mLines[ L27D ].Value = value; }
        }
        // line 28 accessor properties
        public decimal line28
        {
            // line28 reads mLines[130], "Self-employed SEP, SIMPLE, and qualified plans". Columns
            // A to D are at 131 to 134.
            get { return (D)(mLines[ L28 ].Value); }
            set { mLines[ L28 ].Value = value; }
        }
        public decimal line28A
        {
            get { return (D)(mLines[ L28A ].Value); }
            set { mLines[ L28A ].Value = value; }
        }
        public decimal line28B
        {
            get { return (D)(mLines[ L28B ].Value); }
            set { mLines[ L28B ].Value = value; }
        }
        public decimal line28C
        {
            get { return (D)(mLines[ L28C ].Value); }
            set { mLines[ L28C ].Value = value; }
        }
        public decimal line28D
        {
            get { return (D)(mLines[ L28D ].Value); }
            set { mLines[ L28D ].Value = value; }
        }
        // line 29 accessor properties
        public decimal line29
        {
            // line29 reads mLines[135], "Self-employed health insurance deduction". Its columns
            // are at 136 to 139.
            get { return (D)(mLines[ L29 ].Value); }
            set { mLines[ L29 ].Value = value; }
        }
        public decimal line29A
        {
            get { return (D)(mLines[ L29A ].Value); }
            set { mLines[ L29A ].Value = value; }
        }
        public decimal line29B
        {
            get { return (D)(mLines[ L29B ].Value); }
            set { mLines[ L29B ].Value = value; }
        }
        public decimal line29C
        {
            get { return (D)(mLines[ L29C ].Value); }
            set { mLines[ L29C ].Value = value; }
        }
        public decimal line29D
        {
            get { return (D)(mLines[ L29D ].Value); }
            set { mLines[ L29D ].Value = value; }
        }
        // line 30 accessor properties
        public decimal line30
        {
            // line30 reads mLines[140], "Penalty on early withdrawal of savings". Its columns use
            // ordinals 141 to 144.
            get { return (D)(mLines[ L30 ].Value); }
            set { mLines[ L30 ].Value = value; }
        }
        public decimal line30A
        {
            get { return (D)(mLines[ L30A ].Value); }
            set { mLines[ L30A ].Value = value; }
        }
        public decimal line30B
        {
            get { return (D)(mLines[ L30B ].Value); }
            set { mLines[ L30B ].Value = value; }
        }
        public decimal line30C
        {
            get { return (D)(mLines[ L30C ].Value); }
            set { mLines[ L30C ].Value = value; }
        }
        public decimal line30D
        {
            get { return (D)(mLines[ L30D ].Value); }
            set { mLines[ L30D ].Value = value; }
        }
        // line 31 accessor properties
        public decimal line31
        {
            // line31 reads mLines[145], "Alimony paid". It is separate from line11, "Alimony
            // received", at 30. Its columns are at 146 to 149.
            get { return (D)(mLines[ L31 ].Value); }
            set { mLines[ L31 ].Value = value; }
        }
        public decimal line31A
        {
            get { return (D)(mLines[ L31A ].Value); }
            set { mLines[ L31A ].Value = value; }
        }
        public decimal line31B
        {
            get { return (D)(mLines[ L31B ].Value); }
            set { mLines[ L31B ].Value = value; }
        }
        public decimal line31C
        {
            get { return (D)(mLines[ L31C ].Value); }
            set { mLines[ L31C ].Value = value; }
        }
        public decimal line31D
        {
            get { return (D)(mLines[ L31D ].Value); }
            set { mLines[ L31D ].Value = value; }
        }
        // line 32 accessor properties
        public decimal line32
        {
            // line32 reads mLines[150], "IRA deduction". It is separate from line15's "IRA
            // distributions" at 50. Its columns are at 151 to 154.
            get { return (D)(mLines[ L32 ].Value); }
            set { mLines[ L32 ].Value = value; }
        }
        public decimal line32A
        {
            get { return (D)(mLines[ L32A ].Value); }
            set { mLines[ L32A ].Value = value; }
        }
        public decimal line32B
        {
            get { return (D)(mLines[ L32B ].Value); }
            set { mLines[ L32B ].Value = value; }
        }
        public decimal line32C
        {
            get { return (D)(mLines[ L32C ].Value); }
            set { mLines[ L32C ].Value = value; }
        }
        public decimal line32D
        {
            get { return (D)(mLines[ L32D ].Value); }
            set { mLines[ L32D ].Value = value; }
        }
        // line 33 accessor properties
        public decimal line33
        {
            // line33 reads mLines[155], "Student loan interest deduction". Its column cells are at
            // 156 to 159.
            get { return (D)(mLines[ L33 ].Value); }
            set { mLines[ L33 ].Value = value; }
        }
        public decimal line33A
        {
            get { return (D)(mLines[ L33A ].Value); }
            set { mLines[ L33A ].Value = value; }
        }
        public decimal line33B
        {
            get { return (D)(mLines[ L33B ].Value); }
            set { mLines[ L33B ].Value = value; }
        }
        public decimal line33C
        {
            get { return (D)(mLines[ L33C ].Value); }
            set { mLines[ L33C ].Value = value; }
        }
        public decimal line33D
        {
            get { return (D)(mLines[ L33D ].Value); }
            set { mLines[ L33D ].Value = value; }
        }
        // line 34 accessor properties
        public decimal line34
        {
            // line34 reads mLines[160], "Tuition and fees deduction. CAUTION: See instructions".
            // Its columns are at 161 to 164.
            get { return (D)(mLines[ L34 ].Value); }
            set { mLines[ L34 ].Value = value; }
        }
        public decimal line34A
        {
            get { return (D)(mLines[ L34A ].Value); }
            set { mLines[ L34A ].Value = value; }
        }
        public decimal line34B
        {
            get { return (D)(mLines[ L34B ].Value); }
            set { mLines[ L34B ].Value = value; }
        }
        public decimal line34C
        {
            get { return (D)(mLines[ L34C ].Value); }
            set { mLines[ L34C ].Value = value; }
        }
        public decimal line34D
        {
            get { return (D)(mLines[ L34D ].Value); }
            set { mLines[ L34D ].Value = value; }
        }
        // line 35 accessor properties
        public decimal line35
        {
            get { return (D)(mLines[ L35 ].Value); }
            set { mLines[ L35 ].Value = value; }
        }
        public decimal line35A
        {
            get { return (D)(mLines[ L35A ].Value); }
            set { mLines[ L35A ].Value = value; }
        }
        public decimal line35B
        {
            get { return (D)(mLines[ L35B ].Value); }
            set { mLines[ L35B ].Value = value; }
        }
        public decimal line35C
        {
            get { return (D)(mLines[ L35C ].Value); }
            set { mLines[ L35C ].Value = value; }
        }
        public decimal line35D
        {
            get { return (D)(mLines[ L35D ].Value); }
            set { mLines[ L35D ].Value = value; }
        }
        // line 36 accessor properties
        public decimal line36
        {
            get { return (D)(mLines[ L36 ].Value); }
            set { mLines[ L36 ].Value = value; }
        }
        public decimal line36A
        {
            get { return (D)(mLines[ L36A ].Value); }
            set { mLines[ L36A ].Value = value; }
        }
        public decimal line36B
        {
            get { return (D)(mLines[ L36B ].Value); }
            set { mLines[ L36B ].Value = value; }
        }
        public decimal line36C
        {
            get { return (D)(mLines[ L36C ].Value); }
            set { mLines[ L36C ].Value = value; }
        }
        public decimal line36D
        {
            get { return (D)(mLines[ L36D ].Value); }
            set { mLines[ L36D ].Value = value; }
        }
        // line 37 accessor properties
        public decimal line37
        {
            get { return (D)(mLines[ L37 ].Value); }
            set { mLines[ L37 ].Value = value; }
        }
        public decimal line37A
        {
            get { return (D)(mLines[ L37A ].Value); }
            set { mLines[ L37A ].Value = value; }
        }
        public decimal line37B
        {
            get { return (D)(mLines[ L37B ].Value); }
            set { mLines[ L37B ].Value = value; }
        }
        public decimal line37C
        {
            get { return (D)(mLines[ L37C ].Value); }
            set { mLines[ L37C ].Value = value; }
        }
        public decimal line37D
        {
            get { return (D)(mLines[ L37D ].Value); }
            set { mLines[ L37D ].Value = value; }
        }
        // line 38 accessor properties
        public decimal line38
        {
            // line38 reads mLines[180], the federal itemized deductions line. It is the last
            // group, and its column cells at 181 to 184 end the array. line38D, at index 184, is
            // the highest valid ordinal, one less than LineCount.
            get { return (D)(mLines[ L38 ].Value); }
            set { mLines[ L38 ].Value = value; }
        }
        public decimal line38A
        {
            get { return (D)(mLines[ L38A ].Value); }
            set { mLines[ L38A ].Value = value; }
        }
        public decimal line38B
        {
            get { return (D)(mLines[ L38B ].Value); }
            set { mLines[ L38B ].Value = value; }
        }
        public decimal line38C
        {
            get { return (D)(mLines[ L38C ].Value); }
            set { mLines[ L38C ].Value = value; }
        }
        public decimal line38D
        {
            get { return (D)(mLines[ L38D ].Value); }
            set { mLines[ L38D ].Value = value; }
        }
        // line ordinals
        public static readonly UInt16 L7 = 0;
        /// <summary>
        /// The ordinals are static readonly fields rather than const, so other assemblies read them
        /// at run time instead of copying their values at compile time. Each line's own cell sits
        /// on a multiple of five, and its A to D columns take the next four values. The UInt16 type
        /// converts implicitly when used as an array index.
        /// </summary>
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
        /// L8a (10) and L8A (6) differ only in letter case but name different cells. C# identifiers
        /// are case-sensitive, so using the wrong case still compiles and quietly reads or writes
        /// another line.
        /// </summary>
        public static readonly UInt16 L8a = 10;
        public static readonly UInt16 L8aA = 11;
        public static readonly UInt16 L8aB = 12;
        public static readonly UInt16 L8aC = 13;
        public static readonly UInt16 L8aD = 14;
        public static readonly UInt16 L9 = 15;
        public static readonly UInt16 L9A = 16;
        public static readonly UInt16 L9B = 17;
        public static readonly UInt16 L9C = 18;
        public static readonly UInt16 L9D = 19;
        public static readonly UInt16 L9a = 20;
        public static readonly UInt16 L9aA = 21;
        public static readonly UInt16 L9aB = 22;
        public static readonly UInt16 L9aC = 23;
        public static readonly UInt16 L9aD = 24;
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
        /// This is the last ordinal. Any new ordinal past 184 needs matching entries in both mLines
        /// and Descr. Otherwise a property that uses it throws IndexOutOfRangeException on the
        /// first read or write.
        /// </summary>
        public static readonly UInt16 L38D = 184;

        /// <summary>
        /// Entry order must match the ordinals: the entry at index i carries label text for the
        /// same line as the ordinal whose value is i, and uses Descr[i] as its description.
        /// Reordering entries without renumbering the ordinals silently moves amounts between
        /// lines. Each entry starts at ZERO, a decimal zero.
        /// </summary>
        private const decimal ZERO = decimal.Zero;

        /// <summary>
        /// This is an instance field, so each form object owns its own 185 cells, and changing one
        /// form's amounts leaves other forms untouched. The initializer runs before the CTaxForm
        /// constructor and reads the static Descr array, which type initialization has already
        /// filled. Each entry gets its printed label, the Descr text at the same index and a zero
        /// start value. The trailing comma after the last entry is allowed in C#.
        /// </summary>
        private FormLine[] mLines = new FormLine[]
        {
            new FormLine( "7", Descr[ 0 ], ZERO ),
            new FormLine( "7A", Descr[ 1 ], ZERO ),
            new FormLine( "7B", Descr[ 2 ], ZERO ),
            new FormLine( "7C", Descr[ 3 ], ZERO ),
            new FormLine( "7D", Descr[ 4 ], ZERO ),
            new FormLine( "8", Descr[ 5 ], ZERO ),
            new FormLine( "8A", Descr[ 6 ], ZERO ),
            new FormLine( "8B", Descr[ 7 ], ZERO ),
            new FormLine( "8C", Descr[ 8 ], ZERO ),
            new FormLine( "8D", Descr[ 9 ], ZERO ),
            new FormLine( "8a", Descr[ 10 ], ZERO ),
            new FormLine( "8aA", Descr[ 11 ], ZERO ),
            new FormLine( "8aB", Descr[ 12 ], ZERO ),
            new FormLine( "8aC", Descr[ 13 ], ZERO ),
            new FormLine( "8aD", Descr[ 14 ], ZERO ),
            new FormLine( "9", Descr[ 15 ], ZERO ),
            new FormLine( "9A", Descr[ 16 ], ZERO ),
            new FormLine( "9B", Descr[ 17 ], ZERO ),
            new FormLine( "9C", Descr[ 18 ], ZERO ),
            new FormLine( "9D", Descr[ 19 ], ZERO ),
            new FormLine( "9a", Descr[ 20 ], ZERO ),
            new FormLine( "9aA", Descr[ 21 ], ZERO ),
            new FormLine( "9aB", Descr[ 22 ], ZERO ),
            new FormLine( "9aC", Descr[ 23 ], ZERO ),
            new FormLine( "9aD", Descr[ 24 ], ZERO ),
            new FormLine( "10", Descr[ 25 ], ZERO ),
            new FormLine( "10A", Descr[ 26 ], ZERO ),
            new FormLine( "10B", Descr[ 27 ], ZERO ),
            new FormLine( "10C", Descr[ 28 ], ZERO ),
            new FormLine( "10D", Descr[ 29 ], ZERO ),
            new FormLine( "11", Descr[ 30 ], ZERO ),
            new FormLine( "11A", Descr[ 31 ], ZERO ),
            new FormLine( "11B", Descr[ 32 ], ZERO ),
            new FormLine( "11C", Descr[ 33 ], ZERO ),
            new FormLine( "11D", Descr[ 34 ], ZERO ),
            new FormLine( "12", Descr[ 35 ], ZERO ),
            new FormLine( "12A", Descr[ 36 ], ZERO ),
            new FormLine( "12B", Descr[ 37 ], ZERO ),
            new FormLine( "12C", Descr[ 38 ], ZERO ),
            new FormLine( "12D", Descr[ 39 ], ZERO ),
            new FormLine( "13", Descr[ 40 ], ZERO ),
            new FormLine( "13A", Descr[ 41 ], ZERO ),
            new FormLine( "13B", Descr[ 42 ], ZERO ),
            new FormLine( "13C", Descr[ 43 ], ZERO ),
            new FormLine( "13D", Descr[ 44 ], ZERO ),
            new FormLine( "14", Descr[ 45 ], ZERO ),
            new FormLine( "14A", Descr[ 46 ], ZERO ),
            new FormLine( "14B", Descr[ 47 ], ZERO ),
            new FormLine( "14C", Descr[ 48 ], ZERO ),
            new FormLine( "14D", Descr[ 49 ], ZERO ),
            new FormLine( "15", Descr[ 50 ], ZERO ),
            new FormLine( "15A", Descr[ 51 ], ZERO ),
            new FormLine( "15B", Descr[ 52 ], ZERO ),
            new FormLine( "15C", Descr[ 53 ], ZERO ),
            new FormLine( "15D", Descr[ 54 ], ZERO ),
            new FormLine( "15b", Descr[ 55 ], ZERO ),
            new FormLine( "15bA", Descr[ 56 ], ZERO ),
            new FormLine( "15bB", Descr[ 57 ], ZERO ),
            new FormLine( "15bC", Descr[ 58 ], ZERO ),
            new FormLine( "15bD", Descr[ 59 ], ZERO ),
            new FormLine( "16", Descr[ 60 ], ZERO ),
            new FormLine( "16A", Descr[ 61 ], ZERO ),
            new FormLine( "16B", Descr[ 62 ], ZERO ),
            new FormLine( "16C", Descr[ 63 ], ZERO ),
            new FormLine( "16D", Descr[ 64 ], ZERO ),
            new FormLine( "16b", Descr[ 65 ], ZERO ),
            new FormLine( "16bA", Descr[ 66 ], ZERO ),
            new FormLine( "16bB", Descr[ 67 ], ZERO ),
            new FormLine( "16bC", Descr[ 68 ], ZERO ),
            new FormLine( "16bD", Descr[ 69 ], ZERO ),
            new FormLine( "17", Descr[ 70 ], ZERO ),
            new FormLine( "17A", Descr[ 71 ], ZERO ),
            new FormLine( "17B", Descr[ 72 ], ZERO ),
            new FormLine( "17C", Descr[ 73 ], ZERO ),
            new FormLine( "17D", Descr[ 74 ], ZERO ),
            new FormLine( "18", Descr[ 75 ], ZERO ),
            new FormLine( "18A", Descr[ 76 ], ZERO ),
            new FormLine( "18B", Descr[ 77 ], ZERO ),
            new FormLine( "18C", Descr[ 78 ], ZERO ),
            new FormLine( "18D", Descr[ 79 ], ZERO ),
            new FormLine( "19", Descr[ 80 ], ZERO ),
            new FormLine( "19A", Descr[ 81 ], ZERO ),
            new FormLine( "19B", Descr[ 82 ], ZERO ),
            new FormLine( "19C", Descr[ 83 ], ZERO ),
            new FormLine( "19D", Descr[ 84 ], ZERO ),
            new FormLine( "20", Descr[ 85 ], ZERO ),
            new FormLine( "20A", Descr[ 86 ], ZERO ),
            new FormLine( "20B", Descr[ 87 ], ZERO ),
            new FormLine( "20C", Descr[ 88 ], ZERO ),
            new FormLine( "20D", Descr[ 89 ], ZERO ),
            new FormLine( "20b", Descr[ 90 ], ZERO ),
            new FormLine( "20bA", Descr[ 91 ], ZERO ),
            new FormLine( "20bB", Descr[ 92 ], ZERO ),
            new FormLine( "20bC", Descr[ 93 ], ZERO ),
            new FormLine( "20bD", Descr[ 94 ], ZERO ),
            new FormLine( "21", Descr[ 95 ], ZERO ),
            new FormLine( "21A", Descr[ 96 ], ZERO ),
            new FormLine( "21B", Descr[ 97 ], ZERO ),
            new FormLine( "21C", Descr[ 98 ], ZERO ),
            new FormLine( "21D", Descr[ 99 ], ZERO ),
            new FormLine( "22", Descr[ 100 ], ZERO ),
            new FormLine( "22A", Descr[ 101 ], ZERO ),
            new FormLine( "22B", Descr[ 102 ], ZERO ),
            new FormLine( "22C", Descr[ 103 ], ZERO ),
            new FormLine( "22D", Descr[ 104 ], ZERO ),
            new FormLine( "23", Descr[ 105 ], ZERO ),
            new FormLine( "23A", Descr[ 106 ], ZERO ),
            new FormLine( "23B", Descr[ 107 ], ZERO ),
            new FormLine( "23C", Descr[ 108 ], ZERO ),
            new FormLine( "23D", Descr[ 109 ], ZERO ),
            new FormLine( "24", Descr[ 110 ], ZERO ),
            new FormLine( "24A", Descr[ 111 ], ZERO ),
            new FormLine( "24B", Descr[ 112 ], ZERO ),
            new FormLine( "24C", Descr[ 113 ], ZERO ),
            new FormLine( "24D", Descr[ 114 ], ZERO ),
            new FormLine( "25", Descr[ 115 ], ZERO ),
            new FormLine( "25A", Descr[ 116 ], ZERO ),
            new FormLine( "25B", Descr[ 117 ], ZERO ),
            new FormLine( "25C", Descr[ 118 ], ZERO ),
            new FormLine( "25D", Descr[ 119 ], ZERO ),
            new FormLine( "26", Descr[ 120 ], ZERO ),
            new FormLine( "26A", Descr[ 121 ], ZERO ),
            new FormLine( "26B", Descr[ 122 ], ZERO ),
            new FormLine( "26C", Descr[ 123 ], ZERO ),
            new FormLine( "26D", Descr[ 124 ], ZERO ),
            new FormLine( "27", Descr[ 125 ], ZERO ),
            new FormLine( "27A", Descr[ 126 ], ZERO ),
            new FormLine( "27B", Descr[ 127 ], ZERO ),
            new FormLine( "27C", Descr[ 128 ], ZERO ),
            new FormLine( "27D", Descr[ 129 ], ZERO ),
            new FormLine( "28", Descr[ 130 ], ZERO ),
            new FormLine( "28A", Descr[ 131 ], ZERO ),
            new FormLine( "28B", Descr[ 132 ], ZERO ),
            new FormLine( "28C", Descr[ 133 ], ZERO ),
            new FormLine( "28D", Descr[ 134 ], ZERO ),
            new FormLine( "29", Descr[ 135 ], ZERO ),
            new FormLine( "29A", Descr[ 136 ], ZERO ),
            new FormLine( "29B", Descr[ 137 ], ZERO ),
            new FormLine( "29C", Descr[ 138 ], ZERO ),
            new FormLine( "29D", Descr[ 139 ], ZERO ),
            new FormLine( "30", Descr[ 140 ], ZERO ),
            new FormLine( "30A", Descr[ 141 ], ZERO ),
            new FormLine( "30B", Descr[ 142 ], ZERO ),
            new FormLine( "30C", Descr[ 143 ], ZERO ),
            new FormLine( "30D", Descr[ 144 ], ZERO ),
            new FormLine( "31", Descr[ 145 ], ZERO ),
            new FormLine( "31A", Descr[ 146 ], ZERO ),
            new FormLine( "31B", Descr[ 147 ], ZERO ),
            new FormLine( "31C", Descr[ 148 ], ZERO ),
            new FormLine( "31D", Descr[ 149 ], ZERO ),
            new FormLine( "32", Descr[ 150 ], ZERO ),
            new FormLine( "32A", Descr[ 151 ], ZERO ),
            new FormLine( "32B", Descr[ 152 ], ZERO ),
            new FormLine( "32C", Descr[ 153 ], ZERO ),
            new FormLine( "32D", Descr[ 154 ], ZERO ),
            new FormLine( "33", Descr[ 155 ], ZERO ),
            new FormLine( "33A", Descr[ 156 ], ZERO ),
            new FormLine( "33B", Descr[ 157 ], ZERO ),
            new FormLine( "33C", Descr[ 158 ], ZERO ),
            new FormLine( "33D", Descr[ 159 ], ZERO ),
            new FormLine( "34", Descr[ 160 ], ZERO ),
            new FormLine( "34A", Descr[ 161 ], ZERO ),
            new FormLine( "34B", Descr[ 162 ], ZERO ),
            new FormLine( "34C", Descr[ 163 ], ZERO ),
            new FormLine( "34D", Descr[ 164 ], ZERO ),
            new FormLine( "35", Descr[ 165 ], ZERO ),
            new FormLine( "35A", Descr[ 166 ], ZERO ),
            new FormLine( "35B", Descr[ 167 ], ZERO ),
            new FormLine( "35C", Descr[ 168 ], ZERO ),
            new FormLine( "35D", Descr[ 169 ], ZERO ),
            new FormLine( "36", Descr[ 170 ], ZERO ),
            new FormLine( "36A", Descr[ 171 ], ZERO ),
            new FormLine( "36B", Descr[ 172 ], ZERO ),
            new FormLine( "36C", Descr[ 173 ], ZERO ),
            new FormLine( "36D", Descr[ 174 ], ZERO ),
            new FormLine( "37", Descr[ 175 ], ZERO ),
            new FormLine( "37A", Descr[ 176 ], ZERO ),
            new FormLine( "37B", Descr[ 177 ], ZERO ),
            new FormLine( "37C", Descr[ 178 ], ZERO ),
            new FormLine( "37D", Descr[ 179 ], ZERO ),
            new FormLine( "38", Descr[ 180 ], ZERO ),
            new FormLine( "38A", Descr[ 181 ], ZERO ),
            new FormLine( "38B", Descr[ 182 ], ZERO ),
            new FormLine( "38C", Descr[ 183 ], ZERO ),
            new FormLine( "38D", Descr[ 184 ], ZERO ),
        };

        /// <summary>
        /// This array is public, static and not readonly, so one array is shared by every instance
        /// and can be changed from outside. It is read only when a form's mLines is built, so
        /// changing an element affects forms created after the change. Entries come in groups of
        /// five: the line's own text, then the four column texts, repeated for each line. Indexes
        /// 10, 20, 55, 65 and 90 hold empty strings.
        /// </summary>
        public static String[] Descr = new String[]
        {
            "Wages, salaries, tips, etc...",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Taxable interest",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Ordinary dividends.",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Taxable refunds, credits, offsets of state and local income taxes",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Alimony received",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Business income or (loss)",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Capital gain or (loss)",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Other gains or (losses)",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "IRA distributions.",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Pensions and annuities.",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Rental real estate, royalties, partnerships, S corporations, trusts, etc",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Farm income or (loss)",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Unemployment compensation",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Social security benefits.",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Other income",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Total. Combine line 7 through line 21 in column D.",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Educator expenses. CAUTION: See instructions",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Certain business expenses of reservists, performing artists, and fee-basis government officials",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Health savings account deduction",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Moving expenses",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "One-half of self-employment tax",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Self-employed SEP, SIMPLE, and qualified plans",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Self-employed health insurance deduction",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Penalty on early withdrawal of savings",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Alimony paid",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "IRA deduction",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Student loan interest deduction",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Tuition and fees deduction. CAUTION: See instructions",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Domestic production activities deduction",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Add line 23 through line 35 in column D",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Total. Subtract line 36 from line 22 in column D. Enter the amount here and on Form 540, 540A, or 540NR (Long and Short), line 13",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
            "Federal itemized deductions. Add the amounts on each taxpayer's federal Schedule A (Form 1040), lines 4, 9, 15, 19, 20, 27, and 28. Enter the amount here and on line 38, Schedule CA (540)",
            "Taxpayer One",
            "Taxpayer Two",
            "Adjustments",
            "Adjusted Federal Amounts",
        };

    }
}
