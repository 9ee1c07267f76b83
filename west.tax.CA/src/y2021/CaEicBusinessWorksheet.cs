/*
 * Holds the five entries of California's 2021 earned income credit business-income worksheet as a
 * CTaxForm, with fixed identifying strings and typed line properties. Each instance owns its own
 * FormLine array, built from the shared Descr text. Each lineN property reads and writes one slot
 * of that array through an index constant. Values are only stored here; no line is computed from
 * the others.
 */
using System;

#pragma warning disable CS1591, CS1589

namespace west.tax.state.ca.y2021 {

	[Serializable]
	public class CaEicBusinessWorksheet : CTaxForm {
		public static readonly string
			FormId = nameof(CaEicBusinessWorksheet)
		, FormType = "worksheet"
		, FormName = "Worksheet 3 - Business Income or (Loss)"
		, FormNumber = "3514"
		, FormDescr = ""
		, FormParent = ""
		, CollationOrder = "43";

		public const int LineCount = 5;
		/// <summary>
		/// Each constant is a slot position in both Descr and mLines, so all three must keep the
		/// same order; L5 = 4 is the last slot when LineCount is 5.
		/// </summary>
		public static readonly ushort
			L1 = 0, L2 = 1, L3 = 2, L4 = 3, L5 = 4;

		public static string[] Descr = {
			"Business income or (loss). Enter the amount from federal Schedule 1 (Form 1040 or 1040-SR), line 3"
			, "Farm income or (loss). Enter the amount from federal Schedule 1 (Form 1040 or 1040-SR), line 6"
			, "Self-employment earnings from partnerships reported on K-1s. Enter the net pro t (or loss) from federal Schedule K-1 (Form 1065), box 14, code A; and Schedule K-1 (Form 1065-B), box 9, code J1"
			, "Deductible part of self-employment tax. Enter the amount from federal Schedule 1 (Form 1040 or 1040-SR), line 14"
			, "Total business income or (loss). Add line 1, line 2, line 3, and subtract line 4. Enter the amount here and on form FTB 3514, line 18 "
		};
		/// <summary>
		/// Built per instance, so separate worksheets never share line values; every line starts at
		/// 0M.
		/// </summary>
		private FormLine[] mLines = {
		 new("1", Descr[ 0], 0M)
		,new("2", Descr[ 1], 0M)
		,new("3", Descr[ 2], 0M)
		,new("4", Descr[ 3], 0M)
		,new("5", Descr[ 4], 0M)
		};

		public CaEicBusinessWorksheet() :base(nameof(CaEicBusinessWorksheet), 2021) {}
		public override FormLine[] Lines => mLines;
		public override string Name => FormName;
		public override string Type => FormType;
		public override string Id => FormId;
		public string Parent => FormParent;
		public string Description => FormDescr;
		public string Number => FormNumber;
		public string Order => CollationOrder;

		public decimal line1 {
			// The cast to decimal matches the 0M that each line starts with.
			get => (decimal)mLines[L1].Value;
			set => mLines[L1].Value = value;
		}
		public decimal line2 {
			get => (decimal)mLines[L2].Value;
			set => mLines[L2].Value = value;
		}
		public decimal line3 {
			get => (decimal)mLines[L3].Value;
			set => mLines[L3].Value = value;
		}
		public decimal line4 {
			get => (decimal)mLines[L4].Value;
			set => mLines[L4].Value = value;
		}
		public decimal line5 {
			get => (decimal)mLines[L5].Value;
			set => mLines[L5].Value = value;
		}
	}
}
