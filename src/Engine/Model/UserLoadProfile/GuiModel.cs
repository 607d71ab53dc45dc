/*
 * Turns raw load-profile data from the meter into display rows. It also keeps the interval
 * selector and the "used of total" record counter in step. The recordCount array is shared by
 * LP1_Data, LP1_Entries and LP1_EntriesInUse, and RecordCount formats it for the view. The period
 * is held in minutes and the meter interval in seconds.
 */
namespace BrareLix.Engine.Model.UserLoadProfile;

public class GuiModel : Model
{
    private int _selectedPeriod = 0;
    /// <summary>
    /// Slot 0 holds the number of records read or in use, and slot 1 holds the number of entries;
    /// both start at 0.
    /// </summary>
    private object recordCount = new int[2];
    private bool _isEnableReset = true;
    private bool _isEnableCapture = true;

    /// <summary>
    /// Converts minutes to the seconds field, so 15 becomes 900.
    /// </summary>
    public int SelectedPeriod
    {
        get { return _selectedPeriod; }
        set
        {
            lp1_Interval = value * 60;
            _selectedPeriod = value;
            OnPropertyChanged(nameof(SelectedPeriod));
        }
    }
    
    private List<LP_Record> dataProfile = new();
    public List<LP_Record> DataProfile
    { 
        get { return dataProfile; }
        set { 
            dataProfile = value;
            OnPropertyChanged(nameof(DataProfile));
        }    
    } 

    /// <summary>
    /// Expects rows of at least five cells: a time, then four values divided by 1000, so 12345
    /// becomes 12.345. Slot 0 is updated here without notifying RecordCount, so the counter text
    /// changes only on the next LP1_Entries or LP1_EntriesInUse assignment.
    /// </summary>
    public override object LP1_Data
    {
        get { return lp1_Data; }
        set
        {
            dataProfile.Clear();
            var records = new List<LP_Record>();
            var rows = (object[][])value;
            for (int i = 0; i < rows.Length; i++)
            {
                var elem = new LP_Record();
                elem.time = rows[i][0].ToString();
                elem.aimport = (Convert.ToDouble(rows[i][1])/1000).ToString();
                elem.aexport = (Convert.ToDouble(rows[i][2]) / 1000).ToString(); 
                elem.rimport = (Convert.ToDouble(rows[i][3]) / 1000).ToString(); 
                elem.rexport = (Convert.ToDouble(rows[i][4]) / 1000).ToString(); 
                records.Add(elem);
            }
            DataProfile = records;
            (recordCount as int[])![0] = records.Count;
            base.LP1_Data = value;
        }
    }


    public class LP_Record {
        public string time { get;
            set; }
        public string aimport { get;
            set; }
        public string aexport { get;
            set; }
        public string rimport { get;
            set; }
        public string rexport { get;
            set; }
    }


    public override object LP1_Entries
    {
        get { return base.LP1_Entries; }
        set
        {
            base.LP1_Entries = value;
            (recordCount as int[])![1] = Convert.ToInt32(value);
            RecordCount = recordCount;
        }
    }

    /// <summary>
    /// Only a boxed int updates the counter; other values are stored but do not change it.
    /// </summary>
    public override object LP1_EntriesInUse
    {
        get
        {
            return base.LP1_EntriesInUse;
        }
        set
        {
            base.LP1_EntriesInUse = value;
            if (value is int)
            {
                (recordCount as int[])![0] = Convert.ToInt32(value);
                RecordCount = recordCount;
            }
        }
    }

    /// <summary>
    /// Integer division turns seconds back into minutes: 900 gives 15 and 90 gives 1. The field is
    /// set directly so that the SelectedPeriod setter does not write the interval back.
    /// </summary>
    public override object LP1_Interval
    {
        get
        {
            return base.LP1_Interval;
        }
        set
        {
            if (value == null) return;
            base.LP1_Interval = value;
            _selectedPeriod = (int) value/60;
            OnPropertyChanged(nameof(SelectedPeriod));
        }
    }


    /// <summary>
    /// Reads as "used из total", for example "96 из 1440", and a slot that cannot be read shows
    /// "----". The setter ignores its value and only raises the notification.
    /// </summary>
    public object RecordCount
    {
        get
        {
            string upper = "";
            string lower = "";
            try
            {
                upper = (recordCount as int[])![0].ToString();
            }
            catch { }
            try
            {
                lower = (recordCount as int[])![1].ToString();
            }
            catch { }
            upper = string.IsNullOrEmpty(upper) ? "----" : upper;
            lower = string.IsNullOrEmpty(lower)? "----" : lower;
            return upper + " из " + lower;
        }
        set
        {
            OnPropertyChanged(nameof(RecordCount));
        }
    }

    /// <summary>
    /// Raises a notification only when the value actually changes; IsEnableCapture works the same
    /// way.
    /// </summary>
    public bool IsEnableReset
    {
        get { return _isEnableReset; }
        set
        {
            if (value.Equals(_isEnableReset)) 
                return;
            _isEnableReset = value;
            OnPropertyChanged(nameof(IsEnableReset));
        }
    }
    public bool IsEnableCapture
    {
        get { return _isEnableCapture; }
        set
        {
            if (value.Equals(_isEnableCapture)) 
                return;
            _isEnableCapture = value;
            OnPropertyChanged(nameof(IsEnableCapture));
        }
    }
}
