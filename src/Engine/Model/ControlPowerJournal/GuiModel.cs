/*
 * Turns raw power-journal rows read from the meter into display items and a record-count text for
 * the GUI. Setting Data converts each row into a DataItem holding the time, the status code with
 * its event description, and the total up-time, then replaces DataList and stores the row count.
 * Entries and EntriesInUse fill the two slots of recordCount. Assigning RecordCount only raises a
 * notification, and its getter formats the slots as used count "из" total.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BrareLix.Engine.Model.ControlPowerJournal
{ 
    public class GuiModel : Model
    {
        /// <summary>
        /// Slot 0 holds the used count and slot 1 the total; for example, {12, 100} reads as "12 из
        /// 100".
        /// </summary>
        public int[] recordCount = new int[2];

        public override dynamic Data
        {
            get
            {
                return base.Data;
            }
            set
            {
                // Null is ignored, which leaves the previous data and list in place.
                if (value == null) return;

                _data = value;
                SPODESObjects spodesObj = new SPODESObjects();
                _dataLisit = new List<DataItem>();


                List<DataItem> dataList = new List<DataItem>();
                // Each row must be an object array with the time, event code and up-time at
                // indexes 0 to 2, and any other shape throws a cast or index error.
                var values = (Object[][])value;
                for (int i = 0; i < values.Length; i++)
                {
                    dataList.Add(
                        new DataItem()
                        {
                            Time = values[i][0].ToString(),
                            Status = $@"{values[i][1]} {spodesObj.EventPowerCode[Convert.ToInt16(values[i][1])]}",
                            TotalUpTime = values[i][2].ToString()
                        });
                }
                // Sets the used count from the rows received, but this path does not raise the
                // RecordCount notification.
                recordCount[0] = dataList.Count();
                this.DataList = dataList;
            
            }
        }

        private List<DataItem> _dataLisit = new List<DataItem> ();
        public List<DataItem> DataList {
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

        public override dynamic Entries
        {
            get
            {
                return base.Entries;
            }
            set
            {
                base.Entries = value;
                this.recordCount[1] = Convert.ToInt32 (value);
                // Assigning any value to RecordCount just raises its change notification, because
                // the text is built from recordCount.
                this.RecordCount = recordCount;
            }
        }

        public override dynamic EntriesInUse 
        {
            get
            {
                return base.EntriesInUse;
            }
            set
            {
                base.EntriesInUse = value;
                // Only Int32 values update slot 0; other types are still passed to the base but
                // leave the count unchanged.
                if (value is Int32)
                {
                    this.recordCount[0] = Convert.ToInt32(value);
                    this.RecordCount = recordCount;
                }
            }
        }

        public dynamic RecordCount
        {
            get
            {
                string item = "";
                string cnt = "";
                // recordCount is a public field, so a replaced array that is null or shorter than
                // two slots throws here, leaving the text empty, and the empty text becomes
                // "----".
                try {item = recordCount[0].ToString(); }catch {   }
                try { cnt = recordCount[1].ToString(); } catch {  }
                item = string.IsNullOrEmpty(item) ? "----" : item;
                cnt = string.IsNullOrEmpty(cnt) ? "----" : cnt;
                return item + " из " + cnt;
            }
            set
            {
                OnPropertyChanged("RecordCount");
            }
        }
   
    }
    /// <summary>
    /// One display row of the power journal, with every column held as text.
    /// </summary>
    public class DataItem
    {
        public string Time { get; set; }
        public string Status { get; set; }
        public string TotalUpTime { get; set; }
    }
}
