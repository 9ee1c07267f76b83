using System;
using System.Globalization;
using System.Linq;
using System.Waf.Applications;
using Propertizer.Domain;

namespace Propertizer.Applications.ViewModels
{
    /// <summary>
    /// One row of the item list. Edits go straight into the wrapped PropertyItem; every edit raises
    /// a change with an empty name, since the shares, totals and equalizing payment follow from it.
    /// </summary>
    public class ItemViewModel : ViewModelBase
    {
        private readonly PropertyItem item;
        private DelegateCommand divideCommand;

        /// <summary>
        /// A new item, numbered next, added to the case.
        /// </summary>
        public ItemViewModel() : this(new PropertyItem(), true)
        {
        }

        /// <summary>
        /// A new item with the given number; added to the case when addToModel is true.
        /// </summary>
        public ItemViewModel(int number, bool addToModel) : this(new PropertyItem(number), addToModel)
        {
        }

        /// <summary>
        /// Wraps item; with addToModel it is added to the case unless the case already holds it.
        /// </summary>
        public ItemViewModel(PropertyItem item, bool addToModel)
        {
            this.item = item;
            if (addToModel && !PropertizerModel.Instance.items.Contains(item))
                PropertizerModel.Instance.items.Add(item);
        }

        public PropertyItem TheItem => item;

        public int Number
        {
            get => item.Number;
            set
            {
                item.Number = value;
                OnPropertyChanged(nameof(Number));
            }
        }

        public string Name
        {
            get => item.Name;
            set
            {
                item.Name = value;
                OnPropertyChanged(string.Empty);
            }
        }

        public string[] Categories => Enum.GetNames(typeof(CategoryEnum));

        /// <summary>
        /// The category's member name; a name CategoryEnum lacks leaves the category unchanged.
        /// </summary>
        public string Category
        {
            get => item.Category.ToString();
            set
            {
                if (Enum.TryParse(value, out CategoryEnum category))
                    item.Category = category;
                OnPropertyChanged(string.Empty);
            }
        }

        public string DateAcquired
        {
            get => item.DateAcquired;
            set
            {
                item.DateAcquired = value;
                OnPropertyChanged(nameof(DateAcquired));
            }
        }

        public string Note
        {
            get => item.Note;
            set
            {
                item.Note = value;
                OnPropertyChanged(nameof(Note));
            }
        }

        public decimal FMV
        {
            get => item.FMV;
            set
            {
                item.FMV = value;
                OnPropertyChanged(string.Empty);
            }
        }

        public decimal Debt
        {
            get => item.Debt;
            set
            {
                item.Debt = value;
                OnPropertyChanged(string.Empty);
            }
        }

        public decimal Equity => item.Equity;

        public bool IsExcluded
        {
            get => item.IsExcludedFromSettlement;
            set
            {
                item.IsExcludedFromSettlement = value;
                OnPropertyChanged(string.Empty);
            }
        }

        /// <summary>
        /// 0 party one's separate property, 1 party two's, 2 community.
        /// </summary>
        public int SeparatePropertyIndex
        {
            get => (int)item.SeparateProperty;
            set
            {
                item.SeparateProperty = (SeparatePropertyItemDeclaration)value;
                OnPropertyChanged(string.Empty);
            }
        }

        public string[] SeparatePropertyChoices => new[]
        {
            PropertizerModel.Instance.PartyOne.firstName + "'s separate",
            PropertizerModel.Instance.PartyTwo.firstName + "'s separate",
            "Community"
        };

        /// <summary>
        /// Position in ItemListViewModel.DivisonSchemes: 0 equal, 1 constant ratio, 2 all to party
        /// one, 3 all to party two, 4 fixed amount to party one with the balance to party two, 5 the
        /// reverse. A new method starts from the item's current shares.
        /// </summary>
        public int DivisionIndex
        {
            get
            {
                switch (item.Method)
                {
                    case DivisionMethod.ShareEqually: return 0;
                    case DivisionMethod.MaintainRatio: return 1;
                    case DivisionMethod.AllToPartner: return item.divisionPartner == PartyNumber.One ? 2 : 3;
                    default: return item.divisionPartner == PartyNumber.Two ? 4 : 5;
                }
            }
            set
            {
                if (value < 0 || value > 5) return;
                // Brings the stored shares up to date, so a ratio or fixed amount keeps the
                // current split.
                item.getPreTaxEquity(PartyNumber.One);
                DivisionMethod[] methods = { DivisionMethod.ShareEqually, DivisionMethod.MaintainRatio, DivisionMethod.AllToPartner, DivisionMethod.AllToPartner, DivisionMethod.BalanceToPartner, DivisionMethod.BalanceToPartner };
                PartyNumber[] partners = { item.divisionPartner, PartyNumber.Two, PartyNumber.One, PartyNumber.Two, PartyNumber.Two, PartyNumber.One };
                item.Method = methods[value];
                item.divisionPartner = partners[value];
                OnPropertyChanged(string.Empty);
            }
        }

        /// <summary>
        /// Sets DivisionIndex from the command parameter.
        /// </summary>
        public DelegateCommand DivideCommand =>
            divideCommand ?? (divideCommand = new DelegateCommand(p => DivisionIndex = Convert.ToInt32(p, CultureInfo.InvariantCulture)));

        public string PartyOnePreTax
        {
            get => item.GetPretaxString(PartyNumber.One);
            set => SetPreTax(PartyNumber.One, value);
        }

        public string PartyTwoPreTax
        {
            get => item.GetPretaxString(PartyNumber.Two);
            set => SetPreTax(PartyNumber.Two, value);
        }

        /// <summary>
        /// Gives the party a fixed share and the other party the balance. In percent view the text
        /// is a percentage of the equity. Text that isn't a number changes nothing.
        /// </summary>
        private void SetPreTax(PartyNumber party, string text)
        {
            if (decimal.TryParse((text ?? string.Empty).Replace("%", string.Empty), NumberStyles.Number, CultureInfo.CurrentCulture, out decimal amount))
            {
                if (PropertizerModel.Instance.InPercentView)
                    amount = amount / 100 * item.Equity;
                item.setPreTaxEquity(party, amount);
            }
            OnPropertyChanged(string.Empty);
        }

        public decimal PartyOnePostTax => Math.Round(item.getPostTaxEquity(PartyNumber.One));

        public decimal PartyTwoPostTax => Math.Round(item.getPostTaxEquity(PartyNumber.Two));

        public bool IsAdjustedForCapitalGain
        {
            get => item.IsAdjustedForCapitalGain;
            set
            {
                item.IsAdjustedForCapitalGain = value;
                OnPropertyChanged(string.Empty);
            }
        }

        /// <summary>
        /// True taxes the gain over TaxBasis; false taxes on the fair market value.
        /// </summary>
        public bool UsesCustomBasis
        {
            get => item.BasisMethod == TaxBasisMethod.TaxOnCustomValue;
            set
            {
                if (value != UsesCustomBasis)
                    item.ToggleBasisMethod();
                OnPropertyChanged(string.Empty);
            }
        }

        public decimal TaxBasis
        {
            get => item.TaxibleGainsBasis;
            set
            {
                item.TaxibleGainsBasis = value;
                OnPropertyChanged(string.Empty);
            }
        }

        public bool IsLongTermGain
        {
            get => item.CapitalGainsTaxRate == GainsRate.longTerm;
            set
            {
                item.CapitalGainsTaxRate = value ? GainsRate.longTerm : GainsRate.shortTerm;
                OnPropertyChanged(string.Empty);
            }
        }

        /// <summary>
        /// Position in Reimbursment: none, community to party one, community to party two, party
        /// one to community, party two to community.
        /// </summary>
        public int ReimbursementIndex
        {
            get => (int)item.ReimbursementItem;
            set
            {
                item.ReimbursementItem = (Reimbursment)value;
                OnPropertyChanged(string.Empty);
            }
        }

        public bool IsMeldetorItem => item.IsMeldetorItem;
    }
}
