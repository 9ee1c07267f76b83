/*
 * Holds the California filing status adjustments worksheet for tax year 2018 as a flat table of
 * 185 decimal slots, and does no arithmetic of its own. The constructor passes an identifier and
 * year to CTaxForm, and the instance initializer builds mLines from two static tables: the ushort
 * index fields, which give each line its position, and Descr, which gives each position its
 * caption. Each named property reads or writes one slot by casting that slot's Value to decimal.
 * The properties, the Lines array and the index fields therefore all reach the same FormLine
 * objects. Every worksheet line from 7 to 38, including the lowercase sub-lines, takes five
 * consecutive slots: a caption slot followed by columns A to D.
 */
using System;
using System.Linq;
using west.tax;

namespace west.tax.state.ca.y2018
{
	/// <summary>
	/// The only instance state declared in this class is mLines. Names, captions and indexes are
	/// static, so serializing an instance does not carry them; they come from the class itself when
	/// the object is rebuilt.
	/// </summary>
	[Serializable]
	public class CaFsAdjWs : CTaxForm
	{
		/// <summary>
		/// Passes the form identifier and tax year to CTaxForm. The identifier matches FormId but
		/// is written as a separate literal. In C#, instance field initializers run before the base
		/// constructor, so mLines is already filled if CTaxForm's constructor touches Lines. That
		/// is also why this body can stay empty.
		/// </summary>
		public CaFsAdjWs() : base("CaFsAdjWs", 2018)
		{
		}
	
		/// <summary>
		/// Overrides the base member, so code holding only a CTaxForm reference still reaches this
		/// worksheet's 185 slots.
		/// </summary>
		public override FormLine[] Lines
		{
			// Returns the field itself, not a copy. A caller that replaces an element or changes a
			// FormLine's Value through this array changes what the matching lineNN property
			// returns next.
			get { return this.mLines; }
		}

		/// <summary>
		/// Returns the static display name, so every instance of this class reports the same
		/// string.
		/// </summary>
		public override string Name
		{
			get { return CaFsAdjWs.FormName; }
		}

		/// <summary>
		/// Reports the category text "worksheet". Like Name and Id, this is an override, so virtual
		/// dispatch from a CTaxForm reference lands here.
		/// </summary>
		public override string Type
		{
			get { return CaFsAdjWs.FormType; }
		}

		/// <summary>
		/// Returns FormId. That string and the literal given to the base constructor are equal now,
		/// but they are written separately, so editing one does not edit the other.
		/// </summary>
		public override string Id
		{
			get { return CaFsAdjWs.FormId; }
		}

		/// <summary>
		/// Unlike Name, Type and Id, this property and the next three are not overrides. Calls made
		/// through a CTaxForm reference never reach these getters, only calls made through a
		/// CaFsAdjWs reference. FormParent is an empty string, not null.
		/// </summary>
		public string Parent
		{
			get { return CaFsAdjWs.FormParent; }
		}

		/// <summary>
		/// Yields FormDescr, which is an empty string, so a caller displaying it gets "" rather
		/// than null.
		/// </summary>
		public string Description
		{
			get { return CaFsAdjWs.FormDescr; }
		}
		/// <summary>
		/// The form number is kept as the text "540", not as an integer, so any comparison against
		/// it is a string comparison.
		/// </summary>
		public string Number
		{
			get { return CaFsAdjWs.FormNumber; }
		}

		/// <summary>
		/// CollationOrder is the text "36". Ordinal string ordering would place "100" before "36",
		/// so this value orders numerically against others only when they have the same number of
		/// digits.
		/// </summary>
		public string Order
		{
			get { return CaFsAdjWs.CollationOrder; }
		}

		/// <summary>
		/// Equals the slot count: 37 line groups of five slots each, 37 × 5 = 185. This matches the
		/// entries in mLines and in Descr, and the highest index, L38D = 184. It is a const, so
		/// assemblies that use it compile the number in and must be rebuilt if it changes.
		/// </summary>
		public const int LineCount = 185;

        /// <summary>
        /// Each entry pairs a key such as "15bC" with the caption at the same position in Descr and
        /// starts at decimal.Zero, so every property reads 0 until something is assigned. Entry
        /// order has to agree with the index fields: "15bC" is the 59th entry, position 58, and
        /// L15bC is 58. Static initializers run before any instance is built, so Descr is populated
        /// by the time this initializer reads it.
        /// </summary>
        private FormLine[] mLines = new FormLine[] {
			new FormLine("7", CaFsAdjWs.Descr[CaFsAdjWs.L7], decimal.Zero),
			new FormLine("7A", CaFsAdjWs.Descr[CaFsAdjWs.L7A], decimal.Zero),
			new FormLine("7B", CaFsAdjWs.Descr[CaFsAdjWs.L7B], decimal.Zero),
			new FormLine("7C", CaFsAdjWs.Descr[CaFsAdjWs.L7C], decimal.Zero),
			new FormLine("7D", CaFsAdjWs.Descr[CaFsAdjWs.L7D], decimal.Zero),
			new FormLine("8", CaFsAdjWs.Descr[CaFsAdjWs.L8], decimal.Zero),
			new FormLine("8A", CaFsAdjWs.Descr[CaFsAdjWs.L8A], decimal.Zero),
			new FormLine("8B", CaFsAdjWs.Descr[CaFsAdjWs.L8B], decimal.Zero),
			new FormLine("8C", CaFsAdjWs.Descr[CaFsAdjWs.L8C], decimal.Zero),
			new FormLine("8D", CaFsAdjWs.Descr[CaFsAdjWs.L8D], decimal.Zero),
			new FormLine("8a", CaFsAdjWs.Descr[CaFsAdjWs.L8a], decimal.Zero),
			new FormLine("8aA", CaFsAdjWs.Descr[CaFsAdjWs.L8aA], decimal.Zero),
			new FormLine("8aB", CaFsAdjWs.Descr[CaFsAdjWs.L8aB], decimal.Zero),
			new FormLine("8aC", CaFsAdjWs.Descr[CaFsAdjWs.L8aC], decimal.Zero),
			new FormLine("8aD", CaFsAdjWs.Descr[CaFsAdjWs.L8aD], decimal.Zero),
			new FormLine("9", CaFsAdjWs.Descr[CaFsAdjWs.L9], decimal.Zero),
			new FormLine("9A", CaFsAdjWs.Descr[CaFsAdjWs.L9A], decimal.Zero),
			new FormLine("9B", CaFsAdjWs.Descr[CaFsAdjWs.L9B], decimal.Zero),
			new FormLine("9C", CaFsAdjWs.Descr[CaFsAdjWs.L9C], decimal.Zero),
			new FormLine("9D", CaFsAdjWs.Descr[CaFsAdjWs.L9D], decimal.Zero),
			new FormLine("9a", CaFsAdjWs.Descr[CaFsAdjWs.L9a], decimal.Zero),
			new FormLine("9aA", CaFsAdjWs.Descr[CaFsAdjWs.L9aA], decimal.Zero),
			new FormLine("9aB", CaFsAdjWs.Descr[CaFsAdjWs.L9aB], decimal.Zero),
			new FormLine("9aC", CaFsAdjWs.Descr[CaFsAdjWs.L9aC], decimal.Zero),
			new FormLine("9aD", CaFsAdjWs.Descr[CaFsAdjWs.L9aD], decimal.Zero),
			new FormLine("10", CaFsAdjWs.Descr[CaFsAdjWs.L10], decimal.Zero),
			new FormLine("10A", CaFsAdjWs.Descr[CaFsAdjWs.L10A], decimal.Zero),
			new FormLine("10B", CaFsAdjWs.Descr[CaFsAdjWs.L10B], decimal.Zero),
			new FormLine("10C", CaFsAdjWs.Descr[CaFsAdjWs.L10C], decimal.Zero),
			new FormLine("10D", CaFsAdjWs.Descr[CaFsAdjWs.L10D], decimal.Zero),
			new FormLine("11", CaFsAdjWs.Descr[CaFsAdjWs.L11], decimal.Zero),
			new FormLine("11A", CaFsAdjWs.Descr[CaFsAdjWs.L11A], decimal.Zero),
			new FormLine("11B", CaFsAdjWs.Descr[CaFsAdjWs.L11B], decimal.Zero),
			new FormLine("11C", CaFsAdjWs.Descr[CaFsAdjWs.L11C], decimal.Zero),
			new FormLine("11D", CaFsAdjWs.Descr[CaFsAdjWs.L11D], decimal.Zero),
			new FormLine("12", CaFsAdjWs.Descr[CaFsAdjWs.L12], decimal.Zero),
			new FormLine("12A", CaFsAdjWs.Descr[CaFsAdjWs.L12A], decimal.Zero),
			new FormLine("12B", CaFsAdjWs.Descr[CaFsAdjWs.L12B], decimal.Zero),
			new FormLine("12C", CaFsAdjWs.Descr[CaFsAdjWs.L12C], decimal.Zero),
			new FormLine("12D", CaFsAdjWs.Descr[CaFsAdjWs.L12D], decimal.Zero),
			new FormLine("13", CaFsAdjWs.Descr[CaFsAdjWs.L13], decimal.Zero),
			new FormLine("13A", CaFsAdjWs.Descr[CaFsAdjWs.L13A], decimal.Zero),
			new FormLine("13B", CaFsAdjWs.Descr[CaFsAdjWs.L13B], decimal.Zero),
			new FormLine("13C", CaFsAdjWs.Descr[CaFsAdjWs.L13C], decimal.Zero),
			new FormLine("13D", CaFsAdjWs.Descr[CaFsAdjWs.L13D], decimal.Zero),
			new FormLine("14", CaFsAdjWs.Descr[CaFsAdjWs.L14], decimal.Zero),
			new FormLine("14A", CaFsAdjWs.Descr[CaFsAdjWs.L14A], decimal.Zero),
			new FormLine("14B", CaFsAdjWs.Descr[CaFsAdjWs.L14B], decimal.Zero),
			new FormLine("14C", CaFsAdjWs.Descr[CaFsAdjWs.L14C], decimal.Zero),
			new FormLine("14D", CaFsAdjWs.Descr[CaFsAdjWs.L14D], decimal.Zero),
			new FormLine("15", CaFsAdjWs.Descr[CaFsAdjWs.L15], decimal.Zero),
			new FormLine("15A", CaFsAdjWs.Descr[CaFsAdjWs.L15A], decimal.Zero),
			new FormLine("15B", CaFsAdjWs.Descr[CaFsAdjWs.L15B], decimal.Zero),
			new FormLine("15C", CaFsAdjWs.Descr[CaFsAdjWs.L15C], decimal.Zero),
			new FormLine("15D", CaFsAdjWs.Descr[CaFsAdjWs.L15D], decimal.Zero),
			new FormLine("15b", CaFsAdjWs.Descr[CaFsAdjWs.L15b], decimal.Zero),
			new FormLine("15bA", CaFsAdjWs.Descr[CaFsAdjWs.L15bA], decimal.Zero),
			new FormLine("15bB", CaFsAdjWs.Descr[CaFsAdjWs.L15bB], decimal.Zero),
			new FormLine("15bC", CaFsAdjWs.Descr[CaFsAdjWs.L15bC], decimal.Zero),
			new FormLine("15bD", CaFsAdjWs.Descr[CaFsAdjWs.L15bD], decimal.Zero),
			new FormLine("16", CaFsAdjWs.Descr[CaFsAdjWs.L16], decimal.Zero),
			new FormLine("16A", CaFsAdjWs.Descr[CaFsAdjWs.L16A], decimal.Zero),
			new FormLine("16B", CaFsAdjWs.Descr[CaFsAdjWs.L16B], decimal.Zero),
			new FormLine("16C", CaFsAdjWs.Descr[CaFsAdjWs.L16C], decimal.Zero),
			new FormLine("16D", CaFsAdjWs.Descr[CaFsAdjWs.L16D], decimal.Zero),
			new FormLine("16b", CaFsAdjWs.Descr[CaFsAdjWs.L16b], decimal.Zero),
			new FormLine("16bA", CaFsAdjWs.Descr[CaFsAdjWs.L16bA], decimal.Zero),
			new FormLine("16bB", CaFsAdjWs.Descr[CaFsAdjWs.L16bB], decimal.Zero),
			new FormLine("16bC", CaFsAdjWs.Descr[CaFsAdjWs.L16bC], decimal.Zero),
			new FormLine("16bD", CaFsAdjWs.Descr[CaFsAdjWs.L16bD], decimal.Zero),
			new FormLine("17", CaFsAdjWs.Descr[CaFsAdjWs.L17], decimal.Zero),
			new FormLine("17A", CaFsAdjWs.Descr[CaFsAdjWs.L17A], decimal.Zero),
			new FormLine("17B", CaFsAdjWs.Descr[CaFsAdjWs.L17B], decimal.Zero),
			new FormLine("17C", CaFsAdjWs.Descr[CaFsAdjWs.L17C], decimal.Zero),
			new FormLine("17D", CaFsAdjWs.Descr[CaFsAdjWs.L17D], decimal.Zero),
			new FormLine("18", CaFsAdjWs.Descr[CaFsAdjWs.L18], decimal.Zero),
			new FormLine("18A", CaFsAdjWs.Descr[CaFsAdjWs.L18A], decimal.Zero),
			new FormLine("18B", CaFsAdjWs.Descr[CaFsAdjWs.L18B], decimal.Zero),
			new FormLine("18C", CaFsAdjWs.Descr[CaFsAdjWs.L18C], decimal.Zero),
			new FormLine("18D", CaFsAdjWs.Descr[CaFsAdjWs.L18D], decimal.Zero),
			new FormLine("19", CaFsAdjWs.Descr[CaFsAdjWs.L19], decimal.Zero),
			new FormLine("19A", CaFsAdjWs.Descr[CaFsAdjWs.L19A], decimal.Zero),
			new FormLine("19B", CaFsAdjWs.Descr[CaFsAdjWs.L19B], decimal.Zero),
			new FormLine("19C", CaFsAdjWs.Descr[CaFsAdjWs.L19C], decimal.Zero),
			new FormLine("19D", CaFsAdjWs.Descr[CaFsAdjWs.L19D], decimal.Zero),
			new FormLine("20", CaFsAdjWs.Descr[CaFsAdjWs.L20], decimal.Zero),
			new FormLine("20A", CaFsAdjWs.Descr[CaFsAdjWs.L20A], decimal.Zero),
			new FormLine("20B", CaFsAdjWs.Descr[CaFsAdjWs.L20B], decimal.Zero),
			new FormLine("20C", CaFsAdjWs.Descr[CaFsAdjWs.L20C], decimal.Zero),
			new FormLine("20D", CaFsAdjWs.Descr[CaFsAdjWs.L20D], decimal.Zero),
			new FormLine("20b", CaFsAdjWs.Descr[CaFsAdjWs.L20b], decimal.Zero),
			new FormLine("20bA", CaFsAdjWs.Descr[CaFsAdjWs.L20bA], decimal.Zero),
			new FormLine("20bB", CaFsAdjWs.Descr[CaFsAdjWs.L20bB], decimal.Zero),
			new FormLine("20bC", CaFsAdjWs.Descr[CaFsAdjWs.L20bC], decimal.Zero),
			new FormLine("20bD", CaFsAdjWs.Descr[CaFsAdjWs.L20bD], decimal.Zero),
			new FormLine("21", CaFsAdjWs.Descr[CaFsAdjWs.L21], decimal.Zero),
			new FormLine("21A", CaFsAdjWs.Descr[CaFsAdjWs.L21A], decimal.Zero),
			new FormLine("21B", CaFsAdjWs.Descr[CaFsAdjWs.L21B], decimal.Zero),
			new FormLine("21C", CaFsAdjWs.Descr[CaFsAdjWs.L21C], decimal.Zero),
			new FormLine("21D", CaFsAdjWs.Descr[CaFsAdjWs.L21D], decimal.Zero),
			new FormLine("22", CaFsAdjWs.Descr[CaFsAdjWs.L22], decimal.Zero),
			new FormLine("22A", CaFsAdjWs.Descr[CaFsAdjWs.L22A], decimal.Zero),
			new FormLine("22B", CaFsAdjWs.Descr[CaFsAdjWs.L22B], decimal.Zero),
			new FormLine("22C", CaFsAdjWs.Descr[CaFsAdjWs.L22C], decimal.Zero),
			new FormLine("22D", CaFsAdjWs.Descr[CaFsAdjWs.L22D], decimal.Zero),
			new FormLine("23", CaFsAdjWs.Descr[CaFsAdjWs.L23], decimal.Zero),
			new FormLine("23A", CaFsAdjWs.Descr[CaFsAdjWs.L23A], decimal.Zero),
			new FormLine("23B", CaFsAdjWs.Descr[CaFsAdjWs.L23B], decimal.Zero),
			new FormLine("23C", CaFsAdjWs.Descr[CaFsAdjWs.L23C], decimal.Zero),
			new FormLine("23D", CaFsAdjWs.Descr[CaFsAdjWs.L23D], decimal.Zero),
			new FormLine("24", CaFsAdjWs.Descr[CaFsAdjWs.L24], decimal.Zero),
			new FormLine("24A", CaFsAdjWs.Descr[CaFsAdjWs.L24A], decimal.Zero),
			new FormLine("24B", CaFsAdjWs.Descr[CaFsAdjWs.L24B], decimal.Zero),
			new FormLine("24C", CaFsAdjWs.Descr[CaFsAdjWs.L24C], decimal.Zero),
			new FormLine("24D", CaFsAdjWs.Descr[CaFsAdjWs.L24D], decimal.Zero),
			new FormLine("25", CaFsAdjWs.Descr[CaFsAdjWs.L25], decimal.Zero),
			new FormLine("25A", CaFsAdjWs.Descr[CaFsAdjWs.L25A], decimal.Zero),
			new FormLine("25B", CaFsAdjWs.Descr[CaFsAdjWs.L25B], decimal.Zero),
			new FormLine("25C", CaFsAdjWs.Descr[CaFsAdjWs.L25C], decimal.Zero),
			new FormLine("25D", CaFsAdjWs.Descr[CaFsAdjWs.L25D], decimal.Zero),
			new FormLine("26", CaFsAdjWs.Descr[CaFsAdjWs.L26], decimal.Zero),
			new FormLine("26A", CaFsAdjWs.Descr[CaFsAdjWs.L26A], decimal.Zero),
			new FormLine("26B", CaFsAdjWs.Descr[CaFsAdjWs.L26B], decimal.Zero),
			new FormLine("26C", CaFsAdjWs.Descr[CaFsAdjWs.L26C], decimal.Zero),
			new FormLine("26D", CaFsAdjWs.Descr[CaFsAdjWs.L26D], decimal.Zero),
			new FormLine("27", CaFsAdjWs.Descr[CaFsAdjWs.L27], decimal.Zero),
			new FormLine("27A", CaFsAdjWs.Descr[CaFsAdjWs.L27A], decimal.Zero),
			new FormLine("27B", CaFsAdjWs.Descr[CaFsAdjWs.L27B], decimal.Zero),
			new FormLine("27C", CaFsAdjWs.Descr[CaFsAdjWs.L27C], decimal.Zero),
			new FormLine("27D", CaFsAdjWs.Descr[CaFsAdjWs.L27D], decimal.Zero),
			new FormLine("28", CaFsAdjWs.Descr[CaFsAdjWs.L28], decimal.Zero),
			new FormLine("28A", CaFsAdjWs.Descr[CaFsAdjWs.L28A], decimal.Zero),
			new FormLine("28B", CaFsAdjWs.Descr[CaFsAdjWs.L28B], decimal.Zero),
			new FormLine("28C", CaFsAdjWs.Descr[CaFsAdjWs.L28C], decimal.Zero),
			new FormLine("28D", CaFsAdjWs.Descr[CaFsAdjWs.L28D], decimal.Zero),
			new FormLine("29", CaFsAdjWs.Descr[CaFsAdjWs.L29], decimal.Zero),
			new FormLine("29A", CaFsAdjWs.Descr[CaFsAdjWs.L29A], decimal.Zero),
			new FormLine("29B", CaFsAdjWs.Descr[CaFsAdjWs.L29B], decimal.Zero),
			new FormLine("29C", CaFsAdjWs.Descr[CaFsAdjWs.L29C], decimal.Zero),
			new FormLine("29D", CaFsAdjWs.Descr[CaFsAdjWs.L29D], decimal.Zero),
			new FormLine("30", CaFsAdjWs.Descr[CaFsAdjWs.L30], decimal.Zero),
			new FormLine("30A", CaFsAdjWs.Descr[CaFsAdjWs.L30A], decimal.Zero),
			new FormLine("30B", CaFsAdjWs.Descr[CaFsAdjWs.L30B], decimal.Zero),
			new FormLine("30C", CaFsAdjWs.Descr[CaFsAdjWs.L30C], decimal.Zero),
			new FormLine("30D", CaFsAdjWs.Descr[CaFsAdjWs.L30D], decimal.Zero),
			new FormLine("31", CaFsAdjWs.Descr[CaFsAdjWs.L31], decimal.Zero),
			new FormLine("31A", CaFsAdjWs.Descr[CaFsAdjWs.L31A], decimal.Zero),
			new FormLine("31B", CaFsAdjWs.Descr[CaFsAdjWs.L31B], decimal.Zero),
			new FormLine("31C", CaFsAdjWs.Descr[CaFsAdjWs.L31C], decimal.Zero),
			new FormLine("31D", CaFsAdjWs.Descr[CaFsAdjWs.L31D], decimal.Zero),
			new FormLine("32", CaFsAdjWs.Descr[CaFsAdjWs.L32], decimal.Zero),
			new FormLine("32A", CaFsAdjWs.Descr[CaFsAdjWs.L32A], decimal.Zero),
			new FormLine("32B", CaFsAdjWs.Descr[CaFsAdjWs.L32B], decimal.Zero),
			new FormLine("32C", CaFsAdjWs.Descr[CaFsAdjWs.L32C], decimal.Zero),
			new FormLine("32D", CaFsAdjWs.Descr[CaFsAdjWs.L32D], decimal.Zero),
			new FormLine("33", CaFsAdjWs.Descr[CaFsAdjWs.L33], decimal.Zero),
			new FormLine("33A", CaFsAdjWs.Descr[CaFsAdjWs.L33A], decimal.Zero),
			new FormLine("33B", CaFsAdjWs.Descr[CaFsAdjWs.L33B], decimal.Zero),
			new FormLine("33C", CaFsAdjWs.Descr[CaFsAdjWs.L33C], decimal.Zero),
			new FormLine("33D", CaFsAdjWs.Descr[CaFsAdjWs.L33D], decimal.Zero),
			new FormLine("34", CaFsAdjWs.Descr[CaFsAdjWs.L34], decimal.Zero),
			new FormLine("34A", CaFsAdjWs.Descr[CaFsAdjWs.L34A], decimal.Zero),
			new FormLine("34B", CaFsAdjWs.Descr[CaFsAdjWs.L34B], decimal.Zero),
			new FormLine("34C", CaFsAdjWs.Descr[CaFsAdjWs.L34C], decimal.Zero),
			new FormLine("34D", CaFsAdjWs.Descr[CaFsAdjWs.L34D], decimal.Zero),
			new FormLine("35", CaFsAdjWs.Descr[CaFsAdjWs.L35], decimal.Zero),
			new FormLine("35A", CaFsAdjWs.Descr[CaFsAdjWs.L35A], decimal.Zero),
			new FormLine("35B", CaFsAdjWs.Descr[CaFsAdjWs.L35B], decimal.Zero),
			new FormLine("35C", CaFsAdjWs.Descr[CaFsAdjWs.L35C], decimal.Zero),
			new FormLine("35D", CaFsAdjWs.Descr[CaFsAdjWs.L35D], decimal.Zero),
			new FormLine("36", CaFsAdjWs.Descr[CaFsAdjWs.L36], decimal.Zero),
			new FormLine("36A", CaFsAdjWs.Descr[CaFsAdjWs.L36A], decimal.Zero),
			new FormLine("36B", CaFsAdjWs.Descr[CaFsAdjWs.L36B], decimal.Zero),
			new FormLine("36C", CaFsAdjWs.Descr[CaFsAdjWs.L36C], decimal.Zero),
			new FormLine("36D", CaFsAdjWs.Descr[CaFsAdjWs.L36D], decimal.Zero),
			new FormLine("37", CaFsAdjWs.Descr[CaFsAdjWs.L37], decimal.Zero),
			new FormLine("37A", CaFsAdjWs.Descr[CaFsAdjWs.L37A], decimal.Zero),
			new FormLine("37B", CaFsAdjWs.Descr[CaFsAdjWs.L37B], decimal.Zero),
			new FormLine("37C", CaFsAdjWs.Descr[CaFsAdjWs.L37C], decimal.Zero),
			new FormLine("37D", CaFsAdjWs.Descr[CaFsAdjWs.L37D], decimal.Zero),
			new FormLine("38", CaFsAdjWs.Descr[CaFsAdjWs.L38], decimal.Zero),
			new FormLine("38A", CaFsAdjWs.Descr[CaFsAdjWs.L38A], decimal.Zero),
			new FormLine("38B", CaFsAdjWs.Descr[CaFsAdjWs.L38B], decimal.Zero),
			new FormLine("38C", CaFsAdjWs.Descr[CaFsAdjWs.L38C], decimal.Zero),
			new FormLine("38D", CaFsAdjWs.Descr[CaFsAdjWs.L38D], decimal.Zero)};

		/// <summary>
		/// Wages group, slot 0 (L7). Every lineNN property is a pass-through: the getter casts the
		/// slot's Value to decimal, and the setter writes into the same FormLine. There is no range
		/// check, no rounding and no recalculation of totals such as line22.
		/// </summary>
		public decimal line7
		{
			// Reads through mLines on each call, so a value stored via Lines[0] shows up here
			// without any copying step.
			get { return (decimal)mLines[CaFsAdjWs.L7].Value; }
			// Replaces only the Value. The key "7" and its caption stay as they were set at
			// construction.
			set { mLines[CaFsAdjWs.L7].Value = value; }
		}

		/// <summary>
		/// Column A sits one past its group's caption slot, here 0 + 1 = 1. Descr labels the
		/// columns A Taxpayer One, B Taxpayer Two, C Adjustments and D Adjusted Federal Amounts.
		/// The +1 to +4 offsets are the same in all 37 groups.
		/// </summary>
		public decimal line7A
		{
			get { return (decimal)mLines[CaFsAdjWs.L7A].Value; }
			set { mLines[CaFsAdjWs.L7A].Value = value; }
		}

		/// <summary>
		/// Slot 2, the Taxpayer Two column for wages. It is independent of column A; setting one
		/// leaves the other at its previous value.
		/// </summary>
		public decimal line7B
		{
			get { return (decimal)mLines[CaFsAdjWs.L7B].Value; }
			set { mLines[CaFsAdjWs.L7B].Value = value; }
		}

		/// <summary>
		/// Slot 3, the wages adjustment. Nothing in this class derives column D from A, B and C, so
		/// setting this leaves line7D unchanged.
		/// </summary>
		public decimal line7C
		{
			get { return (decimal)mLines[CaFsAdjWs.L7C].Value; }
			set { mLines[CaFsAdjWs.L7C].Value = value; }
		}

		/// <summary>
		/// Slot 4 closes the first group; the next group's caption slot is 5.
		/// </summary>
		public decimal line7D
		{
			get { return (decimal)mLines[CaFsAdjWs.L7D].Value; }
			set { mLines[CaFsAdjWs.L7D].Value = value; }
		}

		/// <summary>
		/// Taxable interest, slot 5. Caption slots step by five: the group at position n, counting
		/// from 0, starts at 5 × n, so this second group (n = 1) starts at 5.
		/// </summary>
		public decimal line8
		{
			get { return (decimal)mLines[CaFsAdjWs.L8].Value; }
			set { mLines[CaFsAdjWs.L8].Value = value; }
		}

		public decimal line8A
		{
			get { return (decimal)mLines[CaFsAdjWs.L8A].Value; }
			set { mLines[CaFsAdjWs.L8A].Value = value; }
		}

		public decimal line8B
		{
			get { return (decimal)mLines[CaFsAdjWs.L8B].Value; }
			set { mLines[CaFsAdjWs.L8B].Value = value; }
		}

		public decimal line8C
		{
			get { return (decimal)mLines[CaFsAdjWs.L8C].Value; }
			set { mLines[CaFsAdjWs.L8C].Value = value; }
		}

		public decimal line8D
		{
			get { return (decimal)mLines[CaFsAdjWs.L8D].Value; }
			set { mLines[CaFsAdjWs.L8D].Value = value; }
		}

		/// <summary>
		/// A sub-line of interest at slot 10, with an empty caption in Descr. The lowercase a
		/// belongs to the key "8a"; it is not a column letter, and its own column A is "8aA" at
		/// slot 11.
		/// </summary>
		public decimal line8a
		{
			get { return (decimal)mLines[CaFsAdjWs.L8a].Value; }
			set { mLines[CaFsAdjWs.L8a].Value = value; }
		}

		/// <summary>
		/// Slot 11 = L8a + 1, showing that sub-lines use the same column offsets as whole lines.
		/// </summary>
		public decimal line8aA
		{
			get { return (decimal)mLines[CaFsAdjWs.L8aA].Value; }
			set { mLines[CaFsAdjWs.L8aA].Value = value; }
		}

		public decimal line8aB
		{
			get { return (decimal)mLines[CaFsAdjWs.L8aB].Value; }
			set { mLines[CaFsAdjWs.L8aB].Value = value; }
		}

		public decimal line8aC
		{
			get { return (decimal)mLines[CaFsAdjWs.L8aC].Value; }
			set { mLines[CaFsAdjWs.L8aC].Value = value; }
		}

		public decimal line8aD
		{
			get { return (decimal)mLines[CaFsAdjWs.L8aD].Value; }
			set { mLines[CaFsAdjWs.L8aD].Value = value; }
		}

		/// <summary>
		/// Ordinary dividends at slot 15. The 8a block sits between 8 and 9, pushing this group
		/// from 10 to 15; every later group is shifted the same way.
		/// </summary>
		public decimal line9
		{
			get { return (decimal)mLines[CaFsAdjWs.L9].Value; }
			set { mLines[CaFsAdjWs.L9].Value = value; }
		}

		public decimal line9A
		{
			get { return (decimal)mLines[CaFsAdjWs.L9A].Value; }
			set { mLines[CaFsAdjWs.L9A].Value = value; }
		}

		public decimal line9B
		{
			get { return (decimal)mLines[CaFsAdjWs.L9B].Value; }
			set { mLines[CaFsAdjWs.L9B].Value = value; }
		}

		public decimal line9C
		{
			get { return (decimal)mLines[CaFsAdjWs.L9C].Value; }
			set { mLines[CaFsAdjWs.L9C].Value = value; }
		}

		public decimal line9D
		{
			get { return (decimal)mLines[CaFsAdjWs.L9D].Value; }
			set { mLines[CaFsAdjWs.L9D].Value = value; }
		}

		/// <summary>
		/// Dividend sub-line at slot 20 with an empty caption. Its column D, line9aD, is at 20 + 4
		/// = 24.
		/// </summary>
		public decimal line9a
		{
			get { return (decimal)mLines[CaFsAdjWs.L9a].Value; }
			set { mLines[CaFsAdjWs.L9a].Value = value; }
		}

		public decimal line9aA
		{
			get { return (decimal)mLines[CaFsAdjWs.L9aA].Value; }
			set { mLines[CaFsAdjWs.L9aA].Value = value; }
		}

		public decimal line9aB
		{
			get { return (decimal)mLines[CaFsAdjWs.L9aB].Value; }
			set { mLines[CaFsAdjWs.L9aB].Value = value; }
		}

		public decimal line9aC
		{
			get { return (decimal)mLines[CaFsAdjWs.L9aC].Value; }
			set { mLines[CaFsAdjWs.L9aC].Value = value; }
		}

		public decimal line9aD
		{
			get { return (decimal)mLines[CaFsAdjWs.L9aD].Value; }
			set { mLines[CaFsAdjWs.L9aD].Value = value; }
		}

		/// <summary>
		/// State and local refunds group at slot 25, the sixth group, since 5 × 5 = 25.
		/// </summary>
		public decimal line10
		{
			get { return (decimal)mLines[CaFsAdjWs.L10].Value; }
			set { mLines[CaFsAdjWs.L10].Value = value; }
		}

		public decimal line10A
		{
			get { return (decimal)mLines[CaFsAdjWs.L10A].Value; }
			set { mLines[CaFsAdjWs.L10A].Value = value; }
		}

		public decimal line10B
		{
			get { return (decimal)mLines[CaFsAdjWs.L10B].Value; }
			set { mLines[CaFsAdjWs.L10B].Value = value; }
		}

		public decimal line10C
		{
			get { return (decimal)mLines[CaFsAdjWs.L10C].Value; }
			set { mLines[CaFsAdjWs.L10C].Value = value; }
		}

		public decimal line10D
		{
			get { return (decimal)mLines[CaFsAdjWs.L10D].Value; }
			set { mLines[CaFsAdjWs.L10D].Value = value; }
		}

		public decimal line11
		{
			get { return (decimal)mLines[CaFsAdjWs.L11].Value; }
			set { mLines[CaFsAdjWs.L11].Value = value; }
		}

		public decimal line11A
		{
			get { return (decimal)mLines[CaFsAdjWs.L11A].Value; }
			set { mLines[CaFsAdjWs.L11A].Value = value; }
		}

		public decimal line11B
		{
			get { return (decimal)mLines[CaFsAdjWs.L11B].Value; }
			set { mLines[CaFsAdjWs.L11B].Value = value; }
		}

		public decimal line11C
		{
			get { return (decimal)mLines[CaFsAdjWs.L11C].Value; }
			set { mLines[CaFsAdjWs.L11C].Value = value; }
		}

		public decimal line11D
		{
			get { return (decimal)mLines[CaFsAdjWs.L11D].Value; }
			set { mLines[CaFsAdjWs.L11D].Value = value; }
		}

		/// <summary>
		/// Business income or loss at slot 35. The setter accepts any decimal, including negative
		/// amounts, so a loss can be stored as a negative value in any of the five slots.
		/// </summary>
		public decimal line12
		{
			get { return (decimal)mLines[CaFsAdjWs.L12].Value; }
			set { mLines[CaFsAdjWs.L12].Value = value; }
		}

		public decimal line12A
		{
			get { return (decimal)mLines[CaFsAdjWs.L12A].Value; }
			set { mLines[CaFsAdjWs.L12A].Value = value; }
		}

		public decimal line12B
		{
			get { return (decimal)mLines[CaFsAdjWs.L12B].Value; }
			set { mLines[CaFsAdjWs.L12B].Value = value; }
		}

		public decimal line12C
		{
			get { return (decimal)mLines[CaFsAdjWs.L12C].Value; }
			set { mLines[CaFsAdjWs.L12C].Value = value; }
		}

		public decimal line12D
		{
			get { return (decimal)mLines[CaFsAdjWs.L12D].Value; }
			set { mLines[CaFsAdjWs.L12D].Value = value; }
		}

		/// <summary>
		/// Capital gain or loss, slot 40. Like line12, its caption names a loss, and nothing here
		/// restricts the sign.
		/// </summary>
		public decimal line13
		{
			get { return (decimal)mLines[CaFsAdjWs.L13].Value; }
			set { mLines[CaFsAdjWs.L13].Value = value; }
		}

		public decimal line13A
		{
			get { return (decimal)mLines[CaFsAdjWs.L13A].Value; }
			set { mLines[CaFsAdjWs.L13A].Value = value; }
		}

		public decimal line13B
		{
			get { return (decimal)mLines[CaFsAdjWs.L13B].Value; }
			set { mLines[CaFsAdjWs.L13B].Value = value; }
		}

		public decimal line13C
		{
			get { return (decimal)mLines[CaFsAdjWs.L13C].Value; }
			set { mLines[CaFsAdjWs.L13C].Value = value; }
		}

		public decimal line13D
		{
			get { return (decimal)mLines[CaFsAdjWs.L13D].Value; }
			set { mLines[CaFsAdjWs.L13D].Value = value; }
		}

		/// <summary>
		/// Other gains or losses at slot 45, the tenth group, since 5 × 9 = 45.
		/// </summary>
		public decimal line14
		{
			get { return (decimal)mLines[CaFsAdjWs.L14].Value; }
			set { mLines[CaFsAdjWs.L14].Value = value; }
		}

		public decimal line14A
		{
			get { return (decimal)mLines[CaFsAdjWs.L14A].Value; }
			set { mLines[CaFsAdjWs.L14A].Value = value; }
		}

		public decimal line14B
		{
			get { return (decimal)mLines[CaFsAdjWs.L14B].Value; }
			set { mLines[CaFsAdjWs.L14B].Value = value; }
		}

		public decimal line14C
		{
			get { return (decimal)mLines[CaFsAdjWs.L14C].Value; }
			set { mLines[CaFsAdjWs.L14C].Value = value; }
		}

		public decimal line14D
		{
			get { return (decimal)mLines[CaFsAdjWs.L14D].Value; }
			set { mLines[CaFsAdjWs.L14D].Value = value; }
		}

		public decimal line15
		{
			get { return (decimal)mLines[CaFsAdjWs.L15].Value; }
			set { mLines[CaFsAdjWs.L15].Value = value; }
		}

		public decimal line15A
		{
			get { return (decimal)mLines[CaFsAdjWs.L15A].Value; }
			set { mLines[CaFsAdjWs.L15A].Value = value; }
		}

		public decimal line15B
		{
			get { return (decimal)mLines[CaFsAdjWs.L15B].Value; }
			set { mLines[CaFsAdjWs.L15B].Value = value; }
		}

		public decimal line15C
		{
			get { return (decimal)mLines[CaFsAdjWs.L15C].Value; }
			set { mLines[CaFsAdjWs.L15C].Value = value; }
		}

		public decimal line15D
		{
			get { return (decimal)mLines[CaFsAdjWs.L15D].Value; }
			set { mLines[CaFsAdjWs.L15D].Value = value; }
		}

		/// <summary>
		/// IRA sub-line at slot 55 with an empty caption. Its column C, for example, is 55 + 3 =
		/// 58, which is L15bC.
		/// </summary>
		public decimal line15b
		{
			get { return (decimal)mLines[CaFsAdjWs.L15b].Value; }
			set { mLines[CaFsAdjWs.L15b].Value = value; }
		}

		public decimal line15bA
		{
			get { return (decimal)mLines[CaFsAdjWs.L15bA].Value; }
			set { mLines[CaFsAdjWs.L15bA].Value = value; }
		}

		public decimal line15bB
		{
			get { return (decimal)mLines[CaFsAdjWs.L15bB].Value; }
			set { mLines[CaFsAdjWs.L15bB].Value = value; }
		}

		public decimal line15bC
		{
			get { return (decimal)mLines[CaFsAdjWs.L15bC].Value; }
			set { mLines[CaFsAdjWs.L15bC].Value = value; }
		}

		public decimal line15bD
		{
			get { return (decimal)mLines[CaFsAdjWs.L15bD].Value; }
			set { mLines[CaFsAdjWs.L15bD].Value = value; }
		}

		/// <summary>
		/// Pensions and annuities at slot 60, after the five slots taken by 15b.
		/// </summary>
		public decimal line16
		{
			get { return (decimal)mLines[CaFsAdjWs.L16].Value; }
			set { mLines[CaFsAdjWs.L16].Value = value; }
		}

		public decimal line16A
		{
			get { return (decimal)mLines[CaFsAdjWs.L16A].Value; }
			set { mLines[CaFsAdjWs.L16A].Value = value; }
		}

		public decimal line16B
		{
			get { return (decimal)mLines[CaFsAdjWs.L16B].Value; }
			set { mLines[CaFsAdjWs.L16B].Value = value; }
		}

		public decimal line16C
		{
			get { return (decimal)mLines[CaFsAdjWs.L16C].Value; }
			set { mLines[CaFsAdjWs.L16C].Value = value; }
		}

		public decimal line16D
		{
			get { return (decimal)mLines[CaFsAdjWs.L16D].Value; }
			set { mLines[CaFsAdjWs.L16D].Value = value; }
		}

		/// <summary>
		/// Pension sub-line at slot 65, empty caption. Its column D is at 69.
		/// </summary>
		public decimal line16b
		{
			get { return (decimal)mLines[CaFsAdjWs.L16b].Value; }
			set { mLines[CaFsAdjWs.L16b].Value = value; }
		}

		public decimal line16bA
		{
			get { return (decimal)mLines[CaFsAdjWs.L16bA].Value; }
			set { mLines[CaFsAdjWs.L16bA].Value = value; }
		}

		public decimal line16bB
		{
			get { return (decimal)mLines[CaFsAdjWs.L16bB].Value; }
			set { mLines[CaFsAdjWs.L16bB].Value = value; }
		}

		public decimal line16bC
		{
			get { return (decimal)mLines[CaFsAdjWs.L16bC].Value; }
			set { mLines[CaFsAdjWs.L16bC].Value = value; }
		}

		public decimal line16bD
		{
			get { return (decimal)mLines[CaFsAdjWs.L16bD].Value; }
			set { mLines[CaFsAdjWs.L16bD].Value = value; }
		}

		/// <summary>
		/// Rental, royalty, partnership and similar income at slot 70, the fifteenth group (5 ×
		/// 14).
		/// </summary>
		public decimal line17
		{
			get { return (decimal)mLines[CaFsAdjWs.L17].Value; }
			set { mLines[CaFsAdjWs.L17].Value = value; }
		}

		public decimal line17A
		{
			get { return (decimal)mLines[CaFsAdjWs.L17A].Value; }
			set { mLines[CaFsAdjWs.L17A].Value = value; }
		}

		public decimal line17B
		{
			get { return (decimal)mLines[CaFsAdjWs.L17B].Value; }
			set { mLines[CaFsAdjWs.L17B].Value = value; }
		}

		public decimal line17C
		{
			get { return (decimal)mLines[CaFsAdjWs.L17C].Value; }
			set { mLines[CaFsAdjWs.L17C].Value = value; }
		}

		public decimal line17D
		{
			get { return (decimal)mLines[CaFsAdjWs.L17D].Value; }
			set { mLines[CaFsAdjWs.L17D].Value = value; }
		}

		/// <summary>
		/// Farm income or loss at slot 75. As with other loss lines, negative values pass straight
		/// through the setter.
		/// </summary>
		public decimal line18
		{
			get { return (decimal)mLines[CaFsAdjWs.L18].Value; }
			set { mLines[CaFsAdjWs.L18].Value = value; }
		}

		public decimal line18A
		{
			get { return (decimal)mLines[CaFsAdjWs.L18A].Value; }
			set { mLines[CaFsAdjWs.L18A].Value = value; }
		}

		public decimal line18B
		{
			get { return (decimal)mLines[CaFsAdjWs.L18B].Value; }
			set { mLines[CaFsAdjWs.L18B].Value = value; }
		}

		public decimal line18C
		{
			get { return (decimal)mLines[CaFsAdjWs.L18C].Value; }
			set { mLines[CaFsAdjWs.L18C].Value = value; }
		}

		public decimal line18D
		{
			get { return (decimal)mLines[CaFsAdjWs.L18D].Value; }
			set { mLines[CaFsAdjWs.L18D].Value = value; }
		}

		/// <summary>
		/// Unemployment compensation at slot 80.
		/// </summary>
		public decimal line19
		{
			get { return (decimal)mLines[CaFsAdjWs.L19].Value; }
			set { mLines[CaFsAdjWs.L19].Value = value; }
		}

		public decimal line19A
		{
			get { return (decimal)mLines[CaFsAdjWs.L19A].Value; }
			set { mLines[CaFsAdjWs.L19A].Value = value; }
		}

		public decimal line19B
		{
			get { return (decimal)mLines[CaFsAdjWs.L19B].Value; }
			set { mLines[CaFsAdjWs.L19B].Value = value; }
		}

		public decimal line19C
		{
			get { return (decimal)mLines[CaFsAdjWs.L19C].Value; }
			set { mLines[CaFsAdjWs.L19C].Value = value; }
		}

		public decimal line19D
		{
			get { return (decimal)mLines[CaFsAdjWs.L19D].Value; }
			set { mLines[CaFsAdjWs.L19D].Value = value; }
		}

		public decimal line20
		{
			get { return (decimal)mLines[CaFsAdjWs.L20].Value; }
			set { mLines[CaFsAdjWs.L20].Value = value; }
		}

		public decimal line20A
		{
			get { return (decimal)mLines[CaFsAdjWs.L20A].Value; }
			set { mLines[CaFsAdjWs.L20A].Value = value; }
		}

		public decimal line20B
		{
			get { return (decimal)mLines[CaFsAdjWs.L20B].Value; }
			set { mLines[CaFsAdjWs.L20B].Value = value; }
		}

		public decimal line20C
		{
			get { return (decimal)mLines[CaFsAdjWs.L20C].Value; }
			set { mLines[CaFsAdjWs.L20C].Value = value; }
		}

		public decimal line20D
		{
			get { return (decimal)mLines[CaFsAdjWs.L20D].Value; }
			set { mLines[CaFsAdjWs.L20D].Value = value; }
		}

		public decimal line20b
		{
			get { return (decimal)mLines[CaFsAdjWs.L20b].Value; }
			set { mLines[CaFsAdjWs.L20b].Value = value; }
		}

		public decimal line20bA
		{
			get { return (decimal)mLines[CaFsAdjWs.L20bA].Value; }
			set { mLines[CaFsAdjWs.L20bA].Value = value; }
		}

		public decimal line20bB
		{
			get { return (decimal)mLines[CaFsAdjWs.L20bB].Value; }
			set { mLines[CaFsAdjWs.L20bB].Value = value; }
		}

		public decimal line20bC
		{
			get { return (decimal)mLines[CaFsAdjWs.L20bC].Value; }
			set { mLines[CaFsAdjWs.L20bC].Value = value; }
		}

		public decimal line20bD
		{
			get { return (decimal)mLines[CaFsAdjWs.L20bD].Value; }
			set { mLines[CaFsAdjWs.L20bD].Value = value; }
		}

		public decimal line21
		{
			get { return (decimal)mLines[CaFsAdjWs.L21].Value; }
			set { mLines[CaFsAdjWs.L21].Value = value; }
		}

		public decimal line21A
		{
			get { return (decimal)mLines[CaFsAdjWs.L21A].Value; }
			set { mLines[CaFsAdjWs.L21A].Value = value; }
		}

		public decimal line21B
		{
			get { return (decimal)mLines[CaFsAdjWs.L21B].Value; }
			set { mLines[CaFsAdjWs.L21B].Value = value; }
		}

		public decimal line21C
		{
			get { return (decimal)mLines[CaFsAdjWs.L21C].Value; }
			set { mLines[CaFsAdjWs.L21C].Value = value; }
		}

		public decimal line21D
		{
			get { return (decimal)mLines[CaFsAdjWs.L21D].Value; }
			set { mLines[CaFsAdjWs.L21D].Value = value; }
		}

		public decimal line22
		{
			get { return (decimal)mLines[CaFsAdjWs.L22].Value; }
			set { mLines[CaFsAdjWs.L22].Value = value; }
		}

		/// <summary>
		/// Column A of the total line exists with the same Taxpayer One caption even though the
		/// total's caption speaks only of column D. It holds whatever is assigned.
		/// </summary>
		public decimal line22A
		{
			get { return (decimal)mLines[CaFsAdjWs.L22A].Value; }
			set { mLines[CaFsAdjWs.L22A].Value = value; }
		}

		public decimal line22B
		{
			get { return (decimal)mLines[CaFsAdjWs.L22B].Value; }
			set { mLines[CaFsAdjWs.L22B].Value = value; }
		}

		public decimal line22C
		{
			get { return (decimal)mLines[CaFsAdjWs.L22C].Value; }
			set { mLines[CaFsAdjWs.L22C].Value = value; }
		}

		public decimal line22D
		{
			get { return (decimal)mLines[CaFsAdjWs.L22D].Value; }
			set { mLines[CaFsAdjWs.L22D].Value = value; }
		}

		public decimal line23
		{
			get { return (decimal)mLines[CaFsAdjWs.L23].Value; }
			set { mLines[CaFsAdjWs.L23].Value = value; }
		}

		public decimal line23A
		{
			get { return (decimal)mLines[CaFsAdjWs.L23A].Value; }
			set { mLines[CaFsAdjWs.L23A].Value = value; }
		}

		public decimal line23B
		{
			get { return (decimal)mLines[CaFsAdjWs.L23B].Value; }
			set { mLines[CaFsAdjWs.L23B].Value = value; }
		}

		public decimal line23C
		{
			get { return (decimal)mLines[CaFsAdjWs.L23C].Value; }
			set { mLines[CaFsAdjWs.L23C].Value = value; }
		}

		public decimal line23D
		{
			get { return (decimal)mLines[CaFsAdjWs.L23D].Value; }
			set { mLines[CaFsAdjWs.L23D].Value = value; }
		}

		/// <summary>
		/// Reservist, performing artist and fee-basis official expenses at slot 110.
		/// </summary>
		public decimal line24
		{
			get { return (decimal)mLines[CaFsAdjWs.L24].Value; }
			set { mLines[CaFsAdjWs.L24].Value = value; }
		}

		public decimal line24A
		{
			get { return (decimal)mLines[CaFsAdjWs.L24A].Value; }
			set { mLines[CaFsAdjWs.L24A].Value = value; }
		}

		public decimal line24B
		{
			get { return (decimal)mLines[CaFsAdjWs.L24B].Value; }
			set { mLines[CaFsAdjWs.L24B].Value = value; }
		}

		public decimal line24C
		{
			get { return (decimal)mLines[CaFsAdjWs.L24C].Value; }
			set { mLines[CaFsAdjWs.L24C].Value = value; }
		}

		public decimal line24D
		{
			get { return (decimal)mLines[CaFsAdjWs.L24D].Value; }
			set { mLines[CaFsAdjWs.L24D].Value = value; }
		}

		/// <summary>
		/// Health savings account deduction at slot 115.
		/// </summary>
		public decimal line25
		{
			get { return (decimal)mLines[CaFsAdjWs.L25].Value; }
			set { mLines[CaFsAdjWs.L25].Value = value; }
		}

		public decimal line25A
		{
			get { return (decimal)mLines[CaFsAdjWs.L25A].Value; }
			set { mLines[CaFsAdjWs.L25A].Value = value; }
		}

		public decimal line25B
		{
			get { return (decimal)mLines[CaFsAdjWs.L25B].Value; }
			set { mLines[CaFsAdjWs.L25B].Value = value; }
		}

		public decimal line25C
		{
			get { return (decimal)mLines[CaFsAdjWs.L25C].Value; }
			set { mLines[CaFsAdjWs.L25C].Value = value; }
		}

		public decimal line25D
		{
			get { return (decimal)mLines[CaFsAdjWs.L25D].Value; }
			set { mLines[CaFsAdjWs.L25D].Value = value; }
		}

		/// <summary>
		/// Moving expenses at slot 120, the twenty-fifth group (5 × 24).
		/// </summary>
		public decimal line26
		{
			get { return (decimal)mLines[CaFsAdjWs.L26].Value; }
			set { mLines[CaFsAdjWs.L26].Value = value; }
		}

		public decimal line26A
		{
			get { return (decimal)mLines[CaFsAdjWs.L26A].Value; }
			set { mLines[CaFsAdjWs.L26A].Value = value; }
		}

		public decimal line26B
		{
			get { return (decimal)mLines[CaFsAdjWs.L26B].Value; }
			set { mLines[CaFsAdjWs.L26B].Value = value; }
		}

		public decimal line26C
		{
			get { return (decimal)mLines[CaFsAdjWs.L26C].Value; }
			set { mLines[CaFsAdjWs.L26C].Value = value; }
		}

		public decimal line26D
		{
			get { return (decimal)mLines[CaFsAdjWs.L26D].Value; }
			set { mLines[CaFsAdjWs.L26D].Value = value; }
		}

		/// <summary>
		/// One-half of self-employment tax at slot 125.
		/// </summary>
		public decimal line27
		{
			get { return (decimal)mLines[CaFsAdjWs.L27].Value; }
			set { mLines[CaFsAdjWs.L27].Value = value; }
		}

		public decimal line27A
		{
			get { return (decimal)mLines[CaFsAdjWs.L27A].Value; }
			set { mLines[CaFsAdjWs.L27A].Value = value; }
		}

		public decimal line27B
		{
			get { return (decimal)mLines[CaFsAdjWs.L27B].Value; }
			set { mLines[CaFsAdjWs.L27B].Value = value; }
		}

		public decimal line27C
		{
			get { return (decimal)mLines[CaFsAdjWs.L27C].Value; }
			set { mLines[CaFsAdjWs.L27C].Value = value; }
		}

		public decimal line27D
		{
			get { return (decimal)mLines[CaFsAdjWs.L27D].Value; }
			set { mLines[CaFsAdjWs.L27D].Value = value; }
		}

		/// <summary>
		/// Self-employed retirement plans at slot 130.
		/// </summary>
		public decimal line28
		{
			get { return (decimal)mLines[CaFsAdjWs.L28].Value; }
			set { mLines[CaFsAdjWs.L28].Value = value; }
		}

		public decimal line28A
		{
			get { return (decimal)mLines[CaFsAdjWs.L28A].Value; }
			set { mLines[CaFsAdjWs.L28A].Value = value; }
		}

		public decimal line28B
		{
			get { return (decimal)mLines[CaFsAdjWs.L28B].Value; }
			set { mLines[CaFsAdjWs.L28B].Value = value; }
		}

		public decimal line28C
		{
			get { return (decimal)mLines[CaFsAdjWs.L28C].Value; }
			set { mLines[CaFsAdjWs.L28C].Value = value; }
		}

		public decimal line28D
		{
			get { return (decimal)mLines[CaFsAdjWs.L28D].Value; }
			set { mLines[CaFsAdjWs.L28D].Value = value; }
		}

		/// <summary>
		/// Self-employed health insurance deduction at slot 135.
		/// </summary>
		public decimal line29
		{
			get { return (decimal)mLines[CaFsAdjWs.L29].Value; }
			set { mLines[CaFsAdjWs.L29].Value = value; }
		}

		public decimal line29A
		{
			get { return (decimal)mLines[CaFsAdjWs.L29A].Value; }
			set { mLines[CaFsAdjWs.L29A].Value = value; }
		}

		public decimal line29B
		{
			get { return (decimal)mLines[CaFsAdjWs.L29B].Value; }
			set { mLines[CaFsAdjWs.L29B].Value = value; }
		}

		public decimal line29C
		{
			get { return (decimal)mLines[CaFsAdjWs.L29C].Value; }
			set { mLines[CaFsAdjWs.L29C].Value = value; }
		}

		public decimal line29D
		{
			get { return (decimal)mLines[CaFsAdjWs.L29D].Value; }
			set { mLines[CaFsAdjWs.L29D].Value = value; }
		}

		/// <summary>
		/// Early withdrawal penalty at slot 140.
		/// </summary>
		public decimal line30
		{
			get { return (decimal)mLines[CaFsAdjWs.L30].Value; }
			set { mLines[CaFsAdjWs.L30].Value = value; }
		}

		public decimal line30A
		{
			get { return (decimal)mLines[CaFsAdjWs.L30A].Value; }
			set { mLines[CaFsAdjWs.L30A].Value = value; }
		}

		public decimal line30B
		{
			get { return (decimal)mLines[CaFsAdjWs.L30B].Value; }
			set { mLines[CaFsAdjWs.L30B].Value = value; }
		}

		public decimal line30C
		{
			get { return (decimal)mLines[CaFsAdjWs.L30C].Value; }
			set { mLines[CaFsAdjWs.L30C].Value = value; }
		}

		public decimal line30D
		{
			get { return (decimal)mLines[CaFsAdjWs.L30D].Value; }
			set { mLines[CaFsAdjWs.L30D].Value = value; }
		}

		/// <summary>
		/// Alimony paid at slot 145. It is separate from alimony received at 30, and no code here
		/// offsets one against the other.
		/// </summary>
		public decimal line31
		{
			get { return (decimal)mLines[CaFsAdjWs.L31].Value; }
			set { mLines[CaFsAdjWs.L31].Value = value; }
		}

		public decimal line31A
		{
			get { return (decimal)mLines[CaFsAdjWs.L31A].Value; }
			set { mLines[CaFsAdjWs.L31A].Value = value; }
		}

		public decimal line31B
		{
			get { return (decimal)mLines[CaFsAdjWs.L31B].Value; }
			set { mLines[CaFsAdjWs.L31B].Value = value; }
		}

		public decimal line31C
		{
			get { return (decimal)mLines[CaFsAdjWs.L31C].Value; }
			set { mLines[CaFsAdjWs.L31C].Value = value; }
		}

		public decimal line31D
		{
			get { return (decimal)mLines[CaFsAdjWs.L31D].Value; }
			set { mLines[CaFsAdjWs.L31D].Value = value; }
		}

		/// <summary>
		/// IRA deduction at slot 150. It is distinct from the IRA distribution lines at 50 and 55.
		/// </summary>
		public decimal line32
		{
			get { return (decimal)mLines[CaFsAdjWs.L32].Value; }
			set { mLines[CaFsAdjWs.L32].Value = value; }
		}

		public decimal line32A
		{
			get { return (decimal)mLines[CaFsAdjWs.L32A].Value; }
			set { mLines[CaFsAdjWs.L32A].Value = value; }
		}

		public decimal line32B
		{
			get { return (decimal)mLines[CaFsAdjWs.L32B].Value; }
			set { mLines[CaFsAdjWs.L32B].Value = value; }
		}

		public decimal line32C
		{
			get { return (decimal)mLines[CaFsAdjWs.L32C].Value; }
			set { mLines[CaFsAdjWs.L32C].Value = value; }
		}

		public decimal line32D
		{
			get { return (decimal)mLines[CaFsAdjWs.L32D].Value; }
			set { mLines[CaFsAdjWs.L32D].Value = value; }
		}

		/// <summary>
		/// Student loan interest deduction at slot 155.
		/// </summary>
		public decimal line33
		{
			get { return (decimal)mLines[CaFsAdjWs.L33].Value; }
			set { mLines[CaFsAdjWs.L33].Value = value; }
		}

		public decimal line33A
		{
			get { return (decimal)mLines[CaFsAdjWs.L33A].Value; }
			set { mLines[CaFsAdjWs.L33A].Value = value; }
		}

		public decimal line33B
		{
			get { return (decimal)mLines[CaFsAdjWs.L33B].Value; }
			set { mLines[CaFsAdjWs.L33B].Value = value; }
		}

		public decimal line33C
		{
			get { return (decimal)mLines[CaFsAdjWs.L33C].Value; }
			set { mLines[CaFsAdjWs.L33C].Value = value; }
		}

		public decimal line33D
		{
			get { return (decimal)mLines[CaFsAdjWs.L33D].Value; }
			set { mLines[CaFsAdjWs.L33D].Value = value; }
		}

		/// <summary>
		/// Tuition and fees deduction at slot 160.
		/// </summary>
		public decimal line34
		{
			get { return (decimal)mLines[CaFsAdjWs.L34].Value; }
			set { mLines[CaFsAdjWs.L34].Value = value; }
		}

		public decimal line34A
		{
			get { return (decimal)mLines[CaFsAdjWs.L34A].Value; }
			set { mLines[CaFsAdjWs.L34A].Value = value; }
		}

		public decimal line34B
		{
			get { return (decimal)mLines[CaFsAdjWs.L34B].Value; }
			set { mLines[CaFsAdjWs.L34B].Value = value; }
		}

		public decimal line34C
		{
			get { return (decimal)mLines[CaFsAdjWs.L34C].Value; }
			set { mLines[CaFsAdjWs.L34C].Value = value; }
		}

		public decimal line34D
		{
			get { return (decimal)mLines[CaFsAdjWs.L34D].Value; }
			set { mLines[CaFsAdjWs.L34D].Value = value; }
		}

		public decimal line35
		{
			get { return (decimal)mLines[CaFsAdjWs.L35].Value; }
			set { mLines[CaFsAdjWs.L35].Value = value; }
		}

		public decimal line35A
		{
			get { return (decimal)mLines[CaFsAdjWs.L35A].Value; }
			set { mLines[CaFsAdjWs.L35A].Value = value; }
		}

		public decimal line35B
		{
			get { return (decimal)mLines[CaFsAdjWs.L35B].Value; }
			set { mLines[CaFsAdjWs.L35B].Value = value; }
		}

		public decimal line35C
		{
			get { return (decimal)mLines[CaFsAdjWs.L35C].Value; }
			set { mLines[CaFsAdjWs.L35C].Value = value; }
		}

		public decimal line35D
		{
			get { return (decimal)mLines[CaFsAdjWs.L35D].Value; }
			set { mLines[CaFsAdjWs.L35D].Value = value; }
		}

		public decimal line36
		{
			get { return (decimal)mLines[CaFsAdjWs.L36].Value; }
			set { mLines[CaFsAdjWs.L36].Value = value; }
		}

		public decimal line36A
		{
			get { return (decimal)mLines[CaFsAdjWs.L36A].Value; }
			set { mLines[CaFsAdjWs.L36A].Value = value; }
		}

		public decimal line36B
		{
			get { return (decimal)mLines[CaFsAdjWs.L36B].Value; }
			set { mLines[CaFsAdjWs.L36B].Value = value; }
		}

		public decimal line36C
		{
			get { return (decimal)mLines[CaFsAdjWs.L36C].Value; }
			set { mLines[CaFsAdjWs.L36C].Value = value; }
		}

		public decimal line36D
		{
			get { return (decimal)mLines[CaFsAdjWs.L36D].Value; }
			set { mLines[CaFsAdjWs.L36D].Value = value; }
		}

		public decimal line37
		{
			get { return (decimal)mLines[CaFsAdjWs.L37].Value; }
			set { mLines[CaFsAdjWs.L37].Value = value; }
		}

		public decimal line37A
		{
			get { return (decimal)mLines[CaFsAdjWs.L37A].Value; }
			set { mLines[CaFsAdjWs.L37A].Value = value; }
		}

		public decimal line37B
		{
			get { return (decimal)mLines[CaFsAdjWs.L37B].Value; }
			set { mLines[CaFsAdjWs.L37B].Value = value; }
		}

		public decimal line37C
		{
			get { return (decimal)mLines[CaFsAdjWs.L37C].Value; }
			set { mLines[CaFsAdjWs.L37C].Value = value; }
		}

		public decimal line37D
		{
			get { return (decimal)mLines[CaFsAdjWs.L37D].Value; }
			set { mLines[CaFsAdjWs.L37D].Value = value; }
		}

		/// <summary>
		/// Federal itemized deductions at slot 180, the last group. Adding another group means
		/// appending five entries to both mLines and Descr, adding five index fields, and raising
		/// LineCount from 185 to 190, or the counts stop matching.
		/// </summary>
		public decimal line38
		{
			get { return (decimal)mLines[CaFsAdjWs.L38].Value; }
			set { mLines[CaFsAdjWs.L38].Value = value; }
		}

		public decimal line38A
		{
			get { return (decimal)mLines[CaFsAdjWs.L38A].Value; }
			set { mLines[CaFsAdjWs.L38A].Value = value; }
		}

		public decimal line38B
		{
			get { return (decimal)mLines[CaFsAdjWs.L38B].Value; }
			set { mLines[CaFsAdjWs.L38B].Value = value; }
		}

		public decimal line38C
		{
			get { return (decimal)mLines[CaFsAdjWs.L38C].Value; }
			set { mLines[CaFsAdjWs.L38C].Value = value; }
		}

		/// <summary>
		/// Slot 184 = LineCount − 1, the final array position. Any index of 185 or more makes the
		/// array access throw IndexOutOfRangeException.
		/// </summary>
		public decimal line38D
		{
			get { return (decimal)mLines[CaFsAdjWs.L38D].Value; }
			set { mLines[CaFsAdjWs.L38D].Value = value; }
		}

		/// <summary>
		/// Static readonly rather than const, so this value and the six below it are read from this
		/// class at run time instead of being copied into callers as LineCount is.
		/// </summary>
		public static readonly string FormId = "CaFsAdjWs";
		/// <summary>
		/// The category string returned by the Type override.
		/// </summary>
		public static readonly string FormType = "worksheet";
		/// <summary>
		/// The display string returned by the Name override.
		/// </summary>
		public static readonly string FormName = "California Filing Status Adjustments Worksheet";
		/// <summary>
		/// Held as text, "540", and returned by Number.
		/// </summary>
		public static readonly string FormNumber = "540";
		/// <summary>
		/// Empty, so Description returns "" rather than null.
		/// </summary>
		public static readonly string FormDescr = "";
		/// <summary>
		/// Empty, so Parent returns "" rather than null.
		/// </summary>
		public static readonly string FormParent = "";
		/// <summary>
		/// The text "36", returned by Order.
		/// </summary>
		public static readonly string CollationOrder = "36";
		/// <summary>
		/// Slot indexes shared by mLines, Descr and the lineNN properties. They are ushort, which
		/// widens implicitly to int for array access, and static readonly rather than const, so
		/// they cannot appear as switch case labels or attribute arguments.
		/// </summary>
		public static readonly ushort L7 = 0;
		public static readonly ushort L7A = 1;
		public static readonly ushort L7B = 2;
		public static readonly ushort L7C = 3;
		public static readonly ushort L7D = 4;
		/// <summary>
		/// Each group takes five consecutive numbers, so the second group begins at 5 × 1 = 5.
		/// </summary>
		public static readonly ushort L8 = 5;
		public static readonly ushort L8A = 6;
		public static readonly ushort L8B = 7;
		public static readonly ushort L8C = 8;
		public static readonly ushort L8D = 9;
		/// <summary>
		/// Lowercase sub-lines get their own five-number block between their parent and the next
		/// whole line, which moves every later index up by five.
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
		/// <summary>
		/// Fifty is the eleventh caption slot (5 × 10), after the five blocks for 7, 8, 8a, 9, 9a
		/// and the five for 10 through 14.
		/// </summary>
		public static readonly ushort L15 = 50;
		public static readonly ushort L15A = 51;
		public static readonly ushort L15B = 52;
		public static readonly ushort L15C = 53;
		public static readonly ushort L15D = 54;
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
		/// <summary>
		/// The last sub-line block starts at 90. From here the groups run without lowercase inserts
		/// through 38.
		/// </summary>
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
		/// The total line begins exactly at 100, the twenty-first group (5 × 20).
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
		public static readonly ushort L38 = 180;
		public static readonly ushort L38A = 181;
		public static readonly ushort L38B = 182;
		public static readonly ushort L38C = 183;
		/// <summary>
		/// The last index, 184, must stay equal to LineCount − 1 and to the final position of both
		/// arrays.
		/// </summary>
		public static readonly ushort L38D = 184;

		/// <summary>
		/// Captions indexed by the same L fields. The inline tags only show which key each text
		/// belongs to; the array is matched to lines by position alone, so inserting or dropping
		/// one entry moves every caption after it. The field is public, static and not readonly, so
		/// code elsewhere can replace the array or its elements. Instances built after such a
		/// change pick up the new text through the mLines initializer.
		/// </summary>
		public static string[] Descr = new string[] { 
		/* 7 */ "Wages, salaries, tips, etc...",
		/* 7A */ "Taxpayer One",
		/* 7B */ "Taxpayer Two",
		/* 7C */ "Adjustments",
		/* 7D */ "Adjusted Federal Amounts",
		/* 8 */ "Taxable interest",
		/* 8A */ "Taxpayer One",
		/* 8B */ "Taxpayer Two",
		/* 8C */ "Adjustments",
		/* 8D */ "Adjusted Federal Amounts",
		/* 8a */ "",
		/* 8aA */ "Taxpayer One",
		/* 8aB */ "Taxpayer Two",
		/* 8aC */ "Adjustments",
		/* 8aD */ "Adjusted Federal Amounts",
		/* 9 */ "Ordinary dividends.",
		/* 9A */ "Taxpayer One",
		/* 9B */ "Taxpayer Two",
		/* 9C */ "Adjustments",
		/* 9D */ "Adjusted Federal Amounts",
		/* 9a */ "",
		/* 9aA */ "Taxpayer One",
		/* 9aB */ "Taxpayer Two",
		/* 9aC */ "Adjustments",
		/* 9aD */ "Adjusted Federal Amounts",
		/* 10 */ "Taxable refunds, credits, offsets of state and local income taxes",
		/* 10A */ "Taxpayer One",
		/* 10B */ "Taxpayer Two",
		/* 10C */ "Adjustments",
		/* 10D */ "Adjusted Federal Amounts",
		/* 11 */ "Alimony received",
		/* 11A */ "Taxpayer One",
		/* 11B */ "Taxpayer Two",
		/* 11C */ "Adjustments",
		/* 11D */ "Adjusted Federal Amounts",
		/* 12 */ "Business income or (loss)",
		/* 12A */ "Taxpayer One",
		/* 12B */ "Taxpayer Two",
		/* 12C */ "Adjustments",
		/* 12D */ "Adjusted Federal Amounts",
		/* 13 */ "Capital gain or (loss)",
		/* 13A */ "Taxpayer One",
		/* 13B */ "Taxpayer Two",
		/* 13C */ "Adjustments",
		/* 13D */ "Adjusted Federal Amounts",
		/* 14 */ "Other gains or (losses)",
		/* 14A */ "Taxpayer One",
		/* 14B */ "Taxpayer Two",
		/* 14C */ "Adjustments",
		/* 14D */ "Adjusted Federal Amounts",
		/* 15 */ "IRA distributions.",
		/* 15A */ "Taxpayer One",
		/* 15B */ "Taxpayer Two",
		/* 15C */ "Adjustments",
		/* 15D */ "Adjusted Federal Amounts",
		/* 15b */ "",
		/* 15bA */ "Taxpayer One",
		/* 15bB */ "Taxpayer Two",
		/* 15bC */ "Adjustments",
		/* 15bD */ "Adjusted Federal Amounts",
		/* 16 */ "Pensions and annuities.",
		/* 16A */ "Taxpayer One",
		/* 16B */ "Taxpayer Two",
		/* 16C */ "Adjustments",
		/* 16D */ "Adjusted Federal Amounts",
		/* 16b */ "",
		/* 16bA */ "Taxpayer One",
		/* 16bB */ "Taxpayer Two",
		/* 16bC */ "Adjustments",
		/* 16bD */ "Adjusted Federal Amounts",
		/* 17 */ "Rental real estate, royalties, partnerships, S corporations, trusts, etc",
		/* 17A */ "Taxpayer One",
		/* 17B */ "Taxpayer Two",
		/* 17C */ "Adjustments",
		/* 17D */ "Adjusted Federal Amounts",
		/* 18 */ "Farm income or (loss)",
		/* 18A */ "Taxpayer One",
		/* 18B */ "Taxpayer Two",
		/* 18C */ "Adjustments",
		/* 18D */ "Adjusted Federal Amounts",
		/* 19 */ "Unemployment compensation",
		/* 19A */ "Taxpayer One",
		/* 19B */ "Taxpayer Two",
		/* 19C */ "Adjustments",
		/* 19D */ "Adjusted Federal Amounts",
		/* 20 */ "Social security benefits.",
		/* 20A */ "Taxpayer One",
		/* 20B */ "Taxpayer Two",
		/* 20C */ "Adjustments",
		/* 20D */ "Adjusted Federal Amounts",
		/* 20b */ "",
		/* 20bA */ "Taxpayer One",
		/* 20bB */ "Taxpayer Two",
		/* 20bC */ "Adjustments",
		/* 20bD */ "Adjusted Federal Amounts",
		/* 21 */ "Other income",
		/* 21A */ "Taxpayer One",
		/* 21B */ "Taxpayer Two",
		/* 21C */ "Adjustments",
		/* 21D */ "Adjusted Federal Amounts",
		/* 22 */ "Total. Combine line 7 through line 21 in column D.",
		/* 22A */ "Taxpayer One",
		/* 22B */ "Taxpayer Two",
		/* 22C */ "Adjustments",
		/* 22D */ "Adjusted Federal Amounts",
		/* 23 */ "Educator expenses. CAUTION: See instructions",
		/* 23A */ "Taxpayer One",
		/* 23B */ "Taxpayer Two",
		/* 23C */ "Adjustments",
		/* 23D */ "Adjusted Federal Amounts",
		/* 24 */ "Certain business expenses of reservists, performing artists, and fee-basis government officials",
		/* 24A */ "Taxpayer One",
		/* 24B */ "Taxpayer Two",
		/* 24C */ "Adjustments",
		/* 24D */ "Adjusted Federal Amounts",
		/* 25 */ "Health savings account deduction",
		/* 25A */ "Taxpayer One",
		/* 25B */ "Taxpayer Two",
		/* 25C */ "Adjustments",
		/* 25D */ "Adjusted Federal Amounts",
		/* 26 */ "Moving expenses",
		/* 26A */ "Taxpayer One",
		/* 26B */ "Taxpayer Two",
		/* 26C */ "Adjustments",
		/* 26D */ "Adjusted Federal Amounts",
		/* 27 */ "One-half of self-employment tax",
		/* 27A */ "Taxpayer One",
		/* 27B */ "Taxpayer Two",
		/* 27C */ "Adjustments",
		/* 27D */ "Adjusted Federal Amounts",
		/* 28 */ "Self-employed SEP, SIMPLE, and qualified plans",
		/* 28A */ "Taxpayer One",
		/* 28B */ "Taxpayer Two",
		/* 28C */ "Adjustments",
		/* 28D */ "Adjusted Federal Amounts",
		/* 29 */ "Self-employed health insurance deduction",
		/* 29A */ "Taxpayer One",
		/* 29B */ "Taxpayer Two",
		/* 29C */ "Adjustments",
		/* 29D */ "Adjusted Federal Amounts",
		/* 30 */ "Penalty on early withdrawal of savings",
		/* 30A */ "Taxpayer One",
		/* 30B */ "Taxpayer Two",
		/* 30C */ "Adjustments",
		/* 30D */ "Adjusted Federal Amounts",
		/* 31 */ "Alimony paid",
		/* 31A */ "Taxpayer One",
		/* 31B */ "Taxpayer Two",
		/* 31C */ "Adjustments",
		/* 31D */ "Adjusted Federal Amounts",
		/* 32 */ "IRA deduction",
		/* 32A */ "Taxpayer One",
		/* 32B */ "Taxpayer Two",
		/* 32C */ "Adjustments",
		/* 32D */ "Adjusted Federal Amounts",
		/* 33 */ "Student loan interest deduction",
		/* 33A */ "Taxpayer One",
		/* 33B */ "Taxpayer Two",
		/* 33C */ "Adjustments",
		/* 33D */ "Adjusted Federal Amounts",
		/* 34 */ "Tuition and fees deduction. CAUTION: See instructions",
		/* 34A */ "Taxpayer One",
		/* 34B */ "Taxpayer Two",
		/* 34C */ "Adjustments",
		/* 34D */ "Adjusted Federal Amounts",
		/* 35 */ "Domestic production activities deduction",
		/* 35A */ "Taxpayer One",
		/* 35B */ "Taxpayer Two",
		/* 35C */ "Adjustments",
		/* 35D */ "Adjusted Federal Amounts",
		/* 36 */ "Add line 23 through line 35 in column D",
		/* 36A */ "Taxpayer One",
		/* 36B */ "Taxpayer Two",
		/* 36C */ "Adjustments",
		/* 36D */ "Adjusted Federal Amounts",
		/* 37 */ "Total. Subtract line 36 from line 22 in column D. Enter the amount here and on Form 540, 540A, or 540NR (Long and Short), line 13",
		/* 37A */ "Taxpayer One",
		/* 37B */ "Taxpayer Two",
		/* 37C */ "Adjustments",
		/* 37D */ "Adjusted Federal Amounts",
		/* 38 */ "Federal itemized deductions. Add the amounts on each taxpayer's federal Schedule A (Form 1040), lines 4, 9, 15, 19, 20, 27, and 28. Enter the amount here and on line 38, Schedule CA (540)",
		/* 38A */ "Taxpayer One",
		/* 38B */ "Taxpayer Two",
		/* 38C */ "Adjustments",
		/* 38D */ "Adjusted Federal Amounts"

		};

	}
}
