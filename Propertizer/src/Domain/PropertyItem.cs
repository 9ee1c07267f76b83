/*
 * Models one asset or debt in a two-party property division. It stores fair market value and debt,
 * derives equity from them, and splits pretax equity between two Partner slots according to a
 * DivisionMethod. Each getPreTaxEquity call reruns that split by dispatching through divisionMap
 * to one of four private routines, which write pretaxShare into partners[0] and partners[1].
 * Percentages, post-tax equity and display strings are all built from those shares. Setting
 * ReimbursementItem rewrites BasisMethod, Method and divisionPartner, so values set on those
 * earlier are lost. A shared static counter numbers new items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Diagnostics;
using System.IO;
using Propertizer;
 
using System.Diagnostics.Contracts;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;

namespace Propertizer.Domain
{
    [Serializable]
    [XmlType("item")]
    [DebuggerDisplay("{Number} {Name}")]
    public class PropertyItem
    {
          private const string percentFormat = "p0";
          private const string commaFormat = "n0";


          /// <summary>
          /// Raw stored values. The FMV and Debt getters can report zero in place of them, while
          /// IsNonZero reads them directly.
          /// </summary>
          private decimal _fmv;   
        private decimal _debt;

        /// <summary>
        /// Maps each DivisionMethod to the routine that fills the partners' pretax shares. divide
        /// looks Method up here, so a Method without an entry throws KeyNotFoundException.
        /// </summary>
        private Dictionary<DivisionMethod, Action> divisionMap;
        private DivisionMethod method;
        private PartyNumber dPartner;
        private Reimbursment reimbursementItem;

        public PropertyItem() : this (true)
        {
        }

        /// <summary>
        /// Categories that isLiability treats as liabilities. Every other category, NO_CATEGORY
        /// included, is not one.
        /// </summary>
        private List<CategoryEnum> Liabilities = new List<CategoryEnum>{
                     CategoryEnum.STUDENT_LOAN ,
                     CategoryEnum.TAX_LIABILITY,
                     CategoryEnum.SUPPORT_ARREARAGES ,
                     CategoryEnum.LOANS_UNSECURED ,
                     CategoryEnum.CREDIT_CARDS,
                     CategoryEnum.OTHER_DEBTS
        };

        public PropertyItem(bool assignNumber = true)
        {
            
            divisionMap = new Dictionary<DivisionMethod, Action>() {
                    { DivisionMethod.ShareEqually, new Action(DivideEqually) },
                    { DivisionMethod.MaintainRatio, new Action(AssignUsingConstantRatio) },
                    { DivisionMethod.AllToPartner, new Action(AllToParty) },
                    { DivisionMethod.BalanceToPartner, new Action(BalanceToPartner) },
            };

            Name = "Property Item";
            Category = CategoryEnum.NO_CATEGORY;
            ReimbursementItem = Reimbursment.ReimbNone;

            // Exactly two slots, indexed by (int)PartyNumber. Every division routine and getter
            // indexes only 0 and 1.
            partners = new Partner[2] { new Partner(0), new Partner(1) };
            Method = DivisionMethod.ShareEqually;
            MeldetorProperty = new Meldetor();
            SeparateProperty = SeparatePropertyItemDeclaration.Community;
            BasisMethod = TaxBasisMethod.TaxOnFairMarketValue;

            // Takes the current counter value, then increments it: the first item gets 1, the next
            // 2. Passing false leaves Number at 0.
            if (assignNumber)
            {
                Number = PropertyItem.ID;
                System.Threading.Interlocked.Increment(ref PropertyItem.ID);
            }
        }

        /// <summary>
        /// Chains to the parameterless constructor, which has already used up an ID, then
        /// overwrites Number. The counter still advances.
        /// </summary>
        public PropertyItem(int number) : this() => Number = number;

        /// <summary>
        /// True exactly when DateAcquired is null or empty.
        /// </summary>
        public bool UserDefinedDate => string.IsNullOrEmpty(DateAcquired);
 
        public string DateAcquired { get; set; }

        public SeparatePropertyItemDeclaration SeparateProperty { get; set; }

        public static int ID = 1;

        [XmlElement("description")]
        public string Name { get; set; }

        [XmlElement("fmv")]
        public virtual decimal FMV
        {
            // Meldetor items report the Meldetor's marital equity. Community-to-party
            // reimbursements (CTo1, CTo2) report zero, so their amount shows only through Debt.
            // The setter stores _fmv in every case.
            get
            {
                if (IsMeldetorItem)
                    return MeldetorProperty.MaritalEquity;

                if (
                        ReimbursementItem == Reimbursment.ReimbCTo1 ||
                        ReimbursementItem == Reimbursment.ReimbCTo2
                )
                    return decimal.Zero;

                return _fmv;
            }
            set => _fmv = value;
        }

        [XmlElement("debt")]
        public virtual decimal Debt
        {
            // Mirrors FMV: Meldetor items and party-to-community reimbursements report no debt.
            // For example, a ReimbCTo1 item with _fmv 500 and _debt 200 gives Equity -200.
            get
            {
                if (IsMeldetorItem)
                    return decimal.Zero;

                if (
                        ReimbursementItem == Reimbursment.Reimb1ToC ||
                        ReimbursementItem == Reimbursment.Reimb2ToC
                )
                    return decimal.Zero;

                return _debt;
            }
            set => _debt = value;
        }

        [XmlElement("taxBasisMethod")]
        public TaxBasisMethod BasisMethod { get; set; }

        [XmlElement("taxBasis")]
        public decimal TaxibleGainsBasis { get; set; }

        /// <summary>
        /// Carries the exclusion flag in XML as an integer: true is written as 1 and false as 0. On
        /// read, any nonzero value becomes true.
        /// </summary>
        [XmlElement("ignore")]
        public int dummyIgnore
        {
            get { return Convert.ToInt32(IsExcludedFromSettlement); }
            set { IsExcludedFromSettlement = Convert.ToBoolean(value); }
        }

        [XmlIgnore()]
        public bool IsExcludedFromSettlement { get; set; }

        /// <summary>
        /// Reads the raw fields, so an item can be nonzero here even when FMV and Debt both report
        /// zero.
        /// </summary>
        [XmlIgnore()]
        public bool IsNonZero => _fmv != decimal.Zero || _debt != decimal.Zero;

        [XmlElement("capitalGain")]
        public bool IsAdjustedForCapitalGain { get; set; }

        [XmlElement("capitalLoss")]
        public int dummyCaptialLoss
        {
            get;
            set;
        }

        [XmlElement("capitalGainsRate")]
        public GainsRate CapitalGainsTaxRate { get; set; }

        public decimal cashFlowIncome { get; set; }
        public decimal cashFLowExpense { get; set; }


        [XmlElement("divisionMethod")]
        public DivisionMethod Method
        {
            get => method;
            set => method = value;
        }

        public PartyNumber divisionPartner
        {
            get => dPartner;
            set => dPartner = value;
        }

        public FMVMethod fmvMethod { get; set; }

        [XmlElement("category")]
        public CategoryEnum Category { get; set; }

        [XmlElement("reimbType")]
        public Reimbursment ReimbursementItem
        {
            get => reimbursementItem;
            set
            {
                reimbursementItem = value;

                // Any reimbursement forces tax on FMV and assigns everything to one party.
                // Reimb1ToC and ReimbCTo1 go to party One; the other types go to party Two.
                if (value != Reimbursment.ReimbNone)
                {
                    this.BasisMethod = TaxBasisMethod.TaxOnFairMarketValue;
                    this.Method = DivisionMethod.AllToPartner;
                    this.divisionPartner = (value == Reimbursment.Reimb1ToC ||
                                            value == Reimbursment.ReimbCTo1) ?
                                                                   PartyNumber.One :
                                                                   PartyNumber.Two;
                }
            }
        }

        [XmlElement("note")]
        public string Note { get; set; }

        [XmlElement("meldetor")]
        public Meldetor MeldetorProperty { get; set; }

        public bool IsSeparateProperty { get; set; }

        public Partner[] partners { get; set; }

        public decimal Equity => this.FMV - this.Debt;

        [XmlElement("number")]
        public int Number { get; set; }


        /// <summary>
        /// Separate property yields 0 for either party. Otherwise the split is recomputed from the
        /// current Equity, which overwrites the stored shares.
        /// </summary>
        public decimal getPreTaxEquity(PartyNumber number)
        {
            if (this.SeparateProperty != SeparatePropertyItemDeclaration.Community)
                return 0;

            divide();
            return partners[(int)number].pretaxShare;
        }

        /// <summary>
        /// Fraction of equity: equity 1000 with a share of 250 gives 0.25. Zero equity returns 0
        /// instead of dividing.
        /// </summary>
        public decimal getPreTaxPct(PartyNumber number)
        {
            if (Equity == decimal.Zero)
                return decimal.Zero;

            return this.getPreTaxEquity(number) / Equity;
        }


        /// <summary>
        /// Pins this party's share and gives the remainder to the other party. Switching Method to
        /// BalanceToPartner makes later recomputations keep the pinned value. With equity 1000,
        /// setting party One to 300 gives party Two 700.
        /// </summary>
        public void setPreTaxEquity(PartyNumber number, decimal value)
        {
            this.Method = DivisionMethod.BalanceToPartner;
            this.divisionPartner = OtherParty(number);
            this.partners[(int)number].pretaxShare = value;
            this.BalanceToPartner();
        }

        public decimal getPostTaxEquity(PartyNumber partyNumber)
        {
            return getPostTaxEquity(PropertizerModel.Instance.GetParty(partyNumber));
        }

        /// <summary>
        /// The capital gains tax is subtracted only when the adjustment flag is on, the basis
        /// method is TaxOnCustomValue and equity is nonzero.
        /// </summary>
        public decimal getPostTaxEquity(Party party)
        {
            decimal afterTax = this.getPreTaxEquity(party.Number);

            if (IsAdjustedForCapitalGain)
                if (this.BasisMethod == TaxBasisMethod.TaxOnCustomValue)
                    if (this.Equity != 0)
                        afterTax = afterTax - this.CapitalGainsTaxes(party);
            return afterTax;
        }

        /// <summary>
        /// The gain share is (FMV - basis) × the party's pretax fraction; federal tax is gain × the
        /// party's rate; state tax is (gain - federal) × the state rate. With FMV 100000, basis
        /// 60000 and fraction 0.5, gain is 20000. At 0.15 federal is 3000, and at 0.05 state is
        /// 850, for 3850 in all.
        /// </summary>
        private decimal CapitalGainsTaxes(Party party) => this.FederalTaxes(party) + this.StateTaxes(party);
        private decimal FederalTaxes(Party party) => this.TaxibleGainOrLoss(party) * party.GetCapitalGainsRate(CapitalGainsTaxRate);
        private decimal StateTaxes(Party party) => (this.TaxibleGainOrLoss(party) - this.FederalTaxes(party)) * (party.stateIncomeTaxRate);
        private decimal TaxibleGainOrLoss(Party party) => (this.FMV - this.TaxibleGainsBasis) * this.getPreTaxPct(party.Number);

        internal void ToggleBasisMethod() => BasisMethod = BasisMethod == TaxBasisMethod.TaxOnCustomValue ?
                                          TaxBasisMethod.TaxOnFairMarketValue :
                                          TaxBasisMethod.TaxOnCustomValue;

        /// <summary>
        /// divisionPartner receives Equity minus the other party's stored share. That other share
        /// is left unchanged.
        /// </summary>
        private void BalanceToPartner() => partners[(int)this.divisionPartner].pretaxShare = Equity - partners[(int)OtherParty(this.divisionPartner)].pretaxShare;
        /// <summary>
        /// The named partner gets all equity and the other party gets zero.
        /// </summary>
        private void AllToParty()
        {
            partners[(int)this.divisionPartner].pretaxShare = Equity;
            partners[(int)OtherParty(this.divisionPartner)].pretaxShare = default(decimal);
        }

        /// <summary>
        /// Party 0's fraction of the previously stored total. When both shares are zero, decimal
        /// division throws DivideByZeroException.
        /// </summary>
        private decimal getRatio() => partners[0].pretaxShare / (partners[0].pretaxShare + partners[1].pretaxShare);

        /// <summary>
        /// Truncates Equity to an int, halves it, then adds the remainder Equity % 2 to party 0.
        /// For 1001.50, each side gets 500 and party 0 gains 1.50, giving 501.50 and 500.
        /// </summary>
        private void DivideEqually()
        {
            partners[0].pretaxShare = partners[1].pretaxShare = (int)Equity / 2;
            partners[0].pretaxShare += Equity % 2;
        }

        /// <summary>
        /// Reapplies the ratio of the last stored shares to the current Equity, then gives party
        /// Two the rest; divisionPartner stays set to Two afterward. If both stored shares were
        /// zero, both become -1.
        /// </summary>
        private void AssignUsingConstantRatio()
        {
            try
            {
                partners[0].pretaxShare = Equity * getRatio();

                divisionPartner = PartyNumber.Two;

                BalanceToPartner();

            }
            catch (DivideByZeroException)
            {
                partners[0].pretaxShare = partners[1].pretaxShare = decimal.MinusOne;
            }
        }


        private PartyNumber OtherParty(PartyNumber number) => number == PartyNumber.One ? PartyNumber.Two : PartyNumber.One;
        private void divide() => divisionMap[this.Method]();

        /// <summary>
        /// Deep copy through a binary serialization round trip, so every field type must be
        /// serializable. The copy keeps the same Number.
        /// </summary>
        public PropertyItem Clone()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                var formatter = new BinaryFormatter(null,
                            new StreamingContext(StreamingContextStates.Clone));
                formatter.Serialize(stream, this);
                stream.Seek(0, SeekOrigin.Begin);
                return (PropertyItem)formatter.Deserialize(stream);
            }
        }

        [XmlIgnore]
        public bool IsMeldetorItem => this.fmvMethod == FMVMethod.FMVMeldetorWS;

        public bool isLiability => this.Liabilities.Contains(this.Category);

        /// <summary>
        /// Resolves the role to a party number through the model's Petitioner and Respondent.
        /// </summary>
        internal decimal getPreTaxEquity(PartyRole partyRole)
        {
            PartyNumber partyNumber =
                partyRole == PartyRole.petitioner ?
                                    PropertizerModel.Instance.Petitioner.Number :
                                    PropertizerModel.Instance.Respondent.Number;

            return this.getPreTaxEquity(partyNumber);
        }

        public override string ToString() => string.Format("{0} {1} {2} {3}", this.Number.ToString(), this.Name, this.Category.ToString(), this.FMV.ToString());

        [XmlIgnore]
        public bool IsAsset => !IsDebt;

        /// <summary>
        /// True whenever FMV reports zero, which includes community-to-party reimbursements and
        /// Meldetor items with zero marital equity. IsAsset is its negation.
        /// </summary>
        public bool IsDebt
        {
            get
            {
                return FMV == decimal.Zero;
            }
        }

        public bool IsUncategorized
        {
            get { return this.Category == CategoryEnum.NO_CATEGORY;   }
        }

        /// <summary>
        /// Percent view uses "p0", where 0.25 shows as 25%. Otherwise "n0" shows a rounded, grouped
        /// number: 1234.6 becomes 1,235 in an en-US culture.
        /// </summary>
        public string GetPretaxString(PartyNumber partner)
        {
            if (!PropertizerModel.Instance.InPercentView)
                return getPreTaxEquity(partner).ToString(commaFormat);

            return getPreTaxPct(partner).ToString(percentFormat);

        }

        public bool IsCommunityProperty
        {
            get { return this.SeparateProperty == SeparatePropertyItemDeclaration.Community; }
        }

        /// <summary>
        /// Counts toward totals only when the item is community property and not excluded from
        /// settlement.
        /// </summary>
        public bool IncludeInTotal
        {
            get
            {
                return this.IsCommunityProperty && !IsExcludedFromSettlement;
            }
        }
    }
}
