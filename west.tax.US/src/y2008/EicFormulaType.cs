/*
 * Five named cases for choosing an earned income credit formula by child count.
 */
namespace west.tax.us.y2008
{
    public enum EicFormulaType { NoKids, OneKid, TwoOrMoreKids, TwoKids, ThreeOrMoreKids };
}
