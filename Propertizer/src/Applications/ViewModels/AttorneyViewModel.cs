/*
 * Exposes a domain Attorney for editing. Name and bar number map to the attorney's own fields,
 * while phone and fax map to its address object. The nested AddressViewModel wraps that same
 * address, so edits made through either path change one shared record. HasPopulatedFields tests
 * completeness, and SaveAttorneyAsDefault stores the attorney in application settings.
 */
using System;
using System.Windows;

namespace Propertizer.Applications.ViewModels
{
    public class AttorneyViewModel : ViewModelBase
    {
        Domain.Attorney attorney;
        AddressViewModel _address;
        bool useAsDefault;

        public AttorneyViewModel(Domain.Attorney param = null)
        {
            // A null argument gets a fresh Attorney, so there is an attorney to read the address
            // from.
            attorney = param == null ? new Domain.Attorney() : param;
            _address = new AddressViewModel(attorney.AttorneyAddress);
        }

        public Domain.Attorney TheAttorney
        {
            get { return attorney; }
            set
            {
                attorney = value;
                OnPropertyChanged("TheAttorney");
            }
        }

        public string Firstname
        {
            get
            {
                return attorney.Firstname;
            }
            set
            {
                attorney.Firstname = value;
                OnPropertyChanged("Firstname");
            }
        }

        public string Surname
        {
            get {
                return attorney.Surname;
            }
            set
            {
                attorney.Surname = value;
                OnPropertyChanged("Surname");
            }
        }

        public string StateBarNo
        {
            get { return attorney.StateBarNumber; }
            set
            {
                attorney.StateBarNumber = value;
                OnPropertyChanged("StateBarNo");
            }
        }

        public string Phone
        {
            // Phone and fax go straight to the address object, so their change notices come from
            // this view model rather than from Address.
            get { return attorney.AttorneyAddress.phone; }
            set
            {
                attorney.AttorneyAddress.phone = value;
                OnPropertyChanged("Phone");
            }
        }

        public string Fax
        {
            get { return attorney.AttorneyAddress.fax; }
            set
            {
                attorney.AttorneyAddress.fax = value;
                OnPropertyChanged("Fax");
            }
        }

        public int AttorneyForIndex
        {
            get {                
                // Party one maps to index 0. In the setter any value other than 0 means party two,
                // so writing 2 reads back as 1.
                if (AttorneyForPartyOne) return 0;
                else return 1;
            }
            set {
                if (value == 0) AttorneyForPartyOne = true;
                else AttorneyForPartyOne = false;
            }
        }

        public bool AttorneyForPartyOne
        {
            get { return attorney.AttorneyForPartyOne; }
            set
            {
                attorney.AttorneyForPartyOne = value;
                OnPropertyChanged("AttorneyForPartyOne");
            }
        }

        public AddressViewModel Address
        {
            get { return _address; }
            set { _address = value; }
        }


        public bool UseAsDefault
        {
            get { return useAsDefault; }
            set
            {
                useAsDefault = value;
                OnPropertyChanged("UseAsDefault");
            }
        }

        /// <summary>
        /// Determines if the fields have been filled with at least some description of an attorney
        /// </summary>
        public bool HasPopulatedFields()
        {            
            // All three of first name, surname and agency must be non-empty; a blank agency alone
            // gives false.
            return !string.IsNullOrEmpty(attorney.Firstname) && !string.IsNullOrEmpty(attorney.Surname) && !string.IsNullOrEmpty(attorney.Agency);
        }

        /// <summary>
        /// Unlike UseAsDefault, this flag raises no change notice when set.
        /// </summary>
        public bool SaveAsDefaultIsChecked { get; set; }

        public void SaveAttorneyAsDefault()
        {
            Console.WriteLine("Attorney Saved");
            // Stores this attorney object in application settings, then Save persists the
            // settings.
            Properties.Settings.Default.Attorney = attorney;
            Properties.Settings.Default.Save();
        }
    }
}
