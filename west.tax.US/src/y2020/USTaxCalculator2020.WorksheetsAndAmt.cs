/*
 * Computes the 2020 US worksheets for the itemized-deduction limit, Schedule D, both capital-gain
 * tax worksheets, the standard deduction, the personal exemption phaseout, the Pub972 limit and
 * Form 6251 AMT. Each method clears its worksheet object on ustp, fills it line by line from payer
 * data, FilingStatusData and lines set elsewhere, and returns one result line. calcForm1040SchedD
 * stores the worksheet it picks in ustp.TaxWorksheet; the two tax worksheets and
 * calcForm6251PartIII then read that choice and lines already filled, so Schedule D must run
 * before them. getBracket supplies the capital-gain rate thresholds those worksheets cut income
 * at.
 */
using System;
using System.Collections.Generic;

namespace west.tax.us.y2020
{
	public partial class USTaxCalculator2020 : USTaxCalculatorBase
	{
		/// <summary>
		/// Reduces the Schedule A total by the lesser of 80% of the reducible part and 3% of income
		/// above the threshold. Example: line1=50000, line2=10000 gives line4=32000; line5=400000
		/// against a threshold of 300000 gives line8=3000, so 47000 is returned. If line2 is not
		/// below line1, or income is not above the threshold, line1 is returned unchanged.
		/// </summary>
		protected virtual decimal calcItemizedDeductionWorksheet(){
			FilingStatusData p=Data.FilingStatusData[settings.FilingStatus];
			ItemDedWs w=ustp.ItemDedWs;
			SchedA sa=ustp.SchedA;
			Form1040 f=ustp.F1040;
			// Used is set only for years up to 2017, so in later years this Clear is skipped on
			// the next call.
			if(w.Used) {
				w.Clear ();
			}
			if(Year<=2017){
				w.Used=true;
				}

			decimal ret=0;
			ret  = w.line1 =	sa.SumDec(SchedA.L4, SchedA.L7, SchedA.L10, SchedA.L14, SchedA.L15, SchedA.L16); 		//Lines 5, 6, 8, 11, 12, and 13 are skipped because why should I create a variable for $0?
			// Amounts on these lines are exempt from the reduction; line3 is what remains subject
			// to it.
			w.line2 =			sa.SumDec(SchedA.L4, SchedA.L9, SchedA.L15);
			if(w.line2<w.line1){
				w.line3 =			(decimal)(w.line1 - w.line2);
				w.line4 =			w.line3 * .8M;
				w.line5 =			f.line8b;
				w.line6 =			p.ItemDedThresh;
			if(w.line6 < w.line5) {

				w.line7 =	(decimal)(w.line5 - w.line6);
				w.line8 =			w.line7 * .03M;
				w.line9 = 			Math.Min(w.line4, w.line8);
				ret = w.line10 =		w.line1 - w.line9;
				}
			}
			return ret;
		}

		private decimal calcForm1040SchedD(){
			FilingStatusData p=Data.FilingStatusData[settings.FilingStatus];
			SchedD sd=ustp.SchedD;
			Form1040 f=ustp.F1040;
			sd.Clear ();
			sd.Used=true;
			sd.line1a = 			payer.ShortTermCapitalGain;
			sd.line5 = 			payer.ShortTermK1Gain;
			sd.line6 = 		   -payer.ShortTermLossCarryOver; // Only person 1 might have Carryover
			sd.line7 = 			sd.SumRangeDec(SchedD.L1a, SchedD.L6);
			sd.line8a = 			payer.LongTermCapitalGain;
			sd.line12 = 			payer.LongTermK1Gain;
			sd.line13 = 			payer.LongTermCapitalDistributions;
			sd.line14 = 		   -payer.LongTermLossCarryOver;
			sd.line15 = 			sd.SumRangeDec(SchedD.L8a, SchedD.L14);
			sd.line16 = sd.SumDec(SchedD.L7, SchedD.L15);
			if(sd.line16 > 0){
				// The assignment sets line17 and tests it. Because line16 > 0 is already known,
				// this reduces to line15 > 0.
				if((sd.line17 = 		sd.line15 > 0 && sd.line16 > 0)){
					sd.line18 = 			0;
					sd.line19 = 			payer.UnrecapturedSec1250Gain;
					// Line20 is true only when there is no unrecaptured section 1250 gain and
					// line18 is zero. That is the only case sent to the simpler DivCgWs.
					sd.line20 = 			sd.line19==0 && sd.line18==0;
					sd.line21 =			Math.Max(sd.line16, -p.CapitalLossCap);
					sd.line22 =			f.line3a > 0;
					if(sd.line20) {
						ustp.TaxWorksheet = ustp.DivCgWs;
						}
					else{
						ustp.TaxWorksheet = ustp.SchedDTaxWs;
						}
					return sd.line16;
					}
				}
			// Caps a net loss at the filing status limit: with line16=-5000 and a cap of 3000,
			// Math.Max yields -3000. A gain passes through unchanged.
			sd.line21 =			Math.Max(sd.line16, -p.CapitalLossCap);
			sd.line22 =			f.line3a > 0;
			// Without qualifying long-term gain, a worksheet is used only when there are qualified
			// dividends; null means ordinary tax rates alone.
			ustp.TaxWorksheet = sd.line22 ? ustp.DivCgWs : null;
			return sd.line21;
		}

		/// <summary>
		/// Splits taxable income into an ordinary part (line21) and parts taxed at 15% (line31),
		/// 20% (line34), 25% (line40) and 28% (line43). It returns the lesser of their total and
		/// the regular tax on all of line1. The out bracket comes from whichever getTaxOwed call
		/// produced the returned amount.
		/// </summary>
		private decimal calcSchedDTaxWorksheet(out Bracket bracket){

			Bracket bracketa =null;
			Bracket bracketb=null;

			FilingStatusData p=Data.FilingStatusData[settings.FilingStatus];
			SchedD sd=ustp.SchedD;
			SchedDTaxWs sdtwLine=ustp.SchedDTaxWs;
			sdtwLine.Clear ();
			sdtwLine.Used=true;
			sdtwLine.line1 = 			ustp.TaxableIncome;
			sdtwLine.line2 = 			ustp.F1040.line3a;
			sdtwLine.line3 = 			0;
			sdtwLine.line4 = 			0;
			sdtwLine.line5 = 			NotLessThanZero(sdtwLine.line4 - sdtwLine.line3);
			sdtwLine.line6 = 			NotLessThanZero(sdtwLine.line2 - sdtwLine.line5);
			sdtwLine.line7 = 			Math.Min(sd.line15, sd.line16);
			sdtwLine.line8 = 			Math.Min(sdtwLine.line3, sdtwLine.line4);
			sdtwLine.line9 = 			Math.Max(0, (decimal)(sdtwLine.line7 - sdtwLine.line8));
			sdtwLine.line10 =			sdtwLine.line6 + sdtwLine.line9;
			sdtwLine.line11 =			sd.line18 + sd.line19;
			sdtwLine.line12 =			Math.Min(sdtwLine.line9, sdtwLine.line11);
			sdtwLine.line13=			sdtwLine.line10 - sdtwLine.line12;
			sdtwLine.line14 =			NotLessThanZero(sdtwLine.line1 - sdtwLine.line13);
			sdtwLine.line15 =			getBracket(.15m);
			sdtwLine.line16 =			Math.Min(sdtwLine.line1, sdtwLine.line15);
			sdtwLine.line17 =			Math.Min(sdtwLine.line14, sdtwLine.line16);
			sdtwLine.line18 =			NotLessThanZero(sdtwLine.line1 - sdtwLine.line10);


			// The ordinary-income ceiling is the income threshold of the 32% bracket, capped at
			// taxable income.
			sdtwLine.line19 =			Math.Min(sdtwLine.line1, p.IncomeTaxSchedule.getBracket(.32M).IncomeThreshold);
			sdtwLine.line20 =			Math.Min(sdtwLine.line14, sdtwLine.line19);
			sdtwLine.line21 =			Math.Max(sdtwLine.line18, sdtwLine.line20);
			sdtwLine.line22 =			NotLessThanZero((decimal)(sdtwLine.line16 - sdtwLine.line17));


			if(sdtwLine.line1 != sdtwLine.line16) {

				sdtwLine.line23 =		Math.Min(sdtwLine.line1, sdtwLine.line13);
				sdtwLine.line24 =		NotLessThanZero(sdtwLine.line22);
				sdtwLine.line25 =		NotLessThanZero((decimal)(sdtwLine.line23 - sdtwLine.line24));
				sdtwLine.line26 =		getBracket(.35M);
				sdtwLine.line27 =		Math.Min(sdtwLine.line1, sdtwLine.line26);
				sdtwLine.line28 = 		sdtwLine.line21 + sdtwLine.line22;
				sdtwLine.line29 =		NotLessThanZero((decimal)(sdtwLine.line27 - sdtwLine.line28));
				sdtwLine.line30 =		Math.Min(sdtwLine.line25, sdtwLine.line29);
				sdtwLine.line31 =		sdtwLine.line30 * .15M;
				sdtwLine.line32 =		sdtwLine.line24 + sdtwLine.line30;


				if(sdtwLine.line1 != sdtwLine.line32) {

					sdtwLine.line33 =	NotLessThanZero((decimal)(sdtwLine.line23 - sdtwLine.line32));
					sdtwLine.line34 =	sdtwLine.line33 * .20M;
					// The 25% portion applies only when Schedule D line19 reports unrecaptured
					// section 1250 gain.
					if(sd.line19 != 0) {

						sdtwLine.line35  =	Math.Min(sdtwLine.line9, sd.line19);
						sdtwLine.line36 =	sdtwLine.line10 + sdtwLine.line21;
						sdtwLine.line37 =	sdtwLine.line1;
						sdtwLine.line38 =	NotLessThanZero((decimal)(sdtwLine.line36 - sdtwLine.line37));
						sdtwLine.line39 =	NotLessThanZero((decimal)(sdtwLine.line35 - sdtwLine.line38));
						sdtwLine.line40 =	sdtwLine.line39 * .25M;
					}

					if(sd.line18 != 0) {

						// Everything already assigned to a rate band is summed, so line42 is
						// whatever is left for the 28% rate.
						sdtwLine.line41 =	sdtwLine.SumDec(SchedDTaxWs.L21, 
																	SchedDTaxWs.L22, 
																	SchedDTaxWs.L30, 
																	SchedDTaxWs.L33, 
																	SchedDTaxWs.L39);
						sdtwLine.line42 =	NotLessThanZero((decimal)(sdtwLine.line1 - sdtwLine.line41));
						sdtwLine.line43 =	sdtwLine.line42 * .28M;
					}
				}
			}

			sdtwLine.line44=			getTaxOwed(ustp.FilingStatus, sdtwLine.line21, out bracketa);
			sdtwLine.line45=			sdtwLine.SumDec(SchedDTaxWs.L31,
																	SchedDTaxWs.L34,
																	SchedDTaxWs.L40,
																	SchedDTaxWs.L43,
																	SchedDTaxWs.L44);
			sdtwLine.line46=			getTaxOwed(ustp.FilingStatus, sdtwLine.line1, out bracketb);
			// On a tie the split computation wins, together with the bracket of the ordinary part.
			if(sdtwLine.line45 <= sdtwLine.line46) {
				bracket = bracketa;
				return sdtwLine.line47 = sdtwLine.line45;
			} else {
				bracket = bracketb;
				return sdtwLine.line47 = sdtwLine.line46;
			}

		}

		/// <summary>
		/// Reads Schedule D only when sd.Used is set, otherwise Form 1040 line6, so
		/// calcForm1040SchedD affects the result. Example with a 0% threshold of 80000:
		/// line1=100000, line2=10000, line3=20000 give line6=30000 and line7=70000. Then
		/// line11=10000 is taxed at 0% and line19=20000 at 15% (line20=3000), leaving line22=0 at
		/// 20%.
		/// </summary>
		private decimal calcForm1040QualDivCapGainTaxWorksheet(out Bracket bracket)
		{
			DivCgWs dcgw=ustp.DivCgWs;
			Form1040 f1040=ustp.F1040;
			SchedD sd=ustp.SchedD;
			FilingStatusData p=Data.FilingStatusData[settings.FilingStatus];
			dcgw.Clear();
			dcgw.Used = true;

			dcgw.line1 = f1040.line11b;
			dcgw.line2 = f1040.line3a;
			dcgw.line3 = sd.Used ? NotLessThanZero(Math.Min(sd.line15, sd.line16)) : f1040.line6;
			dcgw.line4 = dcgw.line2 + dcgw.line3;
			dcgw.line5 = 0;
			dcgw.line6 = NotLessThanZero(dcgw.line4 - dcgw.line5);

			dcgw.line7 =		NotLessThanZero(dcgw.line1 - dcgw.line6);
			dcgw.line8 =		getBracket(.15M);

			dcgw.line9 =		Math.Min(dcgw.line8, dcgw.line1);
			dcgw.line10 =		Math.Min(dcgw.line7, dcgw.line9);
			// Line11 is the share of the preferential income that lies under the 0% threshold
			// above ordinary income.
			dcgw.line11 =		dcgw.line9 - dcgw.line10;
			dcgw.line12 =		Math.Min(dcgw.line1, dcgw.line6);

			dcgw.line13 =		dcgw.line11;

			dcgw.line14 =		dcgw.line12 - dcgw.line13;
			dcgw.line15 =		getBracket(.35M);
			dcgw.line16 =		Math.Min(dcgw.line1, dcgw.line15);
			dcgw.line17 =		dcgw.SumDec(DivCgWs.L7, DivCgWs.L11);
			dcgw.line18 =		NotLessThanZero(dcgw.line16 - dcgw.line17);
			dcgw.line19 =		Math.Min(dcgw.line14, dcgw.line18);
			dcgw.line20 =		dcgw.line19 * .15M;
			dcgw.line21 =		dcgw.line11 + dcgw.line19;
			dcgw.line22 =		dcgw.line12 - dcgw.line21;
			dcgw.line23 =		dcgw.line22 *.20M;

			Bracket bracketa = null;
			Bracket bracketb = null;
			dcgw.line24 =		getTaxOwed(settings.FilingStatus, dcgw.line7, out bracketa);
			dcgw.line25 =		dcgw.SumDec(DivCgWs.L20, DivCgWs.L23, DivCgWs.L24);
			dcgw.line26 =		getTaxOwed(settings.FilingStatus, dcgw.line1, out bracketb);
			if(dcgw.line26 < dcgw.line25) {
				bracket = bracketb;
			} else {
				// The bracket matches the tax actually returned; on a tie it is the one from the
				// split computation.
				bracket = bracketa;
			}
			return dcgw.line27 =		Math.Min(dcgw.line25, dcgw.line26);
		}

		/// <summary>
		/// Adds one extra amount per checked age/blindness box, up to four. Two boxes for a married
		/// filer add twice the married amount to the base deduction.
		/// </summary>
		private decimal calcStandardDeduction( ){
			decimal ret=Data.FilingStatusData[settings.FilingStatus].StandardDeduction;
			int elder = 0;
			elder = (ustp.F1040.line39aBox1_hide) ? elder + 1 : elder;
			elder = (ustp.F1040.line39aBox2_hide) ? elder + 1 : elder;
			elder = (ustp.F1040.line39aBox3_hide) ? elder + 1 : elder;
			elder = (ustp.F1040.line39aBox4_hide) ? elder + 1 : elder;
			if( elder > 0){
				if(settings.IsFilingAsMarried ){
					ret += Data.ElderlyBlindStdExemptionMarried * elder;
				}else{
					ret += Data.ElderlyBlindStdExemptionUnmarried * elder;
				}
			}

			return ret;
		}

		private decimal calcPersonalExemption( ){
			FilingStatusData p=Data.FilingStatusData[settings.FilingStatus];
			ExemptionPhaseoutWs epwLine=ustp.ExemptionPhaseoutWs;
			epwLine.Clear();
			// At or below the phaseout point, the full exemption is returned without filling
			// further worksheet lines.
			epwLine.line1 = ustp.Agi > p.ExemptionPhaseout;

			if( ! epwLine.line1) return calculateNumberOfExemptions()*Data.PersonalExemption;
			epwLine.line2 = Data.PersonalExemption * ustp.F1040.lineNumDependent_hide;
			epwLine.line3 = ustp.Agi; 
			epwLine.line4 = p.ExemptionPhaseout;
			epwLine.line5 = (decimal)(epwLine.line3 - epwLine.line4);
			// Beyond 122500 over the phaseout (61250 for married filing separately), the reduction
			// would reach 100%, so 0 is returned directly.
			if(ustp.FilingStatus==FilingStatus.MarriedFilingSeparate && epwLine.line5 > 61250.0M) return 0M;
			if(			 epwLine.line5 > 122500.0M			) return 0M;

			decimal temp= (ustp.FilingStatus==FilingStatus.MarriedFilingSeparate) ? 1250M : 2500M;
			epwLine.line6 = epwLine.line5/temp;
			// Each started step of 2500 (1250 for MFS) cuts 2%. An excess of 5001 gives 2.0004,
			// rounded up to 3, so 6% is removed.
			epwLine.line6 = Math.Ceiling(epwLine.line6);
			epwLine.line7 = epwLine.line6 * 0.02M;
			epwLine.line8 = epwLine.line2 * epwLine.line7;
			decimal ret =	epwLine.line9 = (decimal)(epwLine.line2 - epwLine.line8);

			return (decimal)ret;
		}

		private decimal calcPub972(){
			FilingStatusData p=Data.FilingStatusData[settings.FilingStatus];
			Pub972 pub972=ustp.Pub972;
			Form1040 f1040=ustp.F1040;
			pub972.Clear();
			pub972.Used=true;

			// Line13 is set only when line1 exceeds the phaseout amount; otherwise it stays as
			// Clear left it.
			pub972.line1 = ustp.EffectiveCtcCount * Data.CtcCredit;
			pub972.line2 = f1040.line8b;
			pub972.line3 = 0; //Other earned income.

			pub972.line4 = pub972.line2 + pub972.line3;

			pub972.line5 = p.CtcPhaseout;
			if(pub972.line4 > pub972.line5){
				// The income excess is passed through RoundUp with 1000 before the 5% rate is
				// applied.
				pub972.line6 =		west.util.Math.RoundUp(pub972.line4 - pub972.line5, 1000M);
				pub972.line7 =		pub972.line6 * 0.05M;
			} else{
				pub972.line6 = 			0;
				pub972.line7 =			0;
			}

			if(pub972.line1 > pub972.line7){
				pub972.line8 =			pub972.line1 - pub972.line7;
				pub972.line9 =			f1040.line12b;
				pub972.line10 =			ustp.Sched3.SumRangeDec(Sched3.L1, Sched3.L4);
				pub972.line11 =			pub972.line10;
				pub972.line12=			pub972.line9 - pub972.line11;
				pub972.line13 =			Math.Min(pub972.line12, pub972.line8);
			}
			return pub972.line13;
		}

		private bool EitherTaxPayerIsAge( int age ){
			// The spouse test is equivalent to age >= age and counts only when IncludeSpouse is
			// set.
			return payer.PrimaryPayer.GetAgeAsOf( LastDayOfTaxYear ) >= age || ( IncludeSpouse && !( payer.TaxSpouse.GetAgeAsOf( LastDayOfTaxYear ) < age ) );
		}

		/// <summary>
		/// Builds AMT income from line1 plus adjustments 2a–3, applies the exemption or its
		/// phaseout and computes the tentative tax on line6. It returns line11, the excess over
		/// regular tax. Part III is used when preferential income exists, and relies on the
		/// TaxWorksheet choice made by Schedule D.
		/// </summary>
		private decimal calcForm6251(){
			FilingStatusData fs=Data.FilingStatusData[settings.FilingStatus];
			Form1040 f1040=ustp.F1040;
			Form6251 f6251=ustp.F6251;
			SchedA schedA=ustp.SchedA;
			Sched1 s1=ustp.Sched1;
			Sched2 s2=ustp.Sched2;

			if(f6251.Used) {
				f6251.Clear ();
			}
			f6251.Used=true;

			//Alt Minimum Tax Taxable Income
			if(ustp.Itemized==true){
				f6251.line2a =			schedA.line7;
			}else{
				f6251.line2a =			f1040.line9; //Standard Deductions
			}
			f6251.line1 = 			calcForm6251Line1();
			f6251.line2b = 			-s1.line1; //Refund of State/Local income taxes
			f6251.line2c = 			payer.AmtInvestmentInterestExpense;
			f6251.line2d = 			0; //Qualified E&D
			f6251.line2e = 			payer.OperatingLosses;
			f6251.line2f = 			0;
			f6251.line2g = 			payer.AmtPrivateActivityBondInterest; //Interest on specified private activity bonds
			f6251.line2h = 			0;
			f6251.line2i = 			payer.AmtExcerciseOfIso;
			f6251.line2j = 			payer.AmtEstatesAndTrusts; //Adjustment from estate/trust distr
			f6251.line2k  = 		0;
			f6251.line2l = 			payer.AmtPost1986Depreciation; //Depreciation of post-1986 property
			f6251.line2m = 			payer.AmtPassiveActivities;
			f6251.line2n = 			0; //Loss Limitations
			f6251.line2o = 			0; //Circulation
			f6251.line2p = 			0; // Long-term contracts
			f6251.line2q = 			0; // Mining costs
			f6251.line2r = 			payer.AmtResearchAndExperimentalCosts; // Research and experimental
			f6251.line2s = 			0;
			f6251.line2t = 			0;
			f6251.line3 = 			payer.AmtOtherAdjustments;
			// Line2f is still 0 here, so temp excludes it. Line2f then becomes minus the lesser of
			// 90% of temp and the NOL deduction: temp=100000 with an NOL of 120000 gives -90000.
			// Line4 is resummed with that value.
			decimal temp =			f6251.SumRangeDec (Form6251.L1, Form6251.L3)+payer.DomesticProductionDed;
			f6251.line2f = 			-Math.Min(.9M*temp, payer.AmtNetOperatingLossDeduction );
			f6251.line4 =			f6251.SumRangeDec(Form6251.L1, Form6251.L3); //Sum lines 1-3
			// Married filing separately above the ceiling adds 25% of the excess, limited to the
			// exemption amount.
			if(settings.FilingStatus==FilingStatus.MarriedFilingSeparate && f6251.line4 > fs.AmtCeiling){
					f6251.line4 += Math.Min(fs.AmtExemption, (f6251.line4-fs.AmtCeiling)*.25M);
			}
			if(f6251.line4<=fs.AmtPhaseoutStart){
				f6251.line5 = 			fs.AmtExemption;
			} else{
				f6251.line5 = 			calculateAmtExemptionWorkSheet();
			}
			f6251.line6 =			NotLessThanZero(f6251.line4 - f6251.line5);

			if(f6251.line6<=0){
				return f6251.line11 = f6251.line9 = f6251.line7 = 0;
			} else if(f1040.line3a > 0 || ustp.SchedD.line15 > 0 && ustp.SchedD.line16 > 0){
				f6251.line7 =			calcForm6251PartIII();
			} else{
				f6251.line7 =			calcAmtTax(f6251.line6);
			}

			f6251.line8 =			payer.AmtForeignTaxCredit;
			f6251.line9 =			f6251.line7 - f6251.line8;
			f6251.line10 =			f1040.line12a + s2.line2;
			return f6251.line11 =		NotLessThanZero(f6251.line9 - f6251.line10);
		}

		private decimal calcForm6251Line1( ){
			Form1040 f=ustp.F1040;
			if(f.line11b > 0)return f.line11b;
			return f.line8b - ( f.line9 + f.line10 ); 
		}

		private decimal calcAmtTax(decimal line6){
			decimal line30cap=fsData.AmtLine30Cap;
			decimal line30adjustment=fsData.AmtLine30Reduction;
			// Uses 26% up to the cap, and 28% less the fixed reduction above it. At line6=100000
			// under the cap the result is 26000.
			if(line6 <= line30cap){
				return line6 * 0.26M;
			} else{
				return (line6 * 0.28M) - line30adjustment;
			}
		}

		/// <summary>
		/// Reads F6251.line4, so it must run after calcForm6251 sets that line. Example: exemption
		/// 70000, line4 600000, phaseout start 500000 gives 100000 excess, a 25000 cut and 45000.
		/// </summary>
		protected decimal calculateAmtExemptionWorkSheet(){//4th if in 6251 pg 3.
			AMTexemptionWS amtewLine=ustp.AMTexemptionWS;
			amtewLine.Clear();
			if(ustp.F6251.line4 > fsData.AmtCeiling){
				return 0.0M;
			}
			amtewLine.Used=true;
			amtewLine.line1=fsData.AmtExemption;
			amtewLine.line2 = ustp.F6251.line4;
			amtewLine.line3 = fsData.AmtPhaseoutStart;
			amtewLine.line4 = NotLessThanZero(amtewLine.line2 - amtewLine.line3);

			amtewLine.line5 = amtewLine.line4 * 0.25M;

			return amtewLine.line6 = NotLessThanZero(amtewLine.line1 - amtewLine.line5);
		}

		/// <summary>
		/// Applies AMT rates to the ordinary part (line17) and capital-gain rates to the rest,
		/// taking the gain amounts from whichever worksheet ustp.TaxWorksheet references. It
		/// returns the lesser of that total and AMT rates on the whole of line12.
		/// </summary>
		protected virtual decimal calcForm6251PartIII(){
			
			Form6251 f6251=ustp.F6251;
			DivCgWs divcgws=ustp.DivCgWs;
			SchedD sd=ustp.SchedD;
			SchedDTaxWs sdtw=ustp.SchedDTaxWs;

			f6251.line12 =	f6251.line6;
			// These are reference comparisons against the worksheet object that calcForm1040SchedD
			// selected.
			if(ustp.TaxWorksheet == divcgws) {
				f6251.line13 =	divcgws.line6;
			} else if(ustp.TaxWorksheet == sdtw) {
				f6251.line13 =	sdtw.line13;
			} else {
				f6251.line13 =		0;
			}
			f6251.line14 =	sd.line19; //Schedule D, line 19
			// With the Schedule D worksheet, section 1250 gain is included but the total is capped
			// at that worksheet's line10.
			f6251.line15 =	ustp.TaxWorksheet == sdtw ? Math.Min(f6251.line13 + f6251.line14, sdtw.line10) : f6251.line13;
			f6251.line16 =	Math.Min(f6251.line12, f6251.line15);
			f6251.line17 =	f6251.line12 - f6251.line16;
			f6251.line18 =	calcAmtTax(f6251.line17);
			f6251.line19 =	getBracket(.15M);
			if(ustp.TaxWorksheet == divcgws) {
				f6251.line20 =	divcgws.line7;
			} else if(ustp.TaxWorksheet == sdtw) {
				f6251.line20 =	sdtw.line14;
			} else{
				f6251.line20 =	NotLessThanZero(ustp.F1040.line11b);
			}
			f6251.line21 =	NotLessThanZero(f6251.line19 - f6251.line20);
			f6251.line22 =	Math.Min(f6251.line12, f6251.line13);
			f6251.line23 =	Math.Min(f6251.line21, f6251.line22);
			f6251.line24 = 	f6251.line22 - f6251.line23;
			f6251.line25 = 	getBracket(.35M);
			f6251.line26 = 	f6251.line21;
			if(ustp.TaxWorksheet == divcgws) {
				f6251.line27 =	divcgws.line7;
			} else if(ustp.TaxWorksheet == sdtw) {
				f6251.line27 =	sdtw.line19;
			} else{
				f6251.line27 =	NotLessThanZero(ustp.F1040.line11b);
			}
			f6251.line28 = 	f6251.line26 + f6251.line27;
			f6251.line29 = 	NotLessThanZero(f6251.line25 - f6251.line28);
			f6251.line30 = 	Math.Min(f6251.line24, f6251.line29);
			f6251.line31 = 	f6251.line30 * .15M;
			f6251.line32 = 	f6251.line23 + f6251.line30;

			// When the 0% and 15% bands cover all of line12, the 20% and 25% steps are skipped.
			if(f6251.line32 != f6251.line12) {
				f6251.line33 =	f6251.line22 - f6251.line32;
				f6251.line34 =	f6251.line33 * .20M;
				if(sd.line19 != 0) {
					f6251.line35 = 	f6251.line17 + f6251.line32 + f6251.line33;
					f6251.line36 = 	f6251.line12 - f6251.line35;
					f6251.line37 = 	f6251.line36 * .25M;
				}
			}
					// Line34 and line37 are not assigned here when their branches are skipped; the
					// sum reads them as they stand.
					f6251.line38 =	f6251.line18 + f6251.line31 + f6251.line34 + f6251.line37;
					f6251.line39 =	calcAmtTax(f6251.line12);
			return	f6251.line40 =	Math.Min(f6251.line38, f6251.line39);
		}

		/// <summary>
		/// The key .15 maps to the top of the 0% capital-gain band and .35 to the top of the 15%
		/// band, with surviving spouses using the joint values. For later years, any other percent
		/// throws KeyNotFoundException. Years up to 2017 instead take the upper bound of that
		/// rate's bracket from the income tax schedule.
		/// </summary>
		private decimal getBracket(decimal percent){
			Dictionary<FilingStatus, Dictionary<decimal, decimal>> percentInformationDictionary=new Dictionary<FilingStatus, Dictionary<decimal, decimal>>(){
				{ FilingStatus.MarriedFilingJoint, new Dictionary<decimal, decimal>(){
						{.15M, Data.MFJMax0RateCapitalGains			},
						{.35M, Data.MFJMax15RateCapitalGains		}} 	},
				{ FilingStatus.Single, new Dictionary<decimal, decimal>(){
						{.15M, Data.SingleMax0RateCapitalGains		},
						{.35M, Data.SingleMax15RateCapitalGains		}}	},
				{ FilingStatus.MarriedFilingSeparate, new Dictionary<decimal, decimal>(){
						{.15M, Data.MFSMax0RateCapitalGains			},
						{.35M, Data.MFSMax15RateCapitalGains		} } },
				{ FilingStatus.HeadOfHousehold, new Dictionary<decimal, decimal>(){
						{.15M, Data.HOHMax0RateCapitalGains			},
						{.35M, Data.HOHMax15RateCapitalGains		} } },
				{ FilingStatus.SurvivingSpouse, new Dictionary<decimal, decimal>(){
						{.15M, Data.MFJMax0RateCapitalGains		},
						{.35M, Data.MFJMax15RateCapitalGains		} } }
			};
			TaxRateSchedule taxRateSchedule=Data.FilingStatusData[settings.FilingStatus].IncomeTaxSchedule;
			return Year<=2017 ? taxRateSchedule.getBracketIncomeRange(percent)[1] : percentInformationDictionary[settings.FilingStatus][percent];
		}
	}



}
