using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Propertizer.Applications.Helpers;

namespace Propertizer.Domain
{
    /// <summary>
    /// The one open case. Holds its items, parties, attorney and case information, works out the
    /// totals and equalizing payments, and opens and saves case files. Opening or starting a case
    /// replaces the data in this same instance and raises onModelChanged.
    /// </summary>
    public class PropertizerModel : INotifyPropertyChanged
    {
        public static readonly string[] CaCountyNames =
        {
            "Alameda", "Alpine", "Amador", "Butte", "Calaveras", "Colusa", "Contra Costa", "Del Norte",
            "El Dorado", "Fresno", "Glenn", "Humboldt", "Imperial", "Inyo", "Kern", "Kings", "Lake",
            "Lassen", "Los Angeles", "Madera", "Marin", "Mariposa", "Mendocino", "Merced", "Modoc",
            "Mono", "Monterey", "Napa", "Nevada", "Orange", "Placer", "Plumas", "Riverside",
            "Sacramento", "San Benito", "San Bernardino", "San Diego", "San Francisco", "San Joaquin",
            "San Luis Obispo", "San Mateo", "Santa Barbara", "Santa Clara", "Santa Cruz", "Shasta",
            "Sierra", "Siskiyou", "Solano", "Sonoma", "Stanislaus", "Sutter", "Tehama", "Trinity",
            "Tulare", "Tuolumne", "Ventura", "Yolo", "Yuba"
        };

        private static PropertizerModel instance;

        /// <summary>
        /// Raised after a case is opened or started, when every view of the items must be rebuilt.
        /// </summary>
        public static event ModelChangedHandler onModelChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        private PropertyCase theCase;
        private string savedState;
        private bool inPercentView;

        private PropertizerModel()
        {
            Load(new PropertyCase(), null);
        }

        public static PropertizerModel Instance => instance ?? (instance = new PropertizerModel());

        public PropertyCase Case => theCase;

        public List<PropertyItem> items => theCase.items;

        /// <summary>
        /// Both parties, indexed by PartyNumber.
        /// </summary>
        public Party[] partyInfo => theCase.parties;

        public Party PartyOne => partyInfo[(int)PartyNumber.One];

        public Party PartyTwo => partyInfo[(int)PartyNumber.Two];

        public bool PartyOneIsPetitioner => PartyOne.Role == PartyRole.petitioner;

        public Party Petitioner => PartyOneIsPetitioner ? PartyOne : PartyTwo;

        public Party Respondent => PartyOneIsPetitioner ? PartyTwo : PartyOne;

        public Party GetParty(PartyNumber number) => partyInfo[(int)number];

        public Attorney attorney => theCase.attorney;

        public CaseInfo caseInfo => theCase.caseInfo;

        public string County =>
            caseInfo.countyIndexNumber >= 0 && caseInfo.countyIndexNumber < CaCountyNames.Length
                ? CaCountyNames[caseInfo.countyIndexNumber]
                : string.Empty;

        public string OtherParty => caseInfo.otherPartyName ?? string.Empty;

        /// <summary>
        /// Name of the party the attorney represents.
        /// </summary>
        public string AttorneyForText => attorney.AttorneyForPartyOne ? PartyOne.FullName : PartyTwo.FullName;

        /// <summary>
        /// Path of the open case file, or null for a case never saved.
        /// </summary>
        public string FileName { get; private set; }

        #region Totals

        /// <summary>
        /// Shares are shown as amounts, or as fractions of the total equity when true.
        /// </summary>
        public bool InPercentView
        {
            get => inPercentView;
            set
            {
                inPercentView = value;
                OnPropertyChanged(string.Empty);
            }
        }

        /// <summary>
        /// Format of the pre-tax share totals: a percentage in percent view, else whole amounts.
        /// </summary>
        public string NUMBER_PCT_FORMAT => InPercentView ? "p0" : "#,##0";

        /// <summary>
        /// Community items not excluded from the settlement.
        /// </summary>
        private IEnumerable<PropertyItem> IncludedItems => items.Where(p => p.IncludeInTotal);

        public decimal TotalJointFMV => IncludedItems.Sum(p => p.FMV);

        public decimal TotalJointDebt => IncludedItems.Sum(p => p.Debt);

        public decimal TotalJointEquity => IncludedItems.Sum(p => p.Equity);

        /// <summary>
        /// Tax basis of the items taxed on a custom basis.
        /// </summary>
        public decimal TotalTaxBasis => IncludedItems
            .Where(p => p.IsAdjustedForCapitalGain && p.BasisMethod == TaxBasisMethod.TaxOnCustomValue)
            .Sum(p => p.TaxibleGainsBasis);

        private decimal PreTaxTotal(PartyNumber number) => IncludedItems.Sum(p => p.getPreTaxEquity(number));

        private decimal PostTaxTotal(PartyNumber number) => IncludedItems.Sum(p => p.getPostTaxEquity(GetParty(number)));

        private decimal ShareOfEquity(decimal amount) => TotalJointEquity == 0 ? 0 : amount / TotalJointEquity;

        public decimal TotalPartyOnePreTax => InPercentView ? ShareOfEquity(PreTaxTotal(PartyNumber.One)) : PreTaxTotal(PartyNumber.One);

        public decimal TotalPartyTwoPreTax => InPercentView ? ShareOfEquity(PreTaxTotal(PartyNumber.Two)) : PreTaxTotal(PartyNumber.Two);

        public decimal TotalPartyOnePostTax => PostTaxTotal(PartyNumber.One);

        public decimal TotalPartyTwoPostTax => PostTaxTotal(PartyNumber.Two);

        /// <summary>
        /// Half the difference of the parties' pre-tax shares. Positive: party one pays party two;
        /// negative: party two pays party one. For example, shares of 300,000 and 100,000 give
        /// 100,000 from party one to party two.
        /// </summary>
        public decimal EqualizingPayment => (PreTaxTotal(PartyNumber.One) - PreTaxTotal(PartyNumber.Two)) / 2;

        /// <summary>
        /// The same as EqualizingPayment on the shares left after capital gains taxes.
        /// </summary>
        public decimal PostTaxEqualizingPayment => (PostTaxTotal(PartyNumber.One) - PostTaxTotal(PartyNumber.Two)) / 2;

        /// <summary>
        /// Moves the item's split so the equalizing payment comes as near zero as the item allows:
        /// party one gets a fixed amount and party two the balance. Party one's share stays between
        /// zero and the item's equity. Items left out of the totals are not changed.
        /// </summary>
        public void MinimizePayment(PropertyItem item)
        {
            if (item == null || !item.IncludeInTotal) return;
            decimal share = item.getPreTaxEquity(PartyNumber.One) - EqualizingPayment;
            decimal low = Math.Min(decimal.Zero, item.Equity);
            decimal high = Math.Max(decimal.Zero, item.Equity);
            item.setPreTaxEquity(PartyNumber.One, Math.Min(high, Math.Max(low, share)));
            OnPropertyChanged(string.Empty);
        }
        #endregion

        #region Files

        /// <summary>
        /// Starts an empty case; the attorney is a copy of defaultAttorney when one is given.
        /// </summary>
        public void New(Attorney defaultAttorney = null)
        {
            var newCase = new PropertyCase();
            if (defaultAttorney != null)
                newCase.attorney = Copy(defaultAttorney);
            Load(newCase, null);
        }

        /// <summary>
        /// Reads a case file. A missing file or invalid XML throws, and the open case stays.
        /// </summary>
        public void Open(string fileName)
        {
            Load(new PropertizerFile().Open(fileName), fileName);
        }

        /// <summary>
        /// Writes the case to fileName, which becomes the case's file.
        /// </summary>
        public void Save(string fileName)
        {
            Divide();
            new PropertizerFile(theCase).SaveAs(fileName);
            FileName = fileName;
            savedState = State();
            OnPropertyChanged(nameof(FileName));
        }

        /// <summary>
        /// True when the case differs from what was last opened, started or saved.
        /// </summary>
        public bool HasChanges => State() != savedState;

        private void Load(PropertyCase propertyCase, string fileName)
        {
            theCase = propertyCase;
            if (theCase.parties == null || theCase.parties.Length != 2)
                theCase.parties = new[] { new Party(PartyNumber.One), new Party(PartyNumber.Two) };
            theCase.parties[0].Number = PartyNumber.One;
            theCase.parties[1].Number = PartyNumber.Two;
            theCase.attorney = theCase.attorney ?? new Attorney();
            theCase.caseInfo = theCase.caseInfo ?? new CaseInfo();

            // Reading the items took numbers from the shared counter; new items continue after the
            // highest number in the case.
            PropertyItem.ID = items.Count == 0 ? 1 : items.Max(p => p.Number) + 1;

            FileName = fileName;
            savedState = State();
            OnPropertyChanged(string.Empty);
            onModelChanged?.Invoke();
        }

        /// <summary>
        /// Works out every item's shares, as a display of the items would.
        /// </summary>
        private void Divide()
        {
            foreach (var item in items)
                item.getPreTaxEquity(PartyNumber.One);
        }

        private static readonly XmlSerializer stateSerializer = StateSerializer();

        private static XmlSerializer StateSerializer()
        {
            // Shares are compared rounded to cents below, since rescaling by a ratio changes the
            // last digits of a decimal.
            var overrides = new XmlAttributeOverrides();
            overrides.Add(typeof(PropertyItem), nameof(PropertyItem.partners), new XmlAttributes { XmlIgnore = true });
            return new XmlSerializer(typeof(PropertyCase), overrides);
        }

        private string State()
        {
            Divide();
            using (var writer = new StringWriter())
            {
                stateSerializer.Serialize(writer, theCase);
                foreach (var item in items)
                    writer.Write(string.Join(";", item.partners.Select(p => Math.Round(p.pretaxShare, 2))));
                return writer.ToString();
            }
        }

        private static Attorney Copy(Attorney attorney)
        {
            var serializer = new XmlSerializer(typeof(Attorney));
            using (var stream = new MemoryStream())
            {
                serializer.Serialize(stream, attorney);
                stream.Position = 0;
                return (Attorney)serializer.Deserialize(stream);
            }
        }
        #endregion

        internal void OnPropertyChanged(string propertyName) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
