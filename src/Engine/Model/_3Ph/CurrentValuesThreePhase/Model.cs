/*
 * Holds one snapshot of three-phase measurement readings as bindable properties and raises
 * PropertyChanged when a setter replaces a stored value. Each reading has a pair of object fields.
 * The value setter converts its input to double and stores it as text rounded to at most three
 * decimals. The scaler setter mostly keeps only element 0 of a GXStructure, but the two total
 * power factor scalers store whatever they are given. Nothing here applies a scaler to its value,
 * so a consumer must combine them, and setters can run in any order.
 */
using Gurux.DLMS;
using Gurux.DLMS.Enums;
using Gurux.DLMS.Objects;
using Gurux.DLMS.Secure;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BrareLix.Engine.Model._3Ph.CurrentValuesThreePhase
{
    /// <summary>
    /// Implements INotifyPropertyChanged so a bound UI refreshes after a setter stores a new value.
    /// All properties are virtual and typed object, so a derived class can override any accessor,
    /// and bindings receive strings rather than numbers for readings. The fields are protected, so
    /// a subclass that writes them directly bypasses the rounding and raises no notification unless
    /// it calls OnPropertyChanged itself.
    /// </summary>
    public class Model : INotifyPropertyChanged
    {
        /// <summary>
        /// Поле для события PropertyChanged
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        // приватные поля
        protected object _activeEnergy;
        /// <summary>
        /// Value fields hold null until their setter first succeeds, and from then on a string made
        /// by the "0.###" format. Most scaler fields hold null or the object found at index 0 of an
        /// assigned GXStructure. Example: after ActiveEnergy = 1500.25 the value field holds the
        /// string "1500.25", not a double.
        /// </summary>
        protected object _activeEnergyScaler;

        protected object _reactiveEnergy;
        protected object _reactiveEnergyScaler;

        protected object _apparentPowerSum;
        protected object _apparentPowerSumScaler;

        protected object _voltageUa;
        protected object _voltageUaScaler;

        protected object _voltageUb;
        protected object _voltageUbScaler;

        protected object _voltageUc;
        protected object _voltageUcScaler;

        protected object _amperageIa;
        protected object _amperageIaScaler;

        protected object _amperageIb;
        protected object _amperageIbScaler;

        protected object _amperageIc;
        protected object _amperageIcScaler;

        protected object _phaseA_PowerFactor;
        protected object _phaseA_PowerFactorScaler;

        protected object _phaseB_PowerFactor;
        protected object _phaseB_PowerFactorScaler;

        protected object _phaseC_PowerFactor;
        protected object _phaseC_PowerFactorScaler;

        protected object _phaseA_ReactivePowerFactor;
        protected object _phaseA_ReactivePowerFactorScaler;

        protected object _phaseB_ReactivePowerFactor;
        protected object _phaseB_ReactivePowerFactorScaler;

        protected object _phaseC_ReactivePowerFactor;
        protected object _phaseC_ReactivePowerFactorScaler;

        protected object _phaseA_ActivePower;
        protected object _phaseA_ActivePowerScaler;

        protected object _phaseB_ActivePower;
        protected object _phaseB_ActivePowerScaler;

        protected object _phaseC_ActivePower;
        protected object _phaseC_ActivePowerScaler;

        protected object _phaseA_ReactivePower;
        protected object _phaseA_ReactivePowerScaler;

        protected object _phaseB_ReactivePower;
        protected object _phaseB_ReactivePowerScaler;

        protected object _phaseC_ReactivePower;
        protected object _phaseC_ReactivePowerScaler;

        protected object _phaseA_ApparentPower;
        protected object _phaseA_ApparentPowerScaler;

        protected object _phaseB_ApparentPower;
        protected object _phaseB_ApparentPowerScaler;

        protected object _phaseC_ApparentPower;
        protected object _phaseC_ApparentPowerScaler;

        /// <summary>
        /// Only the scalers of the three voltage-current angles are declared here. Their value
        /// fields sit in the block further down with an initial value of 0, which changes what
        /// those getters return before the first set.
        /// </summary>
        protected object _angleUI_PhaseAScaler;
        protected object _angleUI_PhaseBScaler;
        protected object _angleUI_PhaseCScaler;

        protected object _frequency3phase;
        protected object _frequency3phaseScaler;

        protected object _voltageUab;
        protected object _voltageUabScaler;

        protected object _voltageUbc;
        protected object _voltageUbcScaler;

        protected object _voltageUca;
        protected object _voltageUcaScaler;

        /// <summary>
        /// The Uab and Ubc angles also declare only their scaler here and take their values from
        /// the initialized block. The Uca angle on the next lines declares both fields without an
        /// initializer, so AngleUca starts as an empty string while AngleUab and AngleUbc start as
        /// "0".
        /// </summary>
        protected object _angleUabScaler;

        protected object _angleUbcScaler;

        protected object _angleUca;
        protected object _angleUcaScaler;

        /// <summary>
        /// The total power factor scalers behave unlike the rest: their properties copy the
        /// assigned object as is instead of unpacking a GXStructure. These fields can therefore
        /// hold a whole structure, a bare number or null.
        /// </summary>
        protected object _totalPowerFactor;
        protected object _totalPowerFactorScaler;

        protected object _totalReactivePowerFactor;
        protected object _totalReactivePowerFactorScaler;

        /// <summary>
        /// Обработчик PropertyChanged
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void OnPropertyChanged(string propertyName = "") => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        #region подлежащие исключению свойства
        /// <summary>
        /// These fields start as boxed int 0 instead of null, so AngleUI_PhaseA/B/C, AngleUab and
        /// AngleUbc return "0" before any reading arrives. A first assignment of 0 still stores a
        /// value and raises the event, because the setter compares the string "0" with the boxed
        /// int, and string.Equals returns false for a non-string argument. After that the field
        /// holds the string "0" and later assignments of 0 are skipped.
        /// </summary>
        protected object _angleUI_PhaseA= 0;
        protected object _angleUI_PhaseB= 0;
        protected object _angleUI_PhaseC= 0;

        /// <summary>
        /// AngleUab and AngleUbc share this starting state of 0, unlike AngleUca, whose field
        /// begins as null.
        /// </summary>
        protected object _angleUab= 0;
        protected object _angleUbc= 0;

        #endregion подлежащие исключению свойства

        /// <summary>
        /// Свойства обращения к полям
        /// </summary>
        /// 
        #region общий коэф. мощности
        public virtual object TotalPowerFactor
        {
            // Returns the stored text, or string.Empty while the field is still null, so a bound
            // control shows a blank rather than null. Reading getters built on this pattern never
            // return null.
            get
            {
                // Calling ToString on a stored string returns the same text. If a subclass wrote
                // some other object into the field, that object's own ToString result is what
                // callers get.
                if (_totalPowerFactor != null)
                    return _totalPowerFactor.ToString();
                else return string.Empty;
            }
            set
            {
                // An assignment of null is ignored and raises no event. Once a reading holds a
                // value, this setter cannot clear it back to blank.
                if (value == null)
                    return;
                // Exits early only when the input's text exactly matches the stored rounded text.
                // Example: with "0.87" stored, assigning 0.87 gives "0.87" and nothing happens.
                // Assigning 0.8701 gives "0.8701", which does not match, so the value is
                // reformatted to "0.87" and the event fires again although the displayed text is
                // unchanged.
                if (value.ToString().Equals(_totalPowerFactor))
                    return;
                _totalPowerFactor = Convert.ToDouble(value).ToString("0.###");
                // The event is raised after the field is updated, so a handler that reads
                // TotalPowerFactor already sees the new text.
                OnPropertyChanged(nameof(TotalPowerFactor));
            }
        }
        /// <summary>
        /// Unlike the GXStructure-based scalers, this getter returns the raw field, which stays
        /// null until something is assigned. A binding may therefore receive null here rather than
        /// an empty string.
        /// </summary>
        public virtual object TotalPowerFactorScaler
        {
            get
            {
                return _totalPowerFactorScaler;
            }
            set
            {
                // Stores any assigned object unchanged, including null or a complete GXStructure,
                // and raises the event on every assignment. There is no equality check, so
                // identical repeated assignments each notify.
                _totalPowerFactorScaler = value;
                OnPropertyChanged(nameof(TotalPowerFactorScaler));
            }
        }
        #endregion общий коэф. мощности

        #region общий реактивный коэф. мощности

        /// <summary>
        /// Uses the same conversion, rounding and duplicate check as TotalPowerFactor, on its own
        /// field. Setting one total never notifies for the other.
        /// </summary>
        public virtual object TotalReactivePowerFactor
        {
            get
            {
                if (_totalReactivePowerFactor != null)
                    return _totalReactivePowerFactor.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_totalReactivePowerFactor))
                    return;
                _totalReactivePowerFactor = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(TotalReactivePowerFactor));
            }
        }
        /// <summary>
        /// Mirrors TotalPowerFactorScaler: no GXStructure unpacking, no null filter, and an event
        /// on every set. These two are the only scaler getters here that can return null.
        /// </summary>
        public virtual object TotalReactivePowerFactorScaler
        {
            get
            {
                return _totalReactivePowerFactorScaler;
            }
            set
            {
                _totalReactivePowerFactorScaler = value;
                OnPropertyChanged(nameof(TotalReactivePowerFactorScaler));
            }
        }
        #endregion общий реактивный коэф. мощности


        #region активная энергия 3 ф
        /// <summary>
        /// The energy total is stored as rounded text, separate from its scaler. For example, a raw
        /// 123456 with a scaler element of -2 reads "123456" here and "-2" from ActiveEnergyScaler.
        /// The product 1234.56 exists only if a reader combines the two.
        /// </summary>
        public virtual object ActiveEnergy
        {
            get
            {
                // Still returns string.Empty if every earlier assignment was null or threw during
                // conversion, because neither case writes the field.
                if (_activeEnergy != null)
                    return _activeEnergy.ToString();
                else return string.Empty;
            }
            set
            {

                // Assigning null leaves the previous energy text in place and tells listeners
                // nothing.
                if (value == null)
                    return;
                // Compares ordinal text. An integer input such as 5000 formats as "5000" both on
                // input and in storage, so a second identical assignment is skipped without an
                // event.
                if (value.ToString().Equals(_activeEnergy))
                    return;
                // Precision beyond three decimals is lost here for good, since only the rounded
                // string is kept. For example, 12.34567 is stored as "12.346", and the fuller
                // value cannot be recovered from this object.
                _activeEnergy = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(ActiveEnergy));

            }
        }
        /// <summary>
        /// Converts the stored element to text on every read, so an element of -3 comes back as
        /// "-3", and an unset scaler as string.Empty.
        /// </summary>
        public virtual object ActiveEnergyScaler
        {
            get
            {
                if (_activeEnergyScaler != null)
                    return _activeEnergyScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                // Any value that is not a GXStructure, including a bare scaler number, is ignored
                // without error or event. Callers must pass the structure itself.
                if (value is GXStructure _tempStructure)
                {
                    // GXStructure is a List<object>. In a COSEM scaler_unit structure, element 0
                    // is the scaler, a power-of-ten exponent, and element 1 is the unit, which is
                    // dropped here. Example: a scaler of -2 with a raw 23051 corresponds to
                    // 230.51. An empty structure throws ArgumentOutOfRangeException at this index
                    // before the field is touched.
                    // The element is stored as received and is turned into text only when the
                    // getter runs.
                    _activeEnergyScaler = _tempStructure[0];
                    // No equality check comes first, so assigning a structure with the same scaler
                    // again still raises the event each time.
                    OnPropertyChanged(nameof(ActiveEnergyScaler));

                }
            }
        }
        #endregion активная энергия 3 ф

        #region реактивная энергия 3 ф
        /// <summary>
        /// Follows the ActiveEnergy pattern: convert, round to three decimals, skip exact text
        /// duplicates, notify. ReactiveEnergyScaler is kept separately and is not applied.
        /// </summary>
        public virtual object ReactiveEnergy
        {
            get
            {
                if (_reactiveEnergy != null)
                    return _reactiveEnergy.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_reactiveEnergy))
                    return;
                _reactiveEnergy = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(ReactiveEnergy));

            }
        }
        /// <summary>
        /// Replacing the structure overwrites the earlier reactive energy scaler outright. No
        /// previous scaler is kept, and nothing links the new scaler to the text already in
        /// ReactiveEnergy.
        /// </summary>
        public virtual object ReactiveEnergyScaler
        {
            get
            {
                if (_reactiveEnergyScaler != null)
                    return _reactiveEnergyScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _reactiveEnergyScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(ReactiveEnergyScaler));

                }
            }
        }
        #endregion реактивная энергия 3 ф

        #region полная мощность 3 ф
        /// <summary>
        /// The summed apparent power and the three per-phase apparent powers are set independently.
        /// Nothing in this class adds the phases together or checks them against this total.
        /// </summary>
        public virtual object ApparentPowerSum
        {
            get
            {
                if (_apparentPowerSum != null)
                    return _apparentPowerSum.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_apparentPowerSum))
                    return;
                _apparentPowerSum = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(ApparentPowerSum));

            }
        }
        /// <summary>
        /// A structure whose first element is 0 means a multiplier of 10^0 = 1. The getter then
        /// returns "0", which is distinct from the empty string returned before any scaler is
        /// stored.
        /// </summary>
        public virtual object ApparentPowerSumScaler
        {
            get
            {
                if (_apparentPowerSumScaler != null)
                    return _apparentPowerSumScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _apparentPowerSumScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(ApparentPowerSumScaler));

                }
            }
        }
        #endregion полная мощность 3 ф  

        #region напряжение Ua
        /// <summary>
        /// A raw 2305 assigned here stays "2305". Showing 230.5 with a scaler of -1 is left to the
        /// consumer. If a caller assigns the already scaled 230.5 instead, this property holds
        /// "230.5", and applying VoltageUaScaler again would shift it a second time.
        /// </summary>
        public virtual object VoltageUa
        {
            get
            {
                if (_voltageUa != null)
                    return _voltageUa.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                // Because the check compares text, assigning the string "230.50" while "230.5" is
                // stored does not match. It causes a rewrite to the same "230.5" plus another
                // event.
                if (value.ToString().Equals(_voltageUa))
                    return;
                // A string input such as "230,5" is parsed with the current culture. It gives
                // 230.5 where the comma is the decimal separator, but 2305 where the comma is a
                // group separator.
                _voltageUa = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(VoltageUa));

            }
        }
        /// <summary>
        /// Setting a new structure replaces the phase A voltage scaler without any comparison. The
        /// old scaler is not kept, and VoltageUa's stored text is left as it was.
        /// </summary>
        public virtual object VoltageUaScaler
        {
            get
            {
                if (_voltageUaScaler != null)
                    return _voltageUaScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _voltageUaScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(VoltageUaScaler));

                }
            }
        }
        #endregion напряжение Ua

        #region Напряжение Ub
        /// <summary>
        /// Phases B and C repeat the phase A voltage logic on separate fields. Setting one phase
        /// never raises the event for another phase.
        /// </summary>
        public virtual object VoltageUb
        {
            get
            {
                if (_voltageUb != null)
                    return _voltageUb.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_voltageUb))
                    return;
                _voltageUb = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(VoltageUb));
            }
        }
        /// <summary>
        /// Works like VoltageUaScaler: null and non-structure assignments are dropped silently, so
        /// the phase B scaler keeps its earlier element in those cases.
        /// </summary>
        public virtual object VoltageUbScaler
        {
            get
            {
                if (_voltageUbScaler != null)
                    return _voltageUbScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _voltageUbScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(VoltageUbScaler));

                }
            }
        }
        #endregion Напряжение Ub

        #region напряжение Uc
        public virtual object VoltageUc
        {
            get
            {
                if (_voltageUc != null)
                    return _voltageUc.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_voltageUc))
                    return;
                // Rounding can carry into the integer part: 229.9996 rounds to 230.000, and
                // "0.###" then drops the zeros, storing "230".
                _voltageUc = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(VoltageUc));
            }
        }
        /// <summary>
        /// An unset scaler reads as string.Empty, which a consumer has to tell apart from a real
        /// scaler element before using it as an exponent.
        /// </summary>
        public virtual object VoltageUcScaler
        {
            get
            {
                if (_voltageUcScaler != null)
                    return _voltageUcScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _voltageUcScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(VoltageUcScaler));

                }
            }
        }
        #endregion напряжение Uc

        #region ток Ia
        /// <summary>
        /// Small currents keep only three decimals: 0.0042 is stored as "0.004", and 0.0004 becomes
        /// "0".
        /// </summary>
        public virtual object AmperageIa
        {
            get
            {
                if (_amperageIa != null)
                    return _amperageIa.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                // Once the stored text is "0.004", later inputs of 0.0041 and 0.0039 both store
                // "0.004" again. Each still raises the event, because its own input text differs
                // from the stored text.
                if (value.ToString().Equals(_amperageIa))
                    return;
                _amperageIa = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(AmperageIa));
            }
        }
        /// <summary>
        /// Only a GXStructure changes the phase A current scaler. Assigning a bare element such as
        /// -3 leaves the previous scaler in place.
        /// </summary>
        public virtual object AmperageIaScaler
        {
            get
            {
                if (_amperageIaScaler != null)
                    return _amperageIaScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _amperageIaScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(AmperageIaScaler));

                }
            }
        }
        #endregion ток Ia

        #region ток Ib
        /// <summary>
        /// Same rounding and duplicate handling as AmperageIa, with its own field and event name.
        /// </summary>
        public virtual object AmperageIb
        {
            get
            {
                if (_amperageIb != null)
                    return _amperageIb.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_amperageIb))
                    return;
                _amperageIb = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(AmperageIb));
            }
        }
        public virtual object AmperageIbScaler
        {
            get
            {
                if (_amperageIbScaler != null)
                    return _amperageIbScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _amperageIbScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(AmperageIbScaler));

                }
            }
        }
        #endregion ток Ib

        #region ток Ic
        /// <summary>
        /// Same handling for phase C current. A conversion failure on one phase leaves the other
        /// phases' fields unchanged.
        /// </summary>
        public virtual object AmperageIc
        {
            get
            {
                if (_amperageIc != null)
                    return _amperageIc.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_amperageIc))
                    return;
                _amperageIc = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(AmperageIc));
            }
        }
        public virtual object AmperageIcScaler
        {
            get
            {
                if (_amperageIcScaler != null)
                    return _amperageIcScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _amperageIcScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(AmperageIcScaler));

                }
            }
        }
        #endregion ток Ic

        #region коэф. мощности фазы А
        /// <summary>
        /// Per-phase power factor is stored as rounded text like the totals. A negative input such
        /// as -0.85 keeps its sign as "-0.85", and the setter accepts any convertible number
        /// without limiting it to a range.
        /// </summary>
        public virtual object PhaseA_PowerFactor
        {
            get
            {
                if (_phaseA_PowerFactor != null)
                    return _phaseA_PowerFactor.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_phaseA_PowerFactor))
                    return;
                _phaseA_PowerFactor = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(PhaseA_PowerFactor));
            }
        }
        /// <summary>
        /// Uses the GXStructure pattern, unlike TotalPowerFactorScaler. If the same structure is
        /// assigned to both, this getter returns the element's text, while the total's getter
        /// returns the structure object itself.
        /// </summary>
        public virtual object PhaseA_PowerFactorScaler
        {
            get
            {
                if (_phaseA_PowerFactorScaler != null)
                    return _phaseA_PowerFactorScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _phaseA_PowerFactorScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(PhaseA_PowerFactorScaler));

                }
            }
        }
        #endregion коэф. мощности фазы А

        #region коэф. мощности фазы Б
        /// <summary>
        /// Phase B power factor keeps its own field, so the per-phase values and TotalPowerFactor
        /// can disagree without anything here noticing.
        /// </summary>
        public virtual object PhaseB_PowerFactor
        {
            get
            {
                if (_phaseB_PowerFactor != null)
                    return _phaseB_PowerFactor.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_phaseB_PowerFactor))
                    return;
                _phaseB_PowerFactor = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(PhaseB_PowerFactor));
            }
        }
        public virtual object PhaseB_PowerFactorScaler
        {
            get
            {
                if (_phaseB_PowerFactorScaler != null)
                    return _phaseB_PowerFactorScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _phaseB_PowerFactorScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(PhaseB_PowerFactorScaler));

                }
            }
        }
        #endregion коэф. мощности фазы Б

        #region коэф. мощности фазы С
        /// <summary>
        /// Phase C power factor behaves like phases A and B: null is dropped, input is rounded to
        /// three decimals, and exact text repeats are skipped.
        /// </summary>
        public virtual object PhaseC_PowerFactor
        {
            get
            {
                if (_phaseC_PowerFactor != null)
                    return _phaseC_PowerFactor.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_phaseC_PowerFactor))
                    return;
                _phaseC_PowerFactor = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(PhaseC_PowerFactor));
            }
        }
        public virtual object PhaseC_PowerFactorScaler
        {
            get
            {
                if (_phaseC_PowerFactorScaler != null)
                    return _phaseC_PowerFactorScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _phaseC_PowerFactorScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(PhaseC_PowerFactorScaler));

                }
            }
        }
        #endregion коэф. мощности фазы С

        #region реактивный коэф. мощности фазы А
        /// <summary>
        /// Reactive power factor for phase A follows the same conversion path. An input of 0.5 is
        /// stored as "0.5", and a second 0.5 is skipped because "0.5" matches the stored text.
        /// </summary>
        public virtual object PhaseA_ReactivePowerFactor
        {
            get
            {
                if (_phaseA_ReactivePowerFactor != null)
                    return _phaseA_ReactivePowerFactor.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_phaseA_ReactivePowerFactor))
                    return;
                _phaseA_ReactivePowerFactor = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(PhaseA_ReactivePowerFactor));
            }
        }
        /// <summary>
        /// Takes element 0 of the assigned structure as the phase A reactive power factor scaler.
        /// Assigning null keeps the earlier scaler.
        /// </summary>
        public virtual object PhaseA_ReactivePowerFactorScaler
        {
            get
            {
                if (_phaseA_ReactivePowerFactorScaler != null)
                    return _phaseA_ReactivePowerFactorScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _phaseA_ReactivePowerFactorScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(PhaseA_ReactivePowerFactorScaler));

                }
            }
        }
        #endregion реактивный коэф. мощности фазы А

        #region реактивный коэф. мощности фазы Б
        /// <summary>
        /// Phase B reactive power factor is independent of the phase B power factor above. Setting
        /// one does not update or notify the other.
        /// </summary>
        public virtual object PhaseB_ReactivePowerFactor
        {
            get
            {
                if (_phaseB_ReactivePowerFactor != null)
                    return _phaseB_ReactivePowerFactor.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_phaseB_ReactivePowerFactor))
                    return;
                _phaseB_ReactivePowerFactor = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(PhaseB_ReactivePowerFactor));
            }
        }
        public virtual object PhaseB_ReactivePowerFactorScaler
        {
            get
            {
                if (_phaseB_ReactivePowerFactorScaler != null)
                    return _phaseB_ReactivePowerFactorScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _phaseB_ReactivePowerFactorScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(PhaseB_ReactivePowerFactorScaler));

                }
            }
        }
        #endregion реактивный коэф. мощности фазы Б

        #region реактивный коэф. мощности фазы С
        /// <summary>
        /// Phase C reactive power factor completes the set. Its duplicate check, like the others,
        /// compares text, not numbers.
        /// </summary>
        public virtual object PhaseC_ReactivePowerFactor
        {
            get
            {
                if (_phaseC_ReactivePowerFactor != null)
                    return _phaseC_ReactivePowerFactor.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_phaseC_ReactivePowerFactor))
                    return;
                _phaseC_ReactivePowerFactor = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(PhaseC_ReactivePowerFactor));
            }
        }
        public virtual object PhaseC_ReactivePowerFactorScaler
        {
            get
            {
                if (_phaseC_ReactivePowerFactorScaler != null)
                    return _phaseC_ReactivePowerFactorScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _phaseC_ReactivePowerFactorScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(PhaseC_ReactivePowerFactorScaler));

                }
            }
        }
        #endregion реактивный коэф. мощности фазы С

        #region активная мощность фазы А
        /// <summary>
        /// Per-phase active power. Negative inputs keep their sign after rounding, and the three
        /// phases are stored separately with no sum kept.
        /// </summary>
        public virtual object PhaseA_ActivePower
        {
            get
            {
                if (_phaseA_ActivePower != null)
                    return _phaseA_ActivePower.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_phaseA_ActivePower))
                    return;
                _phaseA_ActivePower = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(PhaseA_ActivePower));
            }
        }
        /// <summary>
        /// Phase A active power scaler is read only from a GXStructure, and its getter returns the
        /// element's text.
        /// </summary>
        public virtual object PhaseA_ActivePowerScaler
        {
            get
            {
                if (_phaseA_ActivePowerScaler != null)
                    return _phaseA_ActivePowerScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _phaseA_ActivePowerScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(PhaseA_ActivePowerScaler));

                }
            }
        }
        #endregion активная мощность фазы А

        #region активная мощность фазы Б
        /// <summary>
        /// Phase B active power uses its own field and raises its event only after a successful
        /// conversion, so a throwing input leaves the old text displayed.
        /// </summary>
        public virtual object PhaseB_ActivePower
        {
            get
            {
                if (_phaseB_ActivePower != null)
                    return _phaseB_ActivePower.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_phaseB_ActivePower))
                    return;
                _phaseB_ActivePower = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(PhaseB_ActivePower));
            }
        }
        public virtual object PhaseB_ActivePowerScaler
        {
            get
            {
                if (_phaseB_ActivePowerScaler != null)
                    return _phaseB_ActivePowerScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _phaseB_ActivePowerScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(PhaseB_ActivePowerScaler));

                }
            }
        }
        #endregion активная мощность фазы Б

        #region активная мощность фазы С
        /// <summary>
        /// Phase C active power follows the same path. A value of 1234.5678 is stored as
        /// "1234.568".
        /// </summary>
        public virtual object PhaseC_ActivePower
        {
            get
            {
                if (_phaseC_ActivePower != null)
                    return _phaseC_ActivePower.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_phaseC_ActivePower))
                    return;
                _phaseC_ActivePower = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(PhaseC_ActivePower));
            }
        }
        public virtual object PhaseC_ActivePowerScaler
        {
            get
            {
                if (_phaseC_ActivePowerScaler != null)
                    return _phaseC_ActivePowerScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _phaseC_ActivePowerScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(PhaseC_ActivePowerScaler));

                }
            }
        }
        #endregion активная мощность фазы С        
        #region реактивная мощность фазы А
        /// <summary>
        /// Per-phase reactive power is rounded and deduplicated like active power. Assigning a
        /// numeric string such as "-12.5" is parsed and stored as "-12.5".
        /// </summary>
        public virtual object PhaseA_ReactivePower
        {
            get
            {
                if (_phaseA_ReactivePower != null)
                    return _phaseA_ReactivePower.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_phaseA_ReactivePower))
                    return;
                _phaseA_ReactivePower = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(PhaseA_ReactivePower));
            }
        }
        public virtual object PhaseA_ReactivePowerScaler
        {
            get
            {
                if (_phaseA_ReactivePowerScaler != null)
                    return _phaseA_ReactivePowerScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _phaseA_ReactivePowerScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(PhaseA_ReactivePowerScaler));

                }
            }
        }
        #endregion реактивная мощность фазы А

        #region реактивная мощность фазы Б
        public virtual object PhaseB_ReactivePower
        {
            get
            {
                if (_phaseB_ReactivePower != null)
                    return _phaseB_ReactivePower.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_phaseB_ReactivePower))
                    return;
                _phaseB_ReactivePower = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(PhaseB_ReactivePower));
            }
        }
        public virtual object PhaseB_ReactivePowerScaler
        {
            get
            {
                if (_phaseB_ReactivePowerScaler != null)
                    return _phaseB_ReactivePowerScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _phaseB_ReactivePowerScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(PhaseB_ReactivePowerScaler));

                }
            }
        }
        #endregion реактивная мощность фазы Б

        #region реактивная мощность фазы С
        /// <summary>
        /// Phase C reactive power keeps its own field, so its value and its scaler can arrive in
        /// either order.
        /// </summary>
        public virtual object PhaseC_ReactivePower
        {
            get
            {
                if (_phaseC_ReactivePower != null)
                    return _phaseC_ReactivePower.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_phaseC_ReactivePower))
                    return;
                _phaseC_ReactivePower = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(PhaseC_ReactivePower));
            }
        }
        public virtual object PhaseC_ReactivePowerScaler
        {
            get
            {
                if (_phaseC_ReactivePowerScaler != null)
                    return _phaseC_ReactivePowerScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _phaseC_ReactivePowerScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(PhaseC_ReactivePowerScaler));

                }
            }
        }
        #endregion реактивная мощность фазы С

        #region полная мощность фазы А
        /// <summary>
        /// Per-phase apparent power uses the same three-decimal storage as ApparentPowerSum. The
        /// rounding is applied to the raw input, before any scaler.
        /// </summary>
        public virtual object PhaseA_ApparentPower
        {
            get
            {
                if (_phaseA_ApparentPower != null)
                    return _phaseA_ApparentPower.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_phaseA_ApparentPower))
                    return;
                _phaseA_ApparentPower = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(PhaseA_ApparentPower));
            }
        }
        public virtual object PhaseA_ApparentPowerScaler
        {
            get
            {
                if (_phaseA_ApparentPowerScaler != null)
                    return _phaseA_ApparentPowerScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _phaseA_ApparentPowerScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(PhaseA_ApparentPowerScaler));

                }
            }
        }
        #endregion полная мощность фазы А

        #region полная мощность фазы Б
        /// <summary>
        /// Phase B apparent power. An integer input such as 4600 is stored as "4600", with no
        /// decimal point added.
        /// </summary>
        public virtual object PhaseB_ApparentPower
        {
            get
            {
                if (_phaseB_ApparentPower != null)
                    return _phaseB_ApparentPower.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_phaseB_ApparentPower))
                    return;
                _phaseB_ApparentPower = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(PhaseB_ApparentPower));
            }
        }
        public virtual object PhaseB_ApparentPowerScaler
        {
            get
            {
                if (_phaseB_ApparentPowerScaler != null)
                    return _phaseB_ApparentPowerScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _phaseB_ApparentPowerScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(PhaseB_ApparentPowerScaler));

                }
            }
        }
        #endregion полная мощность фазы Б

        #region полная мощность фазы С
        /// <summary>
        /// Phase C apparent power. Repeating exactly the same integer input is skipped, while a
        /// value with more than three decimals renotifies every time.
        /// </summary>
        public virtual object PhaseC_ApparentPower
        {
            get
            {
                if (_phaseC_ApparentPower != null)
                    return _phaseC_ApparentPower.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_phaseC_ApparentPower))
                    return;
                _phaseC_ApparentPower = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(PhaseC_ApparentPower));
            }
        }
        public virtual object PhaseC_ApparentPowerScaler
        {
            get
            {
                if (_phaseC_ApparentPowerScaler != null)
                    return _phaseC_ApparentPowerScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _phaseC_ApparentPowerScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(PhaseC_ApparentPowerScaler));

                }
            }
        }
        #endregion полная мощность фазы С

        #region угол U,I фазы А
        /// <summary>
        /// Returns "0" before the first reading, not an empty string, because its field starts as
        /// boxed int 0.
        /// </summary>
        public virtual object AngleUI_PhaseA
        {
            get
            {
                if (_angleUI_PhaseA != null)
                    return _angleUI_PhaseA.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                // On the very first set of 0, "0" is compared with the boxed int 0 and does not
                // match. The value is stored as the string "0" and the event fires once, and later
                // sets of 0 are skipped.
                if (value.ToString().Equals(_angleUI_PhaseA))
                    return;
                _angleUI_PhaseA = Convert.ToDouble(value).ToString("0.###");
                    OnPropertyChanged(nameof(AngleUI_PhaseA));
            }
        }
        /// <summary>
        /// The angle scaler field has no initializer, so it reads as string.Empty even while
        /// AngleUI_PhaseA already reads "0".
        /// </summary>
        public virtual object AngleUI_PhaseAScaler
        {
            get
            {
                if (_angleUI_PhaseAScaler != null)
                    return _angleUI_PhaseAScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _angleUI_PhaseAScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(AngleUI_PhaseAScaler));

                }
            }
        }
        #endregion угол U,I фазы А

        #region угол U,I фазы В
        /// <summary>
        /// Phase B angle has the same initial "0" behaviour as phase A, on its own field.
        /// </summary>
        public virtual object AngleUI_PhaseB
        {
            get
            {
                if (_angleUI_PhaseB != null)
                    return _angleUI_PhaseB.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_angleUI_PhaseB))
                    return;
                _angleUI_PhaseB = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(AngleUI_PhaseB));
            }
        }
        public virtual object AngleUI_PhaseBScaler
        {
            get
            {
                if (_angleUI_PhaseBScaler != null)
                    return _angleUI_PhaseBScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _angleUI_PhaseBScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(AngleUI_PhaseBScaler));

                }
            }
        }
        #endregion угол U,I фазы В

        #region угол U,I фазы С
        /// <summary>
        /// Phase C angle likewise starts at "0". A value such as 120.00049 is stored as "120".
        /// </summary>
        public virtual object AngleUI_PhaseC
        {
            get
            {
                if (_angleUI_PhaseC != null)
                    return _angleUI_PhaseC.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_angleUI_PhaseC))
                    return;
                _angleUI_PhaseC = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(AngleUI_PhaseC));
            }
        }
        public virtual object AngleUI_PhaseCScaler
        {
            get
            {
                if (_angleUI_PhaseCScaler != null)
                    return _angleUI_PhaseCScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _angleUI_PhaseCScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(AngleUI_PhaseCScaler));

                }
            }
        }
        #endregion угол U,I фазы С

        #region частота сети 3 ф
        /// <summary>
        /// Frequency is stored as rounded text. A raw 5001 with a scaler of -2 is stored as "5001",
        /// and 50.01 only appears once a consumer applies Frequency3phaseScaler.
        /// </summary>
        public virtual object Frequency3phase
        {
            get
            {
                if (_frequency3phase != null)
                    return _frequency3phase.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                // Assigning 50 twice is skipped the second time, because the input "50" equals the
                // stored "50".
                if (value.ToString().Equals(_frequency3phase))
                    return;
                _frequency3phase = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(Frequency3phase));
            }
        }
        /// <summary>
        /// Frequency scaler: a non-structure assignment is ignored, so the first scaler stored
        /// stays until another GXStructure arrives.
        /// </summary>
        public virtual object Frequency3phaseScaler
        {
            get
            {
                if (_frequency3phaseScaler != null)
                    return _frequency3phaseScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _frequency3phaseScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(Frequency3phaseScaler));

                }
            }
        }
        #endregion частота сети 3 ф

        #region напряжение Uab
        /// <summary>
        /// Line-to-line voltages are stored separately from the phase voltages. Nothing here
        /// derives Uab from Ua and Ub.
        /// </summary>
        public virtual object VoltageUab
        {
            get
            {
                if (_voltageUab != null)
                    return _voltageUab.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_voltageUab))
                    return;
                _voltageUab = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(VoltageUab));
            }
        }
        public virtual object VoltageUabScaler
        {
            get
            {
                if (_voltageUabScaler != null)
                    return _voltageUabScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _voltageUabScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(VoltageUabScaler));

                }
            }
        }
        #endregion напряжение Uab

        #region напряжение Ubc
        public virtual object VoltageUbc
        {
            get
            {
                if (_voltageUbc != null)
                    return _voltageUbc.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_voltageUbc))
                    return;
                _voltageUbc = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(VoltageUbc));
            }
        }
        public virtual object VoltageUbcScaler
        {
            get
            {
                if (_voltageUbcScaler != null)
                    return _voltageUbcScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _voltageUbcScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(VoltageUbcScaler));

                }
            }
        }
        #endregion напряжение Ubc

        #region напряжение Uса
        /// <summary>
        /// VoltageUca completes the three line-to-line voltages with the same conversion, rounding
        /// and duplicate rules.
        /// </summary>
        public virtual object VoltageUca
        {
            get
            {
                if (_voltageUca != null)
                    return _voltageUca.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_voltageUca))
                    return;
                _voltageUca = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(VoltageUca));
            }
        }
        public virtual object VoltageUcaScaler
        {
            get
            {
                if (_voltageUcaScaler != null)
                    return _voltageUcaScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _voltageUcaScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(VoltageUcaScaler));

                }
            }
        }
        #endregion напряжение Uса

        #region угол Ua,b
        /// <summary>
        /// AngleUab starts as "0" because of its initialized field. Its scaler is unpacked from a
        /// GXStructure like the others.
        /// </summary>
        public virtual object AngleUab
        {
            get
            {
                if (_angleUab != null)
                    return _angleUab.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_angleUab))
                    return;
                _angleUab = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(AngleUab));
            }
        }
        /// <summary>
        /// An unset scaler returns string.Empty, while AngleUab itself already returns "0" at that
        /// point.
        /// </summary>
        public virtual object AngleUabScaler
        {
            get
            {
                if (_angleUabScaler != null)
                    return _angleUabScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _angleUabScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(AngleUabScaler));

                }
            }
        }
        #endregion угол Ua,b

        #region угол Ub,с
        /// <summary>
        /// AngleUbc has the same starting "0" and the same text-based duplicate check as AngleUab.
        /// </summary>
        public virtual object AngleUbc
        {
            get
            {
                if (_angleUbc != null)
                    return _angleUbc.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_angleUbc))
                    return;
                _angleUbc = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(AngleUbc));
            }
        }
        public virtual object AngleUbcScaler
        {
            get
            {
                if (_angleUbcScaler != null)
                    return _angleUbcScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _angleUbcScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(AngleUbcScaler));

                }
            }
        }
        #endregion угол Ub,с

        #region углы Ua,c
        /// <summary>
        /// Unlike the other angles, its field starts as null, so AngleUca returns string.Empty
        /// until the first successful set.
        /// </summary>
        public virtual object AngleUca
        {
            get
            {
                if (_angleUca != null)
                    return _angleUca.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value.ToString().Equals(_angleUca))
                    return;
                _angleUca = Convert.ToDouble(value).ToString("0.###");
                OnPropertyChanged(nameof(AngleUca));
            }
        }
        /// <summary>
        /// Last scaler pair: takes element 0 of an assigned GXStructure, ignores anything else, and
        /// notifies on every accepted structure.
        /// </summary>
        public virtual object AngleUcaScaler
        {
            get
            {
                if (_angleUcaScaler != null)
                    return _angleUcaScaler.ToString();
                else return string.Empty;
            }
            set
            {
                if (value == null)
                    return;
                if (value is GXStructure _tempStructure)
                {
                    _angleUcaScaler = _tempStructure[0];
                    OnPropertyChanged(nameof(AngleUcaScaler));

                }
            }
        }
        #endregion углы Ua,c        
    }
}
