/*
 * Holds the ten lines of the 2012 California itemized-deductions worksheet as a serializable
 * CTaxForm. Each line is one FormLine in mLines, built with its printed label, the matching text
 * from the static Descr array and a zero value. The L1 to L10 constants map printed line numbers
 * to array slots, and the line1 to line10 properties read and write those slots. The class only
 * stores values: it does none of the arithmetic that the Descr texts ask for.
 */
using System;
using System.Linq;
using west.tax;

namespace west.tax.state.ca.y2012
{
	#region Class
    /// <summary>
    /// Worksheet to calculate itemized deductions.
    /// </summary>

	[Serializable]
	public class Form540ItemDeducWs : CTaxForm 
	{
		#region ID and others
		
		/// <summary>
		/// LineCount must stay equal to the length of mLines and of Descr, and nothing here checks
		/// that they match.
		/// </summary>
		public const int LineCount = 10;
		public static readonly string FormId = "Form540ItemDeducWs";
		public static readonly string FormName = "Itemized Deductions Worksheet";
		public static readonly string FormType = "form";
		public static readonly string FormDescr = "";
		#endregion

		#region  Line Constant declaration
		public static readonly ushort L1 = 0;
		public static readonly ushort L2 = 1;
		public static readonly ushort L3 = 2;
		public static readonly ushort L4 = 3;
		public static readonly ushort L5 = 4;
		public static readonly ushort L6 = 5;
		public static readonly ushort L7 = 6;
		public static readonly ushort L8 = 7;
		public static readonly ushort L9 = 8;
		public static readonly ushort L10 = 9;
		#endregion

		#region mLines declaration

		/// <summary>
		/// The initializer reads Descr, which is static and so is set before any instance is built.
		/// Adding a line means growing this array, Descr and LineCount and adding a constant, all
		/// together.
		/// </summary>
		private FormLine[] mLines = new FormLine[10] { 
				new FormLine("1", Descr[0],0.0M),
				new FormLine("2", Descr[1],0.0M),
				new FormLine("3", Descr[2],0.0M),
				new FormLine("4", Descr[3],0.0M),
				new FormLine("5", Descr[4],0.0M),
				new FormLine("6", Descr[5],0.0M),
				new FormLine("7", Descr[6],0.0M),
				new FormLine("8", Descr[7],0.0M),
				new FormLine("9", Descr[8],0.0M),
				new FormLine("10", Descr[9],0.0M)
			};
		#endregion

		#region Properties
		public override west.tax.FormLine[] Lines { get { return mLines; } }		
		public override string Name { get { return FormName; } }
		public override string Type { get { return FormType; } }
		public override string Id { get { return FormId; } }
        
		/// <summary>
		/// The getter casts the stored Value to decimal and the setter writes into the same
		/// FormLine object. Code that works through Lines and code that uses these properties
		/// therefore see one shared value.
		/// </summary>
		public decimal line1 { get { return (decimal)mLines[L1].Value; } set { mLines[L1].Value = value; } }
		public decimal line2 { get { return (decimal)mLines[L2].Value; } set { mLines[L2].Value = value; } }
		public decimal line3 { get { return (decimal)mLines[L3].Value; } set { mLines[L3].Value = value; } }
		public decimal line4 { get { return (decimal)mLines[L4].Value; } set { mLines[L4].Value = value; } }
		public decimal line5 { get { return (decimal)mLines[L5].Value; } set { mLines[L5].Value = value; } }
		public decimal line6 { get { return (decimal)mLines[L6].Value; } set { mLines[L6].Value = value; } }
		public decimal line7 { get { return (decimal)mLines[L7].Value; } set { mLines[L7].Value = value; } }
		public decimal line8 { get { return (decimal)mLines[L8].Value; } set { mLines[L8].Value = value; } }
		public decimal line9 { get { return (decimal)mLines[L9].Value; } set { mLines[L9].Value = value; } }
		public decimal line10 { get { return (decimal)mLines[L10].Value; } set { mLines[L10].Value = value; } }
		#endregion

		#region Constructors

		/// <summary>
		/// The base class receives the form id and the tax year 2012.
		/// </summary>
		public Form540ItemDeducWs() : base("Form540ItemDeducWs",2012)
		{
		}
		#endregion

		#region Descriptions
		public static string[] Descr =new string[]{ "Amount from Schedule CA (540), line 42", //1
			          "Using California amounts, add the amounts on federal Schedule A (Form 1040), line 4, line 14, and line 20 plus any gambling losses included on line 28", //2
			          "Subtract line 2 from line 1. If zero, STOP. Enter the amount from line 1 on Schedula CA (540), line 43.", //3
			          "Multiply line 3 by 80% (.80)", //4
			          "Amount from Form 540, line 13", //5
			          "Enter the amount shown above for your filing status", //6
			          "Subtract line 6 from line 5...", //7
			          "Multiply line 7 by 6% (.06)", //8
			          "Compare line 4 and line 8. Enter the smaller amount here", //9
			          "Total itemized deductions. Subtract line 9 from line 1. Enter here and on Schedule CA (540), line 43" //10
		};
		#endregion

	}
	#endregion
}
