using System;
using System.Linq;

namespace west.tax.state.ca.y2022
{
    [Serializable]
    public class CaEicBusinessWorksheet : CTaxForm
    {

        public const int LineCount = 5;
        /// <summary>
        /// Entries are in line order so each index matches its L constant. Descr is static, so it
        /// is already filled when this instance initializer reads it.
        /// </summary>
        private FormLine[] mLines = new FormLine[] {
			new FormLine("1", Descr[0], 0M),
			new FormLine("2", Descr[1], 0M),
			new FormLine("3", Descr[2], 0M),
			new FormLine("4", Descr[3], 0M),
			new FormLine("5", Descr[4], 0M),

		};

        public static readonly string FormId = "CaEicBusinessWorksheet";
        public static readonly string FormType = "worksheet";
        public static readonly string FormName = "Worksheet 3 - Business Income or (Loss)";
        public static readonly string FormNumber = "3514";
        public static readonly string FormDescr = "";
        public static readonly string FormParent = "";
        public static readonly string CollationOrder = "43";
		public static readonly ushort L1 = 0;
		public static readonly ushort L2 = 1;
		public static readonly ushort L3 = 2;
		public static readonly ushort L4 = 3;
		public static readonly ushort L5 = 4;
		
		public static string[] Descr = new string[] {
"Business income or (loss). Enter the amount from federal Schedule 1 (Form 1040 or 1040-SR), line 3", 
"Farm income or (loss). Enter the amount from federal Schedule 1 (Form 1040 or 1040-SR), line 6", 
"Self-employment earnings from partnerships reported on K-1s. Enter the net pro t (or loss) from federal Schedule K-1 (Form 1065), box 14, code A; and Schedule K-1 (Form 1065-B), box 9, code J1", 
"Deductible part of self-employment tax. Enter the amount from federal Schedule 1 (Form 1040 or 1040-SR), line 14", 
"Total business income or (loss). Add line 1, line 2, line 3, and subtract line 4. Enter the amount here and on form FTB 3514, line 18 "
			};
        public CaEicBusinessWorksheet(): base(FormId, 2022) { }

        public override FormLine[] Lines => mLines;
        public override string Name => FormName;
        public override string Type => FormType;
        public override string Id => FormId;
        public string Parent => FormParent;
        public string Description => FormDescr;
        public string Number => FormNumber;
        public string Order => CollationOrder;

        public decimal line1 {get {return (decimal)mLines[L1].Value;} set {mLines[L1].Value = value;}}
public decimal line2 {get {return (decimal)mLines[L2].Value;} set {mLines[L2].Value = value;}}
public decimal line3 {get {return (decimal)mLines[L3].Value;} set {mLines[L3].Value = value;}}
public decimal line4 {get {return (decimal)mLines[L4].Value;} set {mLines[L4].Value = value;}}
public decimal line5 {get {return (decimal)mLines[L5].Value;} set {mLines[L5].Value = value;}}
	}
}
