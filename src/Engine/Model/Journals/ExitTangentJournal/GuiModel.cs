/*
 * Turns exit tangent journal rows into DataItem rows for a list view, and keeps an "in use из
 * total" counter. The Data setter scales each stored factor by 100 into a display string and
 * replaces DataList in one step. Entries and EntriesInUse fill the counter slots and raise
 * RecordCount's notification.
 */
using BrareLix.Models.SpodesObjects;
using System;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.Journals.ExitTangentJournal
{
    public class GuiModel : Model
    {


        public override object Data 
        {
            get
            { return base.Data; }
            set
            {
                // A null read keeps the earlier rows.
                if (value == null)
                {
                    return;
                }
                _data = value;
                _dataLisit = new List<DataItem>();
                var dataLisit = new List<DataItem>();
                // Each row needs three elements: time, factor and total up time. Any other shape
                // throws.
                object[][] array = (object[][])value;
                for (int i = 0; i < array.Length; i++)
                {
                    // The value is converted to double before dividing, so 87 gives 0.87 and not
                    // an integer 0. ToString uses the current culture, so under Russian formatting
                    // this shows as "0,87".
                    dataLisit.Add(new DataItem() 
                    {
                        Time = array[i][0].ToString(),
                        ReactivePowerFactor = (Convert.ToDouble(array[i][1]) / 100d).ToString() ,
                        TotalUpTime = array[i][2].ToString(),
                    });
                }
                // EntriesInUse writes the same slot, so whichever is set last wins.
                recordCount[0] = dataLisit.Count;
                DataList = dataLisit;
            }
        }


        /// <summary>
        /// Slot 0 holds the entries in use and slot 1 the total, so a new model shows "0 из 0".
        /// </summary>
        public int[] recordCount = new int[2];



        public List<DataItem> DataList
        {
            get
            {
                return _dataLisit;
            }
            set
            {
                _dataLisit = value;
                OnPropertyChanged("DataList");
            }
        }


        private List<DataItem> _dataLisit = new List<DataItem>(); 


        public override object Entries
        {
            get { return base.Entries; }
            set
            {
                base.Entries = value;
                // A null value converts to 0; an unconvertible value throws after base.Entries is
                // already set.
                recordCount[1] = Convert.ToInt32(value);
                RecordCount = recordCount;
            }


        }
        public override object EntriesInUse
        {
            get { return base.EntriesInUse; }
            set 
            {
                base.EntriesInUse = value;
                // Other integer types are stored in base but leave the counter unchanged.
                if (value is Int32)
                {
                    
                    recordCount[0] = Convert.ToInt32(value);
                    RecordCount = recordCount;
                }
                    
            }
        }


        public object RecordCount
        {
            get
            {
                string inUse = "";
                string total = "";
                try
                {
                    inUse = recordCount[0].ToString();
                }
                catch { }
                try
                {
                    total = recordCount[1].ToString();
                }
                catch { }

                inUse = String.IsNullOrEmpty(inUse) ? "----" : inUse;
                total = String.IsNullOrEmpty(total) ? "----" : total;
                return inUse + " из " + total;
            }
            // The assigned value is ignored, and the getter always rebuilds the text from
            // recordCount.
            set
            {
                OnPropertyChanged("RecordCount");
            }
        }
    }

    public class DataItem
    {
        public string Time { get; set; }
        public string ReactivePowerFactor { get; set; }
        public string TotalUpTime { get; set; }
    }
}
