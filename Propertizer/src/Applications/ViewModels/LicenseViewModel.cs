/*
 * Drives the license dialog. The user types a key and the enter command checks it locally. It then
 * either registers the key through RegistrationUI or stores it as the app's license, and closes
 * the window with a true result; a failed check shows the invalid-key message instead. The agree
 * command closes the dialog while the evaluation hasn't expired, and the attorney fields show the
 * licensed attorney's details. Commands that touch the dialog need the constructor that takes a
 * Window.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Waf.Applications;
using west.licensing;

namespace Propertizer.Applications.ViewModels
{
    public class LicenseViewModel : ViewModelBase
    {
        Window dialog;        

        bool invalidKey = false;
        string keyCode;

        DelegateCommand agreeCommand;
        DelegateCommand enterKeyCode;
        DelegateCommand cancelCommand;

        AttorneyViewModel licensedAttorney = new AttorneyViewModel();

        public LicenseViewModel()
        {
            // Changes on the attorney are forwarded under their own names, so bindings on this
            // view model refresh too.
            licensedAttorney.TheAttorney = Controllers.PropertizerApp.Global.LicensedAttorney;
            licensedAttorney.PropertyChanged += (sender, e) => { OnPropertyChanged(e.PropertyName); };
        }

        public LicenseViewModel(Window w) : this()
        {
            dialog = w;
            // Binds the window to this view model. The commands that close the window rely on this
            // field, which the parameterless constructor leaves unset.
            dialog.DataContext = this;

        }

        public string Name
        {
            get { return licensedAttorney.TheAttorney.FullName; }
            set
            {
                licensedAttorney.Firstname = value;
                OnPropertyChanged("Name");
            }
        }

        public string Agency
        {
            get { return licensedAttorney.TheAttorney.Agency; }
            set
            {
                licensedAttorney.TheAttorney.Agency = value;
                OnPropertyChanged("Agency");
            }
        }

        public AddressViewModel Address
        {
            get { return licensedAttorney.Address; }
        }

        public bool InvalidKeyMessageVisible
        {
            get { return invalidKey; }
            private set
            {
                invalidKey = value;
                OnPropertyChanged("InvalidKeyMessageVisible");
            }
        }

        public string KeyCode
        {
            get { return keyCode; }
            set
            {
                keyCode = value;
                OnPropertyChanged("KeyCode");
            }
        }

        public DelegateCommand EnterKeyCode
        {
            get
            {
                // Built once and cached, so the RaiseCanExecuteChanged call in OnPropertyChanged
                // reaches the same instance the button is bound to. ValidateInput keeps the
                // command disabled while KeyCode is empty.
                if (enterKeyCode == null)
                {
                    enterKeyCode = new DelegateCommand(() =>
                    {
                        // Unlock also stores the LicenseData that UnlockProduct reads afterward,
                        // so it must run first.
                        if (Unlock(KeyCode))
                        {
                            // With this flag on, registration finishes asynchronously and
                            // UnlockProduct closes the dialog itself, after this handler has
                            // returned.
                            if (Controllers.PropertizerApp.UseCiamAuthentication)
                            {
                                UnlockProduct(keyCode);
                            }
                            else
                            {
                                // The dialog closes with a true result whatever TryUnlock returns.
                                TryUnlock();
                                dialog.DialogResult = true;
                                dialog.Close();
                            }
                        }
                        else
                            InvalidKeyMessageVisible = true;
                    }, ValidateInput);
                }
                return enterKeyCode;
            }
        }

        private async void UnlockProduct(string keycode)
        {
            RegistrationUI.RegisterProduct registerProduct = new RegistrationUI.RegisterProduct(KeyCode, string.Empty, Product_Type.propertizer, Controllers.PropertizerApp.Global.LicenseData);
            // Dashes are removed only for the id lookup, e.g. "AB-CD" becomes "ABCD"; the
            // registration object above received KeyCode unchanged.
            keycode = keycode.Replace("-", string.Empty);
            RegistrationUI.Models.LicenseModel licenseModel = new RegistrationUI.Models.LicenseModel(licData.GetWestIdFromKey(keycode).ToString(), "");
            bool response = await registerProduct.Register(licenseModel);
            isunlocked = response;
            // A true response closes the dialog as accepted; false leaves it open with the
            // invalid-key message showing.
            if (isunlocked)
            {
                dialog.DialogResult = true;
                dialog.Close();
            }
            else
            {
                InvalidKeyMessageVisible = true;
            }

        }
        bool HasNotExpired()
        {
            return !Controllers.PropertizerApp.Global.Expired;
        }

        public DelegateCommand AgreeCommand
        {
            get
            {
                if (agreeCommand == null)
                {
                    // Enabled only while HasNotExpired holds, that is while the global Expired
                    // flag is false.
                    agreeCommand = new DelegateCommand(() =>
                    {
                        dialog.DialogResult = true;
                        dialog.Close();
                    }, HasNotExpired);
                }
                return agreeCommand;
            }
        }

        LicenseData licData;
        bool isunlocked = false;
        public DelegateCommand CancelCommand
        {
            get
            {
                if (cancelCommand == null)
                {
                    cancelCommand = new DelegateCommand(() =>
                    {
                        dialog.DialogResult = false;
                        dialog.Close();
                    });
                }
                return cancelCommand;
            }
        }

       

        public bool Unlock(string KeyCode)
        {
            // Each call replaces licData, so UnlockProduct works from the key checked most
            // recently.
            licData = new LicenseData { Key = KeyCode };
            
            return licData.isValid(Product_Type.propertizer);
        }


        public bool TryUnlock()
        {
            // When the global license accepts the key, personalization is loaded and the license
            // data saved, in that order, before true is returned.
            if (Controllers.PropertizerApp.Global.ValidateAndSetLicense(KeyCode))
            {
                
                Controllers.PropertizerApp.Global.GetPersonalization();
                Controllers.PropertizerApp.Global.SaveLicenseData();
                Console.WriteLine("Personal 1: " + Controllers.PropertizerApp.Global.LicenseManager.Personal1);
                return true;
            }            
            return false;
        }

        public bool ValidateInput()
        {
            return !string.IsNullOrEmpty(KeyCode);
        }

        internal override void OnPropertyChanged(string propertyName)
        {
            // A new key must refresh the enter command's enabled state; every other name is passed
            // on unchanged.
            if (propertyName == "KeyCode")
            {
                EnterKeyCode.RaiseCanExecuteChanged();
            }

            base.OnPropertyChanged(propertyName);
        }

        public string DaysLeftToRegisterMessage
        {
            get
            {
                // EvalEnabled turns false once DaysTilEvalExpiration reaches 0 or below. Otherwise
                // a value of 3 gives "You have 3 days(s) left to evaluate."
                if (!EvalEnabled)
                    return "Your evaluation has expired.";

                return string.Format("You have {0} days(s) left to evaluate.", Controllers.PropertizerApp.Global.DaysTilEvalExpiration);
            }
        }

        public bool EvalEnabled
        {
            get { return Controllers.PropertizerApp.Global.DaysTilEvalExpiration > 0; }
        }
    }
}
