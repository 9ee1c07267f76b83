using System;

namespace west.tax.state.ca.y2007
{
    /// <summary>
    /// Runtime serialization writes instance fields, so the per-instance mLines array goes with a
    /// serialized form while the static constants, names and Descr do not. For that to succeed
    /// FormLine must be serializable as well. A restored array is then read back through the same
    /// constants, so its positions only line up if the layout below has not changed.
    /// </summary>
    [System.Serializable()]
    public class Form540RdpWs : CTaxForm
	{
		/// <summary>
		/// Equals the number of index constants, Descr entries and mLines entries. Positions run
		/// from 0 to 163, with L38 = 163 the last, so LineCount is one past the highest index.
		/// Adding or removing a line means changing the constants, both arrays and this count
		/// together, or indexing by LineCount - 1 would miss or overrun the table.
		/// </summary>
		public const int LineCount = 164;

		/// <summary>
		/// Returned by the Name override. Being static readonly rather than const, the value is
		/// read at run time from this class and is shared by every instance.
		/// </summary>
		public static readonly string FormName = "California Filing Status Adjustments Worksheet";
		/// <summary>
		/// Returned by the Type override and shared by every instance, like FormName.
		/// </summary>
		public static readonly string FormType = "worksheet";
		public static readonly string FormDescr = "";		// description from instructions

		// constants for each line's array index number
		public static readonly UInt16 L7 = 0;
		public static readonly UInt16 L7A = 1;
		public static readonly UInt16 L7B = 2;
		public static readonly UInt16 L7C = 3;
		public static readonly UInt16 L7D = 4;
		public static readonly UInt16 L8 = 5;
		public static readonly UInt16 L8A = 6;
		public static readonly UInt16 L8B = 7;
		public static readonly UInt16 L8C = 8;
		public static readonly UInt16 L8D = 9;
		public static readonly UInt16 L9 = 10;
		public static readonly UInt16 L9b1 = 11;
		public static readonly UInt16 L9bbT = 12;
		public static readonly UInt16 L9A = 13;
		public static readonly UInt16 L9B = 14;
		public static readonly UInt16 L9C = 15;
		public static readonly UInt16 L9D = 16;
		public static readonly UInt16 L10 = 17;
		public static readonly UInt16 L10A = 18;
		public static readonly UInt16 L10B = 19;
		public static readonly UInt16 L10C = 20;
		public static readonly UInt16 L10D = 21;
		public static readonly UInt16 L11 = 22;
		public static readonly UInt16 L11A = 23;
		public static readonly UInt16 L11B = 24;
		public static readonly UInt16 L11C = 25;
		public static readonly UInt16 L11D = 26;
		public static readonly UInt16 L12 = 27;
		public static readonly UInt16 L12A = 28;
		public static readonly UInt16 L12B = 29;
		public static readonly UInt16 L12C = 30;
		public static readonly UInt16 L12D = 31;
		public static readonly UInt16 L13 = 32;
		public static readonly UInt16 L13A = 33;
		public static readonly UInt16 L13B = 34;
		public static readonly UInt16 L13C = 35;
		public static readonly UInt16 L13D = 36;
		public static readonly UInt16 L14 = 37;
		public static readonly UInt16 L14A = 38;
		public static readonly UInt16 L14B = 39;
		public static readonly UInt16 L14C = 40;
		public static readonly UInt16 L14D = 41;
		public static readonly UInt16 L15 = 42;
		public static readonly UInt16 L15a1 = 43;
		public static readonly UInt16 L15a2 = 44;
		public static readonly UInt16 L15A = 45;
		public static readonly UInt16 L15B = 46;
		public static readonly UInt16 L15C = 47;
		public static readonly UInt16 L15D = 48;
		public static readonly UInt16 L16 = 49;
		public static readonly UInt16 L16a1 = 50;
		public static readonly UInt16 L16a2 = 51;
		public static readonly UInt16 L16A = 52;
		public static readonly UInt16 L16B = 53;
		public static readonly UInt16 L16C = 54;
		public static readonly UInt16 L16D = 55;
		public static readonly UInt16 L17 = 56;
		public static readonly UInt16 L17A = 57;
		public static readonly UInt16 L17B = 58;
		public static readonly UInt16 L17C = 59;
		public static readonly UInt16 L17D = 60;
		public static readonly UInt16 L18 = 61;
		public static readonly UInt16 L18A = 62;
		public static readonly UInt16 L18B = 63;
		public static readonly UInt16 L18C = 64;
		public static readonly UInt16 L18D = 65;
		public static readonly UInt16 L19 = 66;
		public static readonly UInt16 L19A = 67;
		public static readonly UInt16 L19B = 68;
		public static readonly UInt16 L19C = 69;
		public static readonly UInt16 L19D = 70;
		public static readonly UInt16 L20 = 71;
		public static readonly UInt16 L20a1 = 72;
		public static readonly UInt16 L20a2 = 73;
		public static readonly UInt16 L20A = 74;
		public static readonly UInt16 L20B = 75;
		public static readonly UInt16 L20C = 76;
		public static readonly UInt16 L20D = 77;
		public static readonly UInt16 L21 = 78;
		public static readonly UInt16 L21A = 79;
		public static readonly UInt16 L21B = 80;
		public static readonly UInt16 L21C = 81;
		public static readonly UInt16 L21D = 82;
		public static readonly UInt16 L22 = 83;
		public static readonly UInt16 L22A = 84;
		public static readonly UInt16 L22B = 85;
		public static readonly UInt16 L22C = 86;
		public static readonly UInt16 L22D = 87;
		public static readonly UInt16 L23 = 88;
		public static readonly UInt16 L23A = 89;
		public static readonly UInt16 L23B = 90;
		public static readonly UInt16 L23C = 91;
		public static readonly UInt16 L23D = 92;
		public static readonly UInt16 L24 = 93;
		public static readonly UInt16 L24A = 94;
		public static readonly UInt16 L24B = 95;
		public static readonly UInt16 L24C = 96;
		public static readonly UInt16 L24D = 97;
		public static readonly UInt16 L25 = 98;
		public static readonly UInt16 L25A = 99;
		public static readonly UInt16 L25B = 100;
		public static readonly UInt16 L25C = 101;
		public static readonly UInt16 L25D = 102;
		public static readonly UInt16 L26 = 103;
		public static readonly UInt16 L26A = 104;
		public static readonly UInt16 L26B = 105;
		public static readonly UInt16 L26C = 106;
		public static readonly UInt16 L26D = 107;
		public static readonly UInt16 L27 = 108;
		public static readonly UInt16 L27A = 109;
		public static readonly UInt16 L27B = 110;
		public static readonly UInt16 L27C = 111;
		public static readonly UInt16 L27D = 112;
		public static readonly UInt16 L28 = 113;
		public static readonly UInt16 L28A = 114;
		public static readonly UInt16 L28B = 115;
		public static readonly UInt16 L28C = 116;
		public static readonly UInt16 L28D = 117;
		public static readonly UInt16 L29 = 118;
		public static readonly UInt16 L29A = 119;
		public static readonly UInt16 L29B = 120;
		public static readonly UInt16 L29C = 121;
		public static readonly UInt16 L29D = 122;
		public static readonly UInt16 L30 = 123;
		public static readonly UInt16 L30A = 124;
		public static readonly UInt16 L30B = 125;
		public static readonly UInt16 L30C = 126;
		public static readonly UInt16 L30D = 127;
		public static readonly UInt16 L31 = 128;
		public static readonly UInt16 L31A = 129;
		public static readonly UInt16 L31B = 130;
		public static readonly UInt16 L31C = 131;
		public static readonly UInt16 L31D = 132;
		public static readonly UInt16 L32 = 133;
		public static readonly UInt16 L32A = 134;
		public static readonly UInt16 L32B = 135;
		public static readonly UInt16 L32C = 136;
		public static readonly UInt16 L32D = 137;
		public static readonly UInt16 L33 = 138;
		public static readonly UInt16 L33A = 139;
		public static readonly UInt16 L33B = 140;
		public static readonly UInt16 L33C = 141;
		public static readonly UInt16 L33D = 142;
		public static readonly UInt16 L34 = 143;
		public static readonly UInt16 L34A = 144;
		public static readonly UInt16 L34B = 145;
		public static readonly UInt16 L34C = 146;
		public static readonly UInt16 L34D = 147;
		public static readonly UInt16 L35 = 148;
		public static readonly UInt16 L35A = 149;
		public static readonly UInt16 L35B = 150;
		public static readonly UInt16 L35C = 151;
		public static readonly UInt16 L35D = 152;
		public static readonly UInt16 L36 = 153;
		public static readonly UInt16 L36A = 154;
		public static readonly UInt16 L36B = 155;
		public static readonly UInt16 L36C = 156;
		public static readonly UInt16 L36D = 157;
		public static readonly UInt16 L37 = 158;
		public static readonly UInt16 L37A = 159;
		public static readonly UInt16 L37B = 160;
		public static readonly UInt16 L37C = 161;
		public static readonly UInt16 L37D = 162;
		public static readonly UInt16 L38 = 163;

		/// <summary>
		/// Holds one description per line, in the same order as the index constants, so Descr[L9A]
		/// is the text for position 13. The mLines initializer looks each description up by
		/// constant, but the literal's order still has to match the constants or lines would get
		/// the wrong text. Being static, it is shared by every instance, built before any instance
		/// exists, and left out of a serialized form.
		/// </summary>
		public static string[] Descr = new string[]{
			"Wages, salaries, tips, etc" // L7
			,"Taxpayer One" // L7A
			,"Taxpayer Two" // L7B
			,"Adjustments" // L7C
			,"Adjusted Federal Amounts" // L7D
			,"Taxable interest income" // L8
			,"Taxpayer One" // L8A
			,"Taxpayer Two" // L8B
			,"Adjustments" // L8C
			,"Adjusted Federal Amounts" // L8D
			,"Ordinary dividends ." // L9
			,"TP__________________________________" // L9b1
			,"P2__________________________________" // L9bbT
			,"Taxpayer One" // L9A
			,"Taxpayer Two" // L9B
			,"Adjustments" // L9C
			,"Adjusted Federal Amounts" // L9D
			,"Taxable refunds, credits, offsets of state and local income taxes Alimony received" // L10
			,"Taxpayer One" // L10A
			,"Taxpayer Two" // L10B
			,"Adjustments" // L10C
			,"Adjusted Federal Amounts" // L10D
			,"Alimony Received" // L11
			,"Taxpayer One" // L11A
			,"Taxpayer Two" // L11B
			,"Adjustments" // L11C
			,"Adjusted Federal Amounts" // L11D
			,"Business income or (loss)" // L12
			,"Taxpayer One" // L12A
			,"Taxpayer Two" // L12B
			,"Adjustments" // L12C
			,"Adjusted Federal Amounts" // L12D
			,"Capital gain or (loss)" // L13
			,"Taxpayer One" // L13A
			,"Taxpayer Two" // L13B
			,"Adjustments" // L13C
			,"Adjusted Federal Amounts" // L13D
			,"Other gains or (losses)" // L14
			,"Taxpayer One" // L14A
			,"Taxpayer Two" // L14B
			,"Adjustments" // L14C
			,"Adjusted Federal Amounts" // L14D
			,"Total IRA distributions ." // L15
			,"TP __________________________________" // L15a1
			,"TP2 _________________________________" // L15a2
			,"Taxpayer One" // L15A
			,"Taxpayer Two" // L15B
			,"Adjustments" // L15C
			,"Adjusted Federal Amounts" // L15D
			,"Total pensions and annuities ." // L16
			,"TP __________________________________" // L16a1
			,"TP2 __________________________________" // L16a2
			,"Taxpayer One" // L16A
			,"Taxpayer Two" // L16B
			,"Adjustments" // L16C
			,"Adjusted Federal Amounts" // L16D
			,"Rental real estate, royalties, partnerships, S corporations, trusts, etc" // L17
			,"Taxpayer One" // L17A
			,"Taxpayer Two" // L17B
			,"Adjustments" // L17C
			,"Adjusted Federal Amounts" // L17D
			,"Farm income or (loss)" // L18
			,"Taxpayer One" // L18A
			,"Taxpayer Two" // L18B
			,"Adjustments" // L18C
			,"Adjusted Federal Amounts" // L18D
			,"Unemployment compensation" // L19
			,"Taxpayer One" // L19A
			,"Taxpayer Two" // L19B
			,"Adjustments" // L19C
			,"Adjusted Federal Amounts" // L19D
			,"Social security benefits ." // L20
			,"TP __________________________________" // L20a1
			,"TP2 __________________________________" // L20a2
			,"Taxpayer One" // L20A
			,"Taxpayer Two" // L20B
			,"Adjustments" // L20C
			,"Adjusted Federal Amounts" // L20D
			,"Other income" // L21
			,"Taxpayer One" // L21A
			,"Taxpayer Two" // L21B
			,"Adjustments" // L21C
			,"Adjusted Federal Amounts" // L21D
			,"Total. Combine line 7 through line 21 in column D ." // L22
			,"Taxpayer One" // L22A
			,"Taxpayer Two" // L22B
			,"Adjustments" // L22C
			,"Adjusted Federal Amounts" // L22D
			,"Archer MSA deduction" // L23
			,"Taxpayer One" // L23A
			,"Taxpayer Two" // L23B
			,"Adjustments" // L23C
			,"Adjusted Federal Amounts" // L23D
			,"Certain business expenses of reservists, performing artists, and fee-basis government officials" // L24
			,"Taxpayer One" // L24A
			,"Taxpayer Two" // L24B
			,"Adjustments" // L24C
			,"Adjusted Federal Amounts" // L24D
			,"Health savings account deduction" // L25
			,"Taxpayer One" // L25A
			,"Taxpayer Two" // L25B
			,"Adjustments" // L25C
			,"Adjusted Federal Amounts" // L25D
			,"Moving expenses" // L26
			,"Taxpayer One" // L26A
			,"Taxpayer Two" // L26B
			,"Adjustments" // L26C
			,"Adjusted Federal Amounts" // L26D
			,"One-half of self-employment tax" // L27
			,"Taxpayer One" // L27A
			,"Taxpayer Two" // L27B
			,"Adjustments" // L27C
			,"Adjusted Federal Amounts" // L27D
			,"Self-employed SEP, SIMPLE, and qualified plans" // L28
			,"Taxpayer One" // L28A
			,"Taxpayer Two" // L28B
			,"Adjustments" // L28C
			,"Adjusted Federal Amounts" // L28D
			,"Self-employed health insurance deduction" // L29
			,"Taxpayer One" // L29A
			,"Taxpayer Two" // L29B
			,"Adjustments" // L29C
			,"Adjusted Federal Amounts" // L29D
			,"Penalty on early withdrawal of savings" // L30
			,"Taxpayer One" // L30A
			,"Taxpayer Two" // L30B
			,"Adjustments" // L30C
			,"Adjusted Federal Amounts" // L30D
			,"Alimony paid" // L31
			,"Taxpayer One" // L31A
			,"Taxpayer Two" // L31B
			,"Adjustments" // L31C
			,"Adjusted Federal Amounts" // L31D
			,"IRA deduction" // L32
			,"Taxpayer One" // L32A
			,"Taxpayer Two" // L32B
			,"Adjustments" // L32C
			,"Adjusted Federal Amounts" // L32D
			,"Student loan interest deduction" // L33
			,"Taxpayer One" // L33A
			,"Taxpayer Two" // L33B
			,"Adjustments" // L33C
			,"Adjusted Federal Amounts" // L33D
			,"Jury duty pay you gave to your employer" // L34
			,"Taxpayer One" // L34A
			,"Taxpayer Two" // L34B
			,"Adjustments" // L34C
			,"Adjusted Federal Amounts" // L34D
			,"Domestic production activities deduction" // L35
			,"Taxpayer One" // L35A
			,"Taxpayer Two" // L35B
			,"Adjustments" // L35C
			,"Adjusted Federal Amounts" // L35D
			,"Add line 23 through line 35 in column D" // L36
			,"Taxpayer One" // L36A
			,"Taxpayer Two" // L36B
			,"Adjustments" // L36C
			,"Adjusted Federal Amounts" // L36D
			,"Total. Subtract line 36 from line 22 in column D .  Enter the amount here and on Form 540, line 13" // L37
			,"Taxpayer One" // L37A
			,"Taxpayer Two" // L37B
			,"Adjustments" // L37C
			,"Adjusted Federal Amounts" // L37D
			,"Federal itemized deductions . Add the amounts on each taxpayer's federal Schedule A (Form 1040), lines 4, 9, 14, 18, 19, 26, and 27 . Enter the amount here and on line 38, Schedule CA Note: Apply the 7 .5% limitation rule to your joint adjusted gross income to arrive at the amount for line 4 .  Apply the 2% limitation rule to your joint adjusted gross income to arrive at the amount for line 26 .  " // L38
		};

		/// <summary>
		/// Passes 2007 to the base constructor and does nothing else. In C#, instance field
		/// initializers run before the base constructor body, so mLines already holds all 164 lines
		/// when CTaxForm's constructor executes, even if that constructor reads Lines.
		/// </summary>
		public Form540RdpWs() : base( 2007 )
		{
		}

        /// <summary>
        /// Returns the instance's own array, not a copy, so a change made through a returned
        /// element shows up in the matching lineN property and the reverse. Replacing an element of
        /// that array also replaces the line the property reads.
        /// </summary>
        public override west.tax.FormLine[] Lines { get { return mLines; } }
        /// <summary>
        /// Built once per instance by a field initializer: one FormLine per index constant, each
        /// given the worksheet line label, its Descr text and a starting value of 0.00M. The
        /// properties use an entry's place in this literal, so line7A reads mLines[1]. Entries must
        /// therefore stay in the same order as the constants; swapping two would make each property
        /// read the other's line.
        /// </summary>
        private west.tax.FormLine[] mLines = new west.tax.FormLine[]{
             new west.tax.FormLine("7", Descr[L7], 0.00M) // Wages, salaries, tips, etc @f7
            ,new west.tax.FormLine("7A", Descr[L7A], 0.00M) // Taxpayer One @f7
            ,new west.tax.FormLine("7B", Descr[L7B], 0.00M) // Taxpayer Two @f7
            ,new west.tax.FormLine("7C", Descr[L7C], 0.00M) // Adjustments @f7
            ,new west.tax.FormLine("7D", Descr[L7D], 0.00M) // Adjusted Federal Amounts @f7
            ,new west.tax.FormLine("8", Descr[L8], 0.00M) // Taxable interest income @f8
            ,new west.tax.FormLine("8A", Descr[L8A], 0.00M) // Taxpayer One @f8
            ,new west.tax.FormLine("8B", Descr[L8B], 0.00M) // Taxpayer Two @f8
            ,new west.tax.FormLine("8C", Descr[L8C], 0.00M) // Adjustments @f8
            ,new west.tax.FormLine("8D", Descr[L8D], 0.00M) // Adjusted Federal Amounts @f8
            ,new west.tax.FormLine("9", Descr[L9], 0.00M) // Ordinary dividends . @f9
            ,new west.tax.FormLine("9b1", Descr[L9b1], 0.00M) // TP__________________________________ @f9b1
            ,new west.tax.FormLine("9bbT", Descr[L9bbT], 0.00M) // P2__________________________________ @f9bbT
            ,new west.tax.FormLine("9A", Descr[L9A], 0.00M) // Taxpayer One @f9
            ,new west.tax.FormLine("9B", Descr[L9B], 0.00M) // Taxpayer Two @f9
            ,new west.tax.FormLine("9C", Descr[L9C], 0.00M) // Adjustments @f9
            ,new west.tax.FormLine("9D", Descr[L9D], 0.00M) // Adjusted Federal Amounts @f9
            ,new west.tax.FormLine("10", Descr[L10], 0.00M) // Taxable refunds, credits, offsets of state and local income taxes Alimony received @f10
            ,new west.tax.FormLine("10A", Descr[L10A], 0.00M) // Taxpayer One @f10
            ,new west.tax.FormLine("10B", Descr[L10B], 0.00M) // Taxpayer Two @f10
            ,new west.tax.FormLine("10C", Descr[L10C], 0.00M) // Adjustments @f10
            ,new west.tax.FormLine("10D", Descr[L10D], 0.00M) // Adjusted Federal Amounts @f10
            ,new west.tax.FormLine("11", Descr[L11], 0.00M) // Alimony Received @f11
            ,new west.tax.FormLine("11A", Descr[L11A], 0.00M) // Taxpayer One @f11
            ,new west.tax.FormLine("11B", Descr[L11B], 0.00M) // Taxpayer Two @f11
            ,new west.tax.FormLine("11C", Descr[L11C], 0.00M) // Adjustments @f11
            ,new west.tax.FormLine("11D", Descr[L11D], 0.00M) // Adjusted Federal Amounts @f11
            ,new west.tax.FormLine("12", Descr[L12], 0.00M) // Business income or (loss) @f12
            ,new west.tax.FormLine("12A", Descr[L12A], 0.00M) // Taxpayer One @f12
            ,new west.tax.FormLine("12B", Descr[L12B], 0.00M) // Taxpayer Two @f12
            ,new west.tax.FormLine("12C", Descr[L12C], 0.00M) // Adjustments @f12
            ,new west.tax.FormLine("12D", Descr[L12D], 0.00M) // Adjusted Federal Amounts @f12
            ,new west.tax.FormLine("13", Descr[L13], 0.00M) // Capital gain or (loss) @f13
            ,new west.tax.FormLine("13A", Descr[L13A], 0.00M) // Taxpayer One @f13
            ,new west.tax.FormLine("13B", Descr[L13B], 0.00M) // Taxpayer Two @f13
            ,new west.tax.FormLine("13C", Descr[L13C], 0.00M) // Adjustments @f13
            ,new west.tax.FormLine("13D", Descr[L13D], 0.00M) // Adjusted Federal Amounts @f13
            ,new west.tax.FormLine("14", Descr[L14], 0.00M) // Other gains or (losses) @f14
            ,new west.tax.FormLine("14A", Descr[L14A], 0.00M) // Taxpayer One @f14
            ,new west.tax.FormLine("14B", Descr[L14B], 0.00M) // Taxpayer Two @f14
            ,new west.tax.FormLine("14C", Descr[L14C], 0.00M) // Adjustments @f14
            ,new west.tax.FormLine("14D", Descr[L14D], 0.00M) // Adjusted Federal Amounts @f14
            ,new west.tax.FormLine("15", Descr[L15], 0.00M) // Total IRA distributions . @f15
            ,new west.tax.FormLine("15a1", Descr[L15a1], 0.00M) // TP __________________________________ @f15a1
            ,new west.tax.FormLine("15a2", Descr[L15a2], 0.00M) // TP2 _________________________________ @f15a2
            ,new west.tax.FormLine("15A", Descr[L15A], 0.00M) // Taxpayer One @f15
            ,new west.tax.FormLine("15B", Descr[L15B], 0.00M) // Taxpayer Two @f15
            ,new west.tax.FormLine("15C", Descr[L15C], 0.00M) // Adjustments @f15
            ,new west.tax.FormLine("15D", Descr[L15D], 0.00M) // Adjusted Federal Amounts @f15
            ,new west.tax.FormLine("16", Descr[L16], 0.00M) // Total pensions and annuities . @f16
            ,new west.tax.FormLine("16a1", Descr[L16a1], 0.00M) // TP __________________________________ @f16a1
            ,new west.tax.FormLine("16a2", Descr[L16a2], 0.00M) // TP2 __________________________________ @f16a2
            ,new west.tax.FormLine("16A", Descr[L16A], 0.00M) // Taxpayer One @f16
            ,new west.tax.FormLine("16B", Descr[L16B], 0.00M) // Taxpayer Two @f16
            ,new west.tax.FormLine("16C", Descr[L16C], 0.00M) // Adjustments @f16
            ,new west.tax.FormLine("16D", Descr[L16D], 0.00M) // Adjusted Federal Amounts @f16
            ,new west.tax.FormLine("17", Descr[L17], 0.00M) // Rental real estate, royalties, partnerships, S corporations, trusts, etc @f17
            ,new west.tax.FormLine("17A", Descr[L17A], 0.00M) // Taxpayer One @f17
            ,new west.tax.FormLine("17B", Descr[L17B], 0.00M) // Taxpayer Two @f17
            ,new west.tax.FormLine("17C", Descr[L17C], 0.00M) // Adjustments @f17
            ,new west.tax.FormLine("17D", Descr[L17D], 0.00M) // Adjusted Federal Amounts @f17
            ,new west.tax.FormLine("18", Descr[L18], 0.00M) // Farm income or (loss) @f18
            ,new west.tax.FormLine("18A", Descr[L18A], 0.00M) // Taxpayer One @f18
            ,new west.tax.FormLine("18B", Descr[L18B], 0.00M) // Taxpayer Two @f18
            ,new west.tax.FormLine("18C", Descr[L18C], 0.00M) // Adjustments @f18
            ,new west.tax.FormLine("18D", Descr[L18D], 0.00M) // Adjusted Federal Amounts @f18
            ,new west.tax.FormLine("19", Descr[L19], 0.00M) // Unemployment compensation @f19
            ,new west.tax.FormLine("19A", Descr[L19A], 0.00M) // Taxpayer One @f19
            ,new west.tax.FormLine("19B", Descr[L19B], 0.00M) // Taxpayer Two @f19
            ,new west.tax.FormLine("19C", Descr[L19C], 0.00M) // Adjustments @f19
            ,new west.tax.FormLine("19D", Descr[L19D], 0.00M) // Adjusted Federal Amounts @f19
            ,new west.tax.FormLine("20", Descr[L20], 0.00M) // Social security benefits . @f20
            ,new west.tax.FormLine("20a1", Descr[L20a1], 0.00M) // TP __________________________________ @f20a1
            ,new west.tax.FormLine("20a2", Descr[L20a2], 0.00M) // TP2 __________________________________ @f20a2
            ,new west.tax.FormLine("20A", Descr[L20A], 0.00M) // Taxpayer One @f20
            ,new west.tax.FormLine("20B", Descr[L20B], 0.00M) // Taxpayer Two @f20
            ,new west.tax.FormLine("20C", Descr[L20C], 0.00M) // Adjustments @f20
            ,new west.tax.FormLine("20D", Descr[L20D], 0.00M) // Adjusted Federal Amounts @f20
            ,new west.tax.FormLine("21", Descr[L21], 0.00M) // Other income @f21
            ,new west.tax.FormLine("21A", Descr[L21A], 0.00M) // Taxpayer One @f21
            ,new west.tax.FormLine("21B", Descr[L21B], 0.00M) // Taxpayer Two @f21
            ,new west.tax.FormLine("21C", Descr[L21C], 0.00M) // Adjustments @f21
            ,new west.tax.FormLine("21D", Descr[L21D], 0.00M) // Adjusted Federal Amounts @f21
            ,new west.tax.FormLine("22", Descr[L22], 0.00M) // Total. Combine line 7 through line 21 in column D . @f22
            ,new west.tax.FormLine("22A", Descr[L22A], 0.00M) // Taxpayer One @f22
            ,new west.tax.FormLine("22B", Descr[L22B], 0.00M) // Taxpayer Two @f22
            ,new west.tax.FormLine("22C", Descr[L22C], 0.00M) // Adjustments @f22
            ,new west.tax.FormLine("22D", Descr[L22D], 0.00M) // Adjusted Federal Amounts @f22
            ,new west.tax.FormLine("23", Descr[L23], 0.00M) // Archer MSA deduction @f23
            ,new west.tax.FormLine("23A", Descr[L23A], 0.00M) // Taxpayer One @f23
            ,new west.tax.FormLine("23B", Descr[L23B], 0.00M) // Taxpayer Two @f23
            ,new west.tax.FormLine("23C", Descr[L23C], 0.00M) // Adjustments @f23
            ,new west.tax.FormLine("23D", Descr[L23D], 0.00M) // Adjusted Federal Amounts @f23
            ,new west.tax.FormLine("24", Descr[L24], 0.00M) // Certain business expenses of reservists, performing artists, and fee-basis government officials @f24
            ,new west.tax.FormLine("24A", Descr[L24A], 0.00M) // Taxpayer One @f24
            ,new west.tax.FormLine("24B", Descr[L24B], 0.00M) // Taxpayer Two @f24
            ,new west.tax.FormLine("24C", Descr[L24C], 0.00M) // Adjustments @f24
            ,new west.tax.FormLine("24D", Descr[L24D], 0.00M) // Adjusted Federal Amounts @f24
            ,new west.tax.FormLine("25", Descr[L25], 0.00M) // Health savings account deduction @f25
            ,new west.tax.FormLine("25A", Descr[L25A], 0.00M) // Taxpayer One @f25
            ,new west.tax.FormLine("25B", Descr[L25B], 0.00M) // Taxpayer Two @f25
            ,new west.tax.FormLine("25C", Descr[L25C], 0.00M) // Adjustments @f25
            ,new west.tax.FormLine("25D", Descr[L25D], 0.00M) // Adjusted Federal Amounts @f25
            ,new west.tax.FormLine("26", Descr[L26], 0.00M) // Moving expenses @f26
            ,new west.tax.FormLine("26A", Descr[L26A], 0.00M) // Taxpayer One @f26
            ,new west.tax.FormLine("26B", Descr[L26B], 0.00M) // Taxpayer Two @f26
            ,new west.tax.FormLine("26C", Descr[L26C], 0.00M) // Adjustments @f26
            ,new west.tax.FormLine("26D", Descr[L26D], 0.00M) // Adjusted Federal Amounts @f26
            ,new west.tax.FormLine("27", Descr[L27], 0.00M) // One-half of self-employment tax @f27
            ,new west.tax.FormLine("27A", Descr[L27A], 0.00M) // Taxpayer One @f27
            ,new west.tax.FormLine("27B", Descr[L27B], 0.00M) // Taxpayer Two @f27
            ,new west.tax.FormLine("27C", Descr[L27C], 0.00M) // Adjustments @f27
            ,new west.tax.FormLine("27D", Descr[L27D], 0.00M) // Adjusted Federal Amounts @f27
            ,new west.tax.FormLine("28", Descr[L28], 0.00M) // Self-employed SEP, SIMPLE, and qualified plans @f28
            ,new west.tax.FormLine("28A", Descr[L28A], 0.00M) // Taxpayer One @f28
            ,new west.tax.FormLine("28B", Descr[L28B], 0.00M) // Taxpayer Two @f28
            ,new west.tax.FormLine("28C", Descr[L28C], 0.00M) // Adjustments @f28
            ,new west.tax.FormLine("28D", Descr[L28D], 0.00M) // Adjusted Federal Amounts @f28
            ,new west.tax.FormLine("29", Descr[L29], 0.00M) // Self-employed health insurance deduction @f29
            ,new west.tax.FormLine("29A", Descr[L29A], 0.00M) // Taxpayer One @f29
            ,new west.tax.FormLine("29B", Descr[L29B], 0.00M) // Taxpayer Two @f29
            ,new west.tax.FormLine("29C", Descr[L29C], 0.00M) // Adjustments @f29
            ,new west.tax.FormLine("29D", Descr[L29D], 0.00M) // Adjusted Federal Amounts @f29
            ,new west.tax.FormLine("30", Descr[L30], 0.00M) // Penalty on early withdrawal of savings @f30
            ,new west.tax.FormLine("30A", Descr[L30A], 0.00M) // Taxpayer One @f30
            ,new west.tax.FormLine("30B", Descr[L30B], 0.00M) // Taxpayer Two @f30
            ,new west.tax.FormLine("30C", Descr[L30C], 0.00M) // Adjustments @f30
            ,new west.tax.FormLine("30D", Descr[L30D], 0.00M) // Adjusted Federal Amounts @f30
            ,new west.tax.FormLine("31", Descr[L31], 0.00M) // Alimony paid @f31
            ,new west.tax.FormLine("31A", Descr[L31A], 0.00M) // Taxpayer One @f31
            ,new west.tax.FormLine("31B", Descr[L31B], 0.00M) // Taxpayer Two @f31
            ,new west.tax.FormLine("31C", Descr[L31C], 0.00M) // Adjustments @f31
            ,new west.tax.FormLine("31D", Descr[L31D], 0.00M) // Adjusted Federal Amounts @f31
            ,new west.tax.FormLine("32", Descr[L32], 0.00M) // IRA deduction @f32
            ,new west.tax.FormLine("32A", Descr[L32A], 0.00M) // Taxpayer One @f32
            ,new west.tax.FormLine("32B", Descr[L32B], 0.00M) // Taxpayer Two @f32
            ,new west.tax.FormLine("32C", Descr[L32C], 0.00M) // Adjustments @f32
            ,new west.tax.FormLine("32D", Descr[L32D], 0.00M) // Adjusted Federal Amounts @f32
            ,new west.tax.FormLine("33", Descr[L33], 0.00M) // Student loan interest deduction @f33
            ,new west.tax.FormLine("33A", Descr[L33A], 0.00M) // Taxpayer One @f33
            ,new west.tax.FormLine("33B", Descr[L33B], 0.00M) // Taxpayer Two @f33
            ,new west.tax.FormLine("33C", Descr[L33C], 0.00M) // Adjustments @f33
            ,new west.tax.FormLine("33D", Descr[L33D], 0.00M) // Adjusted Federal Amounts @f33
            ,new west.tax.FormLine("34", Descr[L34], 0.00M) // Jury duty pay you gave to your employer @f34
            ,new west.tax.FormLine("34A", Descr[L34A], 0.00M) // Taxpayer One @f34
            ,new west.tax.FormLine("34B", Descr[L34B], 0.00M) // Taxpayer Two @f34
            ,new west.tax.FormLine("34C", Descr[L34C], 0.00M) // Adjustments @f34
            ,new west.tax.FormLine("34D", Descr[L34D], 0.00M) // Adjusted Federal Amounts @f34
            ,new west.tax.FormLine("35", Descr[L35], 0.00M) // Domestic production activities deduction @f35
            ,new west.tax.FormLine("35A", Descr[L35A], 0.00M) // Taxpayer One @f35
            ,new west.tax.FormLine("35B", Descr[L35B], 0.00M) // Taxpayer Two @f35
            ,new west.tax.FormLine("35C", Descr[L35C], 0.00M) // Adjustments @f35
            ,new west.tax.FormLine("35D", Descr[L35D], 0.00M) // Adjusted Federal Amounts @f35
            ,new west.tax.FormLine("36", Descr[L36], 0.00M) // Add line 23 through line 35 in column D @f36
            ,new west.tax.FormLine("36A", Descr[L36A], 0.00M) // Taxpayer One @f36
            ,new west.tax.FormLine("36B", Descr[L36B], 0.00M) // Taxpayer Two @f36
            ,new west.tax.FormLine("36C", Descr[L36C], 0.00M) // Adjustments @f36
            ,new west.tax.FormLine("36D", Descr[L36D], 0.00M) // Adjusted Federal Amounts @f36
            ,new west.tax.FormLine("37", Descr[L37], 0.00M) // Total. Subtract line 36 from line 22 in column D .  Enter the amount here and on Form 540, line 13 @f37
            ,new west.tax.FormLine("37A", Descr[L37A], 0.00M) // Taxpayer One @f37
            ,new west.tax.FormLine("37B", Descr[L37B], 0.00M) // Taxpayer Two @f37
            ,new west.tax.FormLine("37C", Descr[L37C], 0.00M) // Adjustments @f37
            ,new west.tax.FormLine("37D", Descr[L37D], 0.00M) // Adjusted Federal Amounts @f37
            ,new west.tax.FormLine("38", Descr[L38], 0.00M) // Federal itemized deductions . Add the amounts on each taxpayer's federal Schedule A (Form 1040), lines 4, 9, 14, 18, 19, 26, and 27 . Enter the amount here and on line 38, Schedule CA Note: Apply the 7 .5% limitation rule to your joint adjusted gross income to arrive at the amount for line 4 .  Apply the 2% limitation rule to your joint adjusted gross income to arrive at the amount for line 26 .   @f38
         };

		/// <summary>
		/// Returns the shared static name, so every instance of this worksheet reports the same
		/// Name.
		/// </summary>
		public override string Name { get { return FormName; } }
        /// <summary>
        /// Returns the shared static type string; nothing per instance affects it.
        /// </summary>
        public override string Type { get { return FormType; } }

        public decimal line7
        {
            // The explicit cast converts the line's stored Value to decimal on each read.
            get { return (decimal)mLines[L7].Value; }
            set { mLines[L7].Value = value; }
        }

        public decimal line7A
        {
            get { return (decimal)mLines[L7A].Value; }
            set { mLines[L7A].Value = value; }
        }

        public decimal line7B
        {
            get { return (decimal)mLines[L7B].Value; }
            set { mLines[L7B].Value = value; }
        }

        public decimal line7C
        {
            get { return (decimal)mLines[L7C].Value; }
            set { mLines[L7C].Value = value; }
        }

        public decimal line7D
        {
            get { return (decimal)mLines[L7D].Value; }
            set { mLines[L7D].Value = value; }
        }

        public decimal line8
        {
            get { return (decimal)mLines[L8].Value; }
            set { mLines[L8].Value = value; }
        }

        public decimal line8A
        {
            get { return (decimal)mLines[L8A].Value; }
            set { mLines[L8A].Value = value; }
        }

        public decimal line8B
        {
            get { return (decimal)mLines[L8B].Value; }
            set { mLines[L8B].Value = value; }
        }

        public decimal line8C
        {
            get { return (decimal)mLines[L8C].Value; }
            set { mLines[L8C].Value = value; }
        }

        public decimal line8D
        {
            get { return (decimal)mLines[L8D].Value; }
            set { mLines[L8D].Value = value; }
        }

        public decimal line9
        {
            get { return (decimal)mLines[L9].Value; }
            set { mLines[L9].Value = value; }
        }

        public decimal line9b1
        {
            get { return (decimal)mLines[L9b1].Value; }
            set { mLines[L9b1].Value = value; }
        }

        public decimal line9bbT
        {
            get { return (decimal)mLines[L9bbT].Value; }
            set { mLines[L9bbT].Value = value; }
        }

        public decimal line9A
        {
            get { return (decimal)mLines[L9A].Value; }
            set { mLines[L9A].Value = value; }
        }

        public decimal line9B
        {
            get { return (decimal)mLines[L9B].Value; }
            set { mLines[L9B].Value = value; }
        }

        public decimal line9C
        {
            get { return (decimal)mLines[L9C].Value; }
            set { mLines[L9C].Value = value; }
        }

        public decimal line9D
        {
            get { return (decimal)mLines[L9D].Value; }
            set { mLines[L9D].Value = value; }
        }

        public decimal line10
        {
            get { return (decimal)mLines[L10].Value; }
            set { mLines[L10].Value = value; }
        }

        public decimal line10A
        {
            get { return (decimal)mLines[L10A].Value; }
            set { mLines[L10A].Value = value; }
        }

        public decimal line10B
        {
            get { return (decimal)mLines[L10B].Value; }
            set { mLines[L10B].Value = value; }
        }

        public decimal line10C
        {
            get { return (decimal)mLines[L10C].Value; }
            set { mLines[L10C].Value = value; }
        }

        public decimal line10D
        {
            get { return (decimal)mLines[L10D].Value; }
            set { mLines[L10D].Value = value; }
        }

        public decimal line11
        {
            get { return (decimal)mLines[L11].Value; }
            set { mLines[L11].Value = value; }
        }

        public decimal line11A
        {
            get { return (decimal)mLines[L11A].Value; }
            set { mLines[L11A].Value = value; }
        }

        public decimal line11B
        {
            get { return (decimal)mLines[L11B].Value; }
            set { mLines[L11B].Value = value; }
        }

        public decimal line11C
        {
            get { return (decimal)mLines[L11C].Value; }
            set { mLines[L11C].Value = value; }
        }

        public decimal line11D
        {
            get { return (decimal)mLines[L11D].Value; }
            set { mLines[L11D].Value = value; }
        }

        public decimal line12
        {
            get { return (decimal)mLines[L12].Value; }
            set { mLines[L12].Value = value; }
        }

        public decimal line12A
        {
            get { return (decimal)mLines[L12A].Value; }
            set { mLines[L12A].Value = value; }
        }

        public decimal line12B
        {
            get { return (decimal)mLines[L12B].Value; }
            set { mLines[L12B].Value = value; }
        }

        public decimal line12C
        {
            get { return (decimal)mLines[L12C].Value; }
            set { mLines[L12C].Value = value; }
        }

        public decimal line12D
        {
            get { return (decimal)mLines[L12D].Value; }
            set { mLines[L12D].Value = value; }
        }

        public decimal line13
        {
            get { return (decimal)mLines[L13].Value; }
            set { mLines[L13].Value = value; }
        }

        public decimal line13A
        {
            get { return (decimal)mLines[L13A].Value; }
            set { mLines[L13A].Value = value; }
        }

        public decimal line13B
        {
            get { return (decimal)mLines[L13B].Value; }
            set { mLines[L13B].Value = value; }
        }

        public decimal line13C
        {
            get { return (decimal)mLines[L13C].Value; }
            set { mLines[L13C].Value = value; }
        }

        public decimal line13D
        {
            get { return (decimal)mLines[L13D].Value; }
            set { mLines[L13D].Value = value; }
        }

        public decimal line14
        {
            get { return (decimal)mLines[L14].Value; }
            set { mLines[L14].Value = value; }
        }

        public decimal line14A
        {
            get { return (decimal)mLines[L14A].Value; }
            set { mLines[L14A].Value = value; }
        }

        public decimal line14B
        {
            get { return (decimal)mLines[L14B].Value; }
            set { mLines[L14B].Value = value; }
        }

        public decimal line14C
        {
            get { return (decimal)mLines[L14C].Value; }
            set { mLines[L14C].Value = value; }
        }

        public decimal line14D
        {
            get { return (decimal)mLines[L14D].Value; }
            set { mLines[L14D].Value = value; }
        }

        public decimal line15
        {
            get { return (decimal)mLines[L15].Value; }
            set { mLines[L15].Value = value; }
        }

        public decimal line15a1
        {
            get { return (decimal)mLines[L15a1].Value; }
            set { mLines[L15a1].Value = value; }
        }

        public decimal line15a2
        {
            get { return (decimal)mLines[L15a2].Value; }
            set { mLines[L15a2].Value = value; }
        }

        public decimal line15A
        {
            get { return (decimal)mLines[L15A].Value; }
            set { mLines[L15A].Value = value; }
        }

        public decimal line15B
        {
            get { return (decimal)mLines[L15B].Value; }
            set { mLines[L15B].Value = value; }
        }

        public decimal line15C
        {
            get { return (decimal)mLines[L15C].Value; }
            set { mLines[L15C].Value = value; }
        }

        public decimal line15D
        {
            get { return (decimal)mLines[L15D].Value; }
            set { mLines[L15D].Value = value; }
        }

        public decimal line16
        {
            get { return (decimal)mLines[L16].Value; }
            set { mLines[L16].Value = value; }
        }

        public decimal line16a1
        {
            get { return (decimal)mLines[L16a1].Value; }
            set { mLines[L16a1].Value = value; }
        }

        public decimal line16a2
        {
            get { return (decimal)mLines[L16a2].Value; }
            set { mLines[L16a2].Value = value; }
        }

        public decimal line16A
        {
            get { return (decimal)mLines[L16A].Value; }
            set { mLines[L16A].Value = value; }
        }

        public decimal line16B
        {
            get { return (decimal)mLines[L16B].Value; }
            set { mLines[L16B].Value = value; }
        }

        public decimal line16C
        {
            get { return (decimal)mLines[L16C].Value; }
            set { mLines[L16C].Value = value; }
        }

        public decimal line16D
        {
            get { return (decimal)mLines[L16D].Value; }
            set { mLines[L16D].Value = value; }
        }

        public decimal line17
        {
            get { return (decimal)mLines[L17].Value; }
            set { mLines[L17].Value = value; }
        }

        public decimal line17A
        {
            get { return (decimal)mLines[L17A].Value; }
            set { mLines[L17A].Value = value; }
        }

        public decimal line17B
        {
            get { return (decimal)mLines[L17B].Value; }
            set { mLines[L17B].Value = value; }
        }

        public decimal line17C
        {
            get { return (decimal)mLines[L17C].Value; }
            set { mLines[L17C].Value = value; }
        }

        public decimal line17D
        {
            get { return (decimal)mLines[L17D].Value; }
            set { mLines[L17D].Value = value; }
        }

        public decimal line18
        {
            get { return (decimal)mLines[L18].Value; }
            set { mLines[L18].Value = value; }
        }

        public decimal line18A
        {
            get { return (decimal)mLines[L18A].Value; }
            set { mLines[L18A].Value = value; }
        }

        public decimal line18B
        {
            get { return (decimal)mLines[L18B].Value; }
            set { mLines[L18B].Value = value; }
        }

        public decimal line18C
        {
            get { return (decimal)mLines[L18C].Value; }
            set { mLines[L18C].Value = value; }
        }

        public decimal line18D
        {
            get { return (decimal)mLines[L18D].Value; }
            set { mLines[L18D].Value = value; }
        }

        public decimal line19
        {
            get { return (decimal)mLines[L19].Value; }
            set { mLines[L19].Value = value; }
        }

        public decimal line19A
        {
            get { return (decimal)mLines[L19A].Value; }
            set { mLines[L19A].Value = value; }
        }

        public decimal line19B
        {
            get { return (decimal)mLines[L19B].Value; }
            set { mLines[L19B].Value = value; }
        }

        public decimal line19C
        {
            get { return (decimal)mLines[L19C].Value; }
            set { mLines[L19C].Value = value; }
        }

        public decimal line19D
        {
            get { return (decimal)mLines[L19D].Value; }
            set { mLines[L19D].Value = value; }
        }

        public decimal line20
        {
            get { return (decimal)mLines[L20].Value; }
            set { mLines[L20].Value = value; }
        }

        public decimal line20a1
        {
            get { return (decimal)mLines[L20a1].Value; }
            set { mLines[L20a1].Value = value; }
        }

        public decimal line20a2
        {
            get { return (decimal)mLines[L20a2].Value; }
            set { mLines[L20a2].Value = value; }
        }

        public decimal line20A
        {
            get { return (decimal)mLines[L20A].Value; }
            set { mLines[L20A].Value = value; }
        }

        public decimal line20B
        {
            get { return (decimal)mLines[L20B].Value; }
            set { mLines[L20B].Value = value; }
        }

        public decimal line20C
        {
            get { return (decimal)mLines[L20C].Value; }
            set { mLines[L20C].Value = value; }
        }

        public decimal line20D
        {
            get { return (decimal)mLines[L20D].Value; }
            set { mLines[L20D].Value = value; }
        }

        public decimal line21
        {
            get { return (decimal)mLines[L21].Value; }
            set { mLines[L21].Value = value; }
        }

        public decimal line21A
        {
            get { return (decimal)mLines[L21A].Value; }
            set { mLines[L21A].Value = value; }
        }

        public decimal line21B
        {
            get { return (decimal)mLines[L21B].Value; }
            set { mLines[L21B].Value = value; }
        }

        public decimal line21C
        {
            get { return (decimal)mLines[L21C].Value; }
            set { mLines[L21C].Value = value; }
        }

        public decimal line21D
        {
            get { return (decimal)mLines[L21D].Value; }
            set { mLines[L21D].Value = value; }
        }

        public decimal line22
        {
            get { return (decimal)mLines[L22].Value; }
            set { mLines[L22].Value = value; }
        }

        public decimal line22A
        {
            get { return (decimal)mLines[L22A].Value; }
            set { mLines[L22A].Value = value; }
        }

        public decimal line22B
        {
            get { return (decimal)mLines[L22B].Value; }
            set { mLines[L22B].Value = value; }
        }

        public decimal line22C
        {
            get { return (decimal)mLines[L22C].Value; }
            set { mLines[L22C].Value = value; }
        }

        public decimal line22D
        {
            get { return (decimal)mLines[L22D].Value; }
            set { mLines[L22D].Value = value; }
        }

        public decimal line23
        {
            get { return (decimal)mLines[L23].Value; }
            set { mLines[L23].Value = value; }
        }

        public decimal line23A
        {
            get { return (decimal)mLines[L23A].Value; }
            set { mLines[L23A].Value = value; }
        }

        public decimal line23B
        {
            get { return (decimal)mLines[L23B].Value; }
            set { mLines[L23B].Value = value; }
        }

        public decimal line23C
        {
            get { return (decimal)mLines[L23C].Value; }
            set { mLines[L23C].Value = value; }
        }

        public decimal line23D
        {
            get { return (decimal)mLines[L23D].Value; }
            set { mLines[L23D].Value = value; }
        }

        public decimal line24
        {
            get { return (decimal)mLines[L24].Value; }
            set { mLines[L24].Value = value; }
        }

        public decimal line24A
        {
            get { return (decimal)mLines[L24A].Value; }
            set { mLines[L24A].Value = value; }
        }

        public decimal line24B
        {
            get { return (decimal)mLines[L24B].Value; }
            set { mLines[L24B].Value = value; }
        }

        public decimal line24C
        {
            get { return (decimal)mLines[L24C].Value; }
            set { mLines[L24C].Value = value; }
        }

        public decimal line24D
        {
            get { return (decimal)mLines[L24D].Value; }
            set { mLines[L24D].Value = value; }
        }

        public decimal line25
        {
            get { return (decimal)mLines[L25].Value; }
            set { mLines[L25].Value = value; }
        }

        public decimal line25A
        {
            get { return (decimal)mLines[L25A].Value; }
            set { mLines[L25A].Value = value; }
        }

        public decimal line25B
        {
            get { return (decimal)mLines[L25B].Value; }
            set { mLines[L25B].Value = value; }
        }

        public decimal line25C
        {
            get { return (decimal)mLines[L25C].Value; }
            set { mLines[L25C].Value = value; }
        }

        public decimal line25D
        {
            get { return (decimal)mLines[L25D].Value; }
            set { mLines[L25D].Value = value; }
        }

        public decimal line26
        {
            get { return (decimal)mLines[L26].Value; }
            set { mLines[L26].Value = value; }
        }

        public decimal line26A
        {
            get { return (decimal)mLines[L26A].Value; }
            set { mLines[L26A].Value = value; }
        }

        public decimal line26B
        {
            get { return (decimal)mLines[L26B].Value; }
            set { mLines[L26B].Value = value; }
        }

        public decimal line26C
        {
            get { return (decimal)mLines[L26C].Value; }
            set { mLines[L26C].Value = value; }
        }

        public decimal line26D
        {
            get { return (decimal)mLines[L26D].Value; }
            set { mLines[L26D].Value = value; }
        }

        public decimal line27
        {
            get { return (decimal)mLines[L27].Value; }
            set { mLines[L27].Value = value; }
        }

        public decimal line27A
        {
            get { return (decimal)mLines[L27A].Value; }
            set { mLines[L27A].Value = value; }
        }

        public decimal line27B
        {
            get { return (decimal)mLines[L27B].Value; }
            set { mLines[L27B].Value = value; }
        }

        public decimal line27C
        {
            get { return (decimal)mLines[L27C].Value; }
            set { mLines[L27C].Value = value; }
        }

        public decimal line27D
        {
            get { return (decimal)mLines[L27D].Value; }
            set { mLines[L27D].Value = value; }
        }

        public decimal line28
        {
            get { return (decimal)mLines[L28].Value; }
            set { mLines[L28].Value = value; }
        }

        public decimal line28A
        {
            get { return (decimal)mLines[L28A].Value; }
            set { mLines[L28A].Value = value; }
        }

        public decimal line28B
        {
            get { return (decimal)mLines[L28B].Value; }
            set { mLines[L28B].Value = value; }
        }

        public decimal line28C
        {
            get { return (decimal)mLines[L28C].Value; }
            set { mLines[L28C].Value = value; }
        }

        public decimal line28D
        {
            get { return (decimal)mLines[L28D].Value; }
            set { mLines[L28D].Value = value; }
        }

        public decimal line29
        {
            get { return (decimal)mLines[L29].Value; }
            set { mLines[L29].Value = value; }
        }

        public decimal line29A
        {
            get { return (decimal)mLines[L29A].Value; }
            set { mLines[L29A].Value = value; }
        }

        public decimal line29B
        {
            get { return (decimal)mLines[L29B].Value; }
            set { mLines[L29B].Value = value; }
        }

        public decimal line29C
        {
            get { return (decimal)mLines[L29C].Value; }
            set { mLines[L29C].Value = value; }
        }

        public decimal line29D
        {
            get { return (decimal)mLines[L29D].Value; }
            set { mLines[L29D].Value = value; }
        }

        public decimal line30
        {
            get { return (decimal)mLines[L30].Value; }
            set { mLines[L30].Value = value; }
        }

        public decimal line30A
        {
            get { return (decimal)mLines[L30A].Value; }
            set { mLines[L30A].Value = value; }
        }

        public decimal line30B
        {
            get { return (decimal)mLines[L30B].Value; }
            set { mLines[L30B].Value = value; }
        }

        public decimal line30C
        {
            get { return (decimal)mLines[L30C].Value; }
            set { mLines[L30C].Value = value; }
        }

        public decimal line30D
        {
            get { return (decimal)mLines[L30D].Value; }
            set { mLines[L30D].Value = value; }
        }

        public decimal line31
        {
            get { return (decimal)mLines[L31].Value; }
            set { mLines[L31].Value = value; }
        }

        public decimal line31A
        {
            get { return (decimal)mLines[L31A].Value; }
            set { mLines[L31A].Value = value; }
        }

        public decimal line31B
        {
            get { return (decimal)mLines[L31B].Value; }
            set { mLines[L31B].Value = value; }
        }

        public decimal line31C
        {
            get { return (decimal)mLines[L31C].Value; }
            set { mLines[L31C].Value = value; }
        }

        public decimal line31D
        {
            get { return (decimal)mLines[L31D].Value; }
            set { mLines[L31D].Value = value; }
        }

        public decimal line32
        {
            get { return (decimal)mLines[L32].Value; }
            set { mLines[L32].Value = value; }
        }

        public decimal line32A
        {
            get { return (decimal)mLines[L32A].Value; }
            set { mLines[L32A].Value = value; }
        }

        public decimal line32B
        {
            get { return (decimal)mLines[L32B].Value; }
            set { mLines[L32B].Value = value; }
        }

        public decimal line32C
        {
            get { return (decimal)mLines[L32C].Value; }
            set { mLines[L32C].Value = value; }
        }

        public decimal line32D
        {
            get { return (decimal)mLines[L32D].Value; }
            set { mLines[L32D].Value = value; }
        }

        public decimal line33
        {
            get { return (decimal)mLines[L33].Value; }
            set { mLines[L33].Value = value; }
        }

        public decimal line33A
        {
            get { return (decimal)mLines[L33A].Value; }
            set { mLines[L33A].Value = value; }
        }

        public decimal line33B
        {
            get { return (decimal)mLines[L33B].Value; }
            set { mLines[L33B].Value = value; }
        }

        public decimal line33C
        {
            get { return (decimal)mLines[L33C].Value; }
            set { mLines[L33C].Value = value; }
        }

        public decimal line33D
        {
            get { return (decimal)mLines[L33D].Value; }
            set { mLines[L33D].Value = value; }
        }

        public decimal line34
        {
            get { return (decimal)mLines[L34].Value; }
            set { mLines[L34].Value = value; }
        }

        public decimal line34A
        {
            get { return (decimal)mLines[L34A].Value; }
            set { mLines[L34A].Value = value; }
        }

        public decimal line34B
        {
            get { return (decimal)mLines[L34B].Value; }
            set { mLines[L34B].Value = value; }
        }

        public decimal line34C
        {
            get { return (decimal)mLines[L34C].Value; }
            set { mLines[L34C].Value = value; }
        }

        public decimal line34D
        {
            get { return (decimal)mLines[L34D].Value; }
            set { mLines[L34D].Value = value; }
        }

        public decimal line35
        {
            get { return (decimal)mLines[L35].Value; }
            set { mLines[L35].Value = value; }
        }

        public decimal line35A
        {
            get { return (decimal)mLines[L35A].Value; }
            set { mLines[L35A].Value = value; }
        }

        public decimal line35B
        {
            get { return (decimal)mLines[L35B].Value; }
            set { mLines[L35B].Value = value; }
        }

        public decimal line35C
        {
            get { return (decimal)mLines[L35C].Value; }
            set { mLines[L35C].Value = value; }
        }

        public decimal line35D
        {
            get { return (decimal)mLines[L35D].Value; }
            set { mLines[L35D].Value = value; }
        }

        public decimal line36
        {
            get { return (decimal)mLines[L36].Value; }
            set { mLines[L36].Value = value; }
        }

        public decimal line36A
        {
            get { return (decimal)mLines[L36A].Value; }
            set { mLines[L36A].Value = value; }
        }

        public decimal line36B
        {
            get { return (decimal)mLines[L36B].Value; }
            set { mLines[L36B].Value = value; }
        }

        public decimal line36C
        {
            get { return (decimal)mLines[L36C].Value; }
            set { mLines[L36C].Value = value; }
        }

        public decimal line36D
        {
            get { return (decimal)mLines[L36D].Value; }
            set { mLines[L36D].Value = value; }
        }

        public decimal line37
        {
            get { return (decimal)mLines[L37].Value; }
            set { mLines[L37].Value = value; }
        }

        public decimal line37A
        {
            get { return (decimal)mLines[L37A].Value; }
            set { mLines[L37A].Value = value; }
        }

        public decimal line37B
        {
            get { return (decimal)mLines[L37B].Value; }
            set { mLines[L37B].Value = value; }
        }

        public decimal line37C
        {
            get { return (decimal)mLines[L37C].Value; }
            set { mLines[L37C].Value = value; }
        }

        public decimal line37D
        {
            get { return (decimal)mLines[L37D].Value; }
            set { mLines[L37D].Value = value; }
        }

        public decimal line38
        {
            // Reads the final array element; with 164 entries this is the last index that exists.
            get { return (decimal)mLines[L38].Value; }
            set { mLines[L38].Value = value; }
        }
  }
}
