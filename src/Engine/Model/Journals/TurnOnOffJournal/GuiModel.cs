/*
 * Turns raw power on/off journal records into display rows and keeps an "in use of total" counter
 * for the view. Data parses the records into DataItem rows and publishes them through DataList.
 * Entries and EntriesInUse fill the two slots of recordCount. Assigning RecordCount only raises
 * its change notice, so the view re-reads the formatted text.
 */
using BrareLix.HelperClasses;
using BrareLix.Models;
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace BrareLix.Engine.Model.Journals.TurnOnOffJournal
{
    public class GuiModel : Model
    {
        public override object Data
        {
            get { return base.Data; }
            set
            {
                // A null value leaves both the stored data and the table unchanged.
                if (value == null) { return; }
                _data = value;

                SPODESObjects spodes = new SPODESObjects();

                // Empties the previously published list in place before the new list replaces it.
                _dataLisit.Clear();

                var tempList = new List<DataItem>();
                // Throws InvalidCastException unless the value is a jagged object array. Each
                // record is read as time, event code and total up time.
                var records = (object[][])value;
                for (int i = 0; i < records.Length; i++)
                {
                    // Event joins the code and its text: code 2 gives "(2) " followed by
                    // EventTurnOnOffCode[2]. Convert.ToInt16 throws on a code outside the short
                    // range.
                    tempList.Add(new DataItem()
                    {
                        Time = $"{records[i][0]}",
                        Event = "(" + $"{records[i][1]}" + ") " + $"{spodes.EventTurnOnOffCode[Convert.ToInt16(records[i][1])]}",
                        TotalUpTime = $"{records[i][2]}"
                    });

                }
                // The in-use slot takes the number of parsed rows, overwriting any earlier
                // EntriesInUse value.
                recordCount[0] = tempList.Count;
                this.DataList = tempList;
            }
        }


        List<DataItem> _dataLisit = new List<DataItem>();
        public List<DataItem> DataList
        {
            get { return _dataLisit; }
            set
            {
                _dataLisit = value;
                OnPropertyChanged("DataList");
            }
        }

        public override object Entries
        {
            get => base.Entries; set
            {
                base.Entries = value;
                // Convert.ToInt32 turns null into 0 and throws on a value it cannot convert. The
                // next assignment only raises the RecordCount notice.
                recordCount[1] = Convert.ToInt32(value);
                this.RecordCount = recordCount;
            }
        }
        public override object EntriesInUse
        {
            get => base.EntriesInUse;
            set
            {
                base.EntriesInUse = value;
                // Only a boxed int updates the counter. Other numeric types are stored in the base
                // but leave recordCount[0] as it was.
                if (value is int)
                {
                    recordCount[0] = Convert.ToInt32(value);
                    this.RecordCount = recordCount;
                }

            }
        }

        /// <summary>
        /// Переменная для отображения номера записи по регистру Entries
        /// </summary>
        public int[] recordCount = new int[2];
        /// <summary>
        /// Reads as "in use из total": {7, 200} gives "7 из 200". recordCount is a public field, so
        /// a null or shorter replacement makes the read fail, and it shows as "----".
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

                inUse = string.IsNullOrEmpty(inUse) ? "----" : inUse;
                total = string.IsNullOrEmpty(total) ? "----" : total;

                return $"{inUse}" + " из " + $"{total}";
            }
            // The value is ignored. The setter only makes the view read the getter again.
            set
            {
                OnPropertyChanged("RecordCount");
            }
        }
    }

    /// <summary>
    /// One table row, holding the record's three values as text.
    /// </summary>
    public class DataItem
    {
        // 1
        public string Time { get; set; }
        // 2
        public string Event { get; set; }
        // 3
        public string TotalUpTime { get; set; }
    }
}
