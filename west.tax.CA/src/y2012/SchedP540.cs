/*
 * Models one filled-in Schedule P (540) as an array of 38 FormLine entries, each holding a line
 * label, its description and a value that starts at zero. The array is built from the Descr texts
 * by position, and the typed lineN properties read and write its values through the shared index
 * constants. The Lines override returns that same array, so edits made through Lines and through
 * the properties act on the same values. The properties only store and return values; none of the
 * schedule's line arithmetic is done here.
 */
using System;
using System.Xml.Serialization;

namespace west.tax.state.ca.y2012
{
    [Serializable]
    public partial class SchedP540 : CTaxForm
    {
        /// <summary>
        /// One entry per index constant, in the same order: the entry at position i has its printed
        /// label and Descr[i]. Because mLines is an instance field while Descr is static, Descr is
        /// already filled when the first instance is built, and each instance gets its own array
        /// with every value at 0m.
        /// </summary>
        private FormLine[] mLines = new FormLine[]
            {
                new FormLine("1", Descr[0], 0m),
                new FormLine("2", Descr[1], 0m),
                new FormLine("3", Descr[2], 0m),
                new FormLine("4", Descr[3], 0m),
                new FormLine("5", Descr[4], 0m),
                new FormLine("6", Descr[5], 0m),
                new FormLine("7", Descr[6], 0m),
                new FormLine("8", Descr[7], 0m),
                new FormLine("9", Descr[8], 0m),
                new FormLine("10", Descr[9], 0m),
                new FormLine("11", Descr[10], 0m),
                new FormLine("12", Descr[11], 0m),
                new FormLine("13", Descr[12], 0m),
                new FormLine("13a", Descr[13], 0m),
                new FormLine("13b", Descr[14], 0m),
                new FormLine("13c", Descr[15], 0m),
                new FormLine("13d", Descr[16], 0m),
                new FormLine("13e", Descr[17], 0m),
                new FormLine("13f", Descr[18], 0m),
                new FormLine("13g", Descr[19], 0m),
                new FormLine("13h", Descr[20], 0m),
                new FormLine("13i", Descr[21], 0m),
                new FormLine("13j", Descr[22], 0m),
                new FormLine("13k", Descr[23], 0m),
                new FormLine("13l", Descr[24], 0m),
                new FormLine("14", Descr[25], 0m),
                new FormLine("15", Descr[26], 0m),
                new FormLine("16", Descr[27], 0m),
                new FormLine("17", Descr[28], 0m),
                new FormLine("18", Descr[29], 0m),
                new FormLine("19", Descr[30], 0m),
                new FormLine("20", Descr[31], 0m),
                new FormLine("21", Descr[32], 0m),
                new FormLine("22", Descr[33], 0m),
                new FormLine("23", Descr[34], 0m),
                new FormLine("24", Descr[35], 0m),
                new FormLine("25", Descr[36], 0m),
                new FormLine("26", Descr[37], 0m),
            }
        ;

        #region Constructors

        /// <summary>
        /// Passes the form key and the number 2012 to CTaxForm; all line values stay at their zero
        /// defaults until set.
        /// </summary>
        public SchedP540() : base("SchedP540", 2012)
        {
        }

        /// <summary>
        /// Hands out the instance's own array rather than a copy, so a caller writing
        /// Lines[25].Value changes what line14 returns.
        /// </summary>
        public override west.tax.FormLine[] Lines
        {
            get
            {
                return mLines;
            }
        }

        /// <summary>
        /// Returns the shared static text from the definitions part, so it is the same for every
        /// instance.
        /// </summary>
        public override string Name
        {
            get
            {
                return FormName;
            }
        }

        /// <summary>
        /// Returns the static FormType text, which is the same for every instance.
        /// </summary>
        public override string Type
        {
            get
            {
                return FormType;
            }
        }

        /// <summary>
        /// Returns FormId, which holds the same text as the key passed to the base constructor.
        /// </summary>
        public override string Id
        {
            get
            {
                return FormId;
            }
        }

        #endregion
        #region Properties
        /// <summary>
        /// Every property below has this shape: the getter casts the stored Value at the line's
        /// index to decimal, and the setter writes straight into the same entry. There is no
        /// validation, rounding or recalculation of other lines.
        /// </summary>
        public decimal line1
        {
            get { return (decimal)mLines[(int)L1].Value; }
            set { mLines[(int)L1].Value = value; }
        }
        public decimal line2
        {
            get { return (decimal)mLines[(int)L2].Value; }
            set { mLines[(int)L2].Value = value; }
        }
        public decimal line3
        {
            get { return (decimal)mLines[(int)L3].Value; }
            set { mLines[(int)L3].Value = value; }
        }
        public decimal line4
        {
            get { return (decimal)mLines[(int)L4].Value; }
            set { mLines[(int)L4].Value = value; }
        }
        public decimal line5
        {
            get { return (decimal)mLines[(int)L5].Value; }
            set { mLines[(int)L5].Value = value; }
        }
        public decimal line6
        {
            get { return (decimal)mLines[(int)L6].Value; }
            set { mLines[(int)L6].Value = value; }
        }
        public decimal line7
        {
            get { return (decimal)mLines[(int)L7].Value; }
            set { mLines[(int)L7].Value = value; }
        }
        public decimal line8
        {
            get { return (decimal)mLines[(int)L8].Value; }
            set { mLines[(int)L8].Value = value; }
        }
        public decimal line9
        {
            get { return (decimal)mLines[(int)L9].Value; }
            set { mLines[(int)L9].Value = value; }
        }
        public decimal line10
        {
            get { return (decimal)mLines[(int)L10].Value; }
            set { mLines[(int)L10].Value = value; }
        }
        public decimal line11
        {
            get { return (decimal)mLines[(int)L11].Value; }
            set { mLines[(int)L11].Value = value; }
        }
        public decimal line12
        {
            get { return (decimal)mLines[(int)L12].Value; }
            set { mLines[(int)L12].Value = value; }
        }
        public decimal line13
        {
            get { return (decimal)mLines[(int)L13].Value; }
            set { mLines[(int)L13].Value = value; }
        }
        public decimal line13a
        {
            get { return (decimal)mLines[(int)L13a].Value; }
            set { mLines[(int)L13a].Value = value; }
        }
        public decimal line13b
        {
            get { return (decimal)mLines[(int)L13b].Value; }
            set { mLines[(int)L13b].Value = value; }
        }
        public decimal line13c
        {
            get { return (decimal)mLines[(int)L13c].Value; }
            set { mLines[(int)L13c].Value = value; }
        }
        public decimal line13d
        {
            get { return (decimal)mLines[(int)L13d].Value; }
            set { mLines[(int)L13d].Value = value; }
        }
        public decimal line13e
        {
            get { return (decimal)mLines[(int)L13e].Value; }
            set { mLines[(int)L13e].Value = value; }
        }
        public decimal line13f
        {
            get { return (decimal)mLines[(int)L13f].Value; }
            set { mLines[(int)L13f].Value = value; }
        }
        public decimal line13g
        {
            get { return (decimal)mLines[(int)L13g].Value; }
            set { mLines[(int)L13g].Value = value; }
        }
        public decimal line13h
        {
            get { return (decimal)mLines[(int)L13h].Value; }
            set { mLines[(int)L13h].Value = value; }
        }
        public decimal line13i
        {
            get { return (decimal)mLines[(int)L13i].Value; }
            set { mLines[(int)L13i].Value = value; }
        }
        public decimal line13j
        {
            get { return (decimal)mLines[(int)L13j].Value; }
            set { mLines[(int)L13j].Value = value; }
        }
        public decimal line13k
        {
            get { return (decimal)mLines[(int)L13k].Value; }
            set { mLines[(int)L13k].Value = value; }
        }
        public decimal line13l
        {
            get { return (decimal)mLines[(int)L13l].Value; }
            set { mLines[(int)L13l].Value = value; }
        }
        public decimal line14
        {
            get { return (decimal)mLines[(int)L14].Value; }
            set { mLines[(int)L14].Value = value; }
        }
        public decimal line15
        {
            get { return (decimal)mLines[(int)L15].Value; }
            set { mLines[(int)L15].Value = value; }
        }
        public decimal line16
        {
            get { return (decimal)mLines[(int)L16].Value; }
            set { mLines[(int)L16].Value = value; }
        }
        public decimal line17
        {
            get { return (decimal)mLines[(int)L17].Value; }
            set { mLines[(int)L17].Value = value; }
        }
        public decimal line18
        {
            get { return (decimal)mLines[(int)L18].Value; }
            set { mLines[(int)L18].Value = value; }
        }
        public decimal line19
        {
            get { return (decimal)mLines[(int)L19].Value; }
            set { mLines[(int)L19].Value = value; }
        }
        public decimal line20
        {
            get { return (decimal)mLines[(int)L20].Value; }
            set { mLines[(int)L20].Value = value; }
        }
        public decimal line21
        {
            get { return (decimal)mLines[(int)L21].Value; }
            set { mLines[(int)L21].Value = value; }
        }
        public decimal line22
        {
            get { return (decimal)mLines[(int)L22].Value; }
            set { mLines[(int)L22].Value = value; }
        }
        /// <summary>
        /// Stored as given; the setter does not replace a negative value with zero.
        /// </summary>
        public decimal line23
        {
            get { return (decimal)mLines[(int)L23].Value; }
            set { mLines[(int)L23].Value = value; }
        }
        public decimal line24
        {
            get { return (decimal)mLines[(int)L24].Value; }
            set { mLines[(int)L24].Value = value; }
        }
        public decimal line25
        {
            get { return (decimal)mLines[(int)L25].Value; }
            set { mLines[(int)L25].Value = value; }
        }
        /// <summary>
        /// Last entry, at position 37, which is LineCount minus one; a new line after it needs a
        /// new constant, a Descr entry, an mLines entry and a LineCount update together.
        /// </summary>
        public decimal line26
        {
            get { return (decimal)mLines[(int)L26].Value; }
            set { mLines[(int)L26].Value = value; }
        }
        #endregion
    }
}
