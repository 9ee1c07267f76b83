/*
 * Stores the lines of the 2007 California Schedule 540(CA) as a fixed array of 122 FormLine
 * objects and gives typed access to each one. Every line has three parts that must stay in step: a
 * static ushort index, a property that reads or writes the Value of the mLines entry at that
 * index, and an mLines entry built from a label and the Descr text at the same position. The
 * getters cast Value to decimal or to string, so the type of each entry's starting value decides
 * which property type fits it. No line is computed here: each holds only what was last assigned,
 * or its starting value. The constructor passes the year to CTaxForm, and the Lines, Name and Type
 * overrides expose the array and the static name strings.
 */
using System;
namespace west.tax.state.ca.y2007
{
    /// <summary>
    /// Marking the class serializable makes the per-instance mLines array part of a serialized
    /// form, while static members such as Descr, the index constants and the name strings are not
    /// written and come from the type itself.
    /// </summary>
    [Serializable]
    public class Sched540Ca : CTaxForm
    {
	#region FormLines
	/// <summary>
	/// Returned by the Name override.
	/// </summary>
	public static readonly string FormName = "Schedule 540(CA)";
	/// <summary>
	/// Returned by the Type override.
	/// </summary>
	public static readonly string FormType = "sched";
	/// <summary>
	/// Kept empty, and none of the overrides in this class return it.
	/// </summary>
	public static readonly string FormDescr = "";//short description

	/// <summary>
	/// Equals the number of entries in mLines and in Descr, so valid indices run from 0 to 121.
	/// Adding or removing a line means changing this count, the index constants, the array and
	/// Descr together.
	/// </summary>
	public const int LineCount = 122;
	/// <summary>
	/// Indices are ushort and are cast to int before indexing mLines. L7 = 0 selects the FormLine
	/// labelled "7", whose text is Descr[0].
	/// </summary>
	public static readonly ushort L7 = 0;
	public decimal line7
	{
	    // The getter casts Value to decimal. This entry starts as 0.0m, so a new form reads 0
	    // here.
	    get { return (decimal)mLines[(int)L7].Value; }
	    // The setter writes into the shared FormLine object, so anything holding the same array
	    // through Lines sees the change at once.
	    set { mLines[(int)L7].Value = value; }
	}

	/// <summary>
	/// L7A = 1 selects the entry labelled "7A", whose text is Descr[1], "Federal Amounts". L7B = 2
	/// and L7C = 3 follow with "Subtractions" and "Additions".
	/// </summary>
	public static readonly ushort L7A = 1;
	public decimal line7A
	{
	    get { return (decimal)mLines[(int)L7A].Value; }
	    set { mLines[(int)L7A].Value = value; }
	}

	public static readonly ushort L7B = 2;
	public decimal line7B
	{
	    get { return (decimal)mLines[(int)L7B].Value; }
	    set { mLines[(int)L7B].Value = value; }
	}

	public static readonly ushort L7C = 3;
	public decimal line7C
	{
	    get { return (decimal)mLines[(int)L7C].Value; }
	    set { mLines[(int)L7C].Value = value; }
	}

	public static readonly ushort L8 = 4;
	public decimal line8
	{
	    get { return (decimal)mLines[(int)L8].Value; }
	    set { mLines[(int)L8].Value = value; }
	}

	public static readonly ushort L8A = 5;
	public decimal line8A
	{
	    get { return (decimal)mLines[(int)L8A].Value; }
	    set { mLines[(int)L8A].Value = value; }
	}

	public static readonly ushort L8B = 6;
	public decimal line8B
	{
	    get { return (decimal)mLines[(int)L8B].Value; }
	    set { mLines[(int)L8B].Value = value; }
	}

	public static readonly ushort L8C = 7;
	public decimal line8C
	{
	    get { return (decimal)mLines[(int)L8C].Value; }
	    set { mLines[(int)L8C].Value = value; }
	}

	public static readonly ushort L9 = 8;
	public decimal line9
	{
	    get { return (decimal)mLines[(int)L9].Value; }
	    set { mLines[(int)L9].Value = value; }
	}

	/// <summary>
	/// L9b = 9 is labelled "9(b)" in mLines, and the property name drops the parentheses. Its text,
	/// Descr[9], is a blank fill-in line, but the entry is still stored and read as a decimal.
	/// </summary>
	public static readonly ushort L9b = 9;
	public decimal line9b
	{
	    get { return (decimal)mLines[(int)L9b].Value; }
	    set { mLines[(int)L9b].Value = value; }
	}

	/// <summary>
	/// L9aA = 10 maps to the label "9(a)A". It comes after L9b in the array, so slot order follows
	/// this list, not the letters in the names.
	/// </summary>
	public static readonly ushort L9aA = 10;
	public decimal line9aA
	{
	    get { return (decimal)mLines[(int)L9aA].Value; }
	    set { mLines[(int)L9aA].Value = value; }
	}

	public static readonly ushort L9B = 11;
	public decimal line9B
	{
	    get { return (decimal)mLines[(int)L9B].Value; }
	    set { mLines[(int)L9B].Value = value; }
	}

	public static readonly ushort L9C = 12;
	public decimal line9C
	{
	    get { return (decimal)mLines[(int)L9C].Value; }
	    set { mLines[(int)L9C].Value = value; }
	}

	public static readonly ushort L10 = 13;
	public decimal line10
	{
	    get { return (decimal)mLines[(int)L10].Value; }
	    set { mLines[(int)L10].Value = value; }
	}

	public static readonly ushort L10A = 14;
	public decimal line10A
	{
	    get { return (decimal)mLines[(int)L10A].Value; }
	    set { mLines[(int)L10A].Value = value; }
	}

	public static readonly ushort L10B = 15;
	public decimal line10B
	{
	    get { return (decimal)mLines[(int)L10B].Value; }
	    set { mLines[(int)L10B].Value = value; }
	}

	public static readonly ushort L11 = 16;
	public decimal line11
	{
	    get { return (decimal)mLines[(int)L11].Value; }
	    set { mLines[(int)L11].Value = value; }
	}

	public static readonly ushort L11A = 17;
	public decimal line11A
	{
	    get { return (decimal)mLines[(int)L11A].Value; }
	    set { mLines[(int)L11A].Value = value; }
	}

	public static readonly ushort L11C = 18;
	public decimal line11C
	{
	    get { return (decimal)mLines[(int)L11C].Value; }
	    set { mLines[(int)L11C].Value = value; }
	}

	public static readonly ushort L12 = 19;
	public decimal line12
	{
	    get { return (decimal)mLines[(int)L12].Value; }
	    set { mLines[(int)L12].Value = value; }
	}

	public static readonly ushort L12A = 20;
	public decimal line12A
	{
	    get { return (decimal)mLines[(int)L12A].Value; }
	    set { mLines[(int)L12A].Value = value; }
	}

	public static readonly ushort L12B = 21;
	public decimal line12B
	{
	    get { return (decimal)mLines[(int)L12B].Value; }
	    set { mLines[(int)L12B].Value = value; }
	}

	public static readonly ushort L12C = 22;
	public decimal line12C
	{
	    get { return (decimal)mLines[(int)L12C].Value; }
	    set { mLines[(int)L12C].Value = value; }
	}

	public static readonly ushort L13 = 23;
	public decimal line13
	{
	    get { return (decimal)mLines[(int)L13].Value; }
	    set { mLines[(int)L13].Value = value; }
	}

	public static readonly ushort L13A = 24;
	public decimal line13A
	{
	    get { return (decimal)mLines[(int)L13A].Value; }
	    set { mLines[(int)L13A].Value = value; }
	}

	public static readonly ushort L13B = 25;
	public decimal line13B
	{
	    get { return (decimal)mLines[(int)L13B].Value; }
	    set { mLines[(int)L13B].Value = value; }
	}

	public static readonly ushort L13C = 26;
	public decimal line13C
	{
	    get { return (decimal)mLines[(int)L13C].Value; }
	    set { mLines[(int)L13C].Value = value; }
	}

	public static readonly ushort L14 = 27;
	public decimal line14
	{
	    get { return (decimal)mLines[(int)L14].Value; }
	    set { mLines[(int)L14].Value = value; }
	}

	public static readonly ushort L14A = 28;
	public decimal line14A
	{
	    get { return (decimal)mLines[(int)L14A].Value; }
	    set { mLines[(int)L14A].Value = value; }
	}

	public static readonly ushort L14B = 29;
	public decimal line14B
	{
	    get { return (decimal)mLines[(int)L14B].Value; }
	    set { mLines[(int)L14B].Value = value; }
	}

	public static readonly ushort L14C = 30;
	public decimal line14C
	{
	    get { return (decimal)mLines[(int)L14C].Value; }
	    set { mLines[(int)L14C].Value = value; }
	}

	public static readonly ushort L15 = 31;
	public decimal line15
	{
	    get { return (decimal)mLines[(int)L15].Value; }
	    set { mLines[(int)L15].Value = value; }
	}

	/// <summary>
	/// L15a = 32 holds a decimal, even though its text Descr[32] is a blank "(a)" line.
	/// </summary>
	public static readonly ushort L15a = 32;
	public decimal line15a
	{
	    get { return (decimal)mLines[(int)L15a].Value; }
	    set { mLines[(int)L15a].Value = value; }
	}

	public static readonly ushort L15bA = 33;
	public decimal line15bA
	{
	    get { return (decimal)mLines[(int)L15bA].Value; }
	    set { mLines[(int)L15bA].Value = value; }
	}

	public static readonly ushort L15bB = 34;
	public decimal line15bB
	{
	    get { return (decimal)mLines[(int)L15bB].Value; }
	    set { mLines[(int)L15bB].Value = value; }
	}

	public static readonly ushort L15bC = 35;
	public decimal line15bC
	{
	    get { return (decimal)mLines[(int)L15bC].Value; }
	    set { mLines[(int)L15bC].Value = value; }
	}

	public static readonly ushort L16 = 36;
	public decimal line16
	{
	    get { return (decimal)mLines[(int)L16].Value; }
	    set { mLines[(int)L16].Value = value; }
	}

	public static readonly ushort L16a = 37;
	public decimal line16a
	{
	    get { return (decimal)mLines[(int)L16a].Value; }
	    set { mLines[(int)L16a].Value = value; }
	}

	public static readonly ushort L16bA = 38;
	public decimal line16bA
	{
	    get { return (decimal)mLines[(int)L16bA].Value; }
	    set { mLines[(int)L16bA].Value = value; }
	}

	public static readonly ushort L16bB = 39;
	public decimal line16bB
	{
	    get { return (decimal)mLines[(int)L16bB].Value; }
	    set { mLines[(int)L16bB].Value = value; }
	}

	public static readonly ushort L16bC = 40;
	public decimal line16bC
	{
	    get { return (decimal)mLines[(int)L16bC].Value; }
	    set { mLines[(int)L16bC].Value = value; }
	}

	public static readonly ushort L17 = 41;
	public decimal line17
	{
	    get { return (decimal)mLines[(int)L17].Value; }
	    set { mLines[(int)L17].Value = value; }
	}

	public static readonly ushort L17A = 42;
	public decimal line17A
	{
	    get { return (decimal)mLines[(int)L17A].Value; }
	    set { mLines[(int)L17A].Value = value; }
	}

	public static readonly ushort L17B = 43;
	public decimal line17B
	{
	    get { return (decimal)mLines[(int)L17B].Value; }
	    set { mLines[(int)L17B].Value = value; }
	}

	public static readonly ushort L17C = 44;
	public decimal line17C
	{
	    get { return (decimal)mLines[(int)L17C].Value; }
	    set { mLines[(int)L17C].Value = value; }
	}

	public static readonly ushort L18 = 45;
	public decimal line18
	{
	    get { return (decimal)mLines[(int)L18].Value; }
	    set { mLines[(int)L18].Value = value; }
	}

	public static readonly ushort L18A = 46;
	public decimal line18A
	{
	    get { return (decimal)mLines[(int)L18A].Value; }
	    set { mLines[(int)L18A].Value = value; }
	}

	public static readonly ushort L18B = 47;
	public decimal line18B
	{
	    get { return (decimal)mLines[(int)L18B].Value; }
	    set { mLines[(int)L18B].Value = value; }
	}

	public static readonly ushort L18C = 48;
	public decimal line18C
	{
	    get { return (decimal)mLines[(int)L18C].Value; }
	    set { mLines[(int)L18C].Value = value; }
	}

	public static readonly ushort L19 = 49;
	public decimal line19
	{
	    get { return (decimal)mLines[(int)L19].Value; }
	    set { mLines[(int)L19].Value = value; }
	}

	public static readonly ushort L19A = 50;
	public decimal line19A
	{
	    get { return (decimal)mLines[(int)L19A].Value; }
	    set { mLines[(int)L19A].Value = value; }
	}

	public static readonly ushort L19B = 51;
	public decimal line19B
	{
	    get { return (decimal)mLines[(int)L19B].Value; }
	    set { mLines[(int)L19B].Value = value; }
	}

	public static readonly ushort L20 = 52;
	public decimal line20
	{
	    get { return (decimal)mLines[(int)L20].Value; }
	    set { mLines[(int)L20].Value = value; }
	}

	public static readonly ushort L20a = 53;
	public decimal line20a
	{
	    get { return (decimal)mLines[(int)L20a].Value; }
	    set { mLines[(int)L20a].Value = value; }
	}

	public static readonly ushort L20bA = 54;
	public decimal line20bA
	{
	    get { return (decimal)mLines[(int)L20bA].Value; }
	    set { mLines[(int)L20bA].Value = value; }
	}

	public static readonly ushort L20bB = 55;
	public decimal line20bB
	{
	    get { return (decimal)mLines[(int)L20bB].Value; }
	    set { mLines[(int)L20bB].Value = value; }
	}

	/// <summary>
	/// No bare "21" entry exists. Slot 56, labelled "21A", carries Descr[56] "Other income.", and
	/// slots 57 to 61 each hold one labelled sub-line.
	/// </summary>
	public static readonly ushort L21A = 56;
	public decimal line21A
	{
	    get { return (decimal)mLines[(int)L21A].Value; }
	    set { mLines[(int)L21A].Value = value; }
	}

	public static readonly ushort L21aB = 57;
	public decimal line21aB
	{
	    get { return (decimal)mLines[(int)L21aB].Value; }
	    set { mLines[(int)L21aB].Value = value; }
	}

	public static readonly ushort L21bB = 58;
	public decimal line21bB
	{
	    get { return (decimal)mLines[(int)L21bB].Value; }
	    set { mLines[(int)L21bB].Value = value; }
	}

	/// <summary>
	/// This entry ends in C, not B, as its label "21cC" in mLines shows, so its property is
	/// line21cC.
	/// </summary>
	public static readonly ushort L21cC = 59;
	public decimal line21cC
	{
	    get { return (decimal)mLines[(int)L21cC].Value; }
	    set { mLines[(int)L21cC].Value = value; }
	}

	public static readonly ushort L21dB = 60;
	public decimal line21dB
	{
	    get { return (decimal)mLines[(int)L21dB].Value; }
	    set { mLines[(int)L21dB].Value = value; }
	}

	public static readonly ushort L21eB = 61;
	public decimal line21eB
	{
	    get { return (decimal)mLines[(int)L21eB].Value; }
	    set { mLines[(int)L21eB].Value = value; }
	}

	/// <summary>
	/// One of three string lines (with 31a and 31b). It starts as "", so a new form reads an empty
	/// string, not null, though assigning null through the setter stores null.
	/// </summary>
	public static readonly ushort L21f = 62;
	public string line21f
	{
	    // The getter casts Value to string. This slot's type must match what is assigned here, or
	    // the cast will not succeed.
	    get { return (string)mLines[(int)L21f].Value; }
	    set { mLines[(int)L21f].Value = value; }
	}

	/// <summary>
	/// L21fB = 63 and L21fC = 64 are decimal slots that follow the text slot at 62. Their texts are
	/// Descr[63] "Subtractions" and Descr[64] "Additions".
	/// </summary>
	public static readonly ushort L21fB = 63;
	public decimal line21fB
	{
	    get { return (decimal)mLines[(int)L21fB].Value; }
	    set { mLines[(int)L21fB].Value = value; }
	}

	public static readonly ushort L21fC = 64;
	public decimal line21fC
	{
	    get { return (decimal)mLines[(int)L21fC].Value; }
	    set { mLines[(int)L21fC].Value = value; }
	}

	public static readonly ushort L22 = 65;
	public decimal line22
	{
	    get { return (decimal)mLines[(int)L22].Value; }
	    set { mLines[(int)L22].Value = value; }
	}

	public static readonly ushort L22A = 66;
	public decimal line22A
	{
	    get { return (decimal)mLines[(int)L22A].Value; }
	    set { mLines[(int)L22A].Value = value; }
	}

	public static readonly ushort L22B = 67;
	public decimal line22B
	{
	    get { return (decimal)mLines[(int)L22B].Value; }
	    set { mLines[(int)L22B].Value = value; }
	}

	public static readonly ushort L22C = 68;
	public decimal line22C
	{
	    get { return (decimal)mLines[(int)L22C].Value; }
	    set { mLines[(int)L22C].Value = value; }
	}

	public static readonly ushort L23 = 69;
	public decimal line23
	{
	    get { return (decimal)mLines[(int)L23].Value; }
	    set { mLines[(int)L23].Value = value; }
	}

	public static readonly ushort L23A = 70;
	public decimal line23A
	{
	    get { return (decimal)mLines[(int)L23A].Value; }
	    set { mLines[(int)L23A].Value = value; }
	}

	public static readonly ushort L23B = 71;
	public decimal line23B
	{
	    get { return (decimal)mLines[(int)L23B].Value; }
	    set { mLines[(int)L23B].Value = value; }
	}

	public static readonly ushort L24 = 72;
	public decimal line24
	{
	    get { return (decimal)mLines[(int)L24].Value; }
	    set { mLines[(int)L24].Value = value; }
	}

	public static readonly ushort L24A = 73;
	public decimal line24A
	{
	    get { return (decimal)mLines[(int)L24A].Value; }
	    set { mLines[(int)L24A].Value = value; }
	}

	public static readonly ushort L24B = 74;
	public decimal line24B
	{
	    get { return (decimal)mLines[(int)L24B].Value; }
	    set { mLines[(int)L24B].Value = value; }
	}

	public static readonly ushort L24C = 75;
	public decimal line24C
	{
	    get { return (decimal)mLines[(int)L24C].Value; }
	    set { mLines[(int)L24C].Value = value; }
	}

	public static readonly ushort L25 = 76;
	public decimal line25
	{
	    get { return (decimal)mLines[(int)L25].Value; }
	    set { mLines[(int)L25].Value = value; }
	}

	public static readonly ushort L25A = 77;
	public decimal line25A
	{
	    get { return (decimal)mLines[(int)L25A].Value; }
	    set { mLines[(int)L25A].Value = value; }
	}

	public static readonly ushort L25B = 78;
	public decimal line25B
	{
	    get { return (decimal)mLines[(int)L25B].Value; }
	    set { mLines[(int)L25B].Value = value; }
	}

	public static readonly ushort L26 = 79;
	public decimal line26
	{
	    get { return (decimal)mLines[(int)L26].Value; }
	    set { mLines[(int)L26].Value = value; }
	}

	public static readonly ushort L26A = 80;
	public decimal line26A
	{
	    get { return (decimal)mLines[(int)L26A].Value; }
	    set { mLines[(int)L26A].Value = value; }
	}

	public static readonly ushort L27 = 81;
	public decimal line27
	{
	    get { return (decimal)mLines[(int)L27].Value; }
	    set { mLines[(int)L27].Value = value; }
	}

	public static readonly ushort L27A = 82;
	public decimal line27A
	{
	    get { return (decimal)mLines[(int)L27A].Value; }
	    set { mLines[(int)L27A].Value = value; }
	}

	public static readonly ushort L28 = 83;
	public decimal line28
	{
	    get { return (decimal)mLines[(int)L28].Value; }
	    set { mLines[(int)L28].Value = value; }
	}

	public static readonly ushort L28A = 84;
	public decimal line28A
	{
	    get { return (decimal)mLines[(int)L28A].Value; }
	    set { mLines[(int)L28A].Value = value; }
	}

	public static readonly ushort L29 = 85;
	public decimal line29
	{
	    get { return (decimal)mLines[(int)L29].Value; }
	    set { mLines[(int)L29].Value = value; }
	}

	public static readonly ushort L29A = 86;
	public decimal line29A
	{
	    get { return (decimal)mLines[(int)L29A].Value; }
	    set { mLines[(int)L29A].Value = value; }
	}

	public static readonly ushort L29B = 87;
	public decimal line29B
	{
	    get { return (decimal)mLines[(int)L29B].Value; }
	    set { mLines[(int)L29B].Value = value; }
	}

	public static readonly ushort L29C = 88;
	public decimal line29C
	{
	    get { return (decimal)mLines[(int)L29C].Value; }
	    set { mLines[(int)L29C].Value = value; }
	}

	public static readonly ushort L30 = 89;
	public decimal line30
	{
	    get { return (decimal)mLines[(int)L30].Value; }
	    set { mLines[(int)L30].Value = value; }
	}

	public static readonly ushort L30A = 90;
	public decimal line30A
	{
	    get { return (decimal)mLines[(int)L30A].Value; }
	    set { mLines[(int)L30A].Value = value; }
	}

	/// <summary>
	/// L31a = 91 is a string slot starting as "", paired with Descr[91]. There is no bare "31"
	/// entry.
	/// </summary>
	public static readonly ushort L31a = 91;
	public string line31a
	{
	    get { return (string)mLines[(int)L31a].Value; }
	    set { mLines[(int)L31a].Value = value; }
	}

	/// <summary>
	/// L31b = 92 is the second string slot. Its text, Descr[92], is a fill-in for an identifying
	/// number.
	/// </summary>
	public static readonly ushort L31b = 92;
	public string line31b
	{
	    get { return (string)mLines[(int)L31b].Value; }
	    set { mLines[(int)L31b].Value = value; }
	}

	public static readonly ushort L31aA = 93;
	public decimal line31aA
	{
	    get { return (decimal)mLines[(int)L31aA].Value; }
	    set { mLines[(int)L31aA].Value = value; }
	}

	public static readonly ushort L31aC = 94;
	public decimal line31aC
	{
	    get { return (decimal)mLines[(int)L31aC].Value; }
	    set { mLines[(int)L31aC].Value = value; }
	}

	public static readonly ushort L32 = 95;
	public decimal line32
	{
	    get { return (decimal)mLines[(int)L32].Value; }
	    set { mLines[(int)L32].Value = value; }
	}

	public static readonly ushort L32A = 96;
	public decimal line32A
	{
	    get { return (decimal)mLines[(int)L32A].Value; }
	    set { mLines[(int)L32A].Value = value; }
	}

	public static readonly ushort L32B = 97;
	public decimal line32B
	{
	    get { return (decimal)mLines[(int)L32B].Value; }
	    set { mLines[(int)L32B].Value = value; }
	}

	public static readonly ushort L33 = 98;
	public decimal line33
	{
	    get { return (decimal)mLines[(int)L33].Value; }
	    set { mLines[(int)L33].Value = value; }
	}

	public static readonly ushort L33A = 99;
	public decimal line33A
	{
	    get { return (decimal)mLines[(int)L33A].Value; }
	    set { mLines[(int)L33A].Value = value; }
	}

	public static readonly ushort L33C = 100;
	public decimal line33C
	{
	    get { return (decimal)mLines[(int)L33C].Value; }
	    set { mLines[(int)L33C].Value = value; }
	}

	public static readonly ushort L34 = 101;
	public decimal line34
	{
	    get { return (decimal)mLines[(int)L34].Value; }
	    set { mLines[(int)L34].Value = value; }
	}

	public static readonly ushort L34A = 102;
	public decimal line34A
	{
	    get { return (decimal)mLines[(int)L34A].Value; }
	    set { mLines[(int)L34A].Value = value; }
	}

	public static readonly ushort L34B = 103;
	public decimal line34B
	{
	    get { return (decimal)mLines[(int)L34B].Value; }
	    set { mLines[(int)L34B].Value = value; }
	}

	public static readonly ushort L35 = 104;
	public decimal line35
	{
	    get { return (decimal)mLines[(int)L35].Value; }
	    set { mLines[(int)L35].Value = value; }
	}

	public static readonly ushort L35A = 105;
	public decimal line35A
	{
	    get { return (decimal)mLines[(int)L35A].Value; }
	    set { mLines[(int)L35A].Value = value; }
	}

	public static readonly ushort L35B = 106;
	public decimal line35B
	{
	    get { return (decimal)mLines[(int)L35B].Value; }
	    set { mLines[(int)L35B].Value = value; }
	}

	public static readonly ushort L36 = 107;
	public decimal line36
	{
	    get { return (decimal)mLines[(int)L36].Value; }
	    set { mLines[(int)L36].Value = value; }
	}

	public static readonly ushort L36A = 108;
	public decimal line36A
	{
	    get { return (decimal)mLines[(int)L36A].Value; }
	    set { mLines[(int)L36A].Value = value; }
	}

	public static readonly ushort L36B = 109;
	public decimal line36B
	{
	    get { return (decimal)mLines[(int)L36B].Value; }
	    set { mLines[(int)L36B].Value = value; }
	}

	public static readonly ushort L36C = 110;
	public decimal line36C
	{
	    get { return (decimal)mLines[(int)L36C].Value; }
	    set { mLines[(int)L36C].Value = value; }
	}

	public static readonly ushort L37 = 111;
	public decimal line37
	{
	    get { return (decimal)mLines[(int)L37].Value; }
	    set { mLines[(int)L37].Value = value; }
	}

	public static readonly ushort L37A = 112;
	public decimal line37A
	{
	    get { return (decimal)mLines[(int)L37A].Value; }
	    set { mLines[(int)L37A].Value = value; }
	}

	public static readonly ushort L37B = 113;
	public decimal line37B
	{
	    get { return (decimal)mLines[(int)L37B].Value; }
	    set { mLines[(int)L37B].Value = value; }
	}

	public static readonly ushort L37C = 114;
	public decimal line37C
	{
	    get { return (decimal)mLines[(int)L37C].Value; }
	    set { mLines[(int)L37C].Value = value; }
	}

	public static readonly ushort L38 = 115;
	public decimal line38
	{
	    get { return (decimal)mLines[(int)L38].Value; }
	    set { mLines[(int)L38].Value = value; }
	}

	public static readonly ushort L39 = 116;
	public decimal line39
	{
	    get { return (decimal)mLines[(int)L39].Value; }
	    set { mLines[(int)L39].Value = value; }
	}

	public static readonly ushort L40 = 117;
	public decimal line40
	{
	    get { return (decimal)mLines[(int)L40].Value; }
	    set { mLines[(int)L40].Value = value; }
	}

	public static readonly ushort L41 = 118;
	public decimal line41
	{
	    get { return (decimal)mLines[(int)L41].Value; }
	    set { mLines[(int)L41].Value = value; }
	}

	public static readonly ushort L42 = 119;
	public decimal line42
	{
	    get { return (decimal)mLines[(int)L42].Value; }
	    set { mLines[(int)L42].Value = value; }
	}

	public static readonly ushort L43 = 120;
	public decimal line43
	{
	    get { return (decimal)mLines[(int)L43].Value; }
	    set { mLines[(int)L43].Value = value; }
	}

	/// <summary>
	/// L44 = 121 is the last valid index, equal to LineCount minus one.
	/// </summary>
	public static readonly ushort L44 = 121;
	public decimal line44
	{
	    get { return (decimal)mLines[(int)L44].Value; }
	    set { mLines[(int)L44].Value = value; }
	}

	/// <summary>
	/// Built by an instance field initializer, so each form gets its own 122 FormLine objects. C#
	/// runs this before the base constructor call, so mLines is already set while CTaxForm's
	/// constructor runs. The static Descr array is set up before any instance exists, so Descr[i]
	/// is available for every entry. Entry i must sit at the position named by its index constant.
	/// For example, L22A = 66 gives mLines[66] = ("22A", Descr[66], 0.0m), and Descr[66] is
	/// "Federal Amounts".
	/// </summary>
	private FormLine[] mLines = new FormLine[]{
		new west.tax.FormLine("7", Descr[0], 0.0m),
		new west.tax.FormLine("7A", Descr[1], 0.0m),
		new west.tax.FormLine("7B", Descr[2], 0.0m),
		new west.tax.FormLine("7C", Descr[3], 0.0m),
		new west.tax.FormLine("8", Descr[4], 0.0m),
		new west.tax.FormLine("8A", Descr[5], 0.0m),
		new west.tax.FormLine("8B", Descr[6], 0.0m),
		new west.tax.FormLine("8C", Descr[7], 0.0m),
		new west.tax.FormLine("9", Descr[8], 0.0m),
		new west.tax.FormLine("9(b)", Descr[9], 0.0m),
		new west.tax.FormLine("9(a)A", Descr[10], 0.0m),
		new west.tax.FormLine("9B", Descr[11], 0.0m),
		new west.tax.FormLine("9C", Descr[12], 0.0m),
		new west.tax.FormLine("10", Descr[13], 0.0m),
		new west.tax.FormLine("10A", Descr[14], 0.0m),
		new west.tax.FormLine("10B", Descr[15], 0.0m),
		new west.tax.FormLine("11", Descr[16], 0.0m),
		new west.tax.FormLine("11A", Descr[17], 0.0m),
		new west.tax.FormLine("11C", Descr[18], 0.0m),
		new west.tax.FormLine("12", Descr[19], 0.0m),
		new west.tax.FormLine("12A", Descr[20], 0.0m),
		new west.tax.FormLine("12B", Descr[21], 0.0m),
		new west.tax.FormLine("12C", Descr[22], 0.0m),
		new west.tax.FormLine("13", Descr[23], 0.0m),
		new west.tax.FormLine("13A", Descr[24], 0.0m),
		new west.tax.FormLine("13B", Descr[25], 0.0m),
		new west.tax.FormLine("13C", Descr[26], 0.0m),
		new west.tax.FormLine("14", Descr[27], 0.0m),
		new west.tax.FormLine("14A", Descr[28], 0.0m),
		new west.tax.FormLine("14B", Descr[29], 0.0m),
		new west.tax.FormLine("14C", Descr[30], 0.0m),
		new west.tax.FormLine("15", Descr[31], 0.0m),
		new west.tax.FormLine("15(a)", Descr[32], 0.0m),
		new west.tax.FormLine("15(b)A", Descr[33], 0.0m),
		new west.tax.FormLine("15(b)B", Descr[34], 0.0m),
		new west.tax.FormLine("15(b)C", Descr[35], 0.0m),
		new west.tax.FormLine("16", Descr[36], 0.0m),
		new west.tax.FormLine("16(a)", Descr[37], 0.0m),
		new west.tax.FormLine("16(b)A", Descr[38], 0.0m),
		new west.tax.FormLine("16(b)B", Descr[39], 0.0m),
		new west.tax.FormLine("16(b)C", Descr[40], 0.0m),
		new west.tax.FormLine("17", Descr[41], 0.0m),
		new west.tax.FormLine("17A", Descr[42], 0.0m),
		new west.tax.FormLine("17B", Descr[43], 0.0m),
		new west.tax.FormLine("17C", Descr[44], 0.0m),
		new west.tax.FormLine("18", Descr[45], 0.0m),
		new west.tax.FormLine("18A", Descr[46], 0.0m),
		new west.tax.FormLine("18B", Descr[47], 0.0m),
		new west.tax.FormLine("18C", Descr[48], 0.0m),
		new west.tax.FormLine("19", Descr[49], 0.0m),
		new west.tax.FormLine("19A", Descr[50], 0.0m),
		new west.tax.FormLine("19B", Descr[51], 0.0m),
		new west.tax.FormLine("20", Descr[52], 0.0m),
		new west.tax.FormLine("20(a)", Descr[53], 0.0m),
		new west.tax.FormLine("20(b)A", Descr[54], 0.0m),
		new west.tax.FormLine("20(b)B", Descr[55], 0.0m),
		new west.tax.FormLine("21A", Descr[56], 0.0m),
		new west.tax.FormLine("21aB", Descr[57], 0.0m),
		new west.tax.FormLine("21bB", Descr[58], 0.0m),
		new west.tax.FormLine("21cC", Descr[59], 0.0m),
		new west.tax.FormLine("21dB", Descr[60], 0.0m),
		new west.tax.FormLine("21eB", Descr[61], 0.0m),
		new west.tax.FormLine("21f", Descr[62], ""),
		new west.tax.FormLine("21fB", Descr[63], 0.0m),
		new west.tax.FormLine("21fC", Descr[64], 0.0m),
		new west.tax.FormLine("22", Descr[65], 0.0m),
		new west.tax.FormLine("22A", Descr[66], 0.0m),
		new west.tax.FormLine("22B", Descr[67], 0.0m),
		new west.tax.FormLine("22C", Descr[68], 0.0m),
		new west.tax.FormLine("23", Descr[69], 0.0m),
		new west.tax.FormLine("23A", Descr[70], 0.0m),
		new west.tax.FormLine("23B", Descr[71], 0.0m),
		new west.tax.FormLine("24", Descr[72], 0.0m),
		new west.tax.FormLine("24A", Descr[73], 0.0m),
		new west.tax.FormLine("24B", Descr[74], 0.0m),
		new west.tax.FormLine("24C", Descr[75], 0.0m),
		new west.tax.FormLine("25", Descr[76], 0.0m),
		new west.tax.FormLine("25A", Descr[77], 0.0m),
		new west.tax.FormLine("25B", Descr[78], 0.0m),
		new west.tax.FormLine("26", Descr[79], 0.0m),
		new west.tax.FormLine("26A", Descr[80], 0.0m),
		new west.tax.FormLine("27", Descr[81], 0.0m),
		new west.tax.FormLine("27A", Descr[82], 0.0m),
		new west.tax.FormLine("28", Descr[83], 0.0m),
		new west.tax.FormLine("28A", Descr[84], 0.0m),
		new west.tax.FormLine("29", Descr[85], 0.0m),
		new west.tax.FormLine("29A", Descr[86], 0.0m),
		new west.tax.FormLine("29B", Descr[87], 0.0m),
		new west.tax.FormLine("29C", Descr[88], 0.0m),
		new west.tax.FormLine("30", Descr[89], 0.0m),
		new west.tax.FormLine("30A", Descr[90], 0.0m),
		new west.tax.FormLine("31a", Descr[91], ""),
		new west.tax.FormLine("31b", Descr[92], ""),
		new west.tax.FormLine("31aA", Descr[93], 0.0m),
		new west.tax.FormLine("31aC", Descr[94], 0.0m),
		new west.tax.FormLine("32", Descr[95], 0.0m),
		new west.tax.FormLine("32A", Descr[96], 0.0m),
		new west.tax.FormLine("32B", Descr[97], 0.0m),
		new west.tax.FormLine("33", Descr[98], 0.0m),
		new west.tax.FormLine("33A", Descr[99], 0.0m),
		new west.tax.FormLine("33C", Descr[100], 0.0m),
		new west.tax.FormLine("34", Descr[101], 0.0m),
		new west.tax.FormLine("34A", Descr[102], 0.0m),
		new west.tax.FormLine("34B", Descr[103], 0.0m),
		new west.tax.FormLine("35", Descr[104], 0.0m),
		new west.tax.FormLine("35A", Descr[105], 0.0m),
		new west.tax.FormLine("35B", Descr[106], 0.0m),
		new west.tax.FormLine("36", Descr[107], 0.0m),
		new west.tax.FormLine("36A", Descr[108], 0.0m),
		new west.tax.FormLine("36B", Descr[109], 0.0m),
		new west.tax.FormLine("36C", Descr[110], 0.0m),
		new west.tax.FormLine("37", Descr[111], 0.0m),
		new west.tax.FormLine("37A", Descr[112], 0.0m),
		new west.tax.FormLine("37B", Descr[113], 0.0m),
		new west.tax.FormLine("37C", Descr[114], 0.0m),
		new west.tax.FormLine("38", Descr[115], 0.0m),
		new west.tax.FormLine("39", Descr[116], 0.0m),
		new west.tax.FormLine("40", Descr[117], 0.0m),
		new west.tax.FormLine("41", Descr[118], 0.0m),
		new west.tax.FormLine("42", Descr[119], 0.0m),
		new west.tax.FormLine("43", Descr[120], 0.0m),
		new west.tax.FormLine("44", Descr[121], 0.0m)
	};


	/// <summary>
	/// Static and shared by all instances. Position i is the text given to mLines[i], so the list
	/// must keep the same order and length (122) as the array. The repeated texts "Federal
	/// Amounts", "Subtractions" and "Additions" mark the A, B and C slots.
	/// </summary>
	public static string[] Descr = {
	    "Wages, salaries, tips, etc. See instructions before making an entry in column B or C",
	    "Federal Amounts",
	    "Subtractions",
	    "Additions",
	    "Taxable interest income ",
	    "Federal Amounts",
	    "Subtractions",
	    "Additions",
	    "Ordinary dividends. See instructions.",
	    "(b)______________________",
	    "Federal Amounts",
	    "Subtractions",
	    "Additions",
	    "Taxable refunds, credits, offsets of state and local income taxes",
	    "Federal Amounts",
	    "Subtractions",
	    "Alimony received",
	    "Federal Amounts",
	    "Additions",
	    "Business income or (loss)",
	    "Federal Amounts",
	    "Subtractions",
	    "Additions",
	    "Capital gain or (loss). See instructions",
	    "Federal Amounts",
	    "Subtractions",
	    "Additions",
	    "Other gains or (losses)",
	    "Federal Amounts",
	    "Subtractions",
	    "Additions",
	    "Total IRA distributions. See instructions. ",
	    "(a)____________________",
	    "Federal Amounts",
	    "Subtractions",
	    "Aqdditions",
	    "Total pensions and annuities. See instructions. ",
	    "(a)___________________ ",
	    "Federal Amounts",
	    "Subtractions",
	    "Additions",
	    "Rental real estate, royalties, partnerships, S corporations, trusts, etc.",
	    "Federal Amounts",
	    "Subtractions",
	    "Additions",
	    "Farm income or (loss)",
	    "Federal Amounts",
	    "Subtractions",
	    "Additions",
	    "Unemployment compensation. Enter the same amount in column A and column B",
	    "Federal Amounts",
	    "Subtractions",
	    "Social security benefits",
	    " (a) ____________________ ",
	    "Federal Amounts",
	    "Subtractions",
	    "Other income.",
	    "California lottery winnings ...",
	    "Disaster loss carryover from FTB 3805V",
	    "Federal NOL (Form 1040, line 21)",
	    "NOL carryover from FTB 3805V",
	    "NOL from FTB 3805D, 3805Z, 3806, 3807, or 3809",
	    "Other (describe):",
	    "Subtractions",
	    "Additions",
	    "Total. Combine line 7 through line 21 in column A. Add line 7 through line 21f in column B and column C. Go to Section B.",
	    "Federal Amounts",
	    "Subtractions",
	    "Additions",
	    "Educator expense",
	    "Federal Amounts",
	    "Subtractions",
	    "Certain business expenses of reservists, performing artists, and fee-basis government officials",
	    "Federal Amounts",
	    "Subtractions",
	    "Additions",
	    "Health savings account deduction",
	    "Federal Amounts",
	    "Subtractions",
	    "Moving expenses",
	    "Federal Amounts",
	    "One-half of self-employment tax",
	    "Federal Amounts",
	    "Self-employed SEP, SIMPLE, and qualified plans",
	    "Federal Amounts",
	    "Self-employed health insurance deduction",
	    "Federal Amounts",
	    "Subtractions",
	    "Additions",
	    "Penalty on early withdrawal of savings",
	    "Federal Amounts",
	    "Alimony paid.",
	    " (b) Recipient's: SSN ___ ___ ___ - ___ ___ - ____ ___ ___ ___ ...",
	    "Federal Amount",
	    "Additions",
	    "IRA deduction",
	    "Federal Amounts",
	    "Subtractions",
	    "Student loan interest deduction",
	    "Federal Amounts",
	    "Additions",
	    "Tuition and fees deduction",
	    "Federal Amounts",
	    "Subtractions",
	    "Domestic production activities deduction",
	    "Federal Amounts",
	    "Subtractions",
	    "Add line 23 through line 31a and line 32 through line 35 in columns A, B, and C. See instructions",
	    "Federal Amounts",
	    "Subtractions",
	    "Additions",
	    "Total. Subtract line 36 from line 22 in columns A, B, and C. See instructions ",
	    "Federal Amounts",
	    "Subtractions",
	    "Additions",
	    "Federal itemized deductions. ...",
	    "Enter total of federal Schedule A (Form 1040), line 5...",
	    "Subtract line 39 from line 38",
	    "Other adjustments including California lottery losses. ...",
	    "Combine line 40 and line 41",
	    "Is your federal AGI (Form 1040, line 13) more than the amount shown below for your filing status? ...",
	    "Enter the larger of the amount on line 43 or your standard deduction listed below ..."
	};
	#endregion
	/// <summary>
	/// Passes the year 2007 as a short to CTaxForm and does nothing more here, since mLines is
	/// already filled by its initializer.
	/// </summary>
	public Sched540Ca() : base((short)2007){ }
	/// <summary>
	/// Returns the array itself, not a copy. Callers changing an element's Value through this
	/// reference change the same FormLine objects the typed properties read.
	/// </summary>
	public override FormLine[] Lines { get { return mLines; } }
	/// <summary>
	/// Gives the static FormName, so every instance reports the same name.
	/// </summary>
	public override string Name { get { return FormName; } }
	/// <summary>
	/// Gives the static FormType, the same for every instance.
	/// </summary>
	public override string Type { get {return FormType;} }
    }//class
}//ns
