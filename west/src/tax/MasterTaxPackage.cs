/*
 * Groups up to three tax packages: federal, a pro forma federal copy and state. It combines their
 * liabilities and marginal brackets, and an absent package counts as zero. It can be cloned
 * shallowly, sharing the package objects, or deeply by a binary serialization round trip.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;


using west.Utilities;


namespace west.tax
{
	[Serializable()]
	public class MasterTaxPackage : ICloneable
	{
        
        protected TaxPackage mUsTaxPackage;
        protected TaxPackage mRdpProFormaFedTaxPackage;
        protected TaxPackage mStateTaxPackage;


		public MasterTaxPackage()
		{
        }

        public TaxPackage UsTaxPackage
        {
            get { return mUsTaxPackage; }
            set { mUsTaxPackage = value; }
        }

        public TaxPackage RdpProFormaFedTaxPackage
        {
            get { return mRdpProFormaFedTaxPackage; }
            set { mRdpProFormaFedTaxPackage = value; }
        }

        public TaxPackage StateTaxPackage
        {
            get { return mStateTaxPackage; }
            set { mStateTaxPackage = value; }
        }

        /// <summary>
        /// Moves the same federal object into the pro forma slot; it is not copied. Afterwards the
        /// combined liability and brackets leave it out, because they read only the federal and
        /// state slots.
        /// </summary>
        public void FedTaxPackageToRdpProForma()
        {
            RdpProFormaFedTaxPackage = UsTaxPackage;
            UsTaxPackage = null;
        }


        public decimal TaxLiability 
        {
            get
            {
                return (UsTaxPackage != null ? UsTaxPackage.TaxLiability : 0M) + 
                       (StateTaxPackage != null ? StateTaxPackage.TaxLiability : 0M);
            }
        }

        public decimal CombinedTaxBracket 
        {
            get
            {
                // A missing package is replaced by a zero Bracket before the two are combined.
                Bracket stateBracket = (StateTaxPackage != null) ? StateTaxPackage.IncomeTaxBracket : new Bracket(0.0m, 0.0m);
                Bracket fedBracket = (UsTaxPackage != null) ? UsTaxPackage.IncomeTaxBracket : new Bracket(0.0m, 0.0m);
                return TaxPackage.CombinedMarginalTaxBracket(stateBracket, fedBracket);
            }
        }

        public decimal CombinedTaxBracketUnAdjusted 
        {
            get
            {
                Bracket stateBracket = (StateTaxPackage != null) ? StateTaxPackage.IncomeTaxBracket : new Bracket(0.0m, 0.0m);
                Bracket fedBracket = (UsTaxPackage != null) ? UsTaxPackage.IncomeTaxBracket : new Bracket(0.0m, 0.0m);
                return TaxPackage.CombinedMarginalTaxBracketUnAdjusted(stateBracket, fedBracket);
            }
        }
        
        /// <summary>
        /// Only income tax is scaled by ratio; wage taxes are always added in full. Example:
        /// IncomeTax 1000, WageTaxes 300 and ratio 0.5 give 800 for that package.
        /// </summary>
        public decimal GetPartialTaxLiability(decimal ratio)
        {
            return (UsTaxPackage != null ? UsTaxPackage.IncomeTax*ratio + UsTaxPackage.WageTaxes : 0M) + 
                   (StateTaxPackage != null ? StateTaxPackage.IncomeTax*ratio + StateTaxPackage.WageTaxes : 0M);
        }

        /// <summary>
        /// A deep copy serializes the whole object graph to memory, rewinds, and deserializes
        /// through CustomBinder. Every reachable type must be serializable. A shallow copy shares
        /// the three TaxPackage references.
        /// </summary>
        public object Clone(bool doDeepCopy)
        {
            if (doDeepCopy)
            {
                BinaryFormatter formatter = new BinaryFormatter();
                MemoryStream stream = new MemoryStream();

                formatter.Serialize(stream, this);
                stream.Flush();
                stream.Position = 0;

                formatter.Binder = new west.Utilities.CustomBinder();
                return formatter.Deserialize(stream);
            }
            else
                return this.MemberwiseClone();
        }

        /// <summary>
        /// The ICloneable entry point is shallow.
        /// </summary>
        public object Clone()
        {
            return Clone(false);
        }

        /// <summary>
        /// Reads all three computed properties, so it reflects the current packages.
        /// </summary>
        public string PrintProperties()
        {
            return  String.Format("MasterTaxPackage -> \n" +
                "TaxLiability : {0}, CombinedTaxBracket : {1}, " +
                "CombinedTaxBracketUnAdjusted : {2}", this.TaxLiability,
                this.CombinedTaxBracket, this.CombinedTaxBracketUnAdjusted);
        }
	}
}
