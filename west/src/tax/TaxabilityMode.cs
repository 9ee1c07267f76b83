/*
 * Taxable-or-not choice; Taxable is 0 and so the default.
 */
namespace west.tax
{
    public enum TaxabilityMode
    {
        Taxable,
        Nontaxable,
    }
}
