/*
 * California withholding categories; Single is value 0, the default.
 */
namespace west.tax.state.ca
{
    public enum WitholdingCategory
    {
        Single,
        Married1,
        Married2,
        HeadOfHousehold
    }
}
