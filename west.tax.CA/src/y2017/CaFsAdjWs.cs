/*
 * Holds a worksheet of 185 decimal amounts arranged by row number in blocks of five entries each:
 * a row value, then columns A to D, which the descriptions label Taxpayer One, Taxpayer Two,
 * Adjustments and Adjusted Federal Amounts. Each instance builds its own FormLine array in row
 * order. Each entry takes its description from the static Descr table at the same position, and
 * every value starts at zero. The typed lineNN properties reach that array through the static
 * index constants, and the Lines override hands out the array itself, so a write through either
 * path is seen by the other. The class only stores values; no row is computed from another here.
 */
using System;

namespace west.tax.state.ca.y2017
{
    // CaFsAdjWs
    [Serializable]
    public class CaFsAdjWs : CTaxForm
    {
        // CaFsAdjWs constructor
        public CaFsAdjWs()
            : base(FormId, System.Int16.Parse("2017"))
        {
        }

        // CaFsAdjWs properties
        public override FormLine[] Lines
        {
            // Overrides the base member so code working with a CTaxForm reference still reaches
            // this worksheet's rows. In C#, instance field initializers run before the base
            // constructor call, so mLines is already filled if CTaxForm's constructor reads this
            // override.
            get
            {
                // Returns the backing array itself rather than a copy, so callers that edit
                // entries of Lines change the same FormLine objects the lineNN properties read.
                // Element i is the row whose index constant equals i; for example, Lines[55] is
                // the FormLine labelled "15b". Code that walks Lines by position relies on that
                // order staying aligned with the L constants.
                return mLines;
            }
        }

        /// <summary>
        /// Returns the static FormName, so every instance reports the same title, and changing the
        /// title means editing that one initializer.
        /// </summary>
        public override string Name
        {
            get
            {
                return FormName;
            }
        }

        /// <summary>
        /// Reports FormType, a static readonly string shared by all instances and fixed once the
        /// type is initialized.
        /// </summary>
        public override string Type
        {
            get
            {
                return FormType;
            }
        }

        /// <summary>
        /// Returns FormId, the same static string the constructor hands to the CTaxForm base, so
        /// the id the base receives and the id this property reports come from a single field.
        /// </summary>
        public override string Id
        {
            get
            {
                return FormId;
            }
        }

        /// <summary>
        /// Declared without override, like Description, Number and Order below. A call made through
        /// a CTaxForm reference therefore never runs this getter, and callers need a
        /// CaFsAdjWs-typed reference to reach it.
        /// </summary>
        public string Parent
        {
            get
            {
                return FormParent;
            }
        }

        /// <summary>
        /// Returns FormDescr, a static readonly string set by its initializer, so the value is
        /// identical across instances and can't be reassigned after type initialization.
        /// </summary>
        public string Description
        {
            get
            {
                return FormDescr;
            }
        }

        /// <summary>
        /// Returns FormNumber as a string, not a number, so it carries through unchanged to
        /// wherever it is shown or compared.
        /// </summary>
        public string Number
        {
            get
            {
                return FormNumber;
            }
        }

        /// <summary>
        /// Returns CollationOrder as text. If a caller sorts on it with a string comparison,
        /// ordering goes character by character, so "36" would come before "4" even though 36 is
        /// the larger number.
        /// </summary>
        public string Order
        {
            get
            {
                return CollationOrder;
            }
        }

        /// <summary>
        /// Every lineNN property follows one shape: the getter reads the Value of the FormLine at a
        /// fixed index constant and casts it to decimal, and the setter writes into that same
        /// FormLine. Here the index is L7, which is 0, the first slot. Its label is "7" and its
        /// description is Descr[0], the wages row.
        /// </summary>
        public decimal line7
        {
            get
            {
                // Every FormLine in mLines is created with 0M, so reading this before anything has
                // been set returns 0 rather than a missing value.
                return (decimal)mLines[CaFsAdjWs.L7].Value;
            }
            set
            {
                // The setter takes any decimal without checks, so negative amounts such as a loss
                // are stored as given. The write lands in the shared FormLine, so the new value
                // shows through Lines at once.
                mLines[CaFsAdjWs.L7].Value = value;
            }
        }

        /// <summary>
        /// Column A of row 7 sits at L7A, which is 1, one past the row's base index 0. Its
        /// description, Descr[1], reads "Taxpayer One", as does every A column in the worksheet.
        /// </summary>
        public decimal line7A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L7A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L7A].Value = value;
            }
        }

        /// <summary>
        /// Column B is the base plus two. For row 7 that gives 0 + 2 = 2, the slot labelled "7B",
        /// with the "Taxpayer Two" description shared by every B column.
        /// </summary>
        public decimal line7B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L7B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L7B].Value = value;
            }
        }

        /// <summary>
        /// Column C, described as "Adjustments", is the base plus three: 0 + 3 = 3 for row 7.
        /// Nothing here derives it from columns A and B; a caller sets it directly.
        /// </summary>
        public decimal line7C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L7C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L7C].Value = value;
            }
        }

        public decimal line7D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L7D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L7D].Value = value;
            }
        }

        /// <summary>
        /// Row 8 begins the second five-slot block, so its base index is 5 × 1 = 5, and Descr[5]
        /// names it "Taxable interest". Its columns A to D follow at indexes 6 through 9.
        /// </summary>
        public decimal line8
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L8].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L8].Value = value;
            }
        }

        public decimal line8A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L8A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L8A].Value = value;
            }
        }

        public decimal line8B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L8B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L8B].Value = value;
            }
        }

        public decimal line8C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L8C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L8C].Value = value;
            }
        }

        public decimal line8D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L8D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L8D].Value = value;
            }
        }

        /// <summary>
        /// Row 8a is a block separate from row 8, at base 10 with its columns at 11 to 14. The
        /// names differ only in letter case: line8A (index 6) is row 8's column A, while line8a
        /// (index 10) is this row's own value. A one-letter case slip therefore reads an unrelated
        /// slot.
        /// </summary>
        public decimal line8a
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L8a].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L8a].Value = value;
            }
        }

        /// <summary>
        /// Column A of row 8a: base 10 plus one gives 11, the slot labelled "8aA". Its constant is
        /// L8aA, not L8A, which is index 6.
        /// </summary>
        public decimal line8aA
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L8aA].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L8aA].Value = value;
            }
        }

        public decimal line8aB
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L8aB].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L8aB].Value = value;
            }
        }

        public decimal line8aC
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L8aC].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L8aC].Value = value;
            }
        }

        /// <summary>
        /// Index 14 closes the 8a block, so the next slot, 15, starts row 9.
        /// </summary>
        public decimal line8aD
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L8aD].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L8aD].Value = value;
            }
        }

        /// <summary>
        /// Row 9, "Ordinary dividends.", is the fourth block because 8a counts as a block of its
        /// own: base = 5 × 3 = 15.
        /// </summary>
        public decimal line9
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L9].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L9].Value = value;
            }
        }

        public decimal line9A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L9A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L9A].Value = value;
            }
        }

        public decimal line9B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L9B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L9B].Value = value;
            }
        }

        public decimal line9C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L9C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L9C].Value = value;
            }
        }

        public decimal line9D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L9D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L9D].Value = value;
            }
        }

        /// <summary>
        /// Row 9a follows the 8a pattern at base 20, so L9a differs from L9A (16) by case alone.
        /// The FormLine at index 20 carries the label "9a".
        /// </summary>
        public decimal line9a
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L9a].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L9a].Value = value;
            }
        }

        public decimal line9aA
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L9aA].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L9aA].Value = value;
            }
        }

        public decimal line9aB
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L9aB].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L9aB].Value = value;
            }
        }

        public decimal line9aC
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L9aC].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L9aC].Value = value;
            }
        }

        public decimal line9aD
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L9aD].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L9aD].Value = value;
            }
        }

        /// <summary>
        /// Row 10 starts at base 25, right after the 9a block ends at 24. Descr[25] describes
        /// taxable refunds, credits or offsets of state and local income taxes.
        /// </summary>
        public decimal line10
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L10].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L10].Value = value;
            }
        }

        public decimal line10A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L10A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L10A].Value = value;
            }
        }

        public decimal line10B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L10B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L10B].Value = value;
            }
        }

        public decimal line10C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L10C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L10C].Value = value;
            }
        }

        public decimal line10D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L10D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L10D].Value = value;
            }
        }

        /// <summary>
        /// Row 11, alimony received, uses base 30. Its column D is index 34, the last slot before
        /// row 12 starts at 35.
        /// </summary>
        public decimal line11
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L11].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L11].Value = value;
            }
        }

        public decimal line11A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L11A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L11A].Value = value;
            }
        }

        public decimal line11B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L11B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L11B].Value = value;
            }
        }

        public decimal line11C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L11C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L11C].Value = value;
            }
        }

        public decimal line11D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L11D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L11D].Value = value;
            }
        }

        /// <summary>
        /// Row 12, business income or loss, sits at base 35. Its description allows a loss, and the
        /// setter stores a negative decimal here unchanged.
        /// </summary>
        public decimal line12
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L12].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L12].Value = value;
            }
        }

        public decimal line12A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L12A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L12A].Value = value;
            }
        }

        public decimal line12B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L12B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L12B].Value = value;
            }
        }

        public decimal line12C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L12C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L12C].Value = value;
            }
        }

        public decimal line12D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L12D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L12D].Value = value;
            }
        }

        /// <summary>
        /// Row 13, capital gain or loss, maps to base 40, and its columns A to D occupy 41 to 44.
        /// </summary>
        public decimal line13
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L13].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L13].Value = value;
            }
        }

        public decimal line13A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L13A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L13A].Value = value;
            }
        }

        public decimal line13B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L13B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L13B].Value = value;
            }
        }

        public decimal line13C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L13C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L13C].Value = value;
            }
        }

        public decimal line13D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L13D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L13D].Value = value;
            }
        }

        /// <summary>
        /// Row 14, other gains or losses, sits at base 45. Worked lookup: line14C reads index 45 +
        /// 3 = 48, the FormLine labelled "14C".
        /// </summary>
        public decimal line14
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L14].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L14].Value = value;
            }
        }

        public decimal line14A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L14A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L14A].Value = value;
            }
        }

        public decimal line14B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L14B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L14B].Value = value;
            }
        }

        public decimal line14C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L14C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L14C].Value = value;
            }
        }

        public decimal line14D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L14D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L14D].Value = value;
            }
        }

        /// <summary>
        /// Row 15, IRA distributions, sits at base 50. Row 15b follows directly at 55 as its own
        /// block, before row 16 at 60.
        /// </summary>
        public decimal line15
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L15].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L15].Value = value;
            }
        }

        public decimal line15A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L15A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L15A].Value = value;
            }
        }

        public decimal line15B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L15B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L15B].Value = value;
            }
        }

        public decimal line15C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L15C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L15C].Value = value;
            }
        }

        public decimal line15D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L15D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L15D].Value = value;
            }
        }

        /// <summary>
        /// Row 15b is a full five-slot block at 55 to 59. Its letter is lowercase, unlike the
        /// uppercase column letters, so line15b and line15B (index 52) are different slots.
        /// </summary>
        public decimal line15b
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L15b].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L15b].Value = value;
            }
        }

        public decimal line15bA
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L15bA].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L15bA].Value = value;
            }
        }

        public decimal line15bB
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L15bB].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L15bB].Value = value;
            }
        }

        public decimal line15bC
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L15bC].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L15bC].Value = value;
            }
        }

        /// <summary>
        /// Index 59 ends the 15b block; row 16 starts at 60.
        /// </summary>
        public decimal line15bD
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L15bD].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L15bD].Value = value;
            }
        }

        /// <summary>
        /// Row 16, pensions and annuities, sits at base 60. Twelve blocks come before it (7, 8, 8a,
        /// 9, 9a, 10, 11, 12, 13, 14, 15, 15b), and 12 × 5 = 60.
        /// </summary>
        public decimal line16
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L16].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L16].Value = value;
            }
        }

        public decimal line16A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L16A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L16A].Value = value;
            }
        }

        public decimal line16B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L16B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L16B].Value = value;
            }
        }

        public decimal line16C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L16C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L16C].Value = value;
            }
        }

        public decimal line16D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L16D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L16D].Value = value;
            }
        }

        /// <summary>
        /// Row 16b occupies 65 to 69 and pairs with row 16 the same way 15b follows 15.
        /// </summary>
        public decimal line16b
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L16b].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L16b].Value = value;
            }
        }

        public decimal line16bA
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L16bA].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L16bA].Value = value;
            }
        }

        public decimal line16bB
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L16bB].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L16bB].Value = value;
            }
        }

        public decimal line16bC
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L16bC].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L16bC].Value = value;
            }
        }

        public decimal line16bD
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L16bD].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L16bD].Value = value;
            }
        }

        /// <summary>
        /// Row 17, described as rental real estate, royalties, partnerships, S corporations and
        /// trusts, sits at base 70.
        /// </summary>
        public decimal line17
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L17].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L17].Value = value;
            }
        }

        public decimal line17A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L17A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L17A].Value = value;
            }
        }

        public decimal line17B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L17B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L17B].Value = value;
            }
        }

        public decimal line17C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L17C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L17C].Value = value;
            }
        }

        public decimal line17D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L17D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L17D].Value = value;
            }
        }

        /// <summary>
        /// Row 18, farm income or loss, sits at base 75, so line18D reads index 79.
        /// </summary>
        public decimal line18
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L18].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L18].Value = value;
            }
        }

        public decimal line18A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L18A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L18A].Value = value;
            }
        }

        public decimal line18B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L18B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L18B].Value = value;
            }
        }

        public decimal line18C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L18C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L18C].Value = value;
            }
        }

        public decimal line18D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L18D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L18D].Value = value;
            }
        }

        /// <summary>
        /// Row 19, unemployment compensation, sits at base 80.
        /// </summary>
        public decimal line19
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L19].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L19].Value = value;
            }
        }

        public decimal line19A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L19A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L19A].Value = value;
            }
        }

        public decimal line19B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L19B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L19B].Value = value;
            }
        }

        public decimal line19C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L19C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L19C].Value = value;
            }
        }

        public decimal line19D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L19D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L19D].Value = value;
            }
        }

        /// <summary>
        /// Row 20, social security benefits, sits at base 85. Its own 20b block follows at 90 and
        /// is the last lowercase sub-row in the worksheet.
        /// </summary>
        public decimal line20
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L20].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L20].Value = value;
            }
        }

        public decimal line20A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L20A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L20A].Value = value;
            }
        }

        public decimal line20B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L20B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L20B].Value = value;
            }
        }

        public decimal line20C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L20C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L20C].Value = value;
            }
        }

        public decimal line20D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L20D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L20D].Value = value;
            }
        }

        /// <summary>
        /// Row 20b spans 90 to 94. After it, numbering returns to plain rows 21 through 38, each
        /// five slots wide with no further sub-rows.
        /// </summary>
        public decimal line20b
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L20b].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L20b].Value = value;
            }
        }

        public decimal line20bA
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L20bA].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L20bA].Value = value;
            }
        }

        public decimal line20bB
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L20bB].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L20bB].Value = value;
            }
        }

        public decimal line20bC
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L20bC].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L20bC].Value = value;
            }
        }

        public decimal line20bD
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L20bD].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L20bD].Value = value;
            }
        }

        /// <summary>
        /// Row 21, other income, sits at base 95 and is the last income row named in row 22's
        /// description.
        /// </summary>
        public decimal line21
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L21].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L21].Value = value;
            }
        }

        public decimal line21A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L21A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L21A].Value = value;
            }
        }

        public decimal line21B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L21B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L21B].Value = value;
            }
        }

        public decimal line21C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L21C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L21C].Value = value;
            }
        }

        public decimal line21D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L21D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L21D].Value = value;
            }
        }

        public decimal line22
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L22].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L22].Value = value;
            }
        }

        public decimal line22A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L22A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L22A].Value = value;
            }
        }

        public decimal line22B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L22B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L22B].Value = value;
            }
        }

        public decimal line22C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L22C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L22C].Value = value;
            }
        }

        /// <summary>
        /// Column D of row 22 is index 104. Row 37's description subtracts row 36 from row 22 in
        /// column D, so this slot and line36D (174) are the pair it names.
        /// </summary>
        public decimal line22D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L22D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L22D].Value = value;
            }
        }

        /// <summary>
        /// Row 23 starts the deduction rows at base 105 and is described as educator expenses.
        /// </summary>
        public decimal line23
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L23].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L23].Value = value;
            }
        }

        public decimal line23A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L23A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L23A].Value = value;
            }
        }

        public decimal line23B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L23B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L23B].Value = value;
            }
        }

        public decimal line23C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L23C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L23C].Value = value;
            }
        }

        public decimal line23D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L23D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L23D].Value = value;
            }
        }

        /// <summary>
        /// Row 24, at base 110, covers certain business expenses of reservists, performing artists
        /// and fee-basis government officials.
        /// </summary>
        public decimal line24
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L24].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L24].Value = value;
            }
        }

        public decimal line24A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L24A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L24A].Value = value;
            }
        }

        public decimal line24B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L24B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L24B].Value = value;
            }
        }

        public decimal line24C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L24C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L24C].Value = value;
            }
        }

        public decimal line24D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L24D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L24D].Value = value;
            }
        }

        /// <summary>
        /// Row 25, health savings account deduction, sits at base 115.
        /// </summary>
        public decimal line25
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L25].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L25].Value = value;
            }
        }

        public decimal line25A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L25A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L25A].Value = value;
            }
        }

        public decimal line25B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L25B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L25B].Value = value;
            }
        }

        public decimal line25C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L25C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L25C].Value = value;
            }
        }

        public decimal line25D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L25D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L25D].Value = value;
            }
        }

        /// <summary>
        /// Row 26, moving expenses, sits at base 120, so line26A reads index 121.
        /// </summary>
        public decimal line26
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L26].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L26].Value = value;
            }
        }

        public decimal line26A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L26A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L26A].Value = value;
            }
        }

        public decimal line26B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L26B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L26B].Value = value;
            }
        }

        public decimal line26C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L26C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L26C].Value = value;
            }
        }

        public decimal line26D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L26D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L26D].Value = value;
            }
        }

        /// <summary>
        /// Row 27, one-half of self-employment tax, sits at base 125. Worked count: rows 7 to 26
        /// are twenty rows, plus five sub-row blocks, giving 25 blocks before it, and 25 × 5 = 125.
        /// </summary>
        public decimal line27
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L27].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L27].Value = value;
            }
        }

        public decimal line27A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L27A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L27A].Value = value;
            }
        }

        public decimal line27B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L27B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L27B].Value = value;
            }
        }

        public decimal line27C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L27C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L27C].Value = value;
            }
        }

        public decimal line27D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L27D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L27D].Value = value;
            }
        }

        /// <summary>
        /// Row 28, self-employed SEP, SIMPLE and qualified plans, sits at base 130.
        /// </summary>
        public decimal line28
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L28].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L28].Value = value;
            }
        }

        public decimal line28A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L28A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L28A].Value = value;
            }
        }

        public decimal line28B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L28B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L28B].Value = value;
            }
        }

        public decimal line28C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L28C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L28C].Value = value;
            }
        }

        public decimal line28D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L28D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L28D].Value = value;
            }
        }

        /// <summary>
        /// Row 29, self-employed health insurance deduction, sits at base 135.
        /// </summary>
        public decimal line29
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L29].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L29].Value = value;
            }
        }

        public decimal line29A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L29A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L29A].Value = value;
            }
        }

        public decimal line29B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L29B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L29B].Value = value;
            }
        }

        public decimal line29C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L29C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L29C].Value = value;
            }
        }

        public decimal line29D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L29D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L29D].Value = value;
            }
        }

        /// <summary>
        /// Row 30, penalty on early withdrawal of savings, sits at base 140.
        /// </summary>
        public decimal line30
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L30].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L30].Value = value;
            }
        }

        public decimal line30A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L30A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L30A].Value = value;
            }
        }

        public decimal line30B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L30B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L30B].Value = value;
            }
        }

        public decimal line30C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L30C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L30C].Value = value;
            }
        }

        public decimal line30D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L30D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L30D].Value = value;
            }
        }

        /// <summary>
        /// Row 31, alimony paid, sits at base 145. It is a separate slot from row 11, alimony
        /// received, at base 30.
        /// </summary>
        public decimal line31
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L31].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L31].Value = value;
            }
        }

        public decimal line31A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L31A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L31A].Value = value;
            }
        }

        public decimal line31B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L31B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L31B].Value = value;
            }
        }

        public decimal line31C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L31C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L31C].Value = value;
            }
        }

        public decimal line31D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L31D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L31D].Value = value;
            }
        }

        /// <summary>
        /// Row 32, IRA deduction, sits at base 150, separate from row 15's IRA distributions at 50.
        /// </summary>
        public decimal line32
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L32].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L32].Value = value;
            }
        }

        public decimal line32A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L32A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L32A].Value = value;
            }
        }

        public decimal line32B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L32B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L32B].Value = value;
            }
        }

        public decimal line32C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L32C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L32C].Value = value;
            }
        }

        public decimal line32D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L32D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L32D].Value = value;
            }
        }

        /// <summary>
        /// Row 33, student loan interest deduction, sits at base 155.
        /// </summary>
        public decimal line33
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L33].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L33].Value = value;
            }
        }

        public decimal line33A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L33A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L33A].Value = value;
            }
        }

        public decimal line33B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L33B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L33B].Value = value;
            }
        }

        public decimal line33C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L33C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L33C].Value = value;
            }
        }

        public decimal line33D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L33D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L33D].Value = value;
            }
        }

        /// <summary>
        /// Row 34, tuition and fees deduction, sits at base 160.
        /// </summary>
        public decimal line34
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L34].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L34].Value = value;
            }
        }

        public decimal line34A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L34A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L34A].Value = value;
            }
        }

        public decimal line34B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L34B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L34B].Value = value;
            }
        }

        public decimal line34C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L34C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L34C].Value = value;
            }
        }

        public decimal line34D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L34D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L34D].Value = value;
            }
        }

        /// <summary>
        /// Row 35, domestic production activities deduction, sits at base 165 and is the last row
        /// included in row 36's description.
        /// </summary>
        public decimal line35
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L35].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L35].Value = value;
            }
        }

        public decimal line35A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L35A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L35A].Value = value;
            }
        }

        public decimal line35B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L35B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L35B].Value = value;
            }
        }

        public decimal line35C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L35C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L35C].Value = value;
            }
        }

        public decimal line35D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L35D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L35D].Value = value;
            }
        }

        public decimal line36
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L36].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L36].Value = value;
            }
        }

        public decimal line36A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L36A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L36A].Value = value;
            }
        }

        public decimal line36B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L36B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L36B].Value = value;
            }
        }

        public decimal line36C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L36C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L36C].Value = value;
            }
        }

        /// <summary>
        /// line36D, at index 174, is the column D value that row 37's description subtracts from
        /// row 22's.
        /// </summary>
        public decimal line36D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L36D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L36D].Value = value;
            }
        }

        public decimal line37
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L37].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L37].Value = value;
            }
        }

        public decimal line37A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L37A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L37A].Value = value;
            }
        }

        public decimal line37B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L37B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L37B].Value = value;
            }
        }

        public decimal line37C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L37C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L37C].Value = value;
            }
        }

        public decimal line37D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L37D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L37D].Value = value;
            }
        }

        /// <summary>
        /// Row 38, federal itemized deductions, sits at base 180 and opens the final block.
        /// </summary>
        public decimal line38
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L38].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L38].Value = value;
            }
        }

        public decimal line38A
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L38A].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L38A].Value = value;
            }
        }

        public decimal line38B
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L38B].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L38B].Value = value;
            }
        }

        public decimal line38C
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L38C].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L38C].Value = value;
            }
        }

        /// <summary>
        /// line38D reads index 184, the last element of mLines. LineCount is 185, one past it, so
        /// the array and that constant grow together if a row is added.
        /// </summary>
        public decimal line38D
        {
            get
            {
                return (decimal)mLines[CaFsAdjWs.L38D].Value;
            }
            set
            {
                mLines[CaFsAdjWs.L38D].Value = value;
            }
        }

        // CaFsAdjWs constants
        public const int LineCount = 185;
        /// <summary>
        /// The constructor passes this id to the CTaxForm base together with the tax year, which it
        /// gets on each construction by parsing "2017" into a short. Being static readonly, the id
        /// is evaluated once when the type initializes.
        /// </summary>
        public static readonly string FormId = "CaFsAdjWs";
        /// <summary>
        /// The form kind reported by Type, the same for every instance.
        /// </summary>
        public static readonly string FormType = "worksheet";
        /// <summary>
        /// The title reported by Name.
        /// </summary>
        public static readonly string FormName = "California Filing Status Adjustments Worksheet";
        /// <summary>
        /// Reported by Number as text.
        /// </summary>
        public static readonly string FormNumber = "540";
        public static readonly string FormDescr = "";
        public static readonly string FormParent = "";
        /// <summary>
        /// Reported by Order as text, so any ordering built on it depends on how the caller
        /// compares strings.
        /// </summary>
        public static readonly string CollationOrder = "36";
        /// <summary>
        /// Index constants start here. They are static readonly ushorts, read at run time rather
        /// than inlined into callers as a const would be, and each converts implicitly to int when
        /// used as an array index. Being static, they aren't part of an instance's serialized
        /// state. Only mLines is, so with formatters that honour [Serializable], FormLine has to be
        /// serializable too.
        /// </summary>
        public static readonly ushort L7 = 0;
        public static readonly ushort L7A = 1;
        public static readonly ushort L7B = 2;
        public static readonly ushort L7C = 3;
        public static readonly ushort L7D = 4;
        /// <summary>
        /// Each block takes five slots, so base indexes step by five per block: L8 = 5, then L9 =
        /// 15 because the 8a block sits between them.
        /// </summary>
        public static readonly ushort L8 = 5;
        public static readonly ushort L8A = 6;
        public static readonly ushort L8B = 7;
        public static readonly ushort L8C = 8;
        public static readonly ushort L8D = 9;
        /// <summary>
        /// L8a (10) names a block, while L8A (6) names a column of row 8; they differ only in case.
        /// </summary>
        public static readonly ushort L8a = 10;
        public static readonly ushort L8aA = 11;
        public static readonly ushort L8aB = 12;
        public static readonly ushort L8aC = 13;
        public static readonly ushort L8aD = 14;
        public static readonly ushort L9 = 15;
        public static readonly ushort L9A = 16;
        public static readonly ushort L9B = 17;
        public static readonly ushort L9C = 18;
        public static readonly ushort L9D = 19;
        public static readonly ushort L9a = 20;
        public static readonly ushort L9aA = 21;
        public static readonly ushort L9aB = 22;
        public static readonly ushort L9aC = 23;
        public static readonly ushort L9aD = 24;
        public static readonly ushort L10 = 25;
        public static readonly ushort L10A = 26;
        public static readonly ushort L10B = 27;
        public static readonly ushort L10C = 28;
        public static readonly ushort L10D = 29;
        public static readonly ushort L11 = 30;
        public static readonly ushort L11A = 31;
        public static readonly ushort L11B = 32;
        public static readonly ushort L11C = 33;
        public static readonly ushort L11D = 34;
        public static readonly ushort L12 = 35;
        public static readonly ushort L12A = 36;
        public static readonly ushort L12B = 37;
        public static readonly ushort L12C = 38;
        public static readonly ushort L12D = 39;
        public static readonly ushort L13 = 40;
        public static readonly ushort L13A = 41;
        public static readonly ushort L13B = 42;
        public static readonly ushort L13C = 43;
        public static readonly ushort L13D = 44;
        public static readonly ushort L14 = 45;
        public static readonly ushort L14A = 46;
        public static readonly ushort L14B = 47;
        public static readonly ushort L14C = 48;
        public static readonly ushort L14D = 49;
        public static readonly ushort L15 = 50;
        public static readonly ushort L15A = 51;
        public static readonly ushort L15B = 52;
        public static readonly ushort L15C = 53;
        public static readonly ushort L15D = 54;
        /// <summary>
        /// L15b = 55 follows L15D = 54 directly, so inserting a new block shifts every later index
        /// by five.
        /// </summary>
        public static readonly ushort L15b = 55;
        public static readonly ushort L15bA = 56;
        public static readonly ushort L15bB = 57;
        public static readonly ushort L15bC = 58;
        public static readonly ushort L15bD = 59;
        public static readonly ushort L16 = 60;
        public static readonly ushort L16A = 61;
        public static readonly ushort L16B = 62;
        public static readonly ushort L16C = 63;
        public static readonly ushort L16D = 64;
        public static readonly ushort L16b = 65;
        public static readonly ushort L16bA = 66;
        public static readonly ushort L16bB = 67;
        public static readonly ushort L16bC = 68;
        public static readonly ushort L16bD = 69;
        public static readonly ushort L17 = 70;
        public static readonly ushort L17A = 71;
        public static readonly ushort L17B = 72;
        public static readonly ushort L17C = 73;
        public static readonly ushort L17D = 74;
        public static readonly ushort L18 = 75;
        public static readonly ushort L18A = 76;
        public static readonly ushort L18B = 77;
        public static readonly ushort L18C = 78;
        public static readonly ushort L18D = 79;
        public static readonly ushort L19 = 80;
        public static readonly ushort L19A = 81;
        public static readonly ushort L19B = 82;
        public static readonly ushort L19C = 83;
        public static readonly ushort L19D = 84;
        public static readonly ushort L20 = 85;
        public static readonly ushort L20A = 86;
        public static readonly ushort L20B = 87;
        public static readonly ushort L20C = 88;
        public static readonly ushort L20D = 89;
        public static readonly ushort L20b = 90;
        public static readonly ushort L20bA = 91;
        public static readonly ushort L20bB = 92;
        public static readonly ushort L20bC = 93;
        public static readonly ushort L20bD = 94;
        public static readonly ushort L21 = 95;
        public static readonly ushort L21A = 96;
        public static readonly ushort L21B = 97;
        public static readonly ushort L21C = 98;
        public static readonly ushort L21D = 99;
        /// <summary>
        /// L22 = 100 is the base of the twenty-first block (block number 20 counting from zero),
        /// and 20 × 5 = 100.
        /// </summary>
        public static readonly ushort L22 = 100;
        public static readonly ushort L22A = 101;
        public static readonly ushort L22B = 102;
        public static readonly ushort L22C = 103;
        public static readonly ushort L22D = 104;
        public static readonly ushort L23 = 105;
        public static readonly ushort L23A = 106;
        public static readonly ushort L23B = 107;
        public static readonly ushort L23C = 108;
        public static readonly ushort L23D = 109;
        public static readonly ushort L24 = 110;
        public static readonly ushort L24A = 111;
        public static readonly ushort L24B = 112;
        public static readonly ushort L24C = 113;
        public static readonly ushort L24D = 114;
        public static readonly ushort L25 = 115;
        public static readonly ushort L25A = 116;
        public static readonly ushort L25B = 117;
        public static readonly ushort L25C = 118;
        public static readonly ushort L25D = 119;
        public static readonly ushort L26 = 120;
        public static readonly ushort L26A = 121;
        public static readonly ushort L26B = 122;
        public static readonly ushort L26C = 123;
        public static readonly ushort L26D = 124;
        public static readonly ushort L27 = 125;
        public static readonly ushort L27A = 126;
        public static readonly ushort L27B = 127;
        public static readonly ushort L27C = 128;
        public static readonly ushort L27D = 129;
        public static readonly ushort L28 = 130;
        public static readonly ushort L28A = 131;
        public static readonly ushort L28B = 132;
        public static readonly ushort L28C = 133;
        public static readonly ushort L28D = 134;
        public static readonly ushort L29 = 135;
        public static readonly ushort L29A = 136;
        public static readonly ushort L29B = 137;
        public static readonly ushort L29C = 138;
        public static readonly ushort L29D = 139;
        /// <summary>
        /// L30 = 140 marks the twenty-ninth block, seven blocks past L23 = 105: 105 + 7 × 5 = 140.
        /// </summary>
        public static readonly ushort L30 = 140;
        public static readonly ushort L30A = 141;
        public static readonly ushort L30B = 142;
        public static readonly ushort L30C = 143;
        public static readonly ushort L30D = 144;
        public static readonly ushort L31 = 145;
        public static readonly ushort L31A = 146;
        public static readonly ushort L31B = 147;
        public static readonly ushort L31C = 148;
        public static readonly ushort L31D = 149;
        public static readonly ushort L32 = 150;
        public static readonly ushort L32A = 151;
        public static readonly ushort L32B = 152;
        public static readonly ushort L32C = 153;
        public static readonly ushort L32D = 154;
        public static readonly ushort L33 = 155;
        public static readonly ushort L33A = 156;
        public static readonly ushort L33B = 157;
        public static readonly ushort L33C = 158;
        public static readonly ushort L33D = 159;
        public static readonly ushort L34 = 160;
        public static readonly ushort L34A = 161;
        public static readonly ushort L34B = 162;
        public static readonly ushort L34C = 163;
        public static readonly ushort L34D = 164;
        public static readonly ushort L35 = 165;
        public static readonly ushort L35A = 166;
        public static readonly ushort L35B = 167;
        public static readonly ushort L35C = 168;
        public static readonly ushort L35D = 169;
        public static readonly ushort L36 = 170;
        public static readonly ushort L36A = 171;
        public static readonly ushort L36B = 172;
        public static readonly ushort L36C = 173;
        public static readonly ushort L36D = 174;
        public static readonly ushort L37 = 175;
        public static readonly ushort L37A = 176;
        public static readonly ushort L37B = 177;
        public static readonly ushort L37C = 178;
        public static readonly ushort L37D = 179;
        /// <summary>
        /// L38 = 180 opens the last block, whose column D at 184 is the highest valid index.
        /// </summary>
        public static readonly ushort L38 = 180;
        public static readonly ushort L38A = 181;
        public static readonly ushort L38B = 182;
        public static readonly ushort L38C = 183;
        /// <summary>
        /// The final index, 184. Adding a row means changing the constants, the properties, the
        /// mLines entries, the Descr entries and LineCount together, because position i in mLines
        /// and position i in Descr must both match the constant whose value is i.
        /// </summary>
        public static readonly ushort L38D = 184;

        // CaFsAdjWs fields
        private FormLine[] mLines = new FormLine[]
        {
            new FormLine("7", Descr[0], 0M),
            new FormLine("7A", Descr[1], 0M),
            new FormLine("7B", Descr[2], 0M),
            new FormLine("7C", Descr[3], 0M),
            new FormLine("7D", Descr[4], 0M),
            new FormLine("8", Descr[5], 0M),
            new FormLine("8A", Descr[6], 0M),
            new FormLine("8B", Descr[7], 0M),
            new FormLine("8C", Descr[8], 0M),
            new FormLine("8D", Descr[9], 0M),
            new FormLine("8a", Descr[10], 0M),
            new FormLine("8aA", Descr[11], 0M),
            new FormLine("8aB", Descr[12], 0M),
            new FormLine("8aC", Descr[13], 0M),
            new FormLine("8aD", Descr[14], 0M),
            new FormLine("9", Descr[15], 0M),
            new FormLine("9A", Descr[16], 0M),
            new FormLine("9B", Descr[17], 0M),
            new FormLine("9C", Descr[18], 0M),
            new FormLine("9D", Descr[19], 0M),
            new FormLine("9a", Descr[20], 0M),
            new FormLine("9aA", Descr[21], 0M),
            new FormLine("9aB", Descr[22], 0M),
            new FormLine("9aC", Descr[23], 0M),
            new FormLine("9aD", Descr[24], 0M),
            new FormLine("10", Descr[25], 0M),
            new FormLine("10A", Descr[26], 0M),
            new FormLine("10B", Descr[27], 0M),
            new FormLine("10C", Descr[28], 0M),
            new FormLine("10D", Descr[29], 0M),
            new FormLine("11", Descr[30], 0M),
            new FormLine("11A", Descr[31], 0M),
            new FormLine("11B", Descr[32], 0M),
            new FormLine("11C", Descr[33], 0M),
            new FormLine("11D", Descr[34], 0M),
            new FormLine("12", Descr[35], 0M),
            new FormLine("12A", Descr[36], 0M),
            new FormLine("12B", Descr[37], 0M),
            new FormLine("12C", Descr[38], 0M),
            new FormLine("12D", Descr[39], 0M),
            new FormLine("13", Descr[40], 0M),
            new FormLine("13A", Descr[41], 0M),
            new FormLine("13B", Descr[42], 0M),
            new FormLine("13C", Descr[43], 0M),
            new FormLine("13D", Descr[44], 0M),
            new FormLine("14", Descr[45], 0M),
            new FormLine("14A", Descr[46], 0M),
            new FormLine("14B", Descr[47], 0M),
            new FormLine("14C", Descr[48], 0M),
            new FormLine("14D", Descr[49], 0M),
            new FormLine("15", Descr[50], 0M),
            new FormLine("15A", Descr[51], 0M),
            new FormLine("15B", Descr[52], 0M),
            new FormLine("15C", Descr[53], 0M),
            new FormLine("15D", Descr[54], 0M),
            new FormLine("15b", Descr[55], 0M),
            new FormLine("15bA", Descr[56], 0M),
            new FormLine("15bB", Descr[57], 0M),
            new FormLine("15bC", Descr[58], 0M),
            new FormLine("15bD", Descr[59], 0M),
            new FormLine("16", Descr[60], 0M),
            new FormLine("16A", Descr[61], 0M),
            new FormLine("16B", Descr[62], 0M),
            new FormLine("16C", Descr[63], 0M),
            new FormLine("16D", Descr[64], 0M),
            new FormLine("16b", Descr[65], 0M),
            new FormLine("16bA", Descr[66], 0M),
            new FormLine("16bB", Descr[67], 0M),
            new FormLine("16bC", Descr[68], 0M),
            new FormLine("16bD", Descr[69], 0M),
            new FormLine("17", Descr[70], 0M),
            new FormLine("17A", Descr[71], 0M),
            new FormLine("17B", Descr[72], 0M),
            new FormLine("17C", Descr[73], 0M),
            new FormLine("17D", Descr[74], 0M),
            new FormLine("18", Descr[75], 0M),
            new FormLine("18A", Descr[76], 0M),
            new FormLine("18B", Descr[77], 0M),
            new FormLine("18C", Descr[78], 0M),
            new FormLine("18D", Descr[79], 0M),
            new FormLine("19", Descr[80], 0M),
            new FormLine("19A", Descr[81], 0M),
            new FormLine("19B", Descr[82], 0M),
            new FormLine("19C", Descr[83], 0M),
            new FormLine("19D", Descr[84], 0M),
            new FormLine("20", Descr[85], 0M),
            new FormLine("20A", Descr[86], 0M),
            new FormLine("20B", Descr[87], 0M),
            new FormLine("20C", Descr[88], 0M),
            new FormLine("20D", Descr[89], 0M),
            new FormLine("20b", Descr[90], 0M),
            new FormLine("20bA", Descr[91], 0M),
            new FormLine("20bB", Descr[92], 0M),
            new FormLine("20bC", Descr[93], 0M),
            new FormLine("20bD", Descr[94], 0M),
            new FormLine("21", Descr[95], 0M),
            new FormLine("21A", Descr[96], 0M),
            new FormLine("21B", Descr[97], 0M),
            new FormLine("21C", Descr[98], 0M),
            new FormLine("21D", Descr[99], 0M),
            new FormLine("22", Descr[100], 0M),
            new FormLine("22A", Descr[101], 0M),
            new FormLine("22B", Descr[102], 0M),
            new FormLine("22C", Descr[103], 0M),
            new FormLine("22D", Descr[104], 0M),
            new FormLine("23", Descr[105], 0M),
            new FormLine("23A", Descr[106], 0M),
            new FormLine("23B", Descr[107], 0M),
            new FormLine("23C", Descr[108], 0M),
            new FormLine("23D", Descr[109], 0M),
            new FormLine("24", Descr[110], 0M),
            new FormLine("24A", Descr[111], 0M),
            new FormLine("24B", Descr[112], 0M),
            new FormLine("24C", Descr[113], 0M),
            new FormLine("24D", Descr[114], 0M),
            new FormLine("25", Descr[115], 0M),
            new FormLine("25A", Descr[116], 0M),
            new FormLine("25B", Descr[117], 0M),
            new FormLine("25C", Descr[118], 0M),
            new FormLine("25D", Descr[119], 0M),
            new FormLine("26", Descr[120], 0M),
            new FormLine("26A", Descr[121], 0M),
            new FormLine("26B", Descr[122], 0M),
            new FormLine("26C", Descr[123], 0M),
            new FormLine("26D", Descr[124], 0M),
            new FormLine("27", Descr[125], 0M),
            new FormLine("27A", Descr[126], 0M),
            new FormLine("27B", Descr[127], 0M),
            new FormLine("27C", Descr[128], 0M),
            new FormLine("27D", Descr[129], 0M),
            new FormLine("28", Descr[130], 0M),
            new FormLine("28A", Descr[131], 0M),
            new FormLine("28B", Descr[132], 0M),
            new FormLine("28C", Descr[133], 0M),
            new FormLine("28D", Descr[134], 0M),
            new FormLine("29", Descr[135], 0M),
            new FormLine("29A", Descr[136], 0M),
            new FormLine("29B", Descr[137], 0M),
            new FormLine("29C", Descr[138], 0M),
            new FormLine("29D", Descr[139], 0M),
            new FormLine("30", Descr[140], 0M),
            new FormLine("30A", Descr[141], 0M),
            new FormLine("30B", Descr[142], 0M),
            new FormLine("30C", Descr[143], 0M),
            new FormLine("30D", Descr[144], 0M),
            new FormLine("31", Descr[145], 0M),
            new FormLine("31A", Descr[146], 0M),
            new FormLine("31B", Descr[147], 0M),
            new FormLine("31C", Descr[148], 0M),
            new FormLine("31D", Descr[149], 0M),
            new FormLine("32", Descr[150], 0M),
            new FormLine("32A", Descr[151], 0M),
            new FormLine("32B", Descr[152], 0M),
            new FormLine("32C", Descr[153], 0M),
            new FormLine("32D", Descr[154], 0M),
            new FormLine("33", Descr[155], 0M),
            new FormLine("33A", Descr[156], 0M),
            new FormLine("33B", Descr[157], 0M),
            new FormLine("33C", Descr[158], 0M),
            new FormLine("33D", Descr[159], 0M),
            new FormLine("34", Descr[160], 0M),
            new FormLine("34A", Descr[161], 0M),
            new FormLine("34B", Descr[162], 0M),
            new FormLine("34C", Descr[163], 0M),
            new FormLine("34D", Descr[164], 0M),
            new FormLine("35", Descr[165], 0M),
            new FormLine("35A", Descr[166], 0M),
            new FormLine("35B", Descr[167], 0M),
            new FormLine("35C", Descr[168], 0M),
            new FormLine("35D", Descr[169], 0M),
            new FormLine("36", Descr[170], 0M),
            new FormLine("36A", Descr[171], 0M),
            new FormLine("36B", Descr[172], 0M),
            new FormLine("36C", Descr[173], 0M),
            new FormLine("36D", Descr[174], 0M),
            new FormLine("37", Descr[175], 0M),
            new FormLine("37A", Descr[176], 0M),
            new FormLine("37B", Descr[177], 0M),
            new FormLine("37C", Descr[178], 0M),
            new FormLine("37D", Descr[179], 0M),
            new FormLine("38", Descr[180], 0M),
            new FormLine("38A", Descr[181], 0M),
            new FormLine("38B", Descr[182], 0M),
            new FormLine("38C", Descr[183], 0M),
            new FormLine("38D", Descr[184], 0M)
        };

        // CaFsAdjWs static fields
        public static string[] Descr = new string[]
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
            "Adjusted Federal Amounts"
        };
    }
}
