/*
 * Presents a Party for editing. The four tax rates appear as percentage strings while the party
 * stores them as fractions. Every setter writes to the party and raises an all-properties change.
 */
using System.Waf.Applications;
using Propertizer.Domain;

namespace Propertizer.Applications.ViewModels
{
    class PartyViewModel : ViewModelBase
    {
        /// <summary>
        /// Gives two decimal places, so a stored rate of 0.2525 shows as "25.25" and 0.125 as
        /// "12.50".
        /// </summary>
        public const string TAX_PERCENT_NUMBER_FORMAT = "0.00";

        Party _party;

        public PartyViewModel(Party party)
        {
            _party = party;
        }

        public string FirstName
        {
            get { return _party.firstName; }
            set 
            {
                _party.firstName = value;
                // Calls the base method directly; the other setters reach the same method, since
                // this class doesn't override it.
                base.OnPropertyChanged(string.Empty);
            }
        }

        public string LastName
        {
            get { return _party.lastName; }
            set 
            {
                _party.lastName = value;
                OnPropertyChanged(string.Empty);
            }
        }

        public string FullName
        {
            get { return _party.FullName; }
        }       

        public string FederalIncomeTaxRate
        {
            get { return (_party.federalIncomeTaxRate * 100).ToString(TAX_PERCENT_NUMBER_FORMAT); }
            set
            {
                // Text that parses is divided by 100, e.g. "12.5" stores 0.125. Text that doesn't
                // parse leaves the stored rate as it was, yet the change is still raised, so
                // bindings re-read the old value.
                decimal tempRate = 0.0m;
                if (decimal.TryParse(value, out tempRate))
                    _party.federalIncomeTaxRate = tempRate / 100;
                
                OnPropertyChanged(string.Empty);
            }
        }

        public string StateIncomeTaxRate
        {
            get { return (_party.stateIncomeTaxRate * 100).ToString(TAX_PERCENT_NUMBER_FORMAT); }
            set
            {
                decimal tempRate = 0.0m;
                // Uses the same conversion as the federal rate, parsing with the current culture's
                // number format.
                if (decimal.TryParse(value, out tempRate)) _party.stateIncomeTaxRate = tempRate / 100;                
                OnPropertyChanged(string.Empty);
            }
        }

        public string LongTermCapitalGainsRate
        {
            get { return (_party.longTermCapitalGainsRate * 100).ToString(TAX_PERCENT_NUMBER_FORMAT); }
            set
            {
                decimal tempRate = 0.0m;
                if (decimal.TryParse(value, out tempRate)) _party.longTermCapitalGainsRate = tempRate / 100;                
                OnPropertyChanged(string.Empty);
            }
        }

        public string ShortTermCapitalGainsRate
        {
            get { return (_party.shortTermCapitalGainsRate * 100).ToString(TAX_PERCENT_NUMBER_FORMAT); }
            set
            {
                decimal tempRate = 0.0m;
                if (decimal.TryParse(value, out tempRate)) _party.shortTermCapitalGainsRate = tempRate / 100;
                OnPropertyChanged(string.Empty);
            }
        }
    }
}
