/*
 * Turns relay values from the meter into display texts, and display texts and checkbox ticks back
 * into values, while keeping the On/Off buttons and cover checkboxes in step. Most state setters
 * store through the base Model and then raise a change notification. Alarm filter bits 31 and 30
 * mirror the terminal and case cover checkboxes in both directions: a new filter sets the ticks,
 * and a changed tick rewrites the filter. The On and Off button flags flip each other, so once one
 * changes they stay opposite.
 */
using Gurux.DLMS;
using Gurux.DLMS.Objects.Enums;

namespace BrareLix.Engine.Model.RelayControl
{
    public class GuiModel : Model
    {
        /// <summary>
        /// Both buttons start enabled; they become opposite the first time either flag is set to
        /// false.
        /// </summary>
        protected bool isEnabledBtnOn = true;
        protected bool isEnabledBtnOff = true;
        protected bool isEnabledComboMode = true;
        protected bool isEnabledChkTerminalCover = false;
        protected bool isCheckedTerminalCover = false;
        protected bool isEnabledChkCaseCover = false;
        protected bool isCheckedCaseCover = false;

        public override object AlarmFilter
        {
            get
            {
                return base.AlarmFilter;
            }
            set
            {
                base.AlarmFilter = value;

                // The text is read most significant digit first. Example: a 32-character string
                // starting with "10" sets bit 31 and clears bit 30, so the terminal cover is
                // ticked and the case cover is not. A string shorter than 31 characters leaves
                // both bits clear.
                if (value is GXBitString)
                {
                    var gxBitStr = value as GXBitString;
                    UInt32 intValue = Convert.ToUInt32(gxBitStr.ToString(), 2);

                    var caseValue = (intValue >> 30) & 1;
                    IsCheckedCaseCover = Convert.ToBoolean(caseValue);

                    var terminalValue = (intValue >> 31) & 1;
                    IsCheckedTerminalCover = Convert.ToBoolean(terminalValue);
                }
            }
        }

        public override object PhysicalState
        {
            get
            {
                var res = base.PhysicalState;
                var returnValue = "";

                // Only bool and string values are shown; anything else, including null, yields an
                // empty string.
                if (res is bool)
                {
                    returnValue = RelayControl.Data.AssociationOutputState[res];
                }
                if (res is string)
                {
                    returnValue = res as string;
                }

                return returnValue;
            }
            set
            {
                // Null is dropped without a notification, and the stored state stays as it was.
                if (value == null)
                {
                    return;
                }

                base.PhysicalState = value;
                try
                {
                    // A bool converts directly. A display text such as the on/off strings makes
                    // Convert.ToBoolean throw; that exception is swallowed, so the buttons keep
                    // their state, but the value is still stored and the notification still fires.
                    if (Convert.ToBoolean(value))
                    {
                        // The relay is on: disabling On also enables Off through the
                        // IsEnabledBtnOn setter.
                        IsEnabledBtnOn = false;
                    }
                    else
                    {
                        IsEnabledBtnOn = true;
                    }
                }
                catch
                {

                }

                OnPropertyChanged("PhysicalState");
            }
        }

        public override object ReleBlock
        {
            get
            {
                // Convert.ToInt32 gives 0 for null, so an unset block shows as off, and any
                // non-zero number shows as on.
                if (Convert.ToInt32(base.ReleBlock) == 0)
                {
                    return "Выключено";
                }
                else
                {
                    return "Включено";
                }
            }
            set
            {
                base.ReleBlock = value;
                OnPropertyChanged("ReleBlock");
            }
        }

        public override object ProgramState
        {
            get
            {
                var res         = base.ProgramState;
                var returnValue = "";

                if (res is ControlState)
                {
                    ControlState parsedEnum = ControlState.Disconnected;

                    try
                    {
                        // Round-trips the enum through its name. A state missing from
                        // AssociationControlState throws KeyNotFoundException, which is caught,
                        // and the getter returns an empty string.
                        Enum.TryParse(res.ToString(), out parsedEnum);
                        returnValue = RelayControl.Data.AssociationControlState[parsedEnum];
                    }
                    catch
                    {

                    }
                }
                if (res is string)
                {
                    returnValue = res as string;
                }

                return returnValue;
            }
            set
            {

                // A ControlState that is not listed in AssociationControlState throws here and is
                // not caught. Any other value type leaves programState unchanged but still goes
                // through the checks below.
                if (value is ControlState)
                {
                    programState = RelayControl.Data.AssociationControlState[value];
                }
                if (value is string)
                {
                    programState = value as string;
                }

                // "Ready for reconnection" disables On and so enables Off; "off" disables Off and
                // so enables On; "connected" or any other text leaves the buttons as they were.
                if (programState == "Готово к подключению")
                {
                    IsEnabledBtnOn = false;
                }
                else if  (programState == "Выключено")
                {
                    IsEnabledBtnOff = false;
                }

                base.ProgramState = programState;
                OnPropertyChanged("ProgramState");
            }
        }

        public override object ModeControl
        {
            get
            {
                var res = base.ModeControl;

                // A stored ControlMode that is not a key of ComboBoxRelayControlMode throws
                // KeyNotFoundException here.
                if (res != null)
                {
                    return RelayControl.Data.ComboBoxRelayControlMode[res];
                }
                
                return string.Empty;
            }
            set
            {
                // Writes the modeControl field directly, unlike the other setters. Example: "Режим
                // 3" maps to ControlMode.Mode3, and unknown text maps to None. The value must not
                // be null, because ToString is called on it.
                if (value is ControlMode)
                {
                    modeControl = value;
                }
                else if (RelayControl.Data.ComboBoxRelayControlMode.ContainsValue(value.ToString()))
                {
                    modeControl = RelayControl.Data.ComboBoxRelayControlMode.First(x => x.Value == value.ToString()).Key;
                }
                else
                {
                    modeControl = ControlMode.None;
                }

                OnPropertyChanged("ModeControl");
            }
        }

        public virtual bool IsEnabledBtnOn
        {
            get
            {
                return isEnabledBtnOn;
            }
            set
            {
                // The equality guard ends the mutual recursion. Setting On to false calls the Off
                // setter with true, which returns at once if Off is already true; otherwise it
                // sets Off and calls back here with a value that now matches.
                if (value.Equals(isEnabledBtnOn))
                {
                    return;
                }
                isEnabledBtnOn = value;
                IsEnabledBtnOff = !value;
                OnPropertyChanged("IsEnabledBtnOn");
            }
        }

        public virtual bool IsEnabledBtnOff
        {
            get
            {
                return isEnabledBtnOff;
            }
            set
            {
                if (value.Equals(isEnabledBtnOff))
                {
                    return;
                }
                isEnabledBtnOff = value;
                IsEnabledBtnOn = !value;
                OnPropertyChanged("IsEnabledBtnOff");
            }
        }
        
        public virtual bool IsEnabledChkTerminalCover
        {
            get
            {
                return isEnabledChkTerminalCover;
            }
            set
            {
                if (value.Equals(isEnabledChkTerminalCover))
                {
                    return;
                }
                isEnabledChkTerminalCover = value;
                OnPropertyChanged("IsEnabledChkTerminalCover");
            }
        }

        public virtual bool IsCheckedTerminalCover
        {
            get
            {
                return isCheckedTerminalCover;
            }
            set
            {
                if (value.Equals(isCheckedTerminalCover))
                {
                    return;
                }
                // alarmFilter must already hold a GXBitString; otherwise gxBitStr is null and the
                // next line throws.
                isCheckedTerminalCover = value;

                var gxBitStr    = alarmFilter as GXBitString;
                UInt32 intValue = Convert.ToUInt32(gxBitStr.ToString(), 2);

                if (value == true)
                {
                    // Sets bit 31, the leftmost of the 32.
                    intValue |= 0x8000_0000;
                }
                else
                {
                    // Clears only bit 31.
                    intValue &= 0x7FFFFFFF;
                }

                // Padding to 32 characters makes a shorter filter grow to 32 bits. For example,
                // "101" with the terminal tick set becomes 0x80000005, a 1 followed by 28 zeros
                // and then 101. The alarmFilter field is written directly, so the AlarmFilter
                // setter and its tick parsing do not run again.
                GXBitString convBit = new GXBitString(Convert.ToString(intValue, 2).PadLeft(32, '0'));
                alarmFilter         = convBit;

                OnPropertyChanged("IsCheckedTerminalCover");
            }
        }

        public virtual bool IsEnabledChkCaseCover
        {
            get
            {
                return isEnabledChkCaseCover;
            }
            set
            {
                if (value.Equals(isEnabledChkCaseCover))
                {
                    return;
                }
                isEnabledChkCaseCover = value;
                OnPropertyChanged("IsEnabledChkCaseCover");
            }
        }

        public virtual bool IsCheckedCaseCover
        {
            get
            {
                return isCheckedCaseCover;
            }
            set
            {
                if (value.Equals(isCheckedCaseCover))
                {
                    return;
                }
                isCheckedCaseCover = value;

                // Same precondition as the terminal checkbox: alarmFilter must hold a GXBitString.
                var gxBitStr    = alarmFilter as GXBitString;
                UInt32 intValue = Convert.ToUInt32(gxBitStr.ToString(), 2);

                if (value == true)
                {
                    // Bit 30, the same bit that the AlarmFilter setter reads for the case cover.
                    intValue |= 0x4000_0000;
                }
                else
                {
                    // The mask 0xbfff_ffff clears only bit 30 and keeps every other bit, including
                    // the terminal bit 31.
                    intValue = intValue & 0xbfff_ffff;
                }

                GXBitString convBit = new GXBitString(Convert.ToString(intValue, 2).PadLeft(32, '0'));
                alarmFilter         = convBit;

                OnPropertyChanged("IsCheckedCaseCover");
            }
        }
        public virtual bool IsEnabledComboMode
        {
            get
            {
                return isEnabledComboMode;
            }
            set
            {
                if (value.Equals(isEnabledComboMode))
                {
                    return;
                }
                isEnabledComboMode = value;
                OnPropertyChanged("IsEnabledComboMode");
            }
        }
    }
}
