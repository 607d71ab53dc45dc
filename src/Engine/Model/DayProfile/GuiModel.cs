/*
 * Turns day-profile rows into display records for one chosen tariff and keeps a "count из total"
 * caption. The tariff combo box sets a label, which is mapped back to a TariffType; when Data is
 * later assigned, its rows are read through that tariff's columns, divided by 1000 and published
 * as DataProfile. Entries and EntriesInUse fill the two slots of recordCount and raise the
 * RecordCount change, whose getter formats both numbers. The tariff has to be chosen before Data
 * arrives, since changing it does not rebuild records already shown.
 */
using BrareLix.HelperClasses;
using BrareLix.Windows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace BrareLix.Engine.Model.DayProfile
{
    public class GuiModel : Model
    {
        //Словрь типов тарифов
        public Dictionary<object, string> ComboBoxTariffType
        {
            get
            {
                return BrareLix.Engine.Model.DayProfile.Data.ComboBoxTariffType;
            }
        }

        //Бинднутый тип тарифа
        private string _selectedTariffTypeValue;

        //Тип тарифа enum Tariff
        private Data.TariffType _selectedTariffTypeEnum { get; set; }

        //Свойство SelectedComboboxTariffType должно возпращать и устанавливать 
        //элемент ComboTariffType в формате Tariff
        public object SelectedTariffType
        {
            get
            {
                return _selectedTariffTypeValue;
            }
            set
            {
                // Setting the same label again does nothing; otherwise the label is stored and its
                // enum is found by scanning the dictionary for that text, so "Тариф 2" yields
                // TARIFF2.
                if (_selectedTariffTypeValue != (string)value)
                {                 
                    _selectedTariffTypeValue = (string)value;
                    _selectedTariffTypeEnum = (Data.TariffType)ComboBoxTariffType
                        .FirstOrDefault(x => x.Value == (string)value).Key;                    
                    OnPropertyChanged("SelectedTariffType");
                }
            }
        }

        /// <summary>
        /// One display row; every field is text, so the grid shows values already formatted.
        /// </summary>
        public class Record
        {
            public string time { get; set; }
            public string aimport { get; set; }
            public string aexport { get; set; }
            public string rimport { get; set; }
            public string rexport { get; set; }
        }

        private List<Record> dataProfile = new List<Record>();

        public List<Record> DataProfile
        {
            get { return dataProfile; }
            set
            {
                // Replacing the list raises a change, but adding to the existing list does not, so
                // a new list is built and assigned.
                dataProfile = value;
                OnPropertyChanged("DataProfile");
            }
        }

        #region Binding
        public bool IsEnableReset
        {
            get
            {
                return _isEnableReset;
            }
            set
            {
                // Raises the change only when the flag actually flips.
                if (value.Equals(_isEnableReset)) { return; }
                _isEnableReset = value;
                OnPropertyChanged("IsEnableReset");
            }
        }
        public bool IsEnableCapture
        {
            get
            {
                return _isEnableCapture;
            }
            set
            {
                if (value.Equals(_isEnableCapture)) { return; }
                _isEnableCapture = value;
                OnPropertyChanged("IsEnableCapture");
            }
        }
        #endregion
        #region modelExchangeImplement

        public override object Data
        {
            get
            {
                return base.Data;
            }
            set
            {
                // The raw rows go to the base model first, so the getter keeps returning them
                // unconverted.
                base.Data = value;

                // Resets the backing list without a notification; every enum member has a case
                // below that publishes a new list through DataProfile.
                dataProfile = new List<Record>();
                var list = new List<Record>();

                // value must be an object[][]. Column 0 of each row is the time, and the columns
                // for aimport, aexport, rimport and rexport are picked by tariff. Each row must
                // reach the chosen case's last column, 16 for SUM up to 20 for TARIFF4. Each
                // reading is divided by 1000 and turned to text in the current culture, so 12345
                // in column 1 shows as aimport 12.345 under SUM.
                switch (_selectedTariffTypeEnum)
                {
                    case BrareLix.Engine.Model.DayProfile.Data.TariffType.SUM:
                        for (int i = 0; i < ((object[][])value).Length; i++)
                        {
                            var record = new Record();
                            record.time = (((object[][])value)[i][0]).ToString();
                            record.aimport = (Convert.ToDouble(((object[][])value)[i][1]) / 1000).ToString();
                            record.aexport = (Convert.ToDouble(((object[][])value)[i][6]) / 1000).ToString();
                            record.rimport = (Convert.ToDouble(((object[][])value)[i][11]) / 1000).ToString();
                            record.rexport = (Convert.ToDouble(((object[][])value)[i][16]) / 1000).ToString();
                            list.Add(record);
                        }
                        DataProfile = list;
                        break;
                    case BrareLix.Engine.Model.DayProfile.Data.TariffType.TARIFF1:
                        for (int i = 0; i < ((object[][])value).Length; i++)
                        {
                            var record = new Record();
                            record.time = (((object[][])value)[i][0]).ToString();
                            record.aimport = (Convert.ToDouble(((object[][])value)[i][2]) / 1000).ToString();
                            record.aexport = (Convert.ToDouble(((object[][])value)[i][7]) / 1000).ToString();
                            record.rimport = (Convert.ToDouble(((object[][])value)[i][12]) / 1000).ToString();
                            record.rexport = (Convert.ToDouble(((object[][])value)[i][17]) / 1000).ToString();
                            list.Add(record);
                        }
                        DataProfile = list;
                        break;
                    case BrareLix.Engine.Model.DayProfile.Data.TariffType.TARIFF2:
                        for (int i = 0; i < ((object[][])value).Length; i++)
                        {
                            var record = new Record();
                            record.time = (((object[][])value)[i][0]).ToString();
                            record.aimport = (Convert.ToDouble(((object[][])value)[i][3]) / 1000).ToString();
                            record.aexport = (Convert.ToDouble(((object[][])value)[i][8]) / 1000).ToString();
                            record.rimport = (Convert.ToDouble(((object[][])value)[i][13]) / 1000).ToString();
                            record.rexport = (Convert.ToDouble(((object[][])value)[i][18]) / 1000).ToString();
                            list.Add(record);
                        }
                        DataProfile = list;
                        break;
                    case BrareLix.Engine.Model.DayProfile.Data.TariffType.TARIFF3:
                        for (int i = 0; i < ((object[][])value).Length; i++)
                        {
                            var record = new Record();
                            record.time = (((object[][])value)[i][0]).ToString();
                            record.aimport = (Convert.ToDouble(((object[][])value)[i][4]) / 1000).ToString();
                            record.aexport = (Convert.ToDouble(((object[][])value)[i][9]) / 1000).ToString();
                            record.rimport = (Convert.ToDouble(((object[][])value)[i][14]) / 1000).ToString();
                            record.rexport = (Convert.ToDouble(((object[][])value)[i][19]) / 1000).ToString();
                            list.Add(record);
                        }
                        DataProfile = list;
                        break;
                    case BrareLix.Engine.Model.DayProfile.Data.TariffType.TARIFF4:
                        for (int i = 0; i < ((object[][])value).Length; i++)
                        {
                            var record = new Record();
                            record.time = (((object[][])value)[i][0]).ToString();
                            record.aimport = (Convert.ToDouble(((object[][])value)[i][5]) / 1000).ToString();
                            record.aexport = (Convert.ToDouble(((object[][])value)[i][10]) / 1000).ToString();
                            record.rimport = (Convert.ToDouble(((object[][])value)[i][15]) / 1000).ToString();
                            record.rexport = (Convert.ToDouble(((object[][])value)[i][20]) / 1000).ToString();
                            list.Add(record);
                        }
                        DataProfile = list;
                        break;
                }

                //Отображаем выведнные строки и общее по колиечству записей в профиле
                recordCount[0] = DataProfile.Count;
            }
        }


        //Всего профилей доступно в ПУ
        public override object Entries
        {
            get
            {
                return base.Entries;
            }
            set
            {
                // Stores the total in slot 1; a null total converts to 0.
                base.Entries = value;
                recordCount[1] = Convert.ToInt32(value);
                RecordCount = recordCount;
            }
        }

        //Всего профилей останось выделенно в ПУ
        public override object EntriesInUse
        {
            get
            {
                return entriesInUse;
            }
            set
            {
                // Any value is kept, but only a boxed int updates slot 0; a value of another
                // numeric type leaves the caption unchanged.
                entriesInUse = value;
                if (value is int)
                {
                    recordCount[0] = Convert.ToInt32(value);
                    RecordCount = recordCount;
                }                
            }
        }

        /// <summary>
        /// Reads as "used из total" from recordCount: slots 15 and 40 give "15 из 40", and before
        /// any update it shows "0 из 0".
        /// </summary>
        public object RecordCount
        {
            get
            {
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

                count = String.IsNullOrEmpty(count) ? "----" : count;
                entries = String.IsNullOrEmpty(entries) ? "----" : entries;

                return count + " из " + entries;

            }
            // The assigned value is ignored; the setter only raises the change so the getter
            // rebuilds the caption from recordCount.
            set
            {
                OnPropertyChanged("RecordCount");
            }
        }

        #endregion


        /// <summary>
        /// Both buttons start enabled.
        /// </summary>
        private bool _isEnableReset = true;
        private bool _isEnableCapture = true;

        /// <summary>
        /// Slot 0 holds the entries in use or the number of shown records, slot 1 the total
        /// entries; writing the array directly raises no notification.
        /// </summary>
        public int[] recordCount = new int[2]; 
    }
}
