/*
 * Turns the raw access-control journal rows assigned to Data into display rows, and builds a text
 * summary of how full the journal is. Setting Data converts each row array into a DataItem and
 * publishes the list through DataList. Entries and EntriesInUse fill the two slots of recordCount
 * and refresh RecordCount, which formats them as used-of-capacity text.
 */
using System;
using System.Collections.Generic;
using Gurux.DLMS;
using Gurux.DLMS.Enums;
using Gurux.DLMS.Secure;
using Gurux.DLMS.ManufacturerSettings;
using Gurux.Common;

namespace BrareLix.Engine.Model.Journals.AccessControlJournal
{
    #region Класс модели GUI журнала управления доступом
    public class GuiModel : Model
    {
        /// <summary>
        /// Slot 0 holds the records in use and slot 1 the capacity; both Data and EntriesInUse
        /// write slot 0, so whichever runs later wins.
        /// </summary>
        public int[] recordCount = new int[2];

        public override object Data { 
            get => base.Data; 
            set {
                if (value == null) return;
                _data = value;
                var events = new SPODESObjects();
                _dataLisit = new List<DataItem>();
                List<DataItem> li = new List<DataItem>();
                // A null value was ignored above, but any value that is not an array of object
                // arrays throws here, and each row needs at least five elements.
                var val = (object[][])value;
                for (int i = 0;i < val.Length;i++)
                {
                    li.Add(
                    new DataItem
                    {
                        Time = val[i][0].ToString(),
                        Event = $"({val[i][1]}) {events.EventAccessCode[Convert.ToInt16(val[i][1])]}",
                        Port = val[i][2].ToString(),
                        Adress = val[i][3].ToString(),
                        TotalUpTime = val[i][4].ToString()
                    });
                }

                // Unlike EntriesInUse, this step updates slot 0 without raising a RecordCount
                // change.
                recordCount[0] = li.Count;
                DataList = li;
            }
        }
        public List<DataItem> DataList
        {
            get { return _dataLisit; }
            set { _dataLisit = value; OnPropertyChanged("DataList"); }
        }

        private List<DataItem> _dataLisit = new List<DataItem>();
        #region Свойства числа записей

        public override object Entries { get => base.Entries; set { base.Entries = value; recordCount[1] = Convert.ToInt32(value); RecordCount = recordCount; } }
        /// <summary>
        /// Only a boxed int updates the count; a value of any other type is still stored in the
        /// base property but leaves recordCount unchanged.
        /// </summary>
        public override object EntriesInUse { get => base.EntriesInUse; set { base.EntriesInUse = value; if (value is int) { recordCount[0] = Convert.ToInt32(value); RecordCount = recordCount; } } }

        public object RecordCount
        {
            get {
                string count = "";
                string entries = "";
                try
                {
                    count = recordCount[0].ToString();
                }
                catch { }

                try
                {
                    entries = recordCount[1].ToString();
                }
                catch { }

                count = string.IsNullOrEmpty(count)?"----": count;
                entries = string.IsNullOrEmpty(entries) ? "----" : entries;

                // For recordCount {5, 100}, this returns "5 из 100".
                return count + " из " + entries;
            }
            // The assigned value is ignored; assigning to RecordCount only raises the change
            // notification, so bindings read the getter again.
            set { OnPropertyChanged("RecordCount"); }
        }
        #endregion

        public GuiModel() 
        {       
        }        
    }
    #endregion

    public class DataItem
    {
        public string Time { get; set; }
        public string Event { get; set; }
        public string Port { get; set; }
        public string Adress { get; set; }
        public string TotalUpTime { get; set; }   

    }
}
