/*
 * Turns raw journal rows stored into Data into display rows, and keeps an "in use of total"
 * counter. The Data setter parses each row into a DataItem and replaces DataList, which raises the
 * change notification. The Entries and EntriesInUse setters fill the two slots of recordCount and
 * reassign RecordCount so the view re-reads the formatted count.
 */
using BrareLix.Models.SpodesObjects;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.Journals.ExternalInfluenceJournal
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
                // A null value returns early, keeping the previous raw data and list.
                if (value == null) { return; }
                _data = value;
                var spodesObjects = new SPODESObjects();

                _dataLisit = new List<DataItem>();
                List<DataItem> dataItems = new List<DataItem>();
                // The value must be a jagged object array, or this cast throws
                // InvalidCastException. Each row needs at least three cells: time, event code and
                // total up time.
                Object[][] items = (Object[][])value;
                for (var i = 0; i < items.Length; i++)
                {
                    // Event shows the raw code in parentheses, then its text from
                    // EventExternalInfluenceCode, looked up with the code converted to Int16; a
                    // row with code 7 shows "(7) " followed by that entry's text.
                    dataItems.Add(new DataItem()
                    {
                        Time = items[i][0].ToString(),
                        Event = $"({items[i][1].ToString()}) {spodesObjects.EventExternalInfluenceCode[Convert.ToInt16(items[i][1])]}",
                        TotalUpTime = items[i][2].ToString(),
                    })
                    ;
                }
                // The parsed row count overwrites the in-use slot, replacing whatever EntriesInUse
                // stored last.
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
                // Convert.ToInt32 turns null into 0 and throws on a value it cannot convert; the
                // total goes into slot 1.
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
                // Only a boxed int updates slot 0; other numeric types still reach the base
                // property but leave recordCount as it was.
                if (value is int)
                {
                    recordCount[0] = Convert.ToInt32(value);
                    RecordCount = recordCount;
                }
            }
        }

        /// <summary>
        /// Slot 0 holds the entries in use and slot 1 the total entries; both start at 0.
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
                // With recordCount {12, 500} the getter returns "12 из 500".
                return inUse + " из " + total;
            }
            set
            {
                // The assigned value is discarded; the setter only raises PropertyChanged so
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
