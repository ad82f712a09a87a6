/*
 * Collects a four-character activation code typed into any window, one character per Code_n slot,
 * and exposes the joined result as ActivationCode. The constructor registers class-wide text-input
 * and key-up handlers for every Window. Text input fills the first empty slot with an upper-cased
 * letter or digit. Space clears all slots, and Backspace empties the last filled one. Each slot
 * setter also raises a change for ActivationCode, because that property is computed and has no
 * setter of its own.
 */
using System;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Input;
using EvraDor.Synchronizator.Classes;
using OS_LandaTor_Dalteto.ViewModels;

namespace EvraDor.ViewModels
{
    public class CodeViewModel : VM_base
    {
        RelayCommand _Activate;

        public void __Activate()
        {

        }

        /// <summary>
        /// Slots start as empty strings rather than null, so the Length checks in the handlers work
        /// from the first keystroke.
        /// </summary>
        private string _Code_1 = "";
        public string Code_1
        {
            get => _Code_1;
            set
            {
                if (string.Equals(_Code_1, value))
                {
                    return;
                }
                _Code_1 = value;
                // ActivationCode is derived from the slots, so it must be announced here or bound
                // views keep showing the old joined text.
                OnPropertyChanged("ActivationCode");
                OnPropertyChanged();
            }
        }

        private string __AppId;
        private string _AppId
        {
            get => __AppId;
            set
            {
                if (string.Equals(__AppId, value))
                {
                    return;
                }
                __AppId = value;
                OnPropertyChanged();
            }
        }

        private string _Code_2 = "";
        public string Code_2
        {
            get => _Code_2;
            set
            {
                if (string.Equals(_Code_2, value))
                {
                    return;
                }
                _Code_2 = value;
                OnPropertyChanged("ActivationCode");
                OnPropertyChanged();
            }
        }

        private string _Code_3 = "";
        public string Code_3
        {
            get => _Code_3;
            set
            {
                if (string.Equals(_Code_3, value))
                {
                    return;
                }
                _Code_3 = value;
                OnPropertyChanged("ActivationCode");
                OnPropertyChanged();
            }
        }

        private string _Code_4 = "";
        public string Code_4
        {
            get => _Code_4;
            set
            {
                if (string.Equals(_Code_4, value))
                {
                    return;
                }
                _Code_4 = value;
                OnPropertyChanged("ActivationCode");
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Joins the slots in order. For example, slots "A", "7", "", "" give "A7". Empty slots add
        /// nothing, so the length equals the number of characters entered so far.
        /// </summary>
        public string ActivationCode
        {
            get
            {
                return Code_1 + Code_2 + Code_3 + Code_4;
            }
        }

        private string _Message;
        public string Message
        {
            get => _Message;
            set
            {
                if (string.Equals(_Message, value))
                {
                    return;
                }
                _Message = value;
                OnPropertyChanged();
            }
        }



        public CodeViewModel()
        {
            // Class handlers apply to every Window instance and cannot be removed in WPF. Each
            // constructed instance therefore keeps receiving input for the rest of the process.
            keyboardcapturing();
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {

        }


        private void keyboardcapturing()
        {
            // PreviewTextInput tunnels from the window down, so characters reach PreviewTextInput
            // before the focused control handles them.
            EventManager.RegisterClassHandler(typeof(Window),
                                                 UIElement.PreviewTextInputEvent,
                                                 new System.Windows.Input.TextCompositionEventHandler(PreviewTextInput));

            // KeyUp bubbles, and handledEventsToo is not passed. Keys that an inner control has
            // already marked handled never reach keyUp.
            EventManager.RegisterClassHandler(typeof(Window),
                                 UIElement.KeyUpEvent,
                                 new System.Windows.Input.KeyEventHandler(keyUp));

        }

        private void keyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Any key other than Space or Backspace is ignored here. Backspace works from Code_4
            // back to Code_1. For example, "A", "B", "C", "" becomes "A", "B", "", "", which gives
            // "AB".
            if (e.Key == Key.Space)
            {
                Code_1 = "";
                Code_2 = "";
                Code_3 = "";
                Code_4 = "";
            }
            else if (e.Key == Key.Back)
            {
                //pokud stisknu back tak ubral o jeden znak nebo nastavim na prazdno posledni
                //napsany znak
                if (Code_4.Length > 0)
                {
                    Code_4 = "";
                }
                else if (Code_3.Length > 0)
                {
                    Code_3 = "";
                }
                else if (Code_2.Length > 0)
                {
                    Code_2 = "";
                }
                else if (Code_1.Length > 0)
                {
                    Code_1 = "";
                }
            }
        }

        private void PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            if (e.Text.Length > 0)
            {
                // Only the first character of the composition is used, and it is upper-cased, so
                // "a" becomes "A". IndexOfAny then tests that single character against A–Z and
                // 0–9, so input such as "-" or "é" is dropped.
                var temp = e.Text.Substring(0, 1).ToUpper();
                if (temp.IndexOfAny("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789".ToCharArray()) != -1)
                {
                    // The character goes into the first empty slot. Once all four slots are full,
                    // further characters are ignored until Space or Backspace frees a slot.
                    if (Code_1.Length == 0)
                    {
                        Code_1 = temp;
                    }
                    else if (Code_2.Length == 0)
                    {
                        Code_2 = temp;
                    }
                    else if (Code_3.Length == 0)
                    {
                        Code_3 = temp;
                    }
                    else if (Code_4.Length == 0)
                    {
                        Code_4 = temp;
                    }
                }
            }
        }
    }
}
