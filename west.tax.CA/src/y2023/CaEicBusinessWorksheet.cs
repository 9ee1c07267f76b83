/*
 * Holds the five amounts of the California EITC business income worksheet in a per-instance
 * FormLine array. It exposes them through the CTaxForm overrides and through the typed line1 to
 * line5 properties. Each static L constant is a position in both that array and the parallel Descr
 * label table, so the field initializer, the labels and the accessors all depend on one shared
 * ordering. Nothing is computed here: every line starts at a decimal zero and keeps whatever a
 * caller stores.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using west.tax;

namespace west.tax.state.ca.y2023
{
    [Serializable]
    public class CaEicBusinessWorksheet : CTaxForm
    {
        /// <summary>
        /// Kept equal to the length of mLines and Descr by hand. Adding a line needs an entry in
        /// both arrays, a new L index and a new property.
        /// </summary>
        public const int LineCount = 5;
        /// <summary>
        /// Each element takes its label from the static Descr entry at the matching L index. This
        /// works because static fields are set before any instance initializer runs. Every line
        /// starts as decimal zero.
        /// </summary>
        private FormLine[] mLines =
        {
            new FormLine("1", Descr[L1], (decimal)0),
            new FormLine("2", Descr[L2], (decimal)0),
            new FormLine("3", Descr[L3], (decimal)0),
            new FormLine("4", Descr[L4], (decimal)0),
            new FormLine("5", Descr[L5], (decimal)0) 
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
        public static string[] Descr = new string[]{
            "Business income or (loss). Enter the amount from federal Schedule 1 (Form 1040 or 1040-SR), line 3",
            "Farm income or (loss). Enter the amount from federal Schedule 1 (Form 1040 or 1040-SR), line 6",
            "Self-employment earnings from partnerships reported on K-1s. Enter the net pro t (or loss) from federal Schedule K-1 (Form 1065), box 14, code A; and Schedule K-1 (Form 1065-B), box 9, code J1",
            "Deductible part of self-employment tax. Enter the amount from federal Schedule 1 (Form 1040 or 1040-SR), line 14",
            "Total business income or (loss). Add line 1, line 2, line 3, and subtract line 4. Enter the amount here and on form FTB 3514, line 18 "
        };
        /// <summary>
        /// Returns the backing array itself, not a copy, so a Value written through it is what
        /// line1 to line5 read next, and the reverse.
        /// </summary>
        public override FormLine[] Lines
        {
            get { return mLines; }
        }
        public override string Name
        {
            get { return FormName; }
        }
        public override string Type
        {
            get { return FormType; }
        }
        public override string Id
        {
            get { return FormId; }
        }
        public string Parent
        {
            get { return FormParent; }
        }
        public string Description
        {
            get { return FormDescr; }
        }
        public string Number
        {
            get { return FormNumber; }
        }
        public string Order
        {
            get { return CollationOrder; }
        }
        public decimal line1
        {
            // Casts the stored value back to decimal, so anything written to this entry through
            // Lines has to be a decimal too; the same holds for the other four lines.
            get { return (decimal)mLines[L1].Value; }
            set { mLines[L1].Value = value; }
        }
        public decimal line2
        {
            get { return (decimal)mLines[L2].Value; }
            set { mLines[L2].Value = value; }
        }
        public decimal line3
        {
            get { return (decimal)mLines[L3].Value; }
            set { mLines[L3].Value = value; }
        }
        public decimal line4
        {
            get { return (decimal)mLines[L4].Value; }
            set { mLines[L4].Value = value; }
        }
        public decimal line5
        {
            get { return (decimal)mLines[L5].Value; }
            set { mLines[L5].Value = value; }
        }
        /// <summary>
        /// Passes the identifier that matches FormId, and the year 2023, to the base constructor.
        /// The instance field initializer has already filled mLines before that call.
        /// </summary>
        public CaEicBusinessWorksheet() : base("CaEicBusinessWorksheet", 2023) { }
    }
}
