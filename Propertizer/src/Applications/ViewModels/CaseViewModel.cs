/*
 * Backs the case data-entry dialog. It wraps a PropertizerModel, builds child view models for both
 * parties, the attorney and the case contact address, and writes case fields straight into the
 * model. Every change, from its own setters or bubbled up from a child, passes through the
 * overridden OnPropertyChanged, which turns on Apply and Cancel. The Apply command clears those
 * flags before raising its event, and the OK and Cancel commands only raise events for a listener
 * to act on.
 */
using System;
using System.Windows;

using System.Waf.Applications;
using Propertizer.Domain;

namespace Propertizer.Applications.ViewModels
{
    /// <summary>
    /// View model to expose a CaseInfo object and several party objects for data entry and edit.
    /// </summary>
    class CaseViewModel : ViewModelBase
    {
        /// <summary>
        /// Raised by the matching commands. The view model neither closes nor saves anything
        /// itself, so a subscriber must.
        /// </summary>
        public event EventHandler OKButtonClicked;
        public event EventHandler ApplyButtonClicked;
        public event EventHandler CancelButtonClicked;
        
        /// <summary>
        /// Read by ApplyEnabled; it is set true by any change and false by ApplyCommand.
        /// </summary>
        bool changesMade = false;

        bool cancelEnabled = true;

        PropertizerModel _case;
        PartyViewModel _partyOne;
        PartyViewModel _partyTwo;
        AttorneyViewModel _attorney;        
        AddressViewModel _caseAddress;

        public CaseViewModel(PropertizerModel propertizerCase)
        {
            _case = propertizerCase;            

            // Each child wraps the domain objects held by the model, so child edits change the
            // case directly.
            _partyOne = new PartyViewModel(propertizerCase.PartyOne);
            _partyTwo = new PartyViewModel(propertizerCase.PartyTwo);
            _attorney = new AttorneyViewModel(propertizerCase.attorney);
            _caseAddress = new AddressViewModel(propertizerCase.caseInfo.caseContactInfo);

            // A change in any child is re-raised here with an empty name, which WPF binding treats
            // as all properties changed. It also passes through this class's override, which
            // enables Apply and Cancel.
            _partyOne.PropertyChanged += (sender, e) => { OnPropertyChanged(string.Empty); };
            PartyTwo.PropertyChanged += (sender, e) => { OnPropertyChanged(string.Empty); };
            _attorney.PropertyChanged += (sender, e) => { OnPropertyChanged(string.Empty); };
            _caseAddress.PropertyChanged += (sender, e) => { OnPropertyChanged(string.Empty); };
        }

        public PartyViewModel PartyOne
        {
            get { return _partyOne; }
            set 
            {
                _partyOne = value;
                OnPropertyChanged(string.Empty);
            }
        }

        public PartyViewModel PartyTwo
        {
            get { return _partyTwo; }
            set
            {
                _partyTwo = value;
                OnPropertyChanged(string.Empty);
            }
        }

        public AttorneyViewModel Attorney
        {
            get { return _attorney; }
            set
            {
                _attorney = value;
                OnPropertyChanged(string.Empty);
            }
        }

        public AddressViewModel Address
        {
            get { return _caseAddress; }
            set
            {
                _caseAddress = value;
                OnPropertyChanged(string.Empty);
            }
        }

        public string CaseNumer
        {
            // Case-level values live in the model's caseInfo. Each setter raises an all-properties
            // change, which also marks the case as changed.
            get { return _case.caseInfo.caseNumber; }
            set
            {
                _case.caseInfo.caseNumber = value;
                OnPropertyChanged(string.Empty);
            }
        }

        public int SelectedCounty
        {
            get { return _case.caseInfo.countyIndexNumber; }
            set
            {
                _case.caseInfo.countyIndexNumber = value;
                OnPropertyChanged(string.Empty);
            }
        }

        public string BranchName
        {
            get { return _case.caseInfo.branchName; }
            set
            {
                _case.caseInfo.branchName = value;
                OnPropertyChanged(string.Empty);
            }
        }

        public string[] CountyChoices
        {
            get { return Propertizer.Domain.PropertizerModel.CaCountyNames; }
        }

        public bool PartyOneIsPetioner
        {
            // Only party one's role is read. The setter keeps the two parties opposite, e.g. false
            // makes party one respondent and party two petitioner.
            get { return _case.PartyOne.Role == PartyRole.petitioner; }
            set
            {
                _case.PartyOne.Role = value ? PartyRole.petitioner : PartyRole.respondent;
                _case.PartyTwo.Role = value ? PartyRole.respondent : PartyRole.petitioner;
                OnPropertyChanged(string.Empty);
            }
        }

        public bool FormsAreForPetitioner
        {
            // Any role other than petitioner reads as false, and false stores respondent.
            get { return _case.caseInfo.caseRole == PartyRole.petitioner; }
            set
            {
                if (value) _case.caseInfo.caseRole = PartyRole.petitioner;
                else _case.caseInfo.caseRole = PartyRole.respondent;                

                OnPropertyChanged(string.Empty);
            }
        }

        public bool CommunityPropertyIsChecked
        {
            get { return _case.caseInfo.propertyType == PropertyDeclaration.CommunityProperty; }
            set 
            {
                // Unchecking stores SeparateProperty, so any non-community declaration reads back
                // as unchecked.
                _case.caseInfo.propertyType = value ? PropertyDeclaration.CommunityProperty : PropertyDeclaration.SeparateProperty;
                OnPropertyChanged(string.Empty);
            }
            
        }

        public DelegateCommand OKCommand
        {
            get
            {
                // A new command is built on each read, and it raises OKButtonClicked only when a
                // handler is attached.
                return new DelegateCommand(() =>
                {
                    if (OKButtonClicked != null) OKButtonClicked(this, new EventArgs());
                });
            }
        }

        public DelegateCommand CancelCommand
        {
            get { return new DelegateCommand(() => { if (CancelButtonClicked != null) CancelButtonClicked(this, new EventArgs()); }); }
        }

        public DelegateCommand ApplyCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    // Ensuring that the Apply button is grayed after a click - the other controls will be automatically checked
                    // after the handler for the ApplyButtonClicked is called.
                    changesMade = false;
                    cancelEnabled = false;
                    // Calls the base method directly, because this class's override would set both
                    // flags back to true before the buttons refresh.
                    base.OnPropertyChanged(string.Empty);

                    // The event fires after the flags are cleared, so handlers find Apply and
                    // Cancel already disabled.
                    if (ApplyButtonClicked != null) ApplyButtonClicked(this, new EventArgs());                                       

                });
            }
        }

        public bool ApplyEnabled
        {
            get { return changesMade; }            
        }

        public bool CancelEnabled
        {
            get { return cancelEnabled; }
        }

        internal override void OnPropertyChanged(string propertyName)
        {
            // Any change, including one from a child, enables both Apply and Cancel; only
            // ApplyCommand clears them.
            changesMade = cancelEnabled = true;

            Console.WriteLine("Change Made in " + ToString());
            base.OnPropertyChanged(propertyName);
        }
    }
}
