/*
 * Holds the ten lines of a 2013 California Form 540 itemized deductions worksheet as stored
 * values; no arithmetic happens here. Each line's value lives in a FormLine in a per-instance
 * array, indexed by the L1 to L10 constants, and the properties line1 to line10 read and write
 * those values. The static identity strings feed the overridden Name, Type and Id properties and
 * the plain Parent, Description, Number and Order properties. FormId and the year 2013 go to the
 * base constructor. Callers set line values in any order, and nothing here enforces the sums the
 * descriptions state.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;

using LitJson;

using west.tax;

namespace west.tax.state.ca.y2013
{
    [Serializable]
    public class Form540ItemDeducWs : CTaxForm
    {

        #region Class Variables

        public readonly static string FormId = "Form540ItemDeducWs";
        public readonly static string FormType = "worksheet";
        public readonly static string FormName = "Itemized Deductions Worksheet";
        public readonly static string FormNumber = "540";
        public readonly static string FormDescr = "";
        public readonly static string FormParent = "";

        /// <summary>
        /// LineCount equals the number of entries in Descr and mLines, so adding a line means
        /// changing this count, an index constant, a description and a FormLine together.
        /// </summary>
        public const int LineCount = 10 ;
        public readonly static string CollationOrder = "29";
        /// <summary>
        /// The indexes are zero-based, so line N sits at index N-1; for example, L10 is 9 and picks
        /// the tenth entry.
        /// </summary>
        public readonly static ushort L1 = 0;
        public readonly static ushort L2 = 1;
        public readonly static ushort L3 = 2;
        public readonly static ushort L4 = 3;
        public readonly static ushort L5 = 4;
        public readonly static ushort L6 = 5;
        public readonly static ushort L7 = 6;
        public readonly static ushort L8 = 7;
        public readonly static ushort L9 = 8;
        public readonly static ushort L10 = 9;

        /// <summary>
        /// The entries must stay in the same order as the L constants, because each FormLine takes
        /// its text through Descr[Ln].
        /// </summary>
        public static string[] Descr = new string[] { 
               /* L1*/ "Amount from Schedule CA (540), line 42" ,
               /* L2*/ "Using California amounts, add the amounts on federal Schedule A (Form 1040), line 4, line 14, and line 20 plus any gambling losses included on line 28" ,
               /* L3*/ "Subtract line 2 from line 1. If zero, STOP. Enter the amount from line 1 on Schedula CA (540), line 43." ,
               /* L4*/ "Multiply line 3 by 80% (.80)" ,
               /* L5*/ "Amount from Form 540, line 13" ,
               /* L6*/ "Enter the amount shown above for your filing status" ,
               /* L7*/ "Subtract line 6 from line 5..." ,
               /* L8*/ "Multiply line 7 by 6% (.06)" ,
               /* L9*/ "Compare line 4 and line 8. Enter the smaller amount here" ,
               /* L10*/ "Total itemized deductions. Subtract line 9 from line 1. Enter here and on Schedule CA (540), line 43"
        };

        /// <summary>
        /// Each instance gets its own array, built before the constructor body runs, with every
        /// value starting at decimal.Zero; the labels "1" to "10" run one above the indexes.
        /// </summary>
        FormLine[] mLines = new FormLine[] {
            new FormLine( "1", Descr[ L1 ], decimal.Zero ),
            new FormLine( "2", Descr[ L2 ], decimal.Zero ),
            new FormLine( "3", Descr[ L3 ], decimal.Zero ),
            new FormLine( "4", Descr[ L4 ], decimal.Zero ),
            new FormLine( "5", Descr[ L5 ], decimal.Zero ),
            new FormLine( "6", Descr[ L6 ], decimal.Zero ),
            new FormLine( "7", Descr[ L7 ], decimal.Zero ),
            new FormLine( "8", Descr[ L8 ], decimal.Zero ),
            new FormLine( "9", Descr[ L9 ], decimal.Zero ),
            new FormLine( "10", Descr[ L10 ], decimal.Zero ),
         };

        #endregion

        #region ==================== Constructors ====================

        /// <summary>
        /// Passes FormId and the year 2013 to the CTaxForm constructor and adds nothing else.
        /// </summary>
        public Form540ItemDeducWs()
            : base(FormId, 2013) { }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the live array rather than a copy, so a caller that changes an entry changes
        /// this form's line values.
        /// </summary>
        public override FormLine[] Lines
        {
            get { return mLines; }
        }

        public override string Name
        {
            get { return FormName; }
        }

        public override string Type
        {
            get { return FormType; }
        }

        public override string Id
        {
            get { return FormId; }
        }

        /// <summary>
        /// These four properties are not overrides; they expose the static strings, and Parent and
        /// Description are empty here.
        /// </summary>
        public string Parent
        {
            get { return FormParent; }
        }

        public string Description
        {
            get { return FormDescr; }
        }

        public string Number
        {
            get { return FormNumber; }
        }

        public string Order
        {
            get { return CollationOrder; }
        }

        /// <summary>
        /// The getter casts the stored Value to decimal and the setter writes into the same
        /// FormLine, so line1 and Lines[L1] always show one value.
        /// </summary>
        public decimal line1
        {
            get { return (decimal)mLines[L1].Value; }
            set { mLines[L1].Value = value; }
        }

        public decimal line2
        {
            get { return (decimal)mLines[L2].Value; }
            set { mLines[L2].Value = value; }
        }

        public decimal line3
        {
            get { return (decimal)mLines[L3].Value; }
            set { mLines[L3].Value = value; }
        }

        public decimal line4
        {
            get { return (decimal)mLines[L4].Value; }
            set { mLines[L4].Value = value; }
        }

        public decimal line5
        {
            get { return (decimal)mLines[L5].Value; }
            set { mLines[L5].Value = value; }
        }

        public decimal line6
        {
            get { return (decimal)mLines[L6].Value; }
            set { mLines[L6].Value = value; }
        }

        public decimal line7
        {
            get { return (decimal)mLines[L7].Value; }
            set { mLines[L7].Value = value; }
        }

        public decimal line8
        {
            get { return (decimal)mLines[L8].Value; }
            set { mLines[L8].Value = value; }
        }

        public decimal line9
        {
            get { return (decimal)mLines[L9].Value; }
            set { mLines[L9].Value = value; }

        }

        public decimal line10
        {
            get { return (decimal)mLines[L10].Value; }
            set { mLines[L10].Value = value; }
        }

        #endregion

    }

}
