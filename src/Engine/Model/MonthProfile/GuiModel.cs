/*
 * Turns the meter's month profile into grid rows, picking columns by the tariff chosen by its
 * display string, and shows a used-of-capacity counter. Each row of Data holds a timestamp in
 * column 0 and twenty numbers after it: aimport, aexport, rimport and rexport, each as five values
 * (sum, then tariffs 1 to 4). SelectedTariffType must be set before Data arrives, since Data reads
 * the tariff only at that moment. Entries and EntriesInUse fill the two slots of recordCount, and
 * RecordCount formats them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BrareLix.Engine.Model.MonthProfile
{
    public class GuiModel : Model
    {
        /// <summary>
        /// Keys are boxed TariffType values, and values are the display strings that
        /// SelectedTariffType matches against.
        /// </summary>
        public Dictionary<object, string> ComboBoxTariffType => BrareLix.Engine.Model.MonthProfile.Data.ComboBoxTariffType;

        private string _selectedTariffTypeValue;
        
        /// <summary>
        /// Holds the enum's zero value until a selection is made; Data switches on it.
        /// </summary>
        private Data.TariffType _selectedTariffTypeEnum { set; get; }

        public object SelectedTariffType
        {
            set
            {
                // Assigning the same string again does nothing and raises no notification.
                if (_selectedTariffTypeValue != (string)value)
                {
                    _selectedTariffTypeValue = (string)value;
                    // Does a reverse lookup from display string to key; an unmatched string yields
                    // a default pair with a null key, and unboxing that null to the enum throws
                    // NullReferenceException.
                    _selectedTariffTypeEnum = (Data.TariffType)ComboBoxTariffType.Where(x => x.Value == (string)value).FirstOrDefault().Key;
                    OnPropertyChanged(nameof(SelectedTariffType));
                }
            }
            get { return _selectedTariffTypeValue; }
        }

        public List<Record> DataProfile
        {
            get => dataProfile;
            set
            {
                dataProfile = value;
                OnPropertyChanged(nameof(DataProfile));
            }
        }
        
        private bool _isEnableReset = true;

        public bool IsEnableReset
        {
            get => _isEnableReset;
            set
            {    
                if (value.Equals(_isEnableReset)) return; 
                _isEnableReset = value; 
                OnPropertyChanged(nameof(IsEnableReset));
            }
        }
        
        private bool _isEnableCapture = true;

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
        
        public class Record
        {
            public string time { get; set; }
            public string aimport { get; set; }
            public string aexport { get; set; }
            public string rimport { get; set; }
            public string rexport { get; set; }
        }

        /// <summary>
        /// Keeps the raw array in the base, then rebuilds the rows for the current tariff.
        /// </summary>
        public override object Data
        {
            get => base.Data;
            set
            {
                base.Data = value;
                // Empties the list that DataProfile exposes, in place and without a notification,
                // before a new list replaces it below.
                dataProfile.Clear();
                var records = new List<Record>();
                // Any value that is not an object[][] throws InvalidCastException here; each row
                // must hold at least 21 cells or indexing throws.
                var data = (object[][])value;
                // If the tariff matches none of the five cases, no rows are built, DataProfile
                // keeps its just-cleared list, and the in-use count becomes 0.
                switch (_selectedTariffTypeEnum)
                {
                    // Columns are offset by the tariff's position: SUM reads 1, 6, 11 and 16, and
                    // each later tariff adds one, so TARIFF4 reads 5, 10, 15 and 20. A raw 123456
                    // becomes 123.456, formatted by the current culture.
                    case BrareLix.Engine.Model.MonthProfile.Data.TariffType.SUM:
                        for (int i = 0; i < data.Length; i++)
                            records.Add(new Record(){time = data[i][0].ToString(),
                                aimport = (Convert.ToDouble(data[i][1]) / 1000D).ToString(),
                                aexport = (Convert.ToDouble(data[i][6]) / 1000D).ToString(),
                                rimport = (Convert.ToDouble(data[i][11]) / 1000D).ToString(),
                                rexport = (Convert.ToDouble(data[i][16]) / 1000D).ToString()});
                        DataProfile = records;
                        break;
                    case BrareLix.Engine.Model.MonthProfile.Data.TariffType.TARIFF1:
                        for (int i = 0; i < data.Length; i++)
                            records.Add(new Record(){time = data[i][0].ToString(),
                                aimport = (Convert.ToDouble(data[i][2]) / 1000D).ToString(),
                                aexport = (Convert.ToDouble(data[i][7]) / 1000D).ToString(),
                                rimport = (Convert.ToDouble(data[i][12]) / 1000D).ToString(),
                                rexport = (Convert.ToDouble(data[i][17]) / 1000D).ToString()});
                        DataProfile = records;
                        break;
                    case BrareLix.Engine.Model.MonthProfile.Data.TariffType.TARIFF2:
                        for (int i = 0; i < data.Length; i++)
                            records.Add(new Record(){time = data[i][0].ToString(),
                                aimport = (Convert.ToDouble(data[i][3]) / 1000D).ToString(),
                                aexport = (Convert.ToDouble(data[i][8]) / 1000D).ToString(),
                                rimport = (Convert.ToDouble(data[i][13]) / 1000D).ToString(),
                                rexport = (Convert.ToDouble(data[i][18]) / 1000D).ToString()});
                        DataProfile = records;
                        break;
                    case BrareLix.Engine.Model.MonthProfile.Data.TariffType.TARIFF3:
                        for (int i = 0; i < data.Length; i++)
                            records.Add(new Record(){time = data[i][0].ToString(),
                                aimport = (Convert.ToDouble(data[i][4]) / 1000D).ToString(),
                                aexport = (Convert.ToDouble(data[i][9]) / 1000D).ToString(),
                                rimport = (Convert.ToDouble(data[i][14]) / 1000D).ToString(),
                                rexport = (Convert.ToDouble(data[i][19]) / 1000D).ToString()});
                        DataProfile = records;
                        break;
                    case BrareLix.Engine.Model.MonthProfile.Data.TariffType.TARIFF4:
                        for (int i = 0; i < data.Length; i++)
                            records.Add(new Record(){time = data[i][0].ToString(),
                                aimport = (Convert.ToDouble(data[i][5]) / 1000D).ToString(),
                                aexport = (Convert.ToDouble(data[i][10]) / 1000D).ToString(),
                                rimport = (Convert.ToDouble(data[i][15]) / 1000D).ToString(),
                                rexport = (Convert.ToDouble(data[i][20]) / 1000D).ToString()});
                        DataProfile = records;
                        break;
                }

                (recordCount as int[])[0] = records.Count;
            }
        }
        
        /// <summary>
        /// Stores the capacity in slot 1; the RecordCount assignment only raises the notification,
        /// since that setter ignores its value.
        /// </summary>
        public override object Entries
        {
            set
            {
                base.Entries = value;
                (recordCount as int[])[1] = Convert.ToInt32(value);
                RecordCount = recordCount;
            }
            get => base.Entries;
        }

        /// <summary>
        /// Writes the entriesInUse field directly rather than through the base setter. Only a boxed
        /// int updates slot 0 and notifies; any other type is stored but leaves the counter
        /// unchanged.
        /// </summary>
        public override object EntriesInUse
        {
            set
            {
                entriesInUse = value;
                if (value is int)
                {
                    (recordCount as int[])[0] = Convert.ToInt32(value);
                    RecordCount = recordCount;
                }
            }
            get => entriesInUse;
        }

        /// <summary>
        /// Slot 0 is entries in use and slot 1 is capacity; both start at 0.
        /// </summary>
        public object recordCount = new int[2];

        public object RecordCount
        {
            get
            {
                string inUse = "";
                string capacity = "";
                
                // The try blocks turn a recordCount that is not an int[] into the dashes
                // placeholder instead of an exception.
                try
                {
                    inUse = (recordCount as int[])[0].ToString();
                }
                catch {}
                
                try
                {
                    capacity = (recordCount as int[])[1].ToString();
                }
                catch {}
                
                inUse = string.IsNullOrEmpty(inUse) ? "----" : inUse;
                capacity = string.IsNullOrEmpty(capacity) ? "----" : capacity;
                
                // For slots {12, 36} this returns "12 из 36".
                return inUse + " из " + capacity;
            }
            // The value is ignored: callers change recordCount first and assign here only to
            // trigger the refresh.
            set => OnPropertyChanged(nameof(RecordCount));
        }
 
        private List<Record> dataProfile = new List<Record>();
    }
}
