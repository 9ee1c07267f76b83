#nullable disable
namespace west.tax.us.y2020
{
  using System;
  using System.Collections.Generic;

  public partial class USTaxCalculator2020 : USTaxCalculatorBase
  {
    private decimal CalcCtcAdditionalCreditFor2021()
    {
      CtcAc2021 ctcAc2021 = this.ustp.CtcAc2021;
      Form1040 f1040 = this.ustp.F1040;
      // Clears the worksheet first, because line6 is only assigned when AGI exceeds the limit and
      // otherwise keeps whatever Clear left.
      ctcAc2021.Clear();
      ctcAc2021.Used = true;
      int qualifiedChildrenUnderSix = this.GetQualifiedChildrenUnderSix();
      ctcAc2021.line1 = (Decimal) qualifiedChildrenUnderSix * this.Data.CTCAddUnderSix;
      ctcAc2021.line2 = (Decimal) (this.ustp.EffectiveCtcCount - qualifiedChildrenUnderSix) * this.Data.CTCAdd;
      ctcAc2021.line3 = ctcAc2021.line1 + ctcAc2021.line2;
      ctcAc2021.line4 = f1040.line8b;
      ctcAc2021.line5 = this.GetAgiLimit();
      if (ctcAc2021.line4 > ctcAc2021.line5)
        ctcAc2021.line6 = ctcAc2021.line4 - ctcAc2021.line5;
      // Any partial tier counts as a full step. For example, an excess of 2500 with a tier of 1000
      // gives 2.5, which rounds up to 3 reduction steps.
      ctcAc2021.line7 = util.Math.RoundUp(ctcAc2021.line6 / this.Data.CTCAddLimitTier, Decimal.One) * this.Data.CTCAddLimitReduction;
      if (ctcAc2021.line3 > ctcAc2021.line7)
        ctcAc2021.line8 = ctcAc2021.line3 - ctcAc2021.line7;
      else
        ctcAc2021.line8 = Decimal.Zero;
      return ctcAc2021.line8;
    }

    private int GetQualifiedChildrenUnderSix()
    {
      int qualifiedChildrenUnderSix = 0;
      foreach (Child child in (IEnumerable<Child>) this.payer.Dependents.Values)
      {
        if (this.IsChildQualifiedForCredit(child))
          ++qualifiedChildrenUnderSix;
      }
      return qualifiedChildrenUnderSix;
    }

    private bool IsChildQualifiedForCredit(Child kid)
    {
      int ageAsOf = kid.GetAgeAsOf(this.LastDayOfTaxYear);
      bool flag = ageAsOf < USTaxCalculator2020.MaxCreditAgeForCtc;
      // A negative age is rejected, which covers a child born after the tax year's last day.
      return !kid.Omit && ageAsOf >= 0 && flag && this.IsAdditionalCreditAvailable(kid, ageAsOf);
    }

    private bool IsAdditionalCreditAvailable(Child kid, int age)
    {
      bool flag = this.settings.ReceivesExemption((ITaxDependent) kid);
      if (this.settings.IsCustodianOf((ITaxDependent) kid))
      {
        // Both branches return true only when the child gives the exemption and
        // resolveCreditOption allows the credit, whether or not the payer is the custodian.
        if (resolveCreditOption(this.ChildSettings[kid].EnableChildTaxCredit, age < USTaxCalculator2020.MaxCreditAgeForCtc) && flag)
          return true;
      }
      else if (flag && resolveCreditOption(this.ChildSettings[kid].EnableChildTaxCredit, age < USTaxCalculator2020.MaxCreditAgeForCtc))
        return true;
      return false;
    }

    private Decimal GetAgiLimit()
    {
      switch (this.settings.FilingStatus)
      {
        case FilingStatus.MarriedFilingJoint:
          return this.Data.CTCAddLimitMFJ;
        case FilingStatus.HeadOfHousehold:
          return this.Data.CTCAddLimitHH;
        default:
          return this.Data.CTCAddLimit;
      }
    }
  }
}
