/*
 * Holds the readings of a three-phase energy display and tells bound listeners about changes
 * through INotifyPropertyChanged. Each value property parses the text of the incoming object,
 * divides it by 1000, stores the result in a private object-typed property of matching name and
 * then calls OnPropertyChanged, which raises PropertyChanged with the property's own name. The
 * per-phase totals are stored as boxed doubles and turned into text only when read, while tariff
 * and sum values are stored already formatted as three-decimal strings. A value that was never set
 * reads back as "0". Parsing and formatting follow the current culture, and no property reads
 * another, so setters may be called in any order.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BrareLix.Engine.Model._3Ph.EnergySum3Ph
{
    /// <summary>
    /// Model for the three-phase energy screen. The per-phase totals (the Itog properties) are kept
    /// as doubles divided by 1000. The tariff and sum values (T1 to T4 and Sum) are divided by 1000
    /// too and kept as three-decimal strings. Every getter returns a string, even though the
    /// declared type is object.
    /// </summary>
    public class Model : INotifyPropertyChanged
    {
        /// <summary>
        /// The setter parses value's text with double.Parse in the current culture, divides by 1000
        /// and boxes the double into the matching private property. The getter returns that
        /// double's ToString(), so 1234567 reads back as "1234.567" and 2000000 as "2000", with no
        /// fixed number of decimals. This property and ActiveEnergyItogPhBImport are virtual, so a
        /// subclass may replace either accessor.
        /// </summary>
        public virtual object ActiveEnergyItogPhAImport
        {
            // Until a set succeeds, the private property is null and this returns "0", which is
            // neither "0.000" nor a double; a reader must handle that plain text.
            get
            {
                if (activeEnergyItogPhAImport != null)
                    return activeEnergyItogPhAImport.ToString();
                else
                    return "0";
            }

            set
            {
                // A null value leaves the stored total unchanged and raises no event; only the
                // phase A, B and C import totals and the phase A export total guard against null.
                if (value == null)
                {
                    return;
                }

                if (value.ToString().Equals(activeEnergyItogPhAImport))
                {
                    return;
                }
                // Text that double.Parse cannot read, such as letters or an empty string, throws
                // FormatException here, before the stored value changes or any event fires.
                // Feeding the getter's result back in divides again: "2000" becomes 2.
                activeEnergyItogPhAImport = double.Parse(value.ToString()) / 1000;
                // Because this call comes from the setter, CallerMemberName supplies
                // "ActiveEnergyItogPhAImport", the name bindings use to refresh.
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Phase B import uses the same null guard, divide-by-1000 parsing and "0" default as phase
        /// A import, and is also virtual.
        /// </summary>
        public virtual object ActiveEnergyItogPhBImport
        {
            get
            {
                if (activeEnergyItogPhBImport != null)
                    return activeEnergyItogPhBImport.ToString();
                else
                    return "0";
            }

            set
            {
                if (value == null)
                {
                    return;
                }

                if (value.ToString().Equals(activeEnergyItogPhBImport))
                {
                    return;
                }

                activeEnergyItogPhBImport = double.Parse(value.ToString()) / 1000;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Phase C import follows the same path as phases A and B but is not virtual, so subclasses
        /// cannot override it.
        /// </summary>
        public object ActiveEnergyItogPhCImport
        {
            get
            {
                if (activeEnergyItogPhCImport != null)
                    return activeEnergyItogPhCImport.ToString();
                else
                    return "0";
            }

            set
            {
                if (value == null)
                {
                    return;
                }

                if (value.ToString().Equals(activeEnergyItogPhCImport))
                {
                    return;
                }

                activeEnergyItogPhCImport = double.Parse(value.ToString()) / 1000;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Phase A export keeps the null guard of the import totals in a one-line form; the rest of
        /// the conversion is identical.
        /// </summary>
        public object ActiveEnergyItogPhAExport
        {
            get
            {
                if (activeEnergyItogPhAExport != null)
                    return activeEnergyItogPhAExport.ToString();
                else
                    return "0";
            }

            set
            {
                if (value == null) return;
                if (value.ToString().Equals(activeEnergyItogPhAExport))
                {
                    return;
                }

                activeEnergyItogPhAExport = double.Parse(value.ToString()) / 1000;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// With no null guard, a null value throws NullReferenceException at value.ToString().
        /// Every value that parses raises PropertyChanged, even one equal to the last. The phase C
        /// export total and all six reactive totals behave the same way.
        /// </summary>
        public object ActiveEnergyItogPhBExport
        {
            get
            {
                if (activeEnergyItogPhBExport != null)
                    return activeEnergyItogPhBExport.ToString();
                else
                    return "0";
            }

            set
            {
                activeEnergyItogPhBExport = double.Parse(value.ToString()) / 1000;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Phase C export works like phase B export: it divides by 1000, stores a boxed double and
        /// always notifies.
        /// </summary>
        public object ActiveEnergyItogPhCExport
        {
            get
            {
                if (activeEnergyItogPhCExport != null)
                    return activeEnergyItogPhCExport.ToString();
                else
                    return "0";
            }

            set
            {
                activeEnergyItogPhCExport = double.Parse(value.ToString()) / 1000;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The reactive per-phase totals repeat the active conversion: parse, divide by 1000, box,
        /// notify. None of them checks for null or for an unchanged value.
        /// </summary>
        public object ReactiveEnergyItogPhAImport
        {
            get
            {
                if (reactiveEnergyItogPhAImport != null)
                    return reactiveEnergyItogPhAImport.ToString();
                else
                    return "0";
            }

            set
            {
                // For example, "500" is stored as 0.5 and read back as "0.5", and "-1500" as -1.5,
                // which reads as "-1.5"; the sign passes through unchanged.
                reactiveEnergyItogPhAImport = double.Parse(value.ToString()) / 1000;
                OnPropertyChanged();
            }
        }
        public object ReactiveEnergyItogPhBImport
        {
            get
            {
                if (reactiveEnergyItogPhBImport != null)
                    return reactiveEnergyItogPhBImport.ToString();
                else
                    return "0";
            }

            set
            {
                reactiveEnergyItogPhBImport = double.Parse(value.ToString()) / 1000;
                OnPropertyChanged();
            }
        }
        public object ReactiveEnergyItogPhCImport
        {
            get
            {
                if (reactiveEnergyItogPhCImport != null)
                    return reactiveEnergyItogPhCImport.ToString();
                else
                    return "0";
            }

            set
            {
                reactiveEnergyItogPhCImport = double.Parse(value.ToString()) / 1000;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The reactive export totals for phases A, B and C follow the same unguarded pattern as
        /// the reactive import totals above.
        /// </summary>
        public object ReactiveEnergyItogPhAExport
        {
            get
            {
                if (reactiveEnergyItogPhAExport != null)
                    return reactiveEnergyItogPhAExport.ToString();
                else
                    return "0";
            }

            set
            {
                reactiveEnergyItogPhAExport = double.Parse(value.ToString()) / 1000;
                OnPropertyChanged();
            }
        }
        public object ReactiveEnergyItogPhBExport
        {
            get
            {
                if (reactiveEnergyItogPhBExport != null)
                    return reactiveEnergyItogPhBExport.ToString();
                else
                    return "0";
            }

            set
            {
                reactiveEnergyItogPhBExport = double.Parse(value.ToString()) / 1000;
                OnPropertyChanged();
            }
        }
        public object ReactiveEnergyItogPhCExport
        {
            get
            {
                if (reactiveEnergyItogPhCExport != null)
                    return reactiveEnergyItogPhCExport.ToString();
                else
                    return "0";
            }

            set
            {
                reactiveEnergyItogPhCExport = double.Parse(value.ToString()) / 1000;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The scalers of the sum and tariff registers, read before their values.
        /// </summary>
        public object ActiveEnergyImportSumScaler { get; set; }
        /// <summary>
        /// This scaler and the ones after it, like the Sum scaler above, keep exactly the object
        /// assigned. They do no parsing, scaling or notification, and they return null until set,
        /// not "0".
        /// </summary>
        public object ActiveEnergyImportT1Scaler { get; set; }
        public object ActiveEnergyImportT2Scaler { get; set; }
        public object ActiveEnergyImportT3Scaler { get; set; }
        public object ActiveEnergyImportT4Scaler { get; set; }
        public object ActiveEnergyExportSumScaler { get; set; }
        public object ActiveEnergyExportT1Scaler { get; set; }
        public object ActiveEnergyExportT2Scaler { get; set; }
        public object ActiveEnergyExportT3Scaler { get; set; }
        public object ActiveEnergyExportT4Scaler { get; set; }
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

        // электроэнергия
        public object ActiveEnegryImportSum
        {
            // The getter returns the stored preformatted string unchanged. Before the first set it
            // returns "0" rather than "0.000", so the displayed width can change after the first
            // reading.
            get
            {
                if (activeEnegryImportSum != null)
                    return activeEnegryImportSum.ToString();
                else return "0";
            }

            set
            {
                double scaled = (Convert.ToDouble(value.ToString())) / 1000;
                // Each tariff or sum value is divided by 1000, like the per-phase totals, and
                // stored as a string with exactly three decimals in the current culture: 1234500
                // becomes "1234.500" and 2000.6 becomes "2.001".
                activeEnegryImportSum = String.Format("{0:0.000}", scaled);
                // An event fires on every set that gets this far, named "ActiveEnegryImportSum"
                // exactly as declared, even if the formatted string did not change.
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Tariffs T1 to T4 repeat the sum's conversion, each into its own string. Nothing here
        /// adds the tariffs up, so the Sum property shows only what was written to it and can
        /// differ from T1+T2+T3+T4.
        /// </summary>
        public object ActiveEnergyImportT1
        {
            get
            {
                if (activeEnergyImportT1 != null)
                    return activeEnergyImportT1.ToString();
                else
                    return "0";
            }

            set
            {
                // Writing back what the getter returned scales it a second time: 2000000 gives
                // "2000.000", and setting that string again gives "2.000".
                double scaled = (Convert.ToDouble(value.ToString())) / 1000;
                activeEnergyImportT1 = String.Format("{0:0.000}", scaled);
                OnPropertyChanged();
            }
        }
        public object ActiveEnergyImportT2
        {
            get
            {
                if (activeEnergyImportT2 != null)
                    return activeEnergyImportT2.ToString();
                else
                    return "0";
            }

            set
            {
                double scaled = (Convert.ToDouble(value.ToString())) / 1000;
                activeEnergyImportT2 = String.Format("{0:0.000}", scaled);
                OnPropertyChanged();
            }
        }
        public object ActiveEnergyImportT3
        {
            get
            {
                if (activeEnergyImportT3 != null)
                    return activeEnergyImportT3.ToString();
                else
                    return "0";
            }

            set
            {
                double scaled = (Convert.ToDouble(value.ToString())) / 1000;
                activeEnergyImportT3 = String.Format("{0:0.000}", scaled);
                OnPropertyChanged();
            }
        }
        public object ActiveEnergyImportT4
        {
            get
            {
                if (activeEnergyImportT4 != null)
                    return activeEnergyImportT4.ToString();
                else
                    return "0";
            }

            set
            {
                double scaled = (Convert.ToDouble(value.ToString())) / 1000;
                activeEnergyImportT4 = String.Format("{0:0.000}", scaled);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The active export sum uses the same format-on-write conversion as the import sum, with a
        /// separate string and its own event name.
        /// </summary>
        public object ActiveEnegryExportSum
        {
            get
            {
                if (activeEnegryExportSum != null)
                    return activeEnegryExportSum.ToString();
                else return "0";
            }

            set
            {
                double scaled = (Convert.ToDouble(value.ToString())) / 1000;
                activeEnegryExportSum = String.Format("{0:0.000}", scaled);
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Export tariffs T1 to T4 each format independently. Zero gives "0.000" and -500 gives
        /// "-0.500" under the current culture's decimal separator.
        /// </summary>
        public object ActiveEnergyExportT1
        {
            get
            {
                if (activeEnergyExportT1 != null)
                    return activeEnergyExportT1.ToString();
                else
                    return "0";
            }

            set
            {
                double scaled = (Convert.ToDouble(value.ToString())) / 1000;
                activeEnergyExportT1 = String.Format("{0:0.000}", scaled);
                OnPropertyChanged();
            }
        }
        public object ActiveEnergyExportT2
        {
            get
            {
                if (activeEnergyExportT2 != null)
                    return activeEnergyExportT2.ToString();
                else
                    return "0";
            }

            set
            {
                double scaled = (Convert.ToDouble(value.ToString())) / 1000;
                activeEnergyExportT2 = String.Format("{0:0.000}", scaled);
                OnPropertyChanged();
            }
        }
        public object ActiveEnergyExportT3
        {
            get
            {
                if (activeEnergyExportT3 != null)
                    return activeEnergyExportT3.ToString();
                else
                    return "0";
            }

            set
            {
                double scaled = (Convert.ToDouble(value.ToString())) / 1000;
                activeEnergyExportT3 = String.Format("{0:0.000}", scaled);
                OnPropertyChanged();
            }
        }
        public object ActiveEnergyExportT4
        {
            get
            {
                if (activeEnergyExportT4 != null)
                    return activeEnergyExportT4.ToString();
                else
                    return "0";
            }

            set
            {
                double scaled = (Convert.ToDouble(value.ToString())) / 1000;
                activeEnergyExportT4 = String.Format("{0:0.000}", scaled);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The reactive import sum converts like the active sums: parse, divide by 1000, format to
        /// three decimals, notify.
        /// </summary>
        public object ReactiveEnegryImportSum
        {
            get
            {
                if (reactiveEnegryImportSum != null)
                    return reactiveEnegryImportSum.ToString();
                else return "0";
            }

            set
            {
                double scaled = (Convert.ToDouble(value.ToString())) / 1000;
                reactiveEnegryImportSum = String.Format("{0:0.000}", scaled);
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// The reactive import tariffs match the active ones. A null value throws before storage,
        /// and the stored string always has three decimals after a successful set.
        /// </summary>
        public object ReactiveEnergyImportT1
        {
            get
            {
                if (reactiveEnergyImportT1 != null)
                    return reactiveEnergyImportT1.ToString();
                else
                    return "0";
            }

            set
            {
                double scaled = (Convert.ToDouble(value.ToString())) / 1000;
                reactiveEnergyImportT1 = String.Format("{0:0.000}", scaled);
                OnPropertyChanged();
            }
        }
        public object ReactiveEnergyImportT2
        {
            get
            {
                if (reactiveEnergyImportT2 != null)
                    return reactiveEnergyImportT2.ToString();
                else
                    return "0";
            }

            set
            {
                double scaled = (Convert.ToDouble(value.ToString())) / 1000;
                reactiveEnergyImportT2 = String.Format("{0:0.000}", scaled);
                OnPropertyChanged();
            }
        }
        public object ReactiveEnergyImportT3
        {
            get
            {
                if (reactiveEnergyImportT3 != null)
                    return reactiveEnergyImportT3.ToString();
                else
                    return "0";
            }

            set
            {
                double scaled = (Convert.ToDouble(value.ToString())) / 1000;
                reactiveEnergyImportT3 = String.Format("{0:0.000}", scaled);
                OnPropertyChanged();
            }
        }
        public object ReactiveEnergyImportT4
        {
            get
            {
                if (reactiveEnergyImportT4 != null)
                    return reactiveEnergyImportT4.ToString();
                else
                    return "0";
            }

            set
            {
                double scaled = (Convert.ToDouble(value.ToString())) / 1000;
                reactiveEnergyImportT4 = String.Format("{0:0.000}", scaled);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The reactive export sum behaves like the other sums. Under a culture whose decimal
        /// separator is a comma, 1234500 is shown as "1234,500".
        /// </summary>
        public object ReactiveEnegryExportSum
        {
            get
            {
                if (reactiveEnegryExportSum != null)
                    return reactiveEnegryExportSum.ToString();
                else return "0";
            }

            set
            {
                double scaled = (Convert.ToDouble(value.ToString())) / 1000;
                reactiveEnegryExportSum = String.Format("{0:0.000}", scaled);
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// The reactive export tariffs T1 to T4 close the set of twenty formatted values and follow
        /// the same divide, format and notify steps as the rest.
        /// </summary>
        public object ReactiveEnergyExportT1
        {
            get
            {
                if (reactiveEnergyExportT1 != null)
                    return reactiveEnergyExportT1.ToString();
                else
                    return "0";
            }

            set
            {
                double scaled = (Convert.ToDouble(value.ToString())) / 1000;
                reactiveEnergyExportT1 = String.Format("{0:0.000}", scaled);
                OnPropertyChanged();
            }
        }
        public object ReactiveEnergyExportT2
        {
            get
            {
                if (reactiveEnergyExportT2 != null)
                    return reactiveEnergyExportT2.ToString();
                else
                    return "0";
            }

            set
            {
                double scaled = (Convert.ToDouble(value.ToString())) / 1000;
                reactiveEnergyExportT2 = String.Format("{0:0.000}", scaled);
                OnPropertyChanged();
            }
        }
        public object ReactiveEnergyExportT3
        {
            get
            {
                if (reactiveEnergyExportT3 != null)
                    return reactiveEnergyExportT3.ToString();
                else
                    return "0";
            }

            set
            {
                double scaled = (Convert.ToDouble(value.ToString())) / 1000;
                reactiveEnergyExportT3 = String.Format("{0:0.000}", scaled);
                OnPropertyChanged();
            }
        }
        public object ReactiveEnergyExportT4
        {
            get
            {
                if (reactiveEnergyExportT4 != null)
                    return reactiveEnergyExportT4.ToString();
                else
                    return "0";
            }

            set
            {
                double scaled = (Convert.ToDouble(value.ToString())) / 1000;
                reactiveEnergyExportT4 = String.Format("{0:0.000}", scaled);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Storage for the public properties, typed object so that the public getters can call
        /// ToString() on whatever is held. Each per-phase total holds null until set and a boxed
        /// double afterwards.
        /// </summary>
        private object activeEnergyItogPhAImport
        { get; set; }

        private object activeEnergyItogPhBImport
        { get; set; }

        private object activeEnergyItogPhCImport
        { get; set; }

        private object activeEnergyItogPhAExport
        { get; set; }

        private object activeEnergyItogPhBExport
        { get; set; }

        private object activeEnergyItogPhCExport
        { get; set; }

        private object reactiveEnergyItogPhAImport
        { get; set; }

        private object reactiveEnergyItogPhBImport
        { get; set; }

        private object reactiveEnergyItogPhCImport
        { get; set; }

        private object reactiveEnergyItogPhAExport
        { get; set; }

        private object reactiveEnergyItogPhBExport
        { get; set; }

        private object reactiveEnergyItogPhCExport
        { get; set; }

        /// <summary>
        /// Each tariff and sum store holds null until set and a string formatted with "0.000"
        /// afterwards, so the getter's ToString() returns that same string.
        /// </summary>
        private object activeEnegryImportSum
        { get; set; }

        private object activeEnergyImportT1
        { get; set; }

        private object activeEnergyImportT2
        { get; set; }

        private object activeEnergyImportT3
        { get; set; }

        private object activeEnergyImportT4
        { get; set; }

        private object activeEnegryExportSum
        { get; set; }

        private object activeEnergyExportT1
        { get; set; }

        private object activeEnergyExportT2
        { get; set; }

        private object activeEnergyExportT3
        { get; set; }

        private object activeEnergyExportT4
        { get; set; }

        private object reactiveEnegryImportSum
        { get; set; }

        private object reactiveEnergyImportT1
        { get; set; }

        private object reactiveEnergyImportT2
        { get; set; }

        private object reactiveEnergyImportT3
        { get; set; }

        private object reactiveEnergyImportT4
        { get; set; }

        private object reactiveEnegryExportSum
        { get; set; }

        private object reactiveEnergyExportT1
        { get; set; }

        private object reactiveEnergyExportT2
        { get; set; }

        private object reactiveEnergyExportT3
        { get; set; }

        private object reactiveEnergyExportT4
        { get; set; }

        /// <summary>
        /// The event stays null while nothing is subscribed; raising it then does nothing, so
        /// setters work even when no view is attached.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// Virtual, so a subclass can intercept every notification. Because it is public, outside
        /// code can also raise it with any name it passes explicitly in place of the caller name.
        /// </summary>
        public virtual void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // The null-conditional call reads the delegate once, so a handler removed at the same
            // moment does not cause a NullReferenceException. Handlers run synchronously inside
            // the setter, so a failing handler escapes from that setter after the new value is
            // already stored.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
