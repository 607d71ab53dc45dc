/*
 * Parses raw programming journal rows stored into Data into four-column display rows, and keeps an
 * "in use of total" counter. The Data setter builds the DataItem list and hands it to DataList,
 * which notifies the view. The Entries and EntriesInUse setters fill recordCount and reassign
 * RecordCount to refresh the formatted count.
 */
using BrareLix.Models.SpodesObjects;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.Journals.ProgrammingJournal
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
                // A null value leaves the stored data and list unchanged.
                if (value == null) { return; }
                _data = value;
                var spodesObjects = new SPODESObjects();

                _dataLisit = new List<DataItem>();
                List<DataItem> dataItems = new List<DataItem>();
                // The value must be a jagged object array, or the cast throws. Each row needs at
                // least four cells: time, event code, port code and total up time.
                Object[][] items = (Object[][])value;
                for (var i = 0; i < items.Length; i++)
                {
                    // Event puts the code in parentheses before its text from EventProgramingCode.
                    // Port reverses this, putting the raw port value first and its text from
                    // EventProgramingPortTypeCode in parentheses. Both lookups use the cell
                    // converted to Int16, so port 2 shows as "2 (" followed by that entry's text
                    // and ")".
                    dataItems.Add(new DataItem()
                    {
                        Time = items[i][0].ToString(),
                        Event = $"({items[i][1].ToString()}) {spodesObjects.EventProgramingCode[Convert.ToInt16(items[i][1])]}",
                        Port = $"{items[i][2]} ({spodesObjects.EventProgramingPortTypeCode[Convert.ToInt16(items[i][2])]})",
                        TotalUpTime = items[i][3].ToString(),
                    })
                    ;
                }
                // The parsed row count overwrites the in-use slot that EntriesInUse may have set.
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
                // Convert.ToInt32 maps null to 0 and throws on unconvertible values; the result
                // fills the total slot.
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
                // Only a boxed int updates slot 0; any other type is stored on the base but leaves
                // the count as it was.
                if (value is int)
                {
                    recordCount[0] = Convert.ToInt32(value);
                    RecordCount = recordCount;
                }
            }
        }

        /// <summary>
        /// Slot 0 counts the entries in use and slot 1 the total entries; both start at 0.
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
                // recordCount {40, 1000} produces "40 из 1000".
                return inUse + " из " + total;
            }
            set
            {
                // The assigned value is ignored; the setter just raises PropertyChanged so
                // bindings re-read the getter.
                OnPropertyChanged(nameof(RecordCount));
            }
        }

    }

    public class DataItem
    {
        public string Time { get; set; }
        public string Event { get; set; }
        public string Port { get; set; }
        public string TotalUpTime { get; set; }
    }
}
