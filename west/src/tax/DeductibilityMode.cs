/*
 * Deductible-or-not choice; Deductible is 0 and so the default.
 */
namespace west.tax
{
    public enum DeductibilityMode
    {
        Deductible, 
        Nondeductible,
    }
}
