/*
 * Writes a readable dump of support results to the NLog logger: a banner with the results label,
 * the finances and results summaries, then for each of the two partners their id, finances and tax
 * packages. PrintPropertiesForTaxPackage lists a tax package's properties by reflection but keeps
 * only names found in the private TaxPackage enum, so that enum decides which tax fields reach the
 * log.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using west.tax;
using west.support;
using NLog;

namespace west.Utilities;

public class LogHelper
{
    private static Logger mLogger = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// With null results or null finances the null-conditional chains yield null, so only the
    /// banner, empty summaries and bare "PartnerId: " lines are logged and both partner blocks are
    /// skipped.
    /// </summary>
    public static void PrintLog(IGdlSupportResults gdlSupportResults, string resultsType)
    {
        var finances = gdlSupportResults?.Finances;
        mLogger.Info("\n--------------------" + resultsType + "---------------------");
        mLogger.Info(finances?.PrintProperties());
        mLogger.Info(gdlSupportResults?.PrintProperties() + "\n");

        mLogger.Info("PartnerId: " + finances?.P1Finances.Partner.Id);
        if (finances?.P1Finances.TaxPackage is not null)
        {
            mLogger.Info("PartnerId:{0} - {1}", finances.P1Finances.Partner.Id, finances.P1Finances.PrintProperties());
            mLogger.Info("PartnerId:{0} - {1}", finances.P1Finances.Partner.Id, finances.P1Finances.TaxPackage.PrintProperties());
            // The US package appears twice: in full through PrintProperties here, then on the next
            // line filtered through the enum list.
            mLogger.Info("PartnerId:{0} - {1}", finances.P1Finances.Partner.Id, finances.P1Finances.TaxPackage.UsTaxPackage.PrintProperties());
            mLogger.Info("PartnerId:{0} - {1}", finances.P1Finances.Partner.Id, PrintPropertiesForTaxPackage(finances.P1Finances.TaxPackage.UsTaxPackage));
            mLogger.Info("PartnerId:{0} - {1}\n", finances.P1Finances.Partner.Id, PrintPropertiesForTaxPackage(finances.P1Finances.TaxPackage.StateTaxPackage));
        }

        mLogger.Info("PartnerId: " + finances?.P2Finances.Partner.Id);
        if (finances?.P2Finances.TaxPackage is not null)
        {
            mLogger.Info("PartnerId:{0} - {1}", finances.P2Finances.Partner.Id, finances.P2Finances.PrintProperties());
            mLogger.Info("PartnerId:{0} - {1}", finances.P2Finances.Partner.Id, finances.P2Finances.TaxPackage.PrintProperties());
            mLogger.Info("PartnerId:{0} - {1}", finances.P2Finances.Partner.Id, finances.P2Finances.TaxPackage.UsTaxPackage.PrintProperties());
            mLogger.Info("PartnerId:{0} - {1}", finances.P2Finances.Partner.Id, PrintPropertiesForTaxPackage(finances.P2Finances.TaxPackage.UsTaxPackage));
            mLogger.Info("PartnerId:{0} - {1}\n", finances.P2Finances.Partner.Id, PrintPropertiesForTaxPackage(finances.P2Finances.TaxPackage.StateTaxPackage));
        }
    }

    /// <summary>
    /// Names must match tax package property names exactly, including case; a property missing here
    /// is left out of the log, and an entry with no matching property has no effect. The enum
    /// shares its name with west.tax.TaxPackage, hence the qualified parameter type below.
    /// </summary>
    enum TaxPackage
    {
        StandardDeduction,
        ItemizedDeduction,
        Itemized,
        IncomeTax,
        WageTaxes,
        PrimaryWageTaxes,
        SpouseWageTaxes,
        NonTaxableEarnedIncome,
        Agi,
        AgiMinusDeductions,
        TaxableIncome,
        Amt,
        TaxBeforeCredits,
        SelfEmploymentTax,
        TotalTax,
        EIC,
        TotalPayments,
        FederalTaxOwed,
        HealthInsFromSeToAgi,
        HealthInsFromSeToSchedA,
        AdditionalChildTaxCredit,
        UsingAmt,
        IncomeTaxDue,
        QualifiesForJchhCredit,
        QualifiesForRentCredit,
        PersonalExemptions,
        TaxLiability,
        EffectiveTaxRate,
        EarnedIncomeCredit,
    }

    /// <summary>
    /// Returns the runtime type name followed by "Name : value, " pairs in the order GetProperties
    /// gives them; a null package gives an empty string and a null value prints as "Name : , ".
    /// </summary>
    public static string PrintPropertiesForTaxPackage(west.tax.TaxPackage taxPackage)
    {
        var taxPackageNames = Enum.GetNames(typeof(TaxPackage));
        StringBuilder result = new StringBuilder();
        if (taxPackage is not null)
        {
            var props = taxPackage.GetType().GetProperties();
            result.Append(taxPackage.GetType().Name + " -> \n");

            foreach (var prop in props)
            {
                if (taxPackageNames.Contains(prop.Name))
                    result.Append(prop.Name + " : " + prop.GetValue(taxPackage, null)?.ToString() + ", ");
            }
        }
        return result.ToString();
    }
}
