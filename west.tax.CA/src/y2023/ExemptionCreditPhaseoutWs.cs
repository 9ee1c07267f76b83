/*
 * Holds a worksheet's entries as a fixed array of FormLine objects. Each entry is reached through
 * a numeric index constant and through a typed property that reads or writes that entry's Value.
 * The array entries, the index constants and the Descr strings are three parallel lists: entry n
 * is built from Descr[n] and is the entry that index constant n reaches, so all three must stay in
 * the same order. The first seven entries have empty labels and the other fourteen are labelled a
 * through n. The class computes nothing; it stores the values set through its properties and hands
 * the whole array to callers through Lines.
 */
using System;
using west.tax;

namespace west.tax.state.ca.y2023 {
	#region 2023 ExemptionCreditPhaseoutWs
	[Serializable]
	public class ExemptionCreditPhaseoutWs : CTaxForm {
		/// <summary>
		/// FormId is a static field, so it already holds its value when it is passed to the base
		/// constructor together with the year 2023.
		/// </summary>
		public ExemptionCreditPhaseoutWs() : base( FormId, 2023 ) { }
		#region schedule specific data
		/// <summary>
		/// Equals the number of entries in mLines: 7 unlabelled plus 14 lettered. The array
		/// initializer does not read it, so adding or removing a line means updating it by hand.
		/// </summary>
		public const int LineCount = 21;
		/// <summary>
		/// Each entry takes a label, its text from Descr and an initial value whose type fixes what
		/// the matching property casts back to. The filing entry is a string, the two flags are
		/// bool, the three counts are int and the amounts are decimal. Descr and the index
		/// constants are static, so they are set before this instance initializer reads them.
		/// </summary>
		private FormLine[] mLines = {
			new FormLine( "", Descr[LFiling_hide], "" ),
			new FormLine( "", Descr[LOver65_hide], false ),
			new FormLine( "", Descr[LBlind_hide], false ),
			new FormLine( "", Descr[LNumExemptions_hide], 0 ),
			new FormLine( "", Descr[LPersonal_hide], 0m ),
			new FormLine( "", Descr[LDependentExemption_hide], 0m ),
			new FormLine( "", Descr[LExemption_hide], 0m ),
			new FormLine( "a", Descr[La], 0m ),
			new FormLine( "b", Descr[Lb], 0m ),
			new FormLine( "c", Descr[Lc], 0m ),
			new FormLine( "d", Descr[Ld], 0m ),
			new FormLine( "e", Descr[Le], 0m ),
			new FormLine( "f", Descr[Lf], 0 ),
			new FormLine( "g", Descr[Lg], 0m ),
			new FormLine( "h", Descr[Lh], 0m ),
			new FormLine( "i", Descr[Li], 0m ),
			new FormLine( "j", Descr[Lj], 0 ),
			new FormLine( "k", Descr[Lk], 0m ),
			new FormLine( "l", Descr[Ll], 0m ),
			new FormLine( "m", Descr[Lm], 0m ),
			new FormLine( "n", Descr[Ln], 0m ) };
			/// <summary>
			/// Passed to the base constructor and also returned by Id.
			/// </summary>
			public static readonly string FormId = "ExemptionCreditPhaseoutWs";
			public override FormLine[] Lines { get { return mLines; } }
			public static readonly string FormType = "worksheet";
			public override string Name { get { return FormName; } }
			public static readonly string FormName = "Worksheet - AGI Limitation of Exemption credit";
			public override string Type { get { return FormType; } }
			public override string Id { get { return FormId; } }
			public static readonly string FormNumber = "";
			public static readonly string FormDescr = "";
			public string Parent { get { return FormParent; } }
			public static readonly string FormParent = "";
			public string Description { get { return FormDescr; } }
			public string Number { get { return FormNumber; } }
			public static readonly string CollationOrder = "44";
			public string Order { get { return CollationOrder; } }
			#region line properties
			/// <summary>
			/// The index constants are static readonly ushort values rather than const, but they
			/// are still fixed when the type is initialized. Each must equal the position of its
			/// entry in mLines and in Descr.
			/// </summary>
			public static readonly ushort LFiling_hide = 0; 
			/// <summary>
			/// The filing entry starts as an empty string, so reading it before any assignment
			/// gives "" rather than null.
			/// </summary>
			public string lineFiling_hide { get { return (string)mLines[LFiling_hide].Value; } set { mLines[LFiling_hide].Value = value; } }
			public static readonly ushort LOver65_hide = 1; 
			public bool lineOver65_hide { get { return (bool)mLines[LOver65_hide].Value; } set { mLines[LOver65_hide].Value = value; } }
			public static readonly ushort LBlind_hide = 2; 
			public bool lineBlind_hide { get { return (bool)mLines[LBlind_hide].Value; } set { mLines[LBlind_hide].Value = value; } }
			public static readonly ushort LNumExemptions_hide = 3; 
			public int lineNumExemptions_hide { get { return (int)mLines[LNumExemptions_hide].Value; } set { mLines[LNumExemptions_hide].Value = value; } }
			public static readonly ushort LPersonal_hide = 4; 
			public decimal linePersonal_hide { get { return (decimal)mLines[LPersonal_hide].Value; } set { mLines[LPersonal_hide].Value = value; } }
			public static readonly ushort LDependentExemption_hide = 5; 
			public decimal lineDependentExemption_hide { get { return (decimal)mLines[LDependentExemption_hide].Value; } set { mLines[LDependentExemption_hide].Value = value; } }
			public static readonly ushort LExemption_hide = 6; 
			public decimal lineExemption_hide { get { return (decimal)mLines[LExemption_hide].Value; } set { mLines[LExemption_hide].Value = value; } }
			public static readonly ushort La = 7; 
			public decimal linea { get { return (decimal)mLines[La].Value; } set { mLines[La].Value = value; } }
			public static readonly ushort Lb = 8; 
			public decimal lineb { get { return (decimal)mLines[Lb].Value; } set { mLines[Lb].Value = value; } }
			public static readonly ushort Lc = 9; 
			public decimal linec { get { return (decimal)mLines[Lc].Value; } set { mLines[Lc].Value = value; } }
			public static readonly ushort Ld = 10; 
			public decimal lined { get { return (decimal)mLines[Ld].Value; } set { mLines[Ld].Value = value; } }
			public static readonly ushort Le = 11; 
			public decimal linee { get { return (decimal)mLines[Le].Value; } set { mLines[Le].Value = value; } }
			public static readonly ushort Lf = 12; 
			/// <summary>
			/// Entry f starts as the int 0 rather than 0m. This property therefore reads and writes
			/// it as int, like lineNumExemptions_hide and linej, while the lettered lines around it
			/// are decimal.
			/// </summary>
			public int linef { get { return (int)mLines[Lf].Value; } set { mLines[Lf].Value = value; } }
			public static readonly ushort Lg = 13; 
			public decimal lineg { get { return (decimal)mLines[Lg].Value; } set { mLines[Lg].Value = value; } }
			public static readonly ushort Lh = 14; 
			public decimal lineh { get { return (decimal)mLines[Lh].Value; } set { mLines[Lh].Value = value; } }
			public static readonly ushort Li = 15; 
			public decimal linei { get { return (decimal)mLines[Li].Value; } set { mLines[Li].Value = value; } }
			public static readonly ushort Lj = 16; 
			public int linej { get { return (int)mLines[Lj].Value; } set { mLines[Lj].Value = value; } }
			public static readonly ushort Lk = 17; 
			public decimal linek { get { return (decimal)mLines[Lk].Value; } set { mLines[Lk].Value = value; } }
			public static readonly ushort Ll = 18; 
			public decimal linel { get { return (decimal)mLines[Ll].Value; } set { mLines[Ll].Value = value; } }
			public static readonly ushort Lm = 19; 
			public decimal linem { get { return (decimal)mLines[Lm].Value; } set { mLines[Lm].Value = value; } }
			public static readonly ushort Ln = 20; 
			public decimal linen { get { return (decimal)mLines[Ln].Value; } set { mLines[Ln].Value = value; } }
			#endregion
		#region line Descriptions
		/// <summary>
		/// Descriptions in the same order as mLines. The trailing comments give each entry's
		/// printed label, so index 7 holds the text for 7a and index 20 the text for 7n. The
		/// divisor and multiplier named in the 7d and 7e text appear only as wording here.
		/// </summary>
		public static String[] Descr = { 
		"Filing Status", //1
		">65", //2
		"Blind", //3
		"# of Exemptions", //4
		"Personal exemption amount", //5
		"Dependent exemption amount", //6
		"Exemption amount", //7
		"AGI", //7a
		"Phaseout level", //7b
		"Excess AGI over Phaseout level", //7c
		"# Increment (Divide by 2,500 (1,250 if MFS))", //7d
		"# Increment X $6", //7e
		"# personal exemptions", //7f
		"Personal exemption phaseout", //7g
		"Personal exemption amount", //7h
		"Reduced personal exemption credit", //7i
		"# dependent exemptions", //7j
		"Dependent exemption phaseout", //7k
		"Dependent exemption", //7l
		"Reduced dependent exemption amount", //7m
		"Exemption credit amount", //7n
		};
		#endregion
		#endregion
	}
	#endregion
}
