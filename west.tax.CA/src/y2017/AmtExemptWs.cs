/*
 * Holds the ten lines of the California 2017 minimum-tax exemption worksheet as an array of
 * FormLine entries. Each entry is built from a line label, the Descr text at the same index and a
 * zero decimal default. The properties line1 to line10 read and write those entries by fixed
 * index. Lines returns the same array, so both views share one set of values. No line is computed
 * here: the subtractions, the 25% step and the smaller-of choice described in the text are left to
 * whatever code sets the properties.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using LitJson;
using west.tax;

namespace west.tax.state.ca.y2017 {
    [System.Serializable]
    public class AmtExemptWs : CTaxForm {

        public static readonly string FormId       = "AmtExemptWs";
		public static readonly string FormType     = "worksheet";
		public static readonly string FormName     = "Form Exemption Worksheet";
		public static readonly string FormNumber   = "P";
		public static readonly string FormDescr    = "";
		public static readonly string FormParent   = "540";
        public static readonly string CollationOrder = "38";

		/// <summary>
		/// LineCount, the L constants 0 to 9, Descr and mLines must stay in step, since a constant
		/// is the only link between a property, its prompt text and its entry; adding a line means
		/// updating all four together.
		/// </summary>
		public const  int         LineCount  = 10;

		public static readonly ushort L1     = 0;
		public static readonly ushort L2     = 1;
		public static readonly ushort L3     = 2;
		public static readonly ushort L4     = 3;
		public static readonly ushort L5     = 4;
		public static readonly ushort L6     = 5;
		public static readonly ushort L7     = 6;
		public static readonly ushort L8     = 7;
		public static readonly ushort L9     = 8;
		public static readonly ushort L10    = 9;
		
		public static string[] Descr = new string[] {
			"Enter $64,878 if single or head of household; $86,502 if married/RDP filing jointly or qualifying widow(er); $43,250 if married/RDP filing separately"
			,
			"Enter your AMTI from Schedule P (540), Part I, line 21"
			,
			"Enter $243,288 if single or head of household; $324,384 if married/RDP filing jointly or qualifying widow(er); $162,191 if married/RDP filing separately"
			,
			"Subtract line 3 from line 2. If zero or less, enter -0-"
			,
			"Multiply line 4 by 25% (.25)"
			,
			"Subtract line 5 from line 1. If zero or less, enter -0-..."
			,
			"Minimum exemption amount for certain children under age 24...$7,250"
			,
			"Enter your earned income, if any. Refer to the instructions for federal Form 6251 for more information"
			,
			"Add line 7 and line 8."
			,
			"Enter the smaller of line 6 or line 9 here and on Schedule P (540), Part II, line 22"
		};

        /// <summary>
        /// Only passes the form id and the tax year to the base; C# runs the mLines field
        /// initializer before the base constructor call, so the array already exists at that point.
        /// </summary>
        public AmtExemptWs() : base("AmtExemptWs", 2017) {

			
        }

		/// <summary>
		/// Returns the live array, not a copy, so writing Lines[i].Value changes what the typed
		/// property for line i+1 reads back, and the reverse.
		/// </summary>
		public override FormLine[] Lines {
			
			get {

				return this.mLines;
			
			}

		}

		public override string Name {
			
			get {

				return AmtExemptWs.FormName;
			
			}
			
		}
		
		public override string Type {
			
			get {

				return AmtExemptWs.FormType;
			
			}
			
		}
		
		public override string Id {
			
			get {

				return AmtExemptWs.FormId;
			
			}
			
		}
		
		public string Parent {
			
			get {

				return AmtExemptWs.FormParent;
			
			}
			
		}
		
		public string Description {
			
			get {

				return AmtExemptWs.FormDescr;
			
			}
			
		}
		
		public string Number {
			
			get {

				return AmtExemptWs.FormNumber;
			
			}
			
		}

		public string Order {
			
			get {

				return AmtExemptWs.CollationOrder;
			
			}
			
		}
	
		/// <summary>
		/// Each getter unboxes Value as decimal, so it expects the slot to keep the type of its 0m
		/// default.
		/// </summary>
		public decimal line1 {

			get {

				return (decimal)this.mLines[L1].Value;
			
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

					
		public decimal line5 {

			get {

				return (decimal)this.mLines[L5].Value;
			
			}
			
			set {

				this.mLines[L5].Value = value;
				        
			}
			
		}

					
		public decimal line6 {

			get {

				return (decimal)this.mLines[L6].Value;
			
			}
			
			set {

				this.mLines[L6].Value = value;
				        
			}
			
		}

					
		public decimal line7 {

			get {

				return (decimal)this.mLines[L7].Value;
			
			}
			
			set {

				this.mLines[L7].Value = value;
				        
			}
			
		}

					
		public decimal line8 {

			get {

				return (decimal)this.mLines[L8].Value;
			
			}
			
			set {

				this.mLines[L8].Value = value;
				        
			}
			
		}

					
		public decimal line9 {

			get {

				return (decimal)this.mLines[L9].Value;
			
			}
			
			set {

				this.mLines[L9].Value = value;
				        
			}
			
		}

					
		public decimal line10 {

			get {

				return (decimal)this.mLines[L10].Value;
			
			}
			
			set {

				this.mLines[L10].Value = value;
				        
			}
			
		}

					
		/// <summary>
		/// This is an instance field, so every worksheet object gets its own ten zeroed entries,
		/// labelled "1" to "10" in the same order as the L constants.
		/// </summary>
		private FormLine[] mLines = new FormLine[] {
			
			new FormLine("1", AmtExemptWs.Descr[0], 0m),
			new FormLine("2", AmtExemptWs.Descr[1], 0m),
			new FormLine("3", AmtExemptWs.Descr[2], 0m),
			new FormLine("4", AmtExemptWs.Descr[3], 0m),
			new FormLine("5", AmtExemptWs.Descr[4], 0m),
			new FormLine("6", AmtExemptWs.Descr[5], 0m),
			new FormLine("7", AmtExemptWs.Descr[6], 0m),
			new FormLine("8", AmtExemptWs.Descr[7], 0m),
			new FormLine("9", AmtExemptWs.Descr[8], 0m),
			new FormLine("10", AmtExemptWs.Descr[9], 0m)
		};
		
    }

}
