/*
 * Turns raw reactive power journal rows stored into Data into display rows, and keeps an "in use
 * of total" counter. The Data setter builds the DataItem list and assigns DataList, which raises
 * the change notification. The Entries and EntriesInUse setters fill the two slots of recordCount,
 * then reassign RecordCount so the view reformats it.
 */
using BrareLix.Models.SpodesObjects;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.Journals.ReactivePowerJournal
{
    public class GuiModel : Model
    {
        public override Object Data
        {
            get
            {
                return base.Data;
            }
            set
            {
                // A null value returns early and keeps the earlier data.
                if (value == null) { return; }
                _data = value;
                var spodesObjects = new SPODESObjects();

                // Clear empties the previous list object in place. Any holder of the list DataList
                // returned before sees it empty, even before the new list is assigned.
                _dataLisit.Clear();
                List<DataItem> dataItems = new List<DataItem>();
                // The value must be a jagged object array, or the cast throws. Each row needs
                // three cells: time, event code and total up time.
                Object[][] items = (Object[][])value;
                for (var i = 0; i < items.Length; i++)
                {
                    // Event shows the code in parentheses and then its text from EventTangentCode,
                    // looked up with the code converted to Int16; code 1 gives "(1) " plus that
                    // entry's text.
                    dataItems.Add(new DataItem()
                    {
                        Time = items[i][0].ToString(),
                        Event = $"({items[i][1].ToString()}) {spodesObjects.EventTangentCode[Convert.ToInt16(items[i][1])]}",
                        TotalUpTime = items[i][2].ToString(),
                    })
                    ;
                }
                // The row count replaces whatever EntriesInUse put in the in-use slot.
                recordCount[0] = dataItems.Count;
                DataList = dataItems;
            }
        }

        public List<DataItem> DataList
        {
            get { return _dataLisit; }
            set
            {
                _dataLisit = value;
                OnPropertyChanged(nameof(DataList));
            }
        }
        private List<DataItem> _dataLisit = new();

        public override Object Entries
        {
            get
            {
                return base.Entries;
            }
            set
            {
                base.Entries = value;
                // Convert.ToInt32 yields 0 for null and throws when the value cannot be converted;
                // the result is the total.
                recordCount[1] = Convert.ToInt32(value);
                RecordCount = recordCount;
            }
        }

        public override Object EntriesInUse
        {
            get
            {
                return base.EntriesInUse;
            }
            set
            {
                base.EntriesInUse = value;
                // Slot 0 changes only for a boxed int; other numeric types reach the base property
                // but leave the counter as it was.
                if (value is int)
                {
                    recordCount[0] = Convert.ToInt32(value);
                    RecordCount = recordCount;
                }
            }
        }

        /// <summary>
        /// Index 0 holds the entries in use and index 1 the total entries, both starting at 0.
        /// </summary>
        public int[] recordCount = new int[2];
        public object RecordCount
        {
            get
            {
                var inUse = "";
                var total = "";
                try
                {
                    inUse = recordCount[0].ToString();
                }
                catch
                {
                }
                try
                {
                    total = recordCount[1].ToString();
                }
                catch
                {
                }
                inUse = string.IsNullOrEmpty(inUse) ? "----" : inUse;
                total = string.IsNullOrEmpty(total) ? "----" : total;
                // recordCount {9, 250} gives "9 из 250".
                return inUse + " из " + total;
            }
            set
            {
                // The value is dropped; the setter exists only to raise PropertyChanged so
                // bindings re-read the getter.
                OnPropertyChanged(nameof(RecordCount));
            }
        }

    }

    public class DataItem
    {
        public string Time { get; set; }
        public string Event { get; set; }
        public string TotalUpTime { get; set; }
    }
}
