using System;
using System.Linq;
using System.Xml.Serialization;
using LitJson;
using west.tax;

namespace west.tax.state.ca.y2017 {
    [System.Serializable]
    public class Form3514 : CTaxForm {

        public static readonly string FormId       = "Form3514";
		public static readonly string FormType     = "form";
		public static readonly string FormName     = "California Earned Income Tax Credit";
		public static readonly string FormNumber   = "3514";
		/// <summary>
		/// FormDescr and FormParent are empty strings, so Description and Parent return empty text
		/// rather than null.
		/// </summary>
		public static readonly string FormDescr    = "";
		public static readonly string FormParent   = "";
        public static readonly string CollationOrder = "40";

		/// <summary>
		/// LineCount, the 55 index constants, Descr and mLines must keep the same length and order;
		/// a constant is the only link between a property, its prompt and its entry, so inserting a
		/// slot means shifting every later constant.
		/// </summary>
		public const  int         LineCount  = 55;

		/// <summary>
		/// The constants are positions in mLines and Descr, not printed line numbers, because from
		/// L5_1 on one printed line takes several slots. For example L11_2 = 26 picks mLines[26],
		/// labelled "11_2", whose Descr[26] asks for the days child 2 lived in California.
		/// </summary>
		public static readonly ushort L1     = 0;
		public static readonly ushort L2     = 1;
		public static readonly ushort L3     = 2;
		public static readonly ushort L4     = 3;
		/// <summary>
		/// Per-child fields are grouped by printed line, then by child: child n of a line sits at
		/// that line's first index plus n − 1, so first names use 4, 5 and 6, and last names use 7,
		/// 8 and 9.
		/// </summary>
		public static readonly ushort L5_1     = 4;
		public static readonly ushort L5_2     = 5;
		public static readonly ushort L5_3     = 6;
		public static readonly ushort L6_1     = 7;
		public static readonly ushort L6_2     = 8;
		public static readonly ushort L6_3     = 9;
		public static readonly ushort L7_1     = 10;
		public static readonly ushort L7_2     = 11;
		public static readonly ushort L7_3     = 12;
		public static readonly ushort L8_1     = 13;
		public static readonly ushort L8_2     = 14;
		public static readonly ushort L8_3     = 15;
		public static readonly ushort L9a_1     = 16;
		public static readonly ushort L9a_2     = 17;
		public static readonly ushort L9a_3     = 18;
		public static readonly ushort L9b_1     = 19;
		public static readonly ushort L9b_2     = 20;
		public static readonly ushort L9b_3     = 21;
		public static readonly ushort L10_1     = 22;
		public static readonly ushort L10_2     = 23;
		public static readonly ushort L10_3     = 24;
		public static readonly ushort L11_1     = 25;
		public static readonly ushort L11_2     = 26;
		public static readonly ushort L11_3     = 27;
		public static readonly ushort L12a_1     = 28;
		public static readonly ushort L12a_2     = 29;
		public static readonly ushort L12a_3     = 30;
		public static readonly ushort L12b_1     = 31;
		public static readonly ushort L12b_2     = 32;
		public static readonly ushort L12b_3     = 33;
		public static readonly ushort L12c_1     = 34;
		public static readonly ushort L12c_2     = 35;
		public static readonly ushort L12c_3     = 36;
		public static readonly ushort L12d_1     = 37;
		public static readonly ushort L12d_2     = 38;
		public static readonly ushort L12d_3     = 39;
		public static readonly ushort L13     = 40;
		public static readonly ushort L14     = 41;
		public static readonly ushort L15     = 42;
		public static readonly ushort L16     = 43;
		public static readonly ushort L17     = 44;
		public static readonly ushort L18     = 45;
		public static readonly ushort L18_a     = 46;
		public static readonly ushort L18_b     = 47;
		public static readonly ushort L15_c     = 48;
		public static readonly ushort L18_d     = 49;
		public static readonly ushort L18_e     = 50;
		public static readonly ushort L19     = 51;
		public static readonly ushort L20     = 52;
		public static readonly ushort L21     = 53;
		public static readonly ushort L22     = 54;
		
		/// <summary>
		/// Descr[i] is the prompt for slot i and is passed into the FormLine at the same index. The
		/// trailing comma after the last entry is allowed by C# and adds no element, so the length
		/// stays 55.
		/// </summary>
		public static string[] Descr = new string[] {
			"Has the IRS previously disallowed your federal Earned Income Credit (EIC)?"
			,
			"Federal AGI (federal Form 1040 or 1040-SR, line 8b)"
			,
			"Federal EIC (federal Form 1040 or 1040-SR, line 18a)"
			,
			"Investment Income . See instructions for Step 2 – Investment Income"
			,
			"First name Child 1"
			,
			"First name Child 2"
			,
			"First name Child 3"
			,
			"Last name Child 1"
			,
			"Last name Child 2"
			,
			"Last name Child 3"
			,
			"SSN Child 1"
			,
			"SSN Child 2"
			,
			"SSN Child 3"
			,
			"Date of birth (mm/dd/yyyy) . If born after 1998 and the child is younger than you (or your spouse/RDP, if filing jointly), skip line 9a and line 9b; go to line 10 "
			,
			"DOB Child 2"
			,
			"DOB Child 3"
			,
			"Was the child under age 24 at the end of 2017, a student, and younger than you (or your spouse/RDP, if filing jointly)? If yes, go to line 10 . If no, go to line 9b . See instructions"
			,
			"Was the... Child 2"
			,
			"Was the... Child 3"
			,
			"Was the child permanently and totally disabled during any part of 2017? If yes, go to line 10 . If no, stop here . The child is not a qualifying child ."
			,
			"Was the... Child 2"
			,
			"Was the... Child 3"
			,
			"Child 1's relationship to you . See instructions"
			,
			"Child 2's relationship to you . See instructions"
			,
			"Child 3's relationship to you . See instructions"
			,
			"Number of days child 1 lived with you in California during 2017 . Do not enter more than 365 days . See instructions"
			,
			"Number of days child 2 lived with you in California during 2017 . Do not enter more than 365 days . See instructions"
			,
			"Number of days child 3 lived with you in California during 2017 . Do not enter more than 365 days . See instructions"
			,
			"Child 1's physical address during 2017 (number, street, and apt . no ./ste . no .) . See instructions"
			,
			"Child 2's physical address during 2017 (number, street, and apt . no ./ste . no .) . See instructions"
			,
			"Child 3's physical address during 2017 (number, street, and apt . no ./ste . no .) . See instructions"
			,
			"Child 1's City"
			,
			"Child 2's City"
			,
			"Child 3's City"
			,
			"Child 1's State"
			,
			"Child 2's State"
			,
			"Child 3's State"
			,
			"Child 1's Zip Code"
			,
			"Child 2's Zip Code"
			,
			"Child 3's Zip Code"
			,
			"Wages, salaries, tips, and other employee compensation, subject to California withholding . See instructions ."
			,
			"Prison inmate wages. See instructions"
			,
			"Pension or annuity from a nonqualified deferred compensation plan or a nongovernmental IRC Section 457 plan."
			,
			"Subtract line 14 and line 15 from line 13."
			,
			"Nontaxable combat pay. See instructions"
			,
			"Business income or (loss). Enter amount from Worksheet 3, line 5. See instructions"
			,
			"Business name"
			,
			"Business address / City, state, and zip code"
			,
			"Business license number "
			,
			"SEIN"
			,
			"Business code"
			,
			"California Earned Income. Add line 16, line 17, and line 18."
			,
			"California EITC. Enter amount from California Earned Income Tax Credit Worksheet, Part III, line 6. This amount should also be entered on Form 540, line 75; or Form 540 2EZ, Line 23"
			,
			"CA Exemption Credit Percentage from Form 540NR (Long or Short), line 38"
			,
			"Nonresident or Part-Year Resident EITC. Multiply line 20 by line 21. This amount should also be entered on Form 540NR (Long or Short), line 85 ",
		};

        /// <summary>
        /// Passes only the form id and the year 2017 to the base; the mLines initializer has
        /// already run, since C# runs instance field initializers before the base constructor.
        /// </summary>
        public Form3514() : base("Form3514", 2017) {

			
        }

		/// <summary>
		/// Returns the live array, not a copy, so setting Lines[i].Value changes what the matching
		/// typed property returns, and the reverse.
		/// </summary>
		public override FormLine[] Lines {
			
			get {

				return this.mLines;
			
			}

		}

		public override string Name {
			
			get {

				return Form3514.FormName;
			
			}
			
		}
		
		public override string Type {
			
			get {

				return Form3514.FormType;
			
			}
			
		}
		
		public override string Id {
			
			get {

				return Form3514.FormId;
			
			}
			
		}
		
		public string Parent {
			
			get {

				return Form3514.FormParent;
			
			}
			
		}
		
		public string Description {
			
			get {

				return Form3514.FormDescr;
			
			}
			
		}
		
		public string Number {
			
			get {

				return Form3514.FormNumber;
			
			}
			
		}

		public string Order {
			
			get {

				return Form3514.CollationOrder;
			
			}
			
		}
	
		public bool line1 {

			get {

				return (bool)this.mLines[L1].Value;
			
			}
			
			set {

				this.mLines[L1].Value = value;
				        
			}
			
		}

					
		public decimal line2 {

			get {

				return (decimal)this.mLines[L2].Value;
			
			}
			
			set {

				this.mLines[L2].Value = value;
				        
			}
			
		}

					
		public decimal line3 {

			get {

				return (decimal)this.mLines[L3].Value;
			
			}
			
			set {

				this.mLines[L3].Value = value;
				        
			}
			
		}

					
		public decimal line4 {

			get {

				return (decimal)this.mLines[L4].Value;
			
			}
			
			set {

				this.mLines[L4].Value = value;
				        
			}
			
		}

					
		public string line5_1 {

			get {

				return (string)this.mLines[L5_1].Value;
			
			}
			
			set {

				this.mLines[L5_1].Value = value;
				        
			}
			
		}

					
		public string line5_2 {

			get {

				return (string)this.mLines[L5_2].Value;
			
			}
			
			set {

				this.mLines[L5_2].Value = value;
				        
			}
			
		}

					
		public string line5_3 {

			get {

				return (string)this.mLines[L5_3].Value;
			
			}
			
			set {

				this.mLines[L5_3].Value = value;
				        
			}
			
		}

					
		public string line6_1 {

			get {

				return (string)this.mLines[L6_1].Value;
			
			}
			
			set {

				this.mLines[L6_1].Value = value;
				        
			}
			
		}

					
		public string line6_2 {

			get {

				return (string)this.mLines[L6_2].Value;
			
			}
			
			set {

				this.mLines[L6_2].Value = value;
				        
			}
			
		}

					
		public string line6_3 {

			get {

				return (string)this.mLines[L6_3].Value;
			
			}
			
			set {

				this.mLines[L6_3].Value = value;
				        
			}
			
		}

					
		public string line7_1 {

			get {

				return (string)this.mLines[L7_1].Value;
			
			}
			
			set {

				this.mLines[L7_1].Value = value;
				        
			}
			
		}

					
		public string line7_2 {

			get {

				return (string)this.mLines[L7_2].Value;
			
			}
			
			set {

				this.mLines[L7_2].Value = value;
				        
			}
			
		}

					
		public string line7_3 {

			get {

				return (string)this.mLines[L7_3].Value;
			
			}
			
			set {

				this.mLines[L7_3].Value = value;
				        
			}
			
		}

					
		public string line8_1 {

			get {

				return (string)this.mLines[L8_1].Value;
			
			}
			
			set {

				this.mLines[L8_1].Value = value;
				        
			}
			
		}

					
		public string line8_2 {

			get {

				return (string)this.mLines[L8_2].Value;
			
			}
			
			set {

				this.mLines[L8_2].Value = value;
				        
			}
			
		}

					
		public string line8_3 {

			get {

				return (string)this.mLines[L8_3].Value;
			
			}
			
			set {

				this.mLines[L8_3].Value = value;
				        
			}
			
		}

					
		/// <summary>
		/// Child 1's answer to the under-24 student question is a boolean that defaults to false.
		/// </summary>
		public bool line9a_1 {

			get {

				return (bool)this.mLines[L9a_1].Value;
			
			}
			
			set {

				this.mLines[L9a_1].Value = value;
				        
			}
			
		}

					
		public string line9a_2 {

			get {

				return (string)this.mLines[L9a_2].Value;
			
			}
			
			set {

				this.mLines[L9a_2].Value = value;
				        
			}
			
		}

					
		public string line9a_3 {

			get {

				return (string)this.mLines[L9a_3].Value;
			
			}
			
			set {

				this.mLines[L9a_3].Value = value;
				        
			}
			
		}

					
		/// <summary>
		/// Child 1's disability answer is also a boolean with a false default; per the text, a no
		/// on both 9a and 9b means the child does not qualify.
		/// </summary>
		public bool line9b_1 {

			get {

				return (bool)this.mLines[L9b_1].Value;
			
			}
			
			set {

				this.mLines[L9b_1].Value = value;
				        
			}
			
		}

					
		public string line9b_2 {

			get {

				return (string)this.mLines[L9b_2].Value;
			
			}
			
			set {

				this.mLines[L9b_2].Value = value;
				        
			}
			
		}

					
		public string line9b_3 {

			get {

				return (string)this.mLines[L9b_3].Value;
			
			}
			
			set {

				this.mLines[L9b_3].Value = value;
				        
			}
			
		}

					
		/// <summary>
		/// Line 10 holds each child's relationship as text.
		/// </summary>
		public string line10_1 {

			get {

				return (string)this.mLines[L10_1].Value;
			
			}
			
			set {

				this.mLines[L10_1].Value = value;
				        
			}
			
		}

					
		public string line10_2 {

			get {

				return (string)this.mLines[L10_2].Value;
			
			}
			
			set {

				this.mLines[L10_2].Value = value;
				        
			}
			
		}

					
		public string line10_3 {

			get {

				return (string)this.mLines[L10_3].Value;
			
			}
			
			set {

				this.mLines[L10_3].Value = value;
				        
			}
			
		}

					
		public decimal line11_1 {

			get {

				return (decimal)this.mLines[L11_1].Value;
			
			}
			
			set {

				this.mLines[L11_1].Value = value;
				        
			}
			
		}

					
		public decimal line11_2 {

			get {

				return (decimal)this.mLines[L11_2].Value;
			
			}
			
			set {

				this.mLines[L11_2].Value = value;
				        
			}
			
		}

					
		public decimal line11_3 {

			get {

				return (decimal)this.mLines[L11_3].Value;
			
			}
			
			set {

				this.mLines[L11_3].Value = value;
				        
			}
			
		}

					
		public string line12a_1 {

			get {

				return (string)this.mLines[L12a_1].Value;
			
			}
			
			set {

				this.mLines[L12a_1].Value = value;
				        
			}
			
		}

					
		public string line12a_2 {

			get {

				return (string)this.mLines[L12a_2].Value;
			
			}
			
			set {

				this.mLines[L12a_2].Value = value;
				        
			}
			
		}

					
		public string line12a_3 {

			get {

				return (string)this.mLines[L12a_3].Value;
			
			}
			
			set {

				this.mLines[L12a_3].Value = value;
				        
			}
			
		}

					
		public string line12b_1 {

			get {

				return (string)this.mLines[L12b_1].Value;
			
			}
			
			set {

				this.mLines[L12b_1].Value = value;
				        
			}
			
		}

					
		public string line12b_2 {

			get {

				return (string)this.mLines[L12b_2].Value;
			
			}
			
			set {

				this.mLines[L12b_2].Value = value;
				        
			}
			
		}

					
		public string line12b_3 {

			get {

				return (string)this.mLines[L12b_3].Value;
			
			}
			
			set {

				this.mLines[L12b_3].Value = value;
				        
			}
			
		}

					
		public string line12c_1 {

			get {

				return (string)this.mLines[L12c_1].Value;
			
			}
			
			set {

				this.mLines[L12c_1].Value = value;
				        
			}
			
		}

					
		public string line12c_2 {

			get {

				return (string)this.mLines[L12c_2].Value;
			
			}
			
			set {

				this.mLines[L12c_2].Value = value;
				        
			}
			
		}

					
		public string line12c_3 {

			get {

				return (string)this.mLines[L12c_3].Value;
			
			}
			
			set {

				this.mLines[L12c_3].Value = value;
				        
			}
			
		}

					
		public string line12d_1 {

			get {

				return (string)this.mLines[L12d_1].Value;
			
			}
			
			set {

				this.mLines[L12d_1].Value = value;
				        
			}
			
		}

					
		public string line12d_2 {

			get {

				return (string)this.mLines[L12d_2].Value;
			
			}
			
			set {

				this.mLines[L12d_2].Value = value;
				        
			}
			
		}

					
		public string line12d_3 {

			get {

				return (string)this.mLines[L12d_3].Value;
			
			}
			
			set {

				this.mLines[L12d_3].Value = value;
				        
			}
			
		}

					
		public decimal line13 {

			get {

				return (decimal)this.mLines[L13].Value;
			
			}
			
			set {

				this.mLines[L13].Value = value;
				        
			}
			
		}

					
		public decimal line14 {

			get {

				return (decimal)this.mLines[L14].Value;
			
			}
			
			set {

				this.mLines[L14].Value = value;
				        
			}
			
		}

					
		public decimal line15 {

			get {

				return (decimal)this.mLines[L15].Value;
			
			}
			
			set {

				this.mLines[L15].Value = value;
				        
			}
			
		}

					
		public decimal line16 {

			get {

				return (decimal)this.mLines[L16].Value;
			
			}
			
			set {

				this.mLines[L16].Value = value;
				        
			}
			
		}

					
		public decimal line17 {

			get {

				return (decimal)this.mLines[L17].Value;
			
			}
			
			set {

				this.mLines[L17].Value = value;
				        
			}
			
		}

					
		public decimal line18 {

			get {

				return (decimal)this.mLines[L18].Value;
			
			}
			
			set {

				this.mLines[L18].Value = value;
				        
			}
			
		}

					
		public string line18_a {

			get {

				return (string)this.mLines[L18_a].Value;
			
			}
			
			set {

				this.mLines[L18_a].Value = value;
				        
			}
			
		}

					
		public string line18_b {

			get {

				return (string)this.mLines[L18_b].Value;
			
			}
			
			set {

				this.mLines[L18_b].Value = value;
				        
			}
			
		}

					
		/// <summary>
		/// line15_c reads and writes index 48, whose Descr is the business license number.
		/// </summary>
		public decimal line15_c {

			get {

				return (decimal)this.mLines[L15_c].Value;
			
			}
			
			set {

				this.mLines[L15_c].Value = value;
				        
			}
			
		}

					
		public decimal line18_d {

			get {

				return (decimal)this.mLines[L18_d].Value;
			
			}
			
			set {

				this.mLines[L18_d].Value = value;
				        
			}
			
		}

					
		public decimal line18_e {

			get {

				return (decimal)this.mLines[L18_e].Value;
			
			}
			
			set {

				this.mLines[L18_e].Value = value;
				        
			}
			
		}

					
		public decimal line19 {

			get {

				return (decimal)this.mLines[L19].Value;
			
			}
			
			set {

				this.mLines[L19].Value = value;
				        
			}
			
		}

					
		public decimal line20 {

			get {

				return (decimal)this.mLines[L20].Value;
			
			}
			
			set {

				this.mLines[L20].Value = value;
				        
			}
			
		}

					
		public decimal line21 {

			get {

				return (decimal)this.mLines[L21].Value;
			
			}
			
			set {

				this.mLines[L21].Value = value;
				        
			}
			
		}

					
		public decimal line22 {

			get {

				return (decimal)this.mLines[L22].Value;
			
			}
			
			set {

				this.mLines[L22].Value = value;
				        
			}
			
		}

				
		private FormLine[] mLines = new FormLine[] {
			
			new FormLine("1", Form3514.Descr[0], false),
			new FormLine("2", Form3514.Descr[1], 0m),
			new FormLine("3", Form3514.Descr[2], 0m),
			new FormLine("4", Form3514.Descr[3], 0m),
			new FormLine("5_1", Form3514.Descr[4], ""),
			new FormLine("5_2", Form3514.Descr[5], ""),
			new FormLine("5_3", Form3514.Descr[6], ""),
			new FormLine("6_1", Form3514.Descr[7], ""),
			new FormLine("6_2", Form3514.Descr[8], ""),
			new FormLine("6_3", Form3514.Descr[9], ""),
			new FormLine("7_1", Form3514.Descr[10], ""),
			new FormLine("7_2", Form3514.Descr[11], ""),
			new FormLine("7_3", Form3514.Descr[12], ""),
			new FormLine("8_1", Form3514.Descr[13], ""),
			new FormLine("8_2", Form3514.Descr[14], ""),
			new FormLine("8_3", Form3514.Descr[15], ""),
			new FormLine("9a_1", Form3514.Descr[16], false),
			new FormLine("9a_2", Form3514.Descr[17], ""),
			new FormLine("9a_3", Form3514.Descr[18], ""),
			new FormLine("9b_1", Form3514.Descr[19], false),
			new FormLine("9b_2", Form3514.Descr[20], ""),
			new FormLine("9b_3", Form3514.Descr[21], ""),
			new FormLine("10_1", Form3514.Descr[22], ""),
			new FormLine("10_2", Form3514.Descr[23], ""),
			new FormLine("10_3", Form3514.Descr[24], ""),
			new FormLine("11_1", Form3514.Descr[25], 0m),
			new FormLine("11_2", Form3514.Descr[26], 0m),
			new FormLine("11_3", Form3514.Descr[27], 0m),
			new FormLine("12a_1", Form3514.Descr[28], ""),
			new FormLine("12a_2", Form3514.Descr[29], ""),
			new FormLine("12a_3", Form3514.Descr[30], ""),
			new FormLine("12b_1", Form3514.Descr[31], ""),
			new FormLine("12b_2", Form3514.Descr[32], ""),
			new FormLine("12b_3", Form3514.Descr[33], ""),
			new FormLine("12c_1", Form3514.Descr[34], ""),
			new FormLine("12c_2", Form3514.Descr[35], ""),
			new FormLine("12c_3", Form3514.Descr[36], ""),
			new FormLine("12d_1", Form3514.Descr[37], ""),
			new FormLine("12d_2", Form3514.Descr[38], ""),
			new FormLine("12d_3", Form3514.Descr[39], ""),
			new FormLine("13", Form3514.Descr[40], 0m),
			new FormLine("14", Form3514.Descr[41], 0m),
			new FormLine("15", Form3514.Descr[42], 0m),
			new FormLine("16", Form3514.Descr[43], 0m),
			new FormLine("17", Form3514.Descr[44], 0m),
			new FormLine("18", Form3514.Descr[45], 0m),
			new FormLine("18_a", Form3514.Descr[46], ""),
			new FormLine("18_b", Form3514.Descr[47], ""),
			new FormLine("15_c", Form3514.Descr[48], 0m),
			new FormLine("18_d", Form3514.Descr[49], 0m),
			new FormLine("18_e", Form3514.Descr[50], 0m),
			new FormLine("19", Form3514.Descr[51], 0m),
			new FormLine("20", Form3514.Descr[52], 0m),
			new FormLine("21", Form3514.Descr[53], 0m),
			new FormLine("22", Form3514.Descr[54], 0m)
		};
		
    }

}
