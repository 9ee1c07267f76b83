/*
 * Holds the values of a 13-line worksheet for the California earned income credit's investment
 * income test in a fixed array of FormLine entries. Each entry is built from a line label, a
 * description text and a typed starting value. Index constants map each worksheet line to its
 * slot, and typed properties read or write that slot's Value, so Lines and the properties always
 * see the same FormLine objects. No line is computed from another here; any arithmetic the
 * descriptions call for is done by the caller before it sets a line.
 */
using System;
using west.tax;

#pragma warning disable 0105

namespace west.tax.state.ca.y2017 {
[Serializable()]
public class CaEicInvestmentWorksheet : CTaxForm {
  /// <summary>
  /// Shared by all instances. FormId repeats the literal passed to the base constructor, so
  /// renaming the form means changing both.
  /// </summary>
  public static readonly string FormId							= "CaEicInvestmentWorksheet";
  public static readonly string FormType						= "worksheet";
  public static readonly string FormName						= "Worksheet 2 - Investment Income Form 540 and Long Form 540NR Filers";
  public static readonly string FormNumber						= "3514";
  public static readonly string FormDescr						= "";
  public static readonly string FormParent						= "";
  public static readonly string CollationOrder					= "42";

  /// <summary>
  /// Zero-based slots: worksheet line n sits at index n − 1, so L13 is 12, the last slot of the
  /// 13-entry array.
  /// </summary>
  public static readonly ushort L1								= 0;
  public static readonly ushort L2								= 1;
  public static readonly ushort L3								= 2;
  public static readonly ushort L4								= 3;
  public static readonly ushort L5								= 4;
  public static readonly ushort L6								= 5;
  public static readonly ushort L7								= 6;
  public static readonly ushort L8								= 7;
  public static readonly ushort L9								= 8;
  public static readonly ushort L10								= 9;
  public static readonly ushort L11								= 10;
  public static readonly ushort L12								= 11;
  public static readonly ushort L13								= 12;
  /// <summary>
  /// Entry k supplies the description of mLines[k]. Inserting a text shifts every later line's
  /// description unless mLines and the index constants move with it. Entries are read when each
  /// instance is built, so replacing one later reaches only forms created afterwards.
  /// </summary>
  public static				 string[] Descr						= {
    "Add and enter the amounts from Schedule CA (540) or Schedule CA (540NR), line 8(a), column A and line 8(b)",
    "Enter the amount from form FTB 3803, Parents’ Election to Report Child’s Interest and Dividends, line 1b",
    "Enter the amount from Schedule CA (540) or Schedule CA (540NR), line 9(a), column A minus column B plus column C",
    "Enter any amounts from form FTB 3803 for child's interest and dividends included on Schedule CA (540) or Schedule CA (540NR), line 21, column A minus line 21(f) column B plus line 21(f) column C.",
    "Enter the amount from Schedule CA (540) or Schedule CA (540NR), line 13, column A minus column B plus column C. If the result is less than zero, enter -0-",
    "Enter the gain from Schedule D-1 Sales of Business Property, line 7. If the amount on that line is a loss, enter -0-. (But, if you completed Schedule D-1, line 8 and line 9, enter the amount from line 9 instead).",
    "Subtract line 6 of this worksheet from line 5 of this worksheet. (If the result is less than zero, enter -0-)",
    "Enter the total of net income from passive activities included on Schedule CA (540) or Schedule CA (540NR), line 17, column A minus column B plus column C",
    "Enter any income from the rental of personal and or minus property included on Schedule CA (540) or Schedule CA (540NR), line 21, column A minus line 21(f) column B plus line 21(f) column C. If the result is zero or less, enter -0-",
    "Enter any expenses related to the rental of personal property included as a write-in adjustment on Schedule CA(540) or Schedule CA (540NR), line 36, column A minus column B plus column C ",
    "Subtract line 10 of this worksheet from line 9 of this worksheet. (If the result is less than zero, enter -0-) ",
    "Add the amounts on lines 1, 2, 3, 4, 7, 8, and 11. Enter the total",
    "Is the amount on line 12 more than $3,400? Yes Stop here, you cannot take the credit. No Enter the amount from line 12 on form FTB 3514, line 4. Go to Step 3."
  };

  private FormLine[] mLines					= new FormLine[] {
	new FormLine("1",	Descr[0],0.0M),
	new FormLine("2",	Descr[1],0.0M),
	new FormLine("3",	Descr[2],0.0M),
	new FormLine("4",	Descr[3],0.0M),
	new FormLine("5",	Descr[4],0.0M),
	new FormLine("6",	Descr[5],0.0M),
	new FormLine("7",	Descr[6],0.0M),
	new FormLine("8",	Descr[7],0.0M),
	new FormLine("9",	Descr[8],0.0M),
	new FormLine("10",	Descr[9],0.0M),
	new FormLine("11",	Descr[10],0.0M),
	new FormLine("12",	Descr[11],0.0M),
	new FormLine("13",	Descr[12],false),
  };

  /// <summary>
  /// Kept in step with mLines by hand, not derived from its length, so adding a line means changing
  /// this count too.
  /// </summary>
  public const int LineCount      = 13;

  /// <summary>
  /// C# runs the mLines initializer before this base constructor call, so the array is already
  /// filled when CTaxForm's constructor runs.
  /// </summary>
  public CaEicInvestmentWorksheet() : base("CaEicInvestmentWorksheet", 2017) { }

  /// <summary>
  /// Returns the live array, not a copy, so changing an element's Value through Lines changes what
  /// the line properties return.
  /// </summary>
  public override FormLine[] Lines				{ get { return mLines; } }
  public override string Name					{ get { return FormName; } }
  public override string Type					{ get { return FormType; } }
  public override string Id						{ get { return FormId; } }

  /// <summary>
  /// These are not overrides, so their bodies are reached only through a reference typed as this
  /// class.
  /// </summary>
  public string Parent							{ get { return FormParent; } }
  public string Description						{ get { return FormDescr; } }
  public string Number							{ get { return FormNumber; } }
  public string Order							{ get { return CollationOrder; } }

  /// <summary>
  /// Each getter casts Value back to decimal, so it relies on the slot still holding a decimal,
  /// which its setter keeps true.
  /// </summary>
  public decimal line1							{ get { return (decimal)(mLines[L1].Value); } set { mLines[L1].Value = value; } }
  public decimal line2							{ get { return (decimal)(mLines[L2].Value); } set { mLines[L2].Value = value; } }
  public decimal line3							{ get { return (decimal)(mLines[L3].Value); } set { mLines[L3].Value = value; } }
  public decimal line4							{ get { return (decimal)(mLines[L4].Value); } set { mLines[L4].Value = value; } }
  public decimal line5							{ get { return (decimal)(mLines[L5].Value); } set { mLines[L5].Value = value; } }
  public decimal line6							{ get { return (decimal)(mLines[L6].Value); } set { mLines[L6].Value = value; } }
  public decimal line7							{ get { return (decimal)(mLines[L7].Value); } set { mLines[L7].Value = value; } }
  public decimal line8							{ get { return (decimal)(mLines[L8].Value); } set { mLines[L8].Value = value; } }
  public decimal line9							{ get { return (decimal)(mLines[L9].Value); } set { mLines[L9].Value = value; } }
  public decimal line10							{ get { return (decimal)(mLines[L10].Value); } set { mLines[L10].Value = value; } }
  public decimal line11							{ get { return (decimal)(mLines[L11].Value); } set { mLines[L11].Value = value; } }
  public decimal line12							{ get { return (decimal)(mLines[L12].Value); } set { mLines[L12].Value = value; } }
  /// <summary>
  /// Stores the answer only. Line12 is not compared with $3,400 here, so a line12 of 3,500 leaves
  /// line13 unchanged until the caller sets it.
  /// </summary>
  public bool line13							{ get { return (bool)(mLines[L13].Value); } set { mLines[L13].Value = value; } }

 }  // CaEicInvestmentWorksheet
}  // west.tax.state.ca.y2017
