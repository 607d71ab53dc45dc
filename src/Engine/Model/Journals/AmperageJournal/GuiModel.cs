/*
 * Turns amperage journal rows read from the meter into DataItem rows for a list view, and keeps an
 * "in use of total" counter text. Setting Data decodes every row and publishes the new list.
 * Entries and EntriesInUse fill the two slots of recordCount. Each change raises a
 * property-changed notification for DataList or RecordCount.
 */
using BrareLix.Models.SpodesObjects;
using System;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.Journals.AmperageJournal
{
    public class GuiModel : Model
    {


        public override object Data 
        {
            get
            { return base.Data; }
            set
            {
                // A null read keeps the previous rows and count.
                if (value == null)
                {
                    return;
                }
                _data = value;
                SPODESObjects sPODESObjects = new SPODESObjects();
                _dataLisit = new List<DataItem>();
                var dataLisit = new List<DataItem>();
                // The value must be a jagged array whose rows have at least three elements: time,
                // event code and total up time. Any other shape throws here or inside the loop.
                object[][] array = (object[][])value;
                for (int i = 0; i < array.Length; i++)
                {
                    // Event reads as the code in parentheses followed by its description, e.g.
                    // code 5 gives "(5) " plus EventAmperageCode's text for 5.
                    dataLisit.Add(new DataItem()
                    {
                        Time = array[i][0].ToString(),
                        Event = $"({array[i][1]}) {sPODESObjects.EventAmperageCode[Convert.ToInt16(array[i][1])]}",
                        TotalUpTime = array[i][2].ToString(),
                    });
                }
                // Data and EntriesInUse both write slot 0, so the counter shows whichever value
                // was set last.
                recordCount[0] = dataLisit.Count;
                DataList = dataLisit;
            }
        }


        /// <summary>
        /// Slot 0 holds the entries in use and slot 1 the total, so a fresh model shows "0 из 0".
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
                // Convert.ToInt32 turns null into 0, so a null total shows as 0.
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
                if (value is Int32)
                {
                    
                    recordCount[0] = Convert.ToInt32(value);
                    RecordCount = recordCount;
                }
                    
            }
        }


        /// <summary>
        /// The setter ignores its value and only raises the notification, so assigning recordCount
        /// to it is just a refresh trigger.
        /// </summary>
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
            set
            {
                OnPropertyChanged("RecordCount");
            }
        }

        public class DataItem
        {
            public string Time { get; set; }
            public string Event { get; set; }
            public string TotalUpTime { get; set; }
        }
    }
}
