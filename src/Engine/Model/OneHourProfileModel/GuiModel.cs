namespace BrareLix.Engine.Model.OneHourProfileModel;

/// <summary>
/// Screen-side model of load profile 2; turns raw meter values into display rows and an "in-use
/// of total" record counter, as the UserLoadProfile GuiModel does for profile 1.
/// </summary>
public class GuiModel : Model
{
    private int _selectedPeriod = 0;
    /// <summary>
    /// Boxed int[2]: slot 0 holds entries in use (or rows read), slot 1 holds total entries;
    /// RecordCount formats both.
    /// </summary>
    private object recordCount = new int[2];

    public int SelectedPeriod
    {
        get { return _selectedPeriod; }
        set
        {
            // The selected period is in minutes and the interval is stored in seconds, so 60
            // becomes 3600.
            interval = value * 60;
            _selectedPeriod = value;
            OnPropertyChanged(nameof(SelectedPeriod));
        }
    }

    private List<Record> dataProfile = new();
    public List<Record> DataProfile
    {
        get { return dataProfile; }
        set
        {
            dataProfile = value;
            OnPropertyChanged(nameof(DataProfile));
        }
    }

    public override object Data
    {
        get { return base.Data; }
        set
        {
            // Each row is expected as [time, A+, A-, R+, R-]; the energy columns are divided by
            // 1000, so 12345 shows as 12.345.
            var list = new List<Record>();
            var rows = (object[][])value;
            for (int i = 0; i < rows.Length; i++)
            {
                list.Add(new Record
                {
                    time = rows[i][0].ToString(),
                    aimport = (Convert.ToDouble(rows[i][1]) / 1000).ToString(),
                    aexport = (Convert.ToDouble(rows[i][2]) / 1000).ToString(),
                    rimport = (Convert.ToDouble(rows[i][3]) / 1000).ToString(),
                    rexport = (Convert.ToDouble(rows[i][4]) / 1000).ToString()
                });
            }
            DataProfile = list;
            (recordCount as int[])![0] = list.Count;
            base.Data = value;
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

    public override object Entries
    {
        get { return base.Entries; }
        set
        {
            base.Entries = value;
            (recordCount as int[])![1] = Convert.ToInt32(value);
            RecordCount = recordCount;
        }
    }

    public override object EntriesInUse
    {
        get { return base.EntriesInUse; }
        set
        {
            base.EntriesInUse = value;
            if (value is int)
            {
                (recordCount as int[])![0] = Convert.ToInt32(value);
                RecordCount = recordCount;
            }
        }
    }

    public override object Interval
    {
        get { return base.Interval; }
        set
        {
            // A null interval is ignored so the selected period keeps its last value.
            if (value == null) return;
            base.Interval = value;
            // Seconds to whole minutes, written to the field so the interval is not recomputed.
            _selectedPeriod = (int)value / 60;
            OnPropertyChanged(nameof(SelectedPeriod));
        }
    }

    /// <summary>
    /// Text of the form "in use из total", e.g. "24 из 1440"; a missing part shows as "----".
    /// Any set only raises the notification.
    /// </summary>
    public object RecordCount
    {
        get
        {
            string inUse = (recordCount as int[])?[0].ToString();
            string total = (recordCount as int[])?[1].ToString();
            inUse = string.IsNullOrEmpty(inUse) ? "----" : inUse;
            total = string.IsNullOrEmpty(total) ? "----" : total;
            return inUse + " из " + total;
        }
        set
        {
            OnPropertyChanged(nameof(RecordCount));
        }
    }
}
