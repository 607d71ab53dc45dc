/*
 * Converts GSM/GPRS settings between the display form and the form passed on to the meter model.
 * Data.ComboBoxGsmMode maps each of the two auto-connect modes to its display text and is read in
 * both directions, here and by the meter model. The GUI model shows Mode as that text while
 * storing the enum, and splits DestinationAutoConnect, given as four strings or four UTF-8 byte
 * arrays, into four address properties. Each address setter maps "*" to an empty string and, when
 * the inherited destinationAutoConnect member is set, writes the raw text back into its array.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Gurux.DLMS.Objects.Enums;

namespace BrareLix.Engine.Model.GsmGprs
{
    /// <summary>
    /// Keys are boxed AutoConnectMode values, so a lookup by a boxed enum matches through Equals,
    /// while reverse lookups scan the values by text.
    /// </summary>
    public static class Data
    {
        // NOTE: данный словарь используется и в интерфейсе потому сделан public и для конвертации типа
        public static Dictionary<object, string> ComboBoxGsmMode = new()
        {
            { AutoConnectMode.ConnectOnDemand, "Сервер" },
            { AutoConnectMode.PermanentlyConnect, "Клиент" }
        };
    }

    public class GuiModel : Model
    {
        public override object Mode
        {
            get
            {
                // A null mode falls to the empty string; a mode missing from the dictionary is
                // returned as it is, so it reaches the meter model unchanged.
                return base.Mode switch
                {
                    object currentMode => Data.ComboBoxGsmMode.TryGetValue(currentMode, out string modeText) ? modeText : currentMode,
                    _ => string.Empty
                };
            }

            set
            {
                // Any non-enum value is treated as display text: the text paired with
                // PermanentlyConnect stores PermanentlyConnect.
                if (value is not AutoConnectMode)
                {
                    bool foundMode = false;
                    // NOTE: если зашли значит значение действительно в словаре существует
                    // а иначе дэфолтное значение выставляется
                    foreach (KeyValuePair<object, string> i in Data.ComboBoxGsmMode)
                    {
                        if (value.Equals(i.Value))
                        {
                            // Writes the inherited mode field rather than base.Mode, so the base
                            // Mode setter is not run.
                            mode = i.Key;
                            foundMode = true;
                            break;
                        }
                    }

                    if (!foundMode)
                    {
                        // Text found in no entry, such as the empty string the getter returns for
                        // a null mode, falls back to ConnectOnDemand.
                        mode = AutoConnectMode.ConnectOnDemand;
                    }
                }
                else
                {
                    // An enum value is stored even when it has no dictionary entry; the getter
                    // then returns the enum itself instead of text.
                    mode = value;
                }

                OnPropertyChanged(nameof(Mode));
            }
        }

        public override object DestinationAutoConnect
        {
            // Returns null when the base holds anything other than a string array, because of the
            // as cast.
            get => base.DestinationAutoConnect as string[];
            set
            {
                // Four slots, one per address, matching the four address properties assigned below
                // in the same order.
                string[] destinationAutoConnect = new string[4];
                if (value is string[])
                {
                    destinationAutoConnect = value as string[];
                }
                else if (value is byte[][])
                {
                    // Requires at least four byte arrays; each is decoded as UTF-8, and any beyond
                    // the fourth are ignored.
                    var temp = value as byte[][];
                    destinationAutoConnect[0] = Encoding.UTF8.GetString(temp[0]);
                    destinationAutoConnect[1] = Encoding.UTF8.GetString(temp[1]);
                    destinationAutoConnect[2] = Encoding.UTF8.GetString(temp[2]);
                    destinationAutoConnect[3] = Encoding.UTF8.GetString(temp[3]);
                }
                else
                {
                    // Null or any other type leaves every address and the base value unchanged.
                    return;
                }

                if (destinationAutoConnect is not null)
                {
                    // Each address setter below also raises its own change notification, so all
                    // four address fields update.
                    base.DestinationAutoConnect = destinationAutoConnect;
                    MainClientAddress = destinationAutoConnect[0];
                    ReserveClientAddress = destinationAutoConnect[1];
                    MainAutoConnectAddress = destinationAutoConnect[2];
                    ReserveAutoConnectAddress = destinationAutoConnect[3];
                }
            }
        }

        // NOTE: специально сделал свойства немного отличными
        // т.к для интерфейса нужно удобное представление если адрес не указан
        // а для значений передающихся в счётчик нужно соотвествие типа из api
        protected object mainClientAddress;
        /// <summary>
        /// The getter shows a stored value whose text is "*" as empty; the setter already stores
        /// the string "*" as empty, so the check catches only non-string values whose ToString
        /// gives "*".
        /// </summary>
        public object MainClientAddress
        {
            get => mainClientAddress switch
            {
                { } value when value.ToString() == "*" => string.Empty,
                _ => mainClientAddress
            };

            set
            {
                // NOTE: для api должен быть пустой string
                if (value is string valueString && valueString.Equals("*"))
                {
                    mainClientAddress = string.Empty;
                }
                else
                {
                    mainClientAddress = value;
                }

                // NOTE: дублирование свойства для Api
                if (destinationAutoConnect is not null)
                {
                    // Writes value.ToString() unmapped, so setting "*" leaves "*" in the array
                    // while the property reads back as empty.
                    string[] temp = destinationAutoConnect as string[];
                    temp[0] = value.ToString();
                }

                OnPropertyChanged(nameof(MainClientAddress));
            }
        }

        #region Свойства
        protected object reserveClientAddress;
        public object ReserveClientAddress
        {
            get => reserveClientAddress switch
            {
                { } value when value.ToString() == "*" => string.Empty,
                _ => reserveClientAddress
            };

            set
            {
                // NOTE: для api должен быть пустой string
                if (value is string valueString && valueString.Equals("*"))
                {
                    reserveClientAddress = string.Empty;
                }
                else
                {
                    reserveClientAddress = value;
                }

                // NOTE: дублирование свойства для Api
                if (destinationAutoConnect is not null)
                {
                    string[] temp = destinationAutoConnect as string[];
                    temp[1] = value.ToString();
                }

                OnPropertyChanged(nameof(ReserveClientAddress));
            }
        }

        protected object mainAutoConnectAddress;
        public object MainAutoConnectAddress
        {
            get => mainAutoConnectAddress switch
            {
                { } value when value.ToString() == "*" => string.Empty,
                _ => mainAutoConnectAddress
            };

            set
            {
                // NOTE: для api должен быть пустой string
                if (value is string valueString && valueString.Equals("*"))
                {
                    mainAutoConnectAddress = string.Empty;
                }
                else
                {
                    mainAutoConnectAddress = value;
                }

                // NOTE: дублирование свойства для Api
                if (destinationAutoConnect is not null)
                {
                    string[] temp = destinationAutoConnect as string[];
                    temp[2] = value.ToString();
                    // Only this address setter reassigns the array to base.DestinationAutoConnect;
                    // the other three change the slot in place.
                    base.DestinationAutoConnect = temp;
                }

                OnPropertyChanged(nameof(MainAutoConnectAddress));
            }
        }

        protected object reserveAutoConnectAddress;
        public object ReserveAutoConnectAddress
        {
            get => reserveAutoConnectAddress switch
            {
                { } value when value.ToString() == "*" => string.Empty,
                _ => reserveAutoConnectAddress
            };

            set
            {
                // NOTE: для api должен быть пустой string
                if (value is string valueString && valueString.Equals("*"))
                {
                    reserveAutoConnectAddress = string.Empty;
                }
                else
                {
                    reserveAutoConnectAddress = value;
                }

                // NOTE: дублирование свойства для Api
                if (destinationAutoConnect is not null)
                {
                    string[] temp = destinationAutoConnect as string[];
                    temp[3] = value.ToString();
                }

                OnPropertyChanged(nameof(ReserveAutoConnectAddress));
            }
        }
        #endregion

        private int MultiplierSignal = 1000;
    }
}
