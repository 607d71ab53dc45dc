/*
 * Keeps twenty energy register readings (active and reactive, import and export, each as a sum and
 * four T-numbered values) and exposes them for data binding. Each setter converts the incoming
 * value to a double, divides it by 1000, stores it and raises PropertyChanged. Each getter rounds
 * the stored number to three decimals and returns it as a string. Null assignments are ignored,
 * and a value that can't be converted throws from the setter before anything is stored. The Scaler
 * properties are separate plain storage and take no part in these conversions.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BrareLix.Engine.Model.Accumulators
{
    public class Model : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields hold null until their setter first runs, then a double already divided by
        /// 1000. They are protected, so a subclass can write them directly, which skips both the
        /// division and the notification.
        /// </summary>
        protected object activeEnergyImportSum;
        protected object activeEnergyImportT1;
        protected object activeEnergyImportT2;
        protected object activeEnergyImportT3;
        protected object activeEnergyImportT4;

        /// <summary>
        /// Export counterparts of the fields above, with the same null-until-set and
        /// divided-by-1000 rules.
        /// </summary>
        protected object activeEnergyExportSum;
        protected object activeEnergyExportT1;
        protected object activeEnergyExportT2;
        protected object activeEnergyExportT3;
        protected object activeEnergyExportT4;

        /// <summary>
        /// Reactive import fields, filled only through the ReactiveEnergyImport setters or by a
        /// subclass.
        /// </summary>
        protected object reactiveEnergyImportSum;
        protected object reactiveEnergyImportT1;
        protected object reactiveEnergyImportT2;
        protected object reactiveEnergyImportT3;
        protected object reactiveEnergyImportT4;

        /// <summary>
        /// Reactive export fields, with the same storage rules as the other groups.
        /// </summary>
        protected object reactiveEnergyExportSum;
        protected object reactiveEnergyExportT1;
        protected object reactiveEnergyExportT2;
        protected object reactiveEnergyExportT3;
        protected object reactiveEnergyExportT4;

        /// <summary>
        /// Auto-properties with no change notification. Setting a scaler neither rescales the
        /// matching reading nor raises PropertyChanged, so bound views won't see the new value on
        /// their own.
        /// </summary>
        public object ActiveEnergyImportSumScaler { get; set; }
        public object ActiveEnergyImportT1Scaler { get; set; }
        public object ActiveEnergyImportT2Scaler { get; set; }
        public object ActiveEnergyImportT3Scaler { get; set; }
        public object ActiveEnergyImportT4Scaler { get; set; }

        public object ActiveEnergyExportSumScaler { get; set; }
        public object ActiveEnergyExportT1Scaler { get; set; }
        public object ActiveEnergyExportT2Scaler { get; set; }
        public object ActiveEnergyExportT3Scaler { get; set; }
        public object ActiveEnergyExportT4Scaler { get; set; }

        /// <summary>
        /// Scalers for the reactive registers. Like the active ones, they are stored as given, with
        /// no type check and no effect on the divide-by-1000 conversion.
        /// </summary>
        public object ReactiveEnergyImportSumScaler { get; set; }
        public object ReactiveEnergyImportT1Scaler { get; set; }
        public object ReactiveEnergyImportT2Scaler { get; set; }
        public object ReactiveEnergyImportT3Scaler { get; set; }
        public object ReactiveEnergyImportT4Scaler { get; set; }

        public object ReactiveEnergyExportSumScaler { get; set; }
        public object ReactiveEnergyExportT1Scaler { get; set; }
        public object ReactiveEnergyExportT2Scaler { get; set; }
        public object ReactiveEnergyExportT3Scaler { get; set; }
        public object ReactiveEnergyExportT4Scaler { get; set; }

        /// <summary>
        /// Reads return a string despite the object type. The result is an empty string when
        /// nothing has been set, otherwise the stored double rounded to three decimals and
        /// formatted with the current culture.
        /// </summary>
        public virtual object ActiveEnergyImportSum
        {
            get
            {
                // Mapping null to an empty string makes the conversion below throw and fall
                // through, so an unset reading shows as blank rather than as 0.
                string val = (activeEnergyImportSum == null) ? string.Empty : activeEnergyImportSum.ToString();
                double conVal = -1d;
                // Any conversion error is swallowed and leaves conVal at its -1 marker, so the raw
                // text in val is returned unchanged.
                try
                {
                    conVal = Math.Round(Convert.ToDouble(val), 3);
                }
                catch
                {

                }
                // -1 also serves as the failure marker, so a stored value that rounds to exactly
                // -1, such as -1.0004, is returned as its unrounded text "-1.0004".
                if (conVal != -1)
                {
                    val = conVal.ToString();
                }
                return val;
            }
            set
            {
                // Null assignments are dropped without notification, so a reading can't be cleared
                // through this property.
                if (value == null) return;
                // The incoming text is compared with the stored object. String.Equals(object)
                // matches only a stored string with the same characters, so a stored double never
                // ends the setter early.
                if (value.ToString().Equals(activeEnergyImportSum)) return;
                // Unlike the other setters, this one goes through value.ToString() first, so every
                // input is parsed as text in the current culture. For example, 12345 is stored as
                // 12.345 and read back as "12.345". Unparseable text throws FormatException and
                // leaves the field and listeners untouched.
                activeEnergyImportSum = Convert.ToDouble(value.ToString())/1000;
                OnPropertyChanged(nameof(ActiveEnergyImportSum));
            }
        }

        /// <summary>
        /// Same read and write rules as ActiveEnergyImportSum, except for the conversion difference
        /// noted below.
        /// </summary>
        public virtual object ActiveEnergyImportT1
        {
            get
            {
                string val = (activeEnergyImportT1 == null) ? string.Empty : activeEnergyImportT1.ToString();
                double conVal = -1d;
                try
                {
                    conVal = Math.Round(Convert.ToDouble(val), 3);
                }
                catch
                {

                }
                if (conVal != -1)
                {
                    val = conVal.ToString();
                }
                return val;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(activeEnergyImportT1)) return;
                activeEnergyImportT1 = Convert.ToDouble(value)/1000;
                OnPropertyChanged(nameof(ActiveEnergyImportT1));
            }
        }

        /// <summary>
        /// Tariff-numbered import reading whose getter and setter repeat the T1 pattern field for
        /// field.
        /// </summary>
        public virtual object ActiveEnergyImportT2
        {
            get
            {
                string val = (activeEnergyImportT2 == null) ? string.Empty : activeEnergyImportT2.ToString();
                double conVal = -1d;
                try
                {
                    conVal = Math.Round(Convert.ToDouble(val), 3);
                }
                catch
                {

                }
                // Rounding happens only on read, so the field keeps full precision. A written 1 is
                // stored as 0.001 and read as "0.001", while 0.4 is stored as 0.0004 and read as
                // "0".
                if (conVal != -1)
                {
                    val = conVal.ToString();
                }
                return val;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(activeEnergyImportT2)) return;
                activeEnergyImportT2 = Convert.ToDouble(value)/1000;
                OnPropertyChanged(nameof(ActiveEnergyImportT2));
            }
        }

        /// <summary>
        /// A change here notifies only ActiveEnergyImportT3, not the sum, since no reading in this
        /// class is derived from another.
        /// </summary>
        public virtual object ActiveEnergyImportT3
        {
            get
            {
                string val = (activeEnergyImportT3 == null) ? string.Empty : activeEnergyImportT3.ToString();
                double conVal = -1d;
                try
                {
                    conVal = Math.Round(Convert.ToDouble(val), 3);
                }
                catch
                {

                }
                if (conVal != -1)
                {
                    val = conVal.ToString();
                }
                return val;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(activeEnergyImportT3)) return;
                activeEnergyImportT3 = Convert.ToDouble(value)/1000;
                OnPropertyChanged(nameof(ActiveEnergyImportT3));
            }
        }

        /// <summary>
        /// Last import tariff reading. The sum and the four tariff readings are stored
        /// independently and never checked against each other.
        /// </summary>
        public virtual object ActiveEnergyImportT4
        {
            get
            {
                string val = (activeEnergyImportT4 == null) ? string.Empty : activeEnergyImportT4.ToString();
                double conVal = -1d;
                try
                {
                    conVal = Math.Round(Convert.ToDouble(val), 3);
                }
                catch
                {

                }
                if (conVal != -1)
                {
                    val = conVal.ToString();
                }
                return val;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(activeEnergyImportT4)) return;
                // The division by 1000 applies to every write, so writing back a value read from
                // the getter stores it 1000 times smaller. For example, reading "12.345" and
                // writing it back stores 0.012345.
                activeEnergyImportT4 = Convert.ToDouble(value)/1000;
                OnPropertyChanged(nameof(ActiveEnergyImportT4));
            }
        }

        /// <summary>
        /// Export sum. Unlike ActiveEnergyImportSum, its setter converts the object directly
        /// instead of through its text.
        /// </summary>
        public virtual object ActiveEnergyExportSum
        {
            get
            {
                string val = (activeEnergyExportSum == null) ? string.Empty : activeEnergyExportSum.ToString();
                double conVal = -1d;
                try
                {
                    conVal = Math.Round(Convert.ToDouble(val), 3);
                }
                catch
                {

                }
                if (conVal != -1)
                {
                    val = conVal.ToString();
                }
                return val;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(activeEnergyExportSum)) return;
                // A string "-500" is parsed to -500 and stored as -0.5, so negative inputs keep
                // their sign.
                activeEnergyExportSum = Convert.ToDouble(value)/1000;
                OnPropertyChanged(nameof(ActiveEnergyExportSum));
            }
        }

        /// <summary>
        /// Export tariff reading, with the same empty-string-when-unset getter as every other
        /// reading.
        /// </summary>
        public virtual object ActiveEnergyExportT1
        {
            get
            {
                string val = (activeEnergyExportT1 == null) ? string.Empty : activeEnergyExportT1.ToString();
                double conVal = -1d;
                try
                {
                    // Math.Round(double, int) rounds midpoints to even, though a stored double
                    // seldom sits exactly on a decimal midpoint.
                    conVal = Math.Round(Convert.ToDouble(val), 3);
                }
                catch
                {

                }
                if (conVal != -1)
                {
                    val = conVal.ToString();
                }
                return val;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(activeEnergyExportT1)) return;
                activeEnergyExportT1 = Convert.ToDouble(value)/1000;
                OnPropertyChanged(nameof(ActiveEnergyExportT1));
            }
        }

        /// <summary>
        /// Same conversion, rounding and notification rules as ActiveEnergyExportT1.
        /// </summary>
        public virtual object ActiveEnergyExportT2
        {
            get
            {
                string val = (activeEnergyExportT2 == null) ? string.Empty : activeEnergyExportT2.ToString();
                double conVal = -1d;
                try
                {
                    conVal = Math.Round(Convert.ToDouble(val), 3);
                }
                catch
                {

                }
                if (conVal != -1)
                {
                    val = conVal.ToString();
                }
                return val;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(activeEnergyExportT2)) return;
                // A NaN input is accepted and stored as NaN. Rounding keeps it NaN, which differs
                // from -1, so the getter returns the culture's NaN symbol.
                activeEnergyExportT2 = Convert.ToDouble(value)/1000;
                OnPropertyChanged(nameof(ActiveEnergyExportT2));
            }
        }

        /// <summary>
        /// Third export tariff reading, following the same pattern as the other tariff readings.
        /// </summary>
        public virtual object ActiveEnergyExportT3
        {
            get
            {
                string val = (activeEnergyExportT3 == null) ? string.Empty : activeEnergyExportT3.ToString();
                double conVal = -1d;
                try
                {
                    conVal = Math.Round(Convert.ToDouble(val), 3);
                }
                catch
                {

                }
                if (conVal != -1)
                {
                    val = conVal.ToString();
                }
                return val;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(activeEnergyExportT3)) return;
                activeEnergyExportT3 = Convert.ToDouble(value)/1000;
                OnPropertyChanged(nameof(ActiveEnergyExportT3));
            }
        }

        /// <summary>
        /// Fourth export tariff reading. It raises PropertyChanged only under its own name.
        /// </summary>
        public virtual object ActiveEnergyExportT4
        {
            get
            {
                string val = (activeEnergyExportT4 == null) ? string.Empty : activeEnergyExportT4.ToString();
                double conVal = -1d;
                try
                {
                    conVal = Math.Round(Convert.ToDouble(val), 3);
                }
                catch
                {

                }
                if (conVal != -1)
                {
                    val = conVal.ToString();
                }
                return val;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(activeEnergyExportT4)) return;
                activeEnergyExportT4 = Convert.ToDouble(value)/1000;
                OnPropertyChanged(nameof(ActiveEnergyExportT4));
            }
        }

        /// <summary>
        /// Reactive readings use exactly the same storage, rounding and notification rules as the
        /// active ones.
        /// </summary>
        public virtual object ReactiveEnergyImportSum
        {
            get
            {
                string val = (reactiveEnergyImportSum == null) ? string.Empty : reactiveEnergyImportSum.ToString();
                double conVal = -1d;
                try
                {
                    conVal = Math.Round(Convert.ToDouble(val), 3);
                }
                catch
                {

                }
                if (conVal != -1)
                {
                    val = conVal.ToString();
                }
                return val;
            }
            set
            {
                if (value == null) return;
                // Because the check compares text with the stored double, assigning the same
                // number twice raises PropertyChanged both times and divides each input afresh.
                if (value.ToString().Equals(reactiveEnergyImportSum)) return;
                reactiveEnergyImportSum = Convert.ToDouble(value)/1000;
                OnPropertyChanged(nameof(ReactiveEnergyImportSum));
            }
        }

        /// <summary>
        /// First reactive import tariff reading, with the same null and conversion rules as the sum
        /// above.
        /// </summary>
        public virtual object ReactiveEnergyImportT1
        {
            get
            {
                string val = (reactiveEnergyImportT1 == null) ? string.Empty : reactiveEnergyImportT1.ToString();
                double conVal = -1d;
                try
                {
                    conVal = Math.Round(Convert.ToDouble(val), 3);
                }
                catch
                {

                }
                if (conVal != -1)
                {
                    val = conVal.ToString();
                }
                return val;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(reactiveEnergyImportT1)) return;
                reactiveEnergyImportT1 = Convert.ToDouble(value)/1000;
                OnPropertyChanged(nameof(ReactiveEnergyImportT1));
            }
        }

        /// <summary>
        /// Second reactive import tariff reading, with an independent field and notification.
        /// </summary>
        public virtual object ReactiveEnergyImportT2
        {
            get
            {
                string val = (reactiveEnergyImportT2 == null) ? string.Empty : reactiveEnergyImportT2.ToString();
                double conVal = -1d;
                try
                {
                    conVal = Math.Round(Convert.ToDouble(val), 3);
                }
                catch
                {

                }
                if (conVal != -1)
                {
                    val = conVal.ToString();
                }
                return val;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(reactiveEnergyImportT2)) return;
                reactiveEnergyImportT2 = Convert.ToDouble(value)/1000;
                OnPropertyChanged(nameof(ReactiveEnergyImportT2));
            }
        }

        /// <summary>
        /// Third reactive import tariff reading. An unset value reads as an empty string, not 0.
        /// </summary>
        public virtual object ReactiveEnergyImportT3
        {
            get
            {
                string val = (reactiveEnergyImportT3 == null) ? string.Empty : reactiveEnergyImportT3.ToString();
                double conVal = -1d;
                try
                {
                    conVal = Math.Round(Convert.ToDouble(val), 3);
                }
                catch
                {

                }
                if (conVal != -1)
                {
                    val = conVal.ToString();
                }
                return val;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(reactiveEnergyImportT3)) return;
                reactiveEnergyImportT3 = Convert.ToDouble(value)/1000;
                OnPropertyChanged(nameof(ReactiveEnergyImportT3));
            }
        }

        /// <summary>
        /// Fourth reactive import tariff reading, stored as a double divided by 1000 once set.
        /// </summary>
        public virtual object ReactiveEnergyImportT4
        {
            get
            {
                string val = (reactiveEnergyImportT4 == null) ? string.Empty : reactiveEnergyImportT4.ToString();
                double conVal = -1d;
                try
                {
                    conVal = Math.Round(Convert.ToDouble(val), 3);
                }
                catch
                {

                }
                if (conVal != -1)
                {
                    val = conVal.ToString();
                }
                return val;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(reactiveEnergyImportT4)) return;
                reactiveEnergyImportT4 = Convert.ToDouble(value)/1000;
                OnPropertyChanged(nameof(ReactiveEnergyImportT4));
            }
        }

        public virtual object ReactiveEnergyExportSum
        {
            get
            {
                string val = (reactiveEnergyExportSum == null) ? string.Empty : reactiveEnergyExportSum.ToString();
                double conVal = -1d;
                try
                {
                    conVal = Math.Round(Convert.ToDouble(val), 3);
                }
                catch
                {

                }
                if (conVal != -1)
                {
                    val = conVal.ToString();
                }
                return val;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(reactiveEnergyExportSum)) return;
                // A decimal 2000m converts to 2000.0 and is stored as 2, read back as "2".
                reactiveEnergyExportSum = Convert.ToDouble(value)/1000;
                OnPropertyChanged(nameof(ReactiveEnergyExportSum));
            }
        }

        /// <summary>
        /// Reactive export tariff readings follow the same pattern through T4.
        /// </summary>
        public virtual object ReactiveEnergyExportT1
        {
            get
            {
                string val = (reactiveEnergyExportT1 == null) ? string.Empty : reactiveEnergyExportT1.ToString();
                double conVal = -1d;
                try
                {
                    conVal = Math.Round(Convert.ToDouble(val), 3);
                }
                catch
                {

                }
                if (conVal != -1)
                {
                    val = conVal.ToString();
                }
                return val;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(reactiveEnergyExportT1)) return;
                reactiveEnergyExportT1 = Convert.ToDouble(value)/1000;
                OnPropertyChanged(nameof(ReactiveEnergyExportT1));
            }
        }

        /// <summary>
        /// Second reactive export tariff reading, with its own field and notification name.
        /// </summary>
        public virtual object ReactiveEnergyExportT2
        {
            get
            {
                string val = (reactiveEnergyExportT2 == null) ? string.Empty : reactiveEnergyExportT2.ToString();
                double conVal = -1d;
                try
                {
                    conVal = Math.Round(Convert.ToDouble(val), 3);
                }
                catch
                {

                }
                if (conVal != -1)
                {
                    val = conVal.ToString();
                }
                return val;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(reactiveEnergyExportT2)) return;
                reactiveEnergyExportT2 = Convert.ToDouble(value)/1000;
                OnPropertyChanged(nameof(ReactiveEnergyExportT2));
            }
        }

        /// <summary>
        /// Third reactive export tariff reading. A setter exception leaves the previous value in
        /// place.
        /// </summary>
        public virtual object ReactiveEnergyExportT3
        {
            get
            {
                string val = (reactiveEnergyExportT3 == null) ? string.Empty : reactiveEnergyExportT3.ToString();
                double conVal = -1d;
                try
                {
                    conVal = Math.Round(Convert.ToDouble(val), 3);
                }
                catch
                {

                }
                if (conVal != -1)
                {
                    val = conVal.ToString();
                }
                return val;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(reactiveEnergyExportT3)) return;
                reactiveEnergyExportT3 = Convert.ToDouble(value)/1000;
                OnPropertyChanged(nameof(ReactiveEnergyExportT3));
            }
        }

        /// <summary>
        /// Last reading in the class, using the same get and set rules as the other nineteen.
        /// </summary>
        public virtual object ReactiveEnergyExportT4
        {
            get
            {
                string val = (reactiveEnergyExportT4 == null) ? string.Empty : reactiveEnergyExportT4.ToString();
                double conVal = -1d;
                try
                {
                    conVal = Math.Round(Convert.ToDouble(val), 3);
                }
                catch
                {

                }
                if (conVal != -1)
                {
                    val = conVal.ToString();
                }
                return val;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(reactiveEnergyExportT4)) return;
                reactiveEnergyExportT4 = Convert.ToDouble(value)/1000;
                OnPropertyChanged(nameof(ReactiveEnergyExportT4));
            }
        }

        /// <summary>
        /// Raised synchronously on the calling thread, once per accepted write, carrying the
        /// written property's name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every setter passes its name through nameof. Being virtual, this method can be
        /// overridden by a subclass to observe all twenty notifications.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName="")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
