using System;
using System.Text;
using west.tax.us;
using west;
using static west.Global;
using west.tax;

namespace west.tax.us.y2020 {
  public partial class USTaxCalculator2020 : USTaxCalculatorBase {

    /// <summary>
    /// Calculates Form 2441
    /// 
    /// Child and Dependent Care Expenses
    /// </summary>
    /// <returns>Line 11 for Nonrefundable Credit Worksheet</returns>
    private decimal calcForm2441() {
      FilingStatusData filingStatus = Data.FilingStatusData[settings.FilingStatus];

      var f2441 = Form2441Factory();
      Form1040 f1040 = ustp.F1040;

      // If the Filer lived with spouse and is using filing status 3, the credit is not allowed
      if(settings.FilingStatus == FilingStatus.MarriedFilingSeparate && payer.LivedWithSpouse) {
        f2441.Clear();
        return 0;
      }

      // User is in a position to claim the credit
      f2441.Used = true;

      // The user may override this count.
      //
      long cccCount = ustp.EffectiveCccCount;
      f2441.line2 = (int)cccCount;

      if (AnnotationMode && Global.QaDebugMode) {
        string note = string.Empty;
        if (ustp.OverridingCccCount) {
          note = $"Using user count for CCC of {cccCount} qualifying dependents";

        } else {
          StringBuilder names = new StringBuilder("Children qualifying for CCC: ");
          if (ustp.QualifiedCcdcChildIds.Count > 0) {
            int count = 0;
            foreach (string childId in ustp.QualifiedCcdcChildIds) {
              Child child = payer.Dependents[childId];
              if (count > 0) {
                names.Append(", ");
              }
              names.Append(child.Name);
              count++;
            }
          } else {
            names.Append("None");
          }
          note = names.ToString();
        }
        ustp.Annotate(f2441.Lines[Form2441.L2], note);
      }

      decimal expenses = CalcQualifiedChildCareExpenses(ustp, payer, LastDayOfTaxYear);

      // The limit is determined by number of children
      //
      if (cccCount <= 0) {
        // With no qualifying persons the expense limit is zero, so lines 6, 9 and 11 all come out
        // zero.
        f2441.line3 = 0m;

      } else if (cccCount == 1) {
        f2441.line3 = Math.Min(expenses, Data.CccBase[(int)cccCount - 1]);

      } else {
        // Two or more qualifying persons all use the second limit, so the cap stops growing after
        // two.
        f2441.line3 = Math.Min(expenses, Data.CccBase[1]);
      }

      f2441.line4 = NotLessThanZero(payer.PrimaryPayer.EarnedIncome);

      if (settings.FilingStatus == FilingStatus.MarriedFilingJoint) {
        f2441.line5 = NotLessThanZero(payer.TaxSpouse.EarnedIncome);

      } else {
        // Outside joint returns line 5 repeats line 4, so line 6 depends only on the filer's own
        // earned income.
        f2441.line5 = f2441.line4;  // Earned income of filer for MFS situation

      }

      // The limit is calculated at step 6 on the worksheet (first instruction - 2441) and can't exceed line 3
      f2441.line6 = Math.Min( Math.Min( f2441.line4, f2441.line5), f2441.line3);

      f2441.line7 = ustp.Agi;

      f2441.line8 = Data.Cdcc.getRate(f2441.line7);
      // For example, 3,000 at a rate of 0.20 gives 600.
      f2441.line9 = f2441.line6 * f2441.line8;

      // Credit Limit Worksheet: tax less the foreign tax credit
      decimal tax = f1040.line12b;
      decimal foreignTaxCredit = ustp.Sched3.line1;
      decimal creditLimit = tax - foreignTaxCredit;
      f2441.line10 = creditLimit;

      // A zero or negative limit would make the minimum below negative, so the credit is set to
      // zero instead.
      if (creditLimit <= 0) {
        if (AnnotationMode) {
          ustp.Annotate(f2441.Lines[Form2441.L10], "Credit disqualified by Line 10, Credit Limit Worksheet");
        }
        f2441.line11 = 0m;
        
      } else {
        f2441.line11 = Math.Min( f2441.line9, f2441.line10);

      }

      if (IsPartOfRescuePlan) {
        // Only the part of line 9 above the tax limit is kept here; it never changes the returned
        // credit. For example, 600 less 250 gives 350.
        f2441.line11a = NotLessThanZero(f2441.line9 - f2441.line10); 
      }

      return f2441.line11;
    }
  }
}
