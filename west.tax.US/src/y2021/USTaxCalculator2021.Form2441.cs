using System;
using System.Linq;
using System.Text;

namespace west.tax.us.y2021
{
    public partial class USTaxCalculator2021 : USTaxCalculatorBase
    {
        private decimal calcForm2441()
        {
            var filingStatusData = Data.FilingStatusData[settings.FilingStatus];

            dynamic f2441 = Form2441Factory();
            Form1040 f1040 = ustp.F1040;

            // On this early return Used is never set.
            if (settings.FilingStatus == FilingStatus.MarriedFilingSeparate && payer.LivedWithSpouse)
            {
                f2441.Clear();
                return 0.0m;
            }
            else
            {
                f2441.Used = true;
            }

            long children = ustp.EffectiveCccCount;

            f2441.line2 = (int)children;
            if (AnnotationMode && Global.QaDebugMode)
            {
                String CalcMessage = String.Empty;


                if (ustp.OverridingCccCount)
                {
                    CalcMessage = String.Format("Using user count for CCC of {0} qualifying dependents", children);
                }
                else
                {
                    StringBuilder ccdc = new StringBuilder("Children qualifying for CCC: ");
                    if (ustp.QualifiedCcdcChildIds.Count > 0)
                    {
                        int iLoop = 0;
                        foreach (string key in ustp.QualifiedCcdcChildIds)
                        {
                            Child child = payer.Dependents[key];
                            if (iLoop > 0)
                            {
                                ccdc.Append(", ");
                            }
                            ccdc.Append(child.Name);
                            iLoop++;
                        }
                    }
                    else
                    {
                        ccdc.Append("None");
                    }

                    CalcMessage = ccdc.ToString();
                }

                ustp.Annotate(f2441.Lines[Form2441.L2], CalcMessage);

            }
            decimal line3 = CalcQualifiedChildCareExpenses(ustp, payer, LastDayOfTaxYear);
            if (children <= 0)
            {
                f2441.line3 = 0.0m;
            }
            else if (children == 1)
            {
                f2441.line3 = Math.Min(line3, Data.CccBase[0]);
            }
            else
            {
                f2441.line3 = Math.Min(line3, Data.CccBase[1]);
            }

            f2441.line4 = NotLessThanZero(payer.PrimaryPayer.EarnedIncome);
            if (settings.FilingStatus == FilingStatus.MarriedFilingJoint)
            {
                f2441.line5 = NotLessThanZero(payer.TaxSpouse.EarnedIncome);
            }
            else
            {
                f2441.line5 = f2441.line4;
            }
            f2441.line6 = Math.Min(Math.Min(f2441.line3, f2441.line4), f2441.line5);
            f2441.line7 = ustp.Agi;
            f2441.line8 = Data.Cdcc.getRate(f2441.line7);
            f2441.line9 = f2441.line6 * f2441.line8;
            decimal creditLimit = f1040.line12b - ustp.Sched3.line1;

            f2441.line10 = creditLimit;
            if (creditLimit <= 0)
            {
                if (AnnotationMode)
                {
                    ustp.Annotate(f2441.Lines[Form2441.L10], "Credit disqualified by Line 10, Credit Limit Worksheet");
                }
                f2441.line11 = 0.0m;
            }
            else
            {
                f2441.line11 = Math.Min(f2441.line9, f2441.line10);
            }

            if (IsPartOfRescuePlan)
            {
                // The part of line 9 above the tax limit is refundable, carried to Schedule 3 line 8.
                f2441.line11a = NotLessThanZero(f2441.line9 - f2441.line10);
            }

            return (decimal)f2441.line11;
        }

    }
}
