/*
 * Names the child-count categories that pick an earned income credit formula.
 */
namespace west.tax.us.y2013
{
    /// <summary>
    /// Values run 0 to 4 in order, so TwoKids casts to 3, not 2.
    /// </summary>
    public enum EicFormulaType { NoKids, OneKid, TwoOrMoreKids, TwoKids, ThreeOrMoreKids };
}
