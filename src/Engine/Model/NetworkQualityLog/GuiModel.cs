using System;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.NetworkQualityLog
{
    /// <summary>
    /// GUI side of the exchange: turns raw log rows into display items and keeps the "used of
    /// capacity" text.
    /// </summary>
    public class GuiModel : Model
    {
        public override object NetworkQualityLogData
        {
            get => base.NetworkQualityLogData;
            set
            {
                // A null read leaves the previous rows and counts untouched.
                if (value == null) { return; }
                base.NetworkQualityLogData = value;

                var spodesObjects = new SPODESObjects();
                var dataItems = new List<DataItem>();
                // Each row is [time, quality-event flags, up-time].
                var records = (object[][])value;
                for (int i = 0; i < records.Length; i++)
                {
                    dataItems.Add(new DataItem()
                    {
                        Time = $"{records[i][0]}",
                        Event = DecodeEvents(Convert.ToInt32(records[i][1]), spodesObjects.EventQualityLog),
                        TotalUpTime = $"{records[i][2]}"
                    });
                }
                recordCount[0] = dataItems.Count;
                DataList = dataItems;
            }
        }

        /// <summary>
        /// The flag word may carry several events at once, so each set bit is named on its own:
        /// 40 (8 + 32) gives "(40) Повышение напряжения…; Снижение частоты более, чем на 0,2 Гц",
        /// and 0 gives "(0) " with no event.
        /// </summary>
        public static string DecodeEvents(int flags, SortedList<int, string> names)
        {
            var events = new List<string>();
            for (int bit = 1; bit <= 0x8000; bit <<= 1)
            {
                if ((flags & bit) != 0)
                {
                    events.Add(names[bit]);
                }
            }
            return $"({flags}) {string.Join("; ", events)}";
        }

        public List<DataItem> DataList
        {
            get { return _dataList; }
            set
            {
                _dataList = value;
                OnPropertyChanged(nameof(DataList));
            }
        }
        private List<DataItem> _dataList = new();

        /// <summary>
        /// Capacity fills the "of" half of the counter.
        /// </summary>
        public override object Entries
        {
            get => base.Entries;
            set
            {
                base.Entries = value;
                recordCount[1] = Convert.ToInt32(value);
                RecordCount = recordCount;
            }
        }

        /// <summary>
        /// Only a boxed int updates the "used" half.
        /// </summary>
        public override object EntriesInUse
        {
            get => base.EntriesInUse;
            set
            {
                base.EntriesInUse = value;
                if (value is int)
                {
                    recordCount[0] = Convert.ToInt32(value);
                    RecordCount = recordCount;
                }
            }
        }

        /// <summary>
        /// Slot 0 is records in use, slot 1 is capacity; both start at 0.
        /// </summary>
        public int[] recordCount = new int[2];

        /// <summary>
        /// Reads as "used из capacity", e.g. "7 из 500". Assigning any value only raises change
        /// notification.
        /// </summary>
        public object RecordCount
        {
            get => recordCount[0] + " из " + recordCount[1];
            set => OnPropertyChanged(nameof(RecordCount));
        }
    }

    public class DataItem
    {
        public string Time { get; set; }
        public string Event { get; set; }
        public string TotalUpTime { get; set; }
    }
}
