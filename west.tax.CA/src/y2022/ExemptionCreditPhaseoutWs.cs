/*
 * Holds the values of a California 2022 exemption-credit phaseout worksheet as a fixed array of 21
 * FormLine entries. Each entry is built from a label, the description at the same position in
 * Descr, and a boxed default. The ushort index constants name each slot, and each typed property
 * reads or writes that slot's Value with a cast, so the type of a slot's default decides which
 * accessor type works with it. No arithmetic happens here: callers set values and read them back
 * through the properties or through Lines.
 */
using System;
using west.tax;

namespace west.tax.state.ca.y2022 
{
    /// <summary>
    /// Serialization covers the instance array mLines. The static identifiers, index constants and
    /// Descr belong to the type and are not part of the serialized state.
    /// </summary>
    [Serializable]
    public class ExemptionCreditPhaseoutWs : CTaxForm
    {
        /// <summary>
        /// These static readonly identity strings are returned by Id, Type, Name, Number,
        /// Description, Parent and Order, so every instance reports the same values.
        /// </summary>
        public static readonly string FormId               = "ExemptionCreditPhaseoutWs";
        public static readonly string FormType             = "worksheet";
        public static readonly string FormName             = "Worksheet - AGI Limitation of Exemption credit";
        public static readonly string FormNumber           = "540";
        public static readonly string FormDescr            = "";
        public static readonly string FormParent           = "";
        public static readonly string CollationOrder       = "44";

        /// <summary>
        /// Passes the same text as FormId together with 2022, the year in the namespace. If the
        /// class is renamed, this literal must change with FormId or the two will no longer match.
        /// </summary>
        public ExemptionCreditPhaseoutWs() : base("ExemptionCreditPhaseoutWs", 2022)
        {
        }

        /// <summary>
        /// Sets the size of both mLines and Descr. An array initializer with an explicit length
        /// must list exactly that many elements or it fails to compile, and the last index constant
        /// (Ln = 20) must stay at LineCount - 1.
        /// </summary>
        public const int LineCount = 21;
        /// <summary>
        /// Boxed default types: slot 0 holds a string, slots 1-2 bool, slots 3, 12 and 16 int, and
        /// the rest decimal. The getters cast to exactly that type, so storing an int in a decimal
        /// slot through Lines makes that getter throw InvalidCastException. Descr appears later in
        /// the file but is static, so it is filled before this instance initializer runs.
        /// </summary>
        private FormLine[] mLines = new FormLine[LineCount]
        {
            new FormLine( "" , Descr[0] , (object)""),
            new FormLine( ""  , Descr[1] , false),
            new FormLine( ""  , Descr[2] , false),
            new FormLine( ""  , Descr[3] , 0),
            new FormLine( ""  , Descr[4] ,  0M),
            new FormLine( ""  , Descr[5] ,  0M),
            new FormLine( ""  , Descr[6] ,  0M),
            new FormLine( "a" , Descr[7] ,  0M),
            new FormLine( "b" , Descr[8] ,  0M),
            new FormLine( "c" , Descr[9] ,  0M),
            new FormLine( "d" , Descr[10] ,  0M),
            new FormLine( "e" , Descr[11] ,  0M),
            new FormLine( "f" , Descr[12] , 0),
            new FormLine( "g" , Descr[13] ,  0M),
            new FormLine( "h" , Descr[14] ,  0M),
            new FormLine( "i" , Descr[15] ,  0M),
            new FormLine( "j" , Descr[16] , 0),
            new FormLine( "k" , Descr[17] ,  0M),
            new FormLine( "l" , Descr[18] ,  0M),
            new FormLine( "m" , Descr[19] ,  0M),
            new FormLine( "n" , Descr[20] ,  0M),
        };

        /// <summary>
        /// These are positions in mLines and Descr, not form line numbers. The first seven slots
        /// carry empty labels, and La starts at 7. They are static readonly rather than const, so
        /// they cannot serve as case labels.
        /// </summary>
        public static readonly ushort LFiling_hide                  = 0;     
        public static readonly ushort LOver65_hide                  = 1;     
        public static readonly ushort LBlind_hide                   = 2;     
        public static readonly ushort LNumExemptions_hide           = 3;     
        public static readonly ushort LPersonal_hide                = 4;     
        public static readonly ushort LDependentExemption_hide      = 5;     
        public static readonly ushort LExemption_hide               = 6;     
        public static readonly ushort La                            = 7;     
        public static readonly ushort Lb                            = 8;     
        public static readonly ushort Lc                            = 9;     
        public static readonly ushort Ld                            = 10;    
        public static readonly ushort Le                            = 11;    
        public static readonly ushort Lf                            = 12;    
        public static readonly ushort Lg                            = 13;    
        public static readonly ushort Lh                            = 14;    
        public static readonly ushort Li                            = 15;    
        public static readonly ushort Lj                            = 16;    
        public static readonly ushort Lk                            = 17;    
        public static readonly ushort Ll                            = 18;    
        public static readonly ushort Lm                            = 19;    
        public static readonly ushort Ln                            = 20;    
        /// <summary>
        /// Each FormLine receives the entry at its own position, so an entry's wording must match
        /// the constant of that position; for example, Descr[16] belongs to Lj.
        /// </summary>
        public static string[] Descr = new string[ LineCount ] 
        {
            "Filing Status",
            ">65",
            "Blind",
            "# of Exemptions",
            "Personal exemption amount",
            "Dependent exemption amount",
            "Exemption amount",
            "AGI",
            "Phaseout level",
            "Excess AGI over Phaseout level",
            "# Increment (Divide by 2,500 (1,250 if MFS))",
            "# Increment X $6",
            "# personal exemptions",
            "Personal exemption phaseout",
            "Personal exemption amount",
            "Reduced personal exemption credit",
            "# dependent exemptions",
            "Dependent exemption phaseout",
            "Dependent exemption" ,
            "Reduced dependent exemption amount",
            "Exemption credit amount"
        };

        /// <summary>
        /// Returns the live mLines array, not a copy, so writes through Lines[i].Value are seen by
        /// the typed properties and must keep the slot's boxed type.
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

        public  string Parent 
        {
            get { return FormParent; }
        }
        
        public  string Description 
        {
            get { return FormDescr; }
        }

        public  string Number 
        {
            get { return FormNumber; }
        }

        public  string Order 
        {
            get { return CollationOrder; }
        }

        /// <summary>
        /// Each accessor pair works on one slot through its index constant. The setter's cast only
        /// boxes the value, while the getter's cast throws if the slot currently holds another
        /// type.
        /// </summary>
        public string lineFiling_hide
        {
            get {return (string)mLines[LFiling_hide].Value;}
            set {mLines[LFiling_hide].Value=(string)value;}
        }

        public bool lineOver65_hide
        {
            get {return (bool)mLines[LOver65_hide].Value;}
            set {mLines[LOver65_hide].Value=(bool)value;}
        }

        public bool lineBlind_hide
        {
            get {return (bool)mLines[LBlind_hide].Value;}
            set {mLines[LBlind_hide].Value=(bool)value;}
        }

        /// <summary>
        /// This property is int because slot 3 was initialised with the int literal 0; changing the
        /// default or this type alone would make the getter throw.
        /// </summary>
        public int lineNumExemptions_hide
        {
            get {return (int)mLines[LNumExemptions_hide].Value;}
            set {mLines[LNumExemptions_hide].Value=(int)value;}
        }

        public decimal linePersonal_hide
        {
            get {return (decimal)mLines[LPersonal_hide].Value;}
            set {mLines[LPersonal_hide].Value=(decimal)value;}
        }

        public decimal lineDependentExemption_hide
        {
            get {return (decimal)mLines[LDependentExemption_hide].Value;}
            set {mLines[LDependentExemption_hide].Value=(decimal)value;}
        }

        public decimal lineExemption_hide
        {
            get {return (decimal)mLines[LExemption_hide].Value;}
            set {mLines[LExemption_hide].Value=(decimal)value;}
        }

        public decimal linea
        {
            get {return (decimal)mLines[La].Value;}
            set {mLines[La].Value=(decimal)value;}
        }

        public decimal lineb
        {
            get {return (decimal)mLines[Lb].Value;}
            set {mLines[Lb].Value=(decimal)value;}
        }

        public decimal linec
        {
            get {return (decimal)mLines[Lc].Value;}
            set {mLines[Lc].Value=(decimal)value;}
        }

        public decimal lined
        {
            get {return (decimal)mLines[Ld].Value;}
            set {mLines[Ld].Value=(decimal)value;}
        }

        public decimal linee
        {
            get {return (decimal)mLines[Le].Value;}
            set {mLines[Le].Value=(decimal)value;}
        }

        /// <summary>
        /// linef and linej are int for the same reason, while every neighbouring letter line is
        /// decimal.
        /// </summary>
        public int linef
        {
            get {return (int)mLines[Lf].Value;}
            set {mLines[Lf].Value=(int)value;}
        }

        public decimal lineg
        {
            get {return (decimal)mLines[Lg].Value;}
            set {mLines[Lg].Value=(decimal)value;}
        }

        public decimal lineh
        {
            get {return (decimal)mLines[Lh].Value;}
            set {mLines[Lh].Value=(decimal)value;}
        }

        public decimal linei
        {
            get {return (decimal)mLines[Li].Value;}
            set {mLines[Li].Value=(decimal)value;}
        }

        public int linej
        {
            get {return (int)mLines[Lj].Value;}
            set {mLines[Lj].Value=(int)value;}
        }

        public decimal linek
        {
            get {return (decimal)mLines[Lk].Value;}
            set {mLines[Lk].Value=(decimal)value;}
        }

        public decimal linel
        {
            get {return (decimal)mLines[Ll].Value;}
            set {mLines[Ll].Value=(decimal)value;}
        }

        public decimal linem
        {
            get {return (decimal)mLines[Lm].Value;}
            set {mLines[Lm].Value=(decimal)value;}
        }

        /// <summary>
        /// This is the last slot (index 20, label "n"). Adding a line means raising LineCount and
        /// extending mLines, Descr and the index constants together.
        /// </summary>
        public decimal linen
        {
            get {return (decimal)mLines[Ln].Value;}
            set {mLines[Ln].Value=(decimal)value;}
        }
    }
}
