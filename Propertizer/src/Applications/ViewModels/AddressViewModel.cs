/*
 * Wraps a StreetAddress for data binding. Each property reads and writes one field of the wrapped
 * object in place and raises a change notice under its own name, so edits land in whichever domain
 * object owns that address.
 */
using Propertizer.Domain;

namespace Propertizer.Applications.ViewModels
{
    public class AddressViewModel : ViewModelBase
    {
        StreetAddress address = new StreetAddress();

        public AddressViewModel(StreetAddress address)
        {
            // The argument replaces the default instance and is kept by reference. Every getter
            // dereferences it, so it must not be null.
            this.address = address;
        }

        public string Street
        {
            get { return address.street1; }
            set
            {
                address.street1 = value;
                OnPropertyChanged("Street");
            }
        }

        public string Street2
        {
            get { return address.street2; }
            set
            {
                address.street2 = value;
                OnPropertyChanged("Street2");
            }
        }

        public string City
        {
            get { return address.city; }
            set
            {
                address.city = value;
                OnPropertyChanged("City");
            }
        }

        public string State
        {
            get { return address.state; }
            set
            {
                address.state = value;
                OnPropertyChanged("State");
            }
        }

        public string Zip
        {
            get { return address.zip; }
            set
            {
                address.zip = value;
                OnPropertyChanged("Zip");
            }
        }

        public string[] USStateAbbrevs
        {
            // Returns PropertyCase's static array itself, so every address view shares the same
            // list.
            get { return PropertyCase.USStateAbbrevs; }
        }
    }    
}
