using BrareLix.Models.SpodesObjects;
using System;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.Journals.CommunicationActionsJournal
{
    /// <summary>
    /// Decodes communication-actions journal rows into DataItem rows for a list view, and keeps the
    /// counter text in "in use из total" form. The Data setter builds the rows, adding a readable
    /// interface suffix to known port numbers, and then replaces DataList in one step. Entries and
    /// EntriesInUse fill the two counter slots and raise the RecordCount notification.
    /// </summary>
    public class GuiModel : Model
    {


        public override object Data 
        {
            get
            { return base.Data; }
            set
            {
                // A null read leaves the earlier rows and counter untouched.
                if (value == null)
                {
                    return;
                }
                _data = value;
                SPODESObjects sPODESObjects = new SPODESObjects();
                _dataLisit = new List<DataItem>();
                var dataLisit = new List<DataItem>();
                // Each row needs five elements: time, event code, port, address and total up time.
                // A shorter row or a non-jagged value throws.
                object[][] array = (object[][])value;
                for (int i = 0; i < array.Length; i++)
                {

                    // The port is converted to int only to pick a suffix. 9 becomes "(Opto)", 18
                    // "(RS-485)" and 35 "(GSM)", so port 18 displays as "18(RS-485)", while any
                    // other port shows just its number.
                    int port = Convert.ToInt32(array[i][2]);
                    string postfix = "";
                    switch (port)
                    {
                        case 9:
                            postfix = "(Opto)";
                            break;

                        case 18:
                            postfix = "(RS-485)";
                            break;

                        case 35:
                            postfix = "(GSM)";
                            break;

                        default: break;
                    }

                    // Event is formatted as "(code) text" from EventCommunicationCode. Port keeps
                    // the original value's text with the suffix appended.
                    dataLisit.Add(new DataItem()
                    {
                        Time = array[i][0].ToString(),
                        Event = $"({array[i][1]}) {sPODESObjects.EventCommunicationCode[Convert.ToInt16(array[i][1])]}",
                        Port = array[i][2].ToString() + postfix,
                        Adress = array[i][3].ToString(),
                        TotalUpTime = array[i][4].ToString(),
                    });
                }
                // EntriesInUse also writes slot 0, so the last of the two writes decides the
                // counter.
                recordCount[0] = dataLisit.Count;
                DataList = dataLisit;
            }
        }


        /// <summary>
        /// A public two-slot array: 0 is the entries in use, 1 is the total.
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
                // A null Entries value converts to 0, and a value that cannot be converted throws
                // after base.Entries has already been stored.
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
                // Only a boxed Int32 updates the counter, so a UInt32 or Int64 value is stored in
                // base but not shown.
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
                // Each slot is read in its own try, so if recordCount were replaced by a
                // one-element array the text would be "<n> из ----".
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

    }

    /// <summary>
    /// Row shape bound to the list view: every field is a preformatted string.
    /// </summary>
    public class DataItem
    {
        public string Time { get; set; }
        public string Event { get; set; }
        public string Port { get; set; }
        public string Adress { get; set; }
        public string TotalUpTime { get; set; }
    }
}
