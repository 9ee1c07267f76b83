/*
 * Holds the six values of the California alternative minimum tax worksheet attached to Schedule P
 * (540), one FormLine per worksheet line, and performs no arithmetic itself. The static L
 * constants are zero-based indexes into mLines, so line N lives at index N-1. The decimal lineN
 * properties read and write those FormLine objects by casting their Value. The static Form*
 * strings identify the worksheet through the overridden Name, Type and Id and the plain Parent,
 * Description, Number and Order properties.
 */
using System;
using System.Linq;
using west.tax;

namespace west.tax.state.ca.y2013 {
    [Serializable]
    public class
     AmtiWs : CTaxForm {
        //< entity tag="line">
        public static readonly ushort L1 = 0;
        public static readonly ushort L2 = 1;
        public static readonly ushort L3 = 2;
        public static readonly ushort L4 = 3;
        public static readonly ushort L5 = 4;
        public static readonly ushort L6 = 5;
        //< /entity>
        public const int LineCount = 6;
        public static string[] Descr = new[] {
            /*Line 1*/"Enter the amount from Schedule P (540), Part I, line 21", 
            /*Line 2*/"Maximum exemption amount", 
            /*Line 3*/"Subtract line 2 from line 1", 
            /*Line 4*/"Multiply line 3 by 25% (.25)", 
            /*Line 5*/"Enter the smaller of line 4 or $41,612", 
            /*Line 6*/"Add line 1 and line 5. Enter the result here and replace the amount on Schedule P (540), Part I, line 21, with this amount" };

        public static readonly string FormId = "AmtiWs";
        public static readonly string FormType = "worksheet";
        public static readonly string FormName = "Alternative Minimum Tax Worksheet";
        public static readonly string FormNumber = "P";
        public static readonly string FormDescr = "";
        public static readonly string FormParent = "540";
        public static readonly string CollationOrder = "32";

        /// <summary>
        /// Passes the form id and the year 2013 to CTaxForm; the line array is built by the field
        /// initializer, not here.
        /// </summary>
        public AmtiWs()
            : base("AmtiWs", 2013) {
        }

        // private member declarations
        private FormLine[] mLines = {
            /*Line 1*/new FormLine("1", Descr[0])
			,/*Line 2*/new FormLine("2", Descr[1])
			,/*Line 3*/new FormLine("3", Descr[2])
			,/*Line 4*/new FormLine("4", Descr[3])
			,/*Line 5*/new FormLine("5", Descr[4])
			,/*Line 6*/new FormLine("6", Descr[5])
		};

        // get property accessors	
        public override FormLine[] Lines { get { return mLines; } }

        public override string Name { get { return FormName; } }

        public override string Type { get { return FormType; } }

        public override string Id { get { return FormId; } }

        public string Parent { get { return FormParent; } }
        public string Description { get { return FormDescr; } }
        public string Number { get { return FormNumber; } }
        public string Order { get { return CollationOrder; } }

        //< generate>
        public decimal line1 { get => (decimal)mLines[L1].Value; set => mLines[L1].Value = value; }
        /// <summary>
        /// Each accessor reaches its line through the matching L index, and the getter casts Value
        /// to decimal, so a line must hold a decimal before it is read.
        /// </summary>
        public decimal line2 { get => (decimal)mLines[L2].Value; set => mLines[L2].Value = value; }
        public decimal line3 { get => (decimal)mLines[L3].Value; set => mLines[L3].Value = value; }
        public decimal line4 { get => (decimal)mLines[L4].Value; set => mLines[L4].Value = value; }
        public decimal line5 { get => (decimal)mLines[L5].Value; set => mLines[L5].Value = value; }
        public decimal line6 { get => (decimal)mLines[L6].Value; set => mLines[L6].Value = value; }        //< /generate>
    } //}}} class AmtiWs
} //}}} namespace west.tax.state.ca.y2013
