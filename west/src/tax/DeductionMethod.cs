/*
 * Itemized is 0 and the default here, while DeductionOption defaults to Automatic.
 */
namespace west.tax
{
    public enum DeductionMethod
    {
        Itemized,

        Standard,

        Automatic,
    }
}
