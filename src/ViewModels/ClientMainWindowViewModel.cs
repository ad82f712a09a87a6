/*
 * Holds bindable state for a client window: an activation code, an activation message and an app
 * id. Each setter raises PropertyChanged only when the value actually differs. The app id is
 * filled once in the constructor from Security.pcIdHashString, so a view binding to the model sees
 * it from the start.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Windows.Input;
using EvraDor.Synchronizator.Classes;
using OS_LandaTor_Dalteto.ViewModels;

namespace EvraDor.ViewModels
{
    public class ClientMainWindowViewModel : VM_base
    {
        RelayCommand _ConnectAsClient;
        public ICommand ConnectAsClient
        {
            get => _ConnectAsClient;
        }

        public void __ConnectAsClient()
        {

        }


        RelayCommand _Activate;
        public ICommand RequestActivate
        {
            get => _Activate;
        }

        public void __Activate()
        {

        }

        private string _ActivationCode;
        public string ActivationCode
        {
            get => _ActivationCode;
            set
            {
                // string.Equals compares ordinally, so writing back the same text raises no
                // notification and bindings are not refreshed for nothing.
                if (string.Equals(_ActivationCode, value))
                {
                    return;
                }
                _ActivationCode = value;
                OnPropertyChanged();
            }
        }

        private string _ActivationMessage;
        public string ActivationMessage
        {
            get => _ActivationMessage;
            set
            {
                if (string.Equals(_ActivationMessage, value))
                {
                    return;
                }
                _ActivationMessage = value;
                OnPropertyChanged();
            }
        }

        private string _AppId;
        /// <summary>
        /// Identifier taken from Security.pcIdHashString. The setter is public, so it can still be
        /// replaced after construction.
        /// </summary>
        public string AppId
        {
            get => _AppId;
            set
            {
                if (string.Equals(_AppId, value))
                {
                    return;
                }
                _AppId = value;
                OnPropertyChanged();
            }
        }

        private List<string> _LogMessages = new List<string>();
        private object _lock = new object();

        public ClientMainWindowViewModel()
        {

            AppId = Security.pcIdHashString;

        }
    }

}
