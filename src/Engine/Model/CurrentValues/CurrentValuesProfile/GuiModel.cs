/*
 * Adapts raw profile values for the screen: profile rows become formatted ProfileRows, the capture
 * period is converted between seconds and minutes, and an in-use/total record counter is kept with
 * a text form. The Entries and EntriesInUse overrides write into recordCount and then raise change
 * notification through the RecordCount setter. Profile conversion runs on the application
 * dispatcher before the value is stored in the base model.
 */
using System.Windows;

namespace BrareLix.Engine.Model.CurrentValues.CurrentValuesProfile
{
    public class GuiModel : Model
    {
        public bool IsEnableReset
        {
            get => _isEnableReset;
            set
            {
                // Skips notification when the value is unchanged, so bound controls are not
                // refreshed needlessly.
                if (value.Equals(_isEnableReset)) return;

                _isEnableReset = value;

                OnPropertyChanged(nameof(IsEnableReset));
            }
        }

        public bool IsEnableCapture
        {
            get => _isEnableCapture;
            set
            {
                if (value.Equals(_isEnableCapture)) return;

                _isEnableCapture = value;

                OnPropertyChanged(nameof(IsEnableCapture));
            }
        }

        public List<ProfileRows> DataProfile
        {
            get => dataProfile;
            set
            {
                // Notifies on every assignment, even of the same list.
                dataProfile = value;
                OnPropertyChanged(nameof(DataProfile));
            }
        }

        public int SelectedPeriod
        {
            get => _selectedPeriod;
            set
            {
                // Stores value times 60 in period, e.g. 15 becomes 900, without going through the
                // Period override below.
                period = value * 60;
                _selectedPeriod = value;
                OnPropertyChanged(nameof(SelectedPeriod));
            }
        }

        public object RecordCount
        {
            // Formats the counter as in-use, then total, e.g. recordCount {12, 100} gives "12 из
            // 100"; a slot whose text is empty shows "----".
            get
            {
                var count = "";
                var count2 = "";

                try { count = recordCount[0].ToString(); } catch (Exception) { }
                try { count2 = recordCount[1].ToString(); } catch (Exception) { }

                count = string.IsNullOrEmpty(count) ? "----" : count;
                count2 = string.IsNullOrEmpty(count2) ? "----" : count2;

                return count + " из " + count2;
            }
            // The assigned value is ignored; any assignment only raises change notification so the
            // getter is re-read.
            set { OnPropertyChanged(nameof(RecordCount)); }
        }

        public override object Entries
        {
            get => base.Entries;
            set
            {
                base.Entries = value;

                // Convert.ToInt32 turns null into 0 and throws for values it cannot convert, after
                // base.Entries is already set.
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

                // Only a boxed int updates the counter; other types such as uint or long are
                // stored in the base but leave recordCount[0] as it was.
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

                // Integer division back to minutes, e.g. 900 becomes 15 and 90 becomes 1; the
                // unboxing cast throws unless value is a boxed int.
                _selectedPeriod = (int)value / 60;

                OnPropertyChanged(nameof(SelectedPeriod));
            }
        }

        public override object Profile
        {
            get => base.Profile;
            set
            {
                // Invoke runs the conversion synchronously on the UI thread, so DataProfile is
                // replaced there and exceptions reach the caller.
                Application.Current.Dispatcher.Invoke(delegate
                {
                    // The field is emptied before the loop without notification; if a row fails to
                    // convert, it stays empty and base.Profile is not updated.
                    this.dataProfile = new List<ProfileRows>();
                    var dataProfile = new List<ProfileRows>();

                    // Each row needs at least 17 elements: index 0 is the timestamp, 1 to 14 are
                    // divided by 1000, 15 by 100, and 16 is copied as text.
                    var values = (object[][])value;

                    for(int i = 0; i < values.Length; i++)
                    {
                        var iBySum = Convert.ToDouble(values[i][1]);
                        var ineBySum = Convert.ToDouble(values[i][2]);
                        var uBySum = Convert.ToDouble(values[i][3]);
                        var pfBySum = Convert.ToDouble(values[i][4]);
                        var fBySum = Convert.ToDouble(values[i][5]);
                        var s_BySum = Convert.ToDouble(values[i][6]);
                        var pBySum = Convert.ToDouble(values[i][7]);
                        var q_BySum = Convert.ToDouble(values[i][8]);
                        var aPlusBySum = Convert.ToDouble(values[i][9]);
                        var aMinusBySum = Convert.ToDouble(values[i][10]);
                        var rPlusBySum = Convert.ToDouble(values[i][11]);
                        var rMinusBySum = Convert.ToDouble(values[i][12]);
                        var eBySum = Convert.ToDouble(values[i][13]);
                        var v_BySum = Convert.ToDouble(values[i][14]);
                        var kTg = Convert.ToDouble(values[i][15]);

                        // Scaled values are turned to text with the current culture's decimal
                        // separator, e.g. 230500 becomes "230.5" and a raw tg of 85 becomes
                        // "0.85".
                        var profileRows = new ProfileRows
                        {

                            DateTime = values[i][0].ToString(),
                            i = (iBySum / 1000).ToString(),
                            ine = (ineBySum / 1000).ToString(),
                            u = (uBySum / 1000).ToString(),
                            pf = (pfBySum / 1000).ToString(),
                            f = (fBySum / 1000).ToString(),
                            s = (s_BySum / 1000).ToString(),
                            p = (pBySum / 1000).ToString(),
                            q = (q_BySum / 1000).ToString(),
                            aPlus = (aPlusBySum / 1000).ToString(),
                            aMinus = (aMinusBySum / 1000).ToString(),
                            rPlus = (rPlusBySum / 1000).ToString(),
                            rMinus = (rMinusBySum / 1000).ToString(),
                            tg = (kTg / 100).ToString(),
                            totalTime = values[i][16].ToString(),
                        };

                        dataProfile.Add(profileRows);
                    }

                    DataProfile = dataProfile;

                    // Sets the in-use count from the row count without raising RecordCount
                    // notification.
                    recordCount[0] = dataProfile.Count;

                    // Stored last, so the base value changes only after every row has converted.
                    base.Profile = value;
                });
            }
        }

        /// <summary>
        /// Slot 0 holds entries in use, slot 1 the total entries.
        /// </summary>
        private int[] recordCount = new int[2];

        private bool _isEnableReset = true;
        private bool _isEnableCapture = true;
        private List<ProfileRows> dataProfile = new List<ProfileRows>();
        private int _selectedPeriod = 0;

        public GuiModel() : base() { }
    }

    /// <summary>
    /// One display row of the profile, with every column already formatted as a string.
    /// </summary>
    public class ProfileRows
    {
        public string DateTime { get; set; }
        public string i { get; set; }
        public string ine { get; set; }
        public string u { get; set; }
        public string pf { get; set; }
        public string f { get; set; }
        public string s { get; set; }
        public string p { get; set; }
        public string q { get; set; }
        public string aPlus { get; set; }
        public string aMinus { get; set; }
        public string rPlus { get; set; }
        public string rMinus { get; set; }
        public string tg { get; set; }
        public string totalTime { get; set; }
    }
}
