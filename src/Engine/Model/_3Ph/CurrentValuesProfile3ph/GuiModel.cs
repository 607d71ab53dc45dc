/*
 * Turns the meter's current-values profile into display rows and keeps the record counter and
 * capture period in display form. Entries and EntriesInUse fill a two-slot array, which
 * RecordCount formats as "used из total". Profile unpacks each raw record into a ProfileRows of
 * scaled strings on the UI thread. Period and SelectedPeriod convert between each other by a
 * factor of 60. IsEnableReset and IsEnableCapture are notifying flags that start true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace BrareLix.Engine.Model._3Ph.CurrentValuesProfile3ph
{
    public class GuiModel : Model
    {
        public GuiModel()
        {
        }
        /// <summary>
        /// Slot 0 holds the used-record count and slot 1 the total; both start at 0.
        /// </summary>
        private readonly int[] recordCount = new int[2];

        /// <summary>
        /// Returns early on an unchanged value, so bound controls get a notice only on a real
        /// change.
        /// </summary>
        public bool IsEnableReset{
            get=>_isEnableReset; 
            set{
                if (value.Equals(_isEnableReset))
                {
                    return;
                }
                _isEnableReset = value;
                OnPropertyChanged("IsEnableReset");
            }
        }
        private bool _isEnableReset = true;

        public bool IsEnableCapture
        {
            get => _isEnableCapture;
            set
            {
                if (value.Equals(_isEnableCapture))
                {
                    return;
                }
                _isEnableCapture = value;
                OnPropertyChanged("IsEnableCapture");
            }
        }
        private bool _isEnableCapture = true;

        private List<ProfileRows> dataProfile = new List<ProfileRows>();
        public List<ProfileRows> DataProfile
        {
            get => dataProfile;
            set
            {
                dataProfile = value;
                OnPropertyChanged("DataProfile");
            }
        }

        public int SelectedPeriod
        {
            get => _selectedPeriod;
            set
            {
                // Setting 15 stores 900 in the inherited period field, not the Period property,
                // and keeps 15 for display. There is no equality check, so every set raises a
                // notice.
                period = value * 60;
                _selectedPeriod = value;
                OnPropertyChanged("SelectedPeriod");
            }
        }

        private int _selectedPeriod = 0;
        public object RecordCount
        {
            get
            {
                string entriesInUse = "";
                string entries = "";
                try
                {
                    entriesInUse = recordCount[0].ToString();
                }
                catch {}
                try
                {
                    entries = recordCount[1].ToString();
                }
                catch { }
                entriesInUse = string.IsNullOrEmpty(entriesInUse) ? "----" : entriesInUse;
                entries = string.IsNullOrEmpty(entries) ? "----" : entries;

                // Example: 12 used of 1000 gives "12 из 1000"; before any counts arrive it gives
                // "0 из 0".
                return entriesInUse + " из " + entries;
            }
            // The incoming value is ignored. Entries and EntriesInUse assign the array here only
            // to raise the RecordCount notice, so bound controls re-read the getter.
            set
            {
                OnPropertyChanged("RecordCount");
            }
        }

        public override object Entries
        {
            get => base.Entries;
            set
            {
                base.Entries = value;
                // A null value converts to 0. A non-numeric or out-of-range value throws after
                // base.Entries was already set, so the refresh is skipped.
                recordCount[1] = Convert.ToInt32(value);
                RecordCount = recordCount;
            }
        }
        public override object EntriesInUse
        {
            get => base.EntriesInUse;
            set
            {
                base.EntriesInUse = value;
                // Only a boxed int updates the count slot. A value of any other type, including
                // other integer types, is stored in the base property but leaves the shown count
                // unchanged.
                if (value is int)
                {
                    recordCount[0] = Convert.ToInt32(value);
                    RecordCount = recordCount;
                }
            }
        }

        public override object Period
        {
            get => base.Period;
            set
            {
                base.Period = value;
                // The value must be a boxed int, since unboxing any other type throws; integer
                // division turns 900 into 15 and 90 into 1.
                _selectedPeriod = (int)value / 60;
                OnPropertyChanged("SelectedPeriod");
            }
        }

        public override object Profile
        {
            get => base.Profile;
            set
            {
                // Invoke runs the whole conversion synchronously on the UI thread and blocks the
                // caller until it ends. The new row list and its notice are therefore raised on
                // the thread bound controls use, and any exception inside propagates back to the
                // caller.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    dataProfile = new List<ProfileRows>();
                    List<ProfileRows> datas = new List<ProfileRows>();
                    // The value must be an object[][] whose records each hold at least 26 fields,
                    // numbered 0 to 25; fields 4 and 5 are never read.
                    foreach (var record in (object[][])value)
                    {
                        double ia = Convert.ToDouble(record[1]);
                        double ib = Convert.ToDouble(record[2]);
                        double ic = Convert.ToDouble(record[3]);
                        double ua = Convert.ToDouble(record[6]);
                        double ub = Convert.ToDouble(record[7]);
                        double uc = Convert.ToDouble(record[8]);
                        double pf = Convert.ToDouble(record[9]);
                        double f = Convert.ToDouble(record[10]);
                        double s = Convert.ToDouble(record[11]);
                        double p = Convert.ToDouble(record[12]);
                        double q = Convert.ToDouble(record[13]);
                        double aPlus = Convert.ToDouble(record[14]);
                        double aMinus = Convert.ToDouble(record[15]);
                        double rPlus = Convert.ToDouble(record[16]);
                        double rMinus = Convert.ToDouble(record[17]);
                        double uab = Convert.ToDouble(record[18]);
                        double ubc = Convert.ToDouble(record[19]);
                        double uac = Convert.ToDouble(record[20]);
                        double tga = Convert.ToDouble(record[21]);
                        double tgb = Convert.ToDouble(record[22]);
                        double tgc = Convert.ToDouble(record[23]);
                        double tgTotal = Convert.ToDouble(record[24]);

                        // Fields 0 and 25 are copied as text. Fields 21 to 24 are divided by 100
                        // and the rest by 1000, then formatted with the current culture: raw
                        // 230500 becomes "230.5" and raw 87 becomes "0.87" where the separator is
                        // a dot.
                        var row = new ProfileRows()
                        {
                            DateTime = ((object[])record)[0].ToString(),
                            ia = Convert.ToString((ia) / 1000),
                            ib = Convert.ToString((ib) / 1000),
                            ic = Convert.ToString((ic) / 1000),
                            ua = Convert.ToString((ua) / 1000),
                            ub = Convert.ToString((ub) / 1000),
                            uc = Convert.ToString((uc) / 1000),
                            pf = Convert.ToString((pf) / 1000),
                            f = Convert.ToString((f) / 1000),
                            s = Convert.ToString((s) / 1000),
                            p = Convert.ToString((p) / 1000),
                            q = Convert.ToString((q) / 1000),
                            aPlus = Convert.ToString((aPlus) / 1000),
                            aMinus = Convert.ToString((aMinus) / 1000),
                            rPlus = Convert.ToString((rPlus) / 1000),
                            rMinus = Convert.ToString((rMinus) / 1000),
                            uab = Convert.ToString((uab) / 1000),
                            ubc = Convert.ToString((ubc) / 1000),
                            uac = Convert.ToString((uac) / 1000),
                            tga = Convert.ToString((tga) / 100),
                            tgb = Convert.ToString((tgb) / 100),
                            tgc = Convert.ToString((tgc) / 100),
                            tgTotal = Convert.ToString((tgTotal) / 100),

                            totalTime = ((object[])record)[25].ToString()

                        };
                        datas.Add(row);
                    }

                    // Assigning through the property raises the DataProfile notice; a record that
                    // fails conversion throws before this point, so neither DataProfile nor
                    // base.Profile is set.
                    DataProfile = datas;
                    // The used-count slot becomes the parsed row count, but no RecordCount notice
                    // is raised here. The shown text picks up the new count at the next Entries or
                    // EntriesInUse set.
                    this.recordCount[0] = datas.Count;
                    base.Profile = value;
                });
            }

        }

    }
    /// <summary>
    /// One row of the profile table; every value is a preformatted string produced by
    /// GuiModel.Profile, so no scaling happens at display time.
    /// </summary>
    public class ProfileRows
    {
        public string DateTime { get; set; }
        public string ia { get; set; }
        public string ib { get; set; }
        public string ic { get; set; }
        public string ua { get; set; }
        public string ub { get; set; }
        public string uc { get; set; }
        public string pf { get; set; }
        public string f { get; set; }
        public string s { get; set; }
        public string p { get; set; }
        public string q { get; set; }
        public string aPlus { get; set; }
        public string aMinus { get; set; }
        public string rPlus { get; set; }
        public string rMinus { get; set; }
        public string uab { get; set; }
        public string ubc { get; set; }
        public string uac { get; set; }
        public string tga { get; set; }
        public string tgb { get; set; }
        public string tgc { get; set; }
        public string tgTotal { get; set; }
        public string totalTime { get; set; }

    }
}
