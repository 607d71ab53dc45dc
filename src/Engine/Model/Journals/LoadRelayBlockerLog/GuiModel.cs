/*
 * Converts raw relay blocker rows stored into Data into display rows, and tracks an "in use of
 * total" count. The Data setter maps each row to a DataItem and assigns DataList, which notifies
 * the view. The Entries and EntriesInUse setters write into recordCount and reassign RecordCount
 * so the formatted text is re-read.
 */
using BrareLix.Models.SpodesObjects;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.Journals.LoadRelayBlockerLog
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
                // A null value is ignored, and the earlier data and list stay in place.
                if (value == null) { return; }
                _data = value;

                _dataLisit = new List<DataItem>();
                List<DataItem> dataItems = new List<DataItem>();
                // Throws InvalidCastException unless the value is a jagged object array; each row
                // must have at least three cells: time, blocking flag and total up time.
                Object[][] items = (Object[][])value;
                for (var i = 0; i < items.Length; i++)
                {
                    // BlockRelayStress is chosen from the flag in cell 1 converted to int: 0 gives
                    // the "blocking disabled" label, and any other value, for example 2, gives the
                    // label beginning with 1.
                    dataItems.Add(new DataItem()
                    {
                        Time = items[i][0].ToString(),
                        BlockRelayStress = Convert.ToInt32(items[i][1]) == 0 ? "0 - блокировка отключена" : "1 - блокировка включена",
                        TotalUpTime = items[i][2].ToString(),
                    })
                    ;
                }
                // The row count replaces the in-use slot set earlier by EntriesInUse.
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
                // Convert.ToInt32 gives 0 for null and throws on values it cannot convert; the
                // result is the total in slot 1.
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
                // The in-use slot changes only when the value is a boxed int; a long or uint
                // reaches the base property but is not counted.
                if (value is int)
                {
                    recordCount[0] = Convert.ToInt32(value);
                    RecordCount = recordCount;
                }
            }
        }

        /// <summary>
        /// Index 0 is entries in use and index 1 is total entries, both 0 at first.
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
                // recordCount {3, 64} gives "3 из 64".
                return inUse + " из " + total;
            }
            set
            {
                // The value is discarded; assigning this property only raises PropertyChanged so
                // bindings re-read the getter.
                OnPropertyChanged(nameof(RecordCount));
            }
        }

    }

    public class DataItem
    {
        public string Time { get; set; }
        public string BlockRelayStress { get; set; }
        public string TotalUpTime { get; set; }
    }
}
