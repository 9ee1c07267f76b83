/*
 * Tax jurisdictions with display names: federal US is 0, then CA, KY and NY are 1–3.
 */
using System.ComponentModel;

namespace west.tax
{
    public enum Jurisdiction
    {
        [Description("Federal")]
        US,
        
        [Description("California")]
        CA,
        
        [Description("Kentucky")]
        KY,        

        [Description("New York")]
        NY,
    }
}
