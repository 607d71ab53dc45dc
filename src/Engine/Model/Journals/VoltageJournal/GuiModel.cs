/*
 * Turns voltage journal records into ProfileRows for display and keeps an "in use of total"
 * counter. Data picks a short or full row layout from the first record's width, counts the rows
 * and publishes them through DataList. Parse failures are reported to the main window instead of
 * being thrown. Entries and EntriesInUse fill the counter, and RecordCount both formats it and,
 * when set, replaces it.
 */
using BrareLix.HelperClasses;
using BrareLix.Models;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace BrareLix.Engine.Model.Journals.VoltageJournal
{
    public class GuiModel : Model
    {
        /// <summary>
        /// One table row. Columns that short records lack are shown as a dash.
        /// </summary>
        public class ProfileRows
        {
            // 1
            public string DateTime { get; set; }
            // 2
            public string Event { get; set; }
            // 3
            public string Voltage { get; set; }
            //4
            public string VoltageHarmonic { get; set; }
            // 5
            public string TimeOfRate { get; set; }
            // 6
            public string TotalUpTime { get; set; }
        }

        ObservableCollection<ProfileRows> _dataList;
        public override object Data 
        {
            get => base.Data;
            set
            {
                // Any failure from the cast, a conversion or the code lookup lands in the catch
                // below. Because DataList is assigned last, a failed parse publishes no partial
                // table, though base.Data already holds the new value.
                try
                {
                    if (value == null) { return; }
                    base.Data = value;

                    SPODESObjects spodes = new SPODESObjects();
                    if (_dataList != null)
                        _dataList = new ObservableCollection<ProfileRows>();

                    ObservableCollection<ProfileRows> collection = new();

                    var records = (object[][])value;
                    // An empty journal (after a reset) gives an empty table and a count of 0.
                    if (records == null) { return; }

                    // The first record sets the layout for all rows; three values mean time, event
                    // code and up time only. An empty array yields null here, so it falls to the
                    // else branch, whose loop adds nothing.
                    if (records.FirstOrDefault()?.Length == 3)
                    {
                        for (int i = 0; i < records.Length; i++)
                        {
                            collection.Add(new ProfileRows()
                            {
                                DateTime = $"{records[i][0]}",
                                Event = $"({records[i][1]}) " + $"{spodes.EventVoltageCode[Convert.ToInt16(records[i][1])]}",
                                Voltage = $"—",
                                VoltageHarmonic = "—",
                                TimeOfRate = $"—",
                                TotalUpTime = $"{records[i][2]}"
                            });
                        }
                    }
                    else
                    {
                        // Six-value records hold time, event code, voltage, harmonic, time of rate
                        // and up time. Voltage is divided by 1000, so 230500 becomes 230.5,
                        // printed with the current culture's decimal separator. A later record
                        // shorter than six values throws and lands in the catch.
                        for (int i = 0; i < records.Length; i++)
                        {
                            collection.Add(new ProfileRows()
                            {
                                DateTime = $"{records[i][0]}",
                                Event = $"({records[i][1]}) " + $"{spodes.EventVoltageCode[Convert.ToInt16(records[i][1])]}",
                                Voltage = $"{Convert.ToDouble(records[i][2]) / 1000}",
                                VoltageHarmonic = $"{records[i][3]}",
                                TimeOfRate = $"{records[i][4]}",
                                TotalUpTime = $"{records[i][5]}"
                            });
                        }
                    }

                    (recordCount as int[])[0] = collection.Count;
                    // The row count goes into the in-use slot and the notice is raised directly,
                    // because the RecordCount setter would replace the array.
                    OnPropertyChanged("RecordCount");
                    DataList = collection;
                }
                catch (Exception)
                {
                    // Reports the failure as an error in the main window's info list. The table
                    // published before stays in place.
                    MsgHelper.AddMsgToMainWindowInfoListView("Ошибка чтения данных с устройства. Отсутствуют записи!", BrareLix.Models.InfoType.Error);
                }

            }
        }

        public ObservableCollection<ProfileRows> DataList
        {
            get { return _dataList; }
            set
            {
                _dataList = value;
                OnPropertyChanged("DataList");
            }
        }

        /// <summary>
        /// Convert.ToInt32 turns null into 0. Passing recordCount to its own setter keeps the same
        /// array and raises the change notice.
        /// </summary>
        public override object Entries
        {
            get => base.Entries; set
            {
                base.Entries = value;
                (recordCount as int[])[1] = Convert.ToInt32(value);
                this.RecordCount = recordCount;
            }
        }
        /// <summary>
        /// Only a boxed int updates the in-use slot. Other types are stored in the base alone.
        /// </summary>
        public override object EntriesInUse
        {
            get => base.EntriesInUse;
            set
            {
                base.EntriesInUse = value;
                if (value is int)
                {
                    (recordCount as int[])[0] = Convert.ToInt32(value);
                    this.RecordCount = recordCount;
                }

            }
        }

        /// <summary>
        /// Переменная для отображения номера записи по регистру Entries
        /// </summary>
        object recordCount = new int[2];
        /// <summary>
        /// recordCount is held as object, so each read casts it back with as int[].
        /// </summary>
        public object RecordCount
        {
            get
            {
                string inUse = "";
                string total = "";
                // If the setter stored something other than an int array, the cast gives null, the
                // index throws and is caught, and the text reads "---- из ----".
                try
                {
                    inUse = (recordCount as int[])[0].ToString();
                }
                catch { }
                try
                {
                    total = (recordCount as int[])[1].ToString();
                }
                catch { }

                inUse = string.IsNullOrEmpty(inUse) ? "----" : inUse;
                total = string.IsNullOrEmpty(total) ? "----" : total;

                return $"{inUse}" + " из " + $"{total}";
            }
            set
            {
                // A value whose text is empty resets the counter to two zeros. Any other value
                // becomes the new counter as it is.
                if (value.ToString() == "")
                {
                    this.recordCount = new int[2];
                }
                else
                {
                    this.recordCount = value;
                }
                OnPropertyChanged("RecordCount");
            }
        }
    }
}
