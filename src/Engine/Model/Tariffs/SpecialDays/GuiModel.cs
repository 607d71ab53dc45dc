/*
 * Edits the special-days table in a WPF view and keeps it in step with the raw Gurux array. Arrays
 * that arrive through SpecialDaysTable are turned into an observable list of SpecialDay rows.
 * Edits to a row, and each add, remove or file load, call SpecialDayChanged, which rebuilds the
 * array from the list into the backing field. ActiveDayProfile fills the static Days list with the
 * day identifiers that rows may reference, and Save and Load move the rows to and from an XML file
 * through file dialogs.
 */
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using Gurux.DLMS.Objects;
using BrareLix.HelperClasses;
using BrareLix.Models;
using System.IO;
using System.Windows;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Collections.ObjectModel;

namespace BrareLix.Engine.Model.Tariffs.SpecialDays;

[Serializable()]
public class GuiModel : Model
{
    [XmlIgnore]
    private ObservableCollection<SpecialDay> _collection = new ObservableCollection<SpecialDay>();
    [XmlIgnore]


    public ICommand SaveCommand { get; set; }
    [XmlIgnore]


    public ICommand LoadCommand { get; set; }
    [XmlIgnore]


    public ICommand AddCommand { get; set; }
    [XmlIgnore]


    public ICommand RemoveCommand { get; set; }
    [XmlIgnore]
    private SpecialDay? _selectedDay;
    
    [XmlIgnore]
    public DateTime DateNow
    {
        get { return DateTime.Now; }
    }


    /// <summary>
    /// Static, so every instance shares one list of day identifiers, and replacing it through Days
    /// affects all of them.
    /// </summary>
    [XmlIgnore]
    private static ObservableCollection<int> days = new ObservableCollection<int>();

    [XmlIgnore]
    public static ObservableCollection<int> Days
    {
        get
        {
            return days;
        }
        set
        {
            days = value;
        }
    }

    /// <summary>
    /// Binds the four view commands to their handlers; none of them checks whether it can run.
    /// </summary>
    public GuiModel()
    {
        SaveCommand = new RelayCommand(SaveMethod);
        LoadCommand = new RelayCommand(LoadMethod);
        AddCommand = new RelayCommand(AddDayMethod);
        RemoveCommand = new RelayCommand(RemoveDayMethod);
    }
    
    public ObservableCollection<SpecialDay> Collection
    {
        get { return _collection; }
        set {
            _collection = value;
            OnPropertyChanged(nameof(Collection));
        }
    }
    
    public SpecialDay? SelectedDay
    {
        get { return _selectedDay; }
        set
        {
            _selectedDay = value;
            OnPropertyChanged(nameof(SelectedDay));
        }
    }

    /// <summary>
    /// Expects a GXDLMSSpecialDay array; a null value is ignored and leaves the current rows in
    /// place. The raw value goes into the backing field as received.
    /// </summary>
    public override object? SpecialDaysTable
    {
        get { return base.SpecialDaysTable; }
        set
        {
            if (value == null) return;

            specialDaysTable = value;
            Collection = new ObservableCollection<SpecialDay>();

            // The rows are built on the dispatcher thread because the observable list is bound to
            // the view.
            Application.Current.Dispatcher.Invoke (() =>
            {
                foreach (var item in (value as GXDLMSSpecialDay[])!)
                {
                    var specialDay = new SpecialDay()
                    {
                        Date = (DateTime)item.Date,
                        Skip = item.Date.Skip,
                        DayId = item.DayId,
                        Index = item.Index,
                    };
                    // Subscribing here means that editing any row rebuilds the raw array.
                    specialDay.ChangeSpecialDay += SpecialDayChanged;
                    Collection.Add(specialDay);
                }

            });
        }
    }


    /// <summary>
    /// A value other than a GXDLMSDayProfile array is still stored, but it leaves Days empty.
    /// </summary>
    public override object? ActiveDayProfile
    {
        get { return base.ActiveDayProfile; }
        set
        {
            base.ActiveDayProfile = value;
            Days = new ObservableCollection<int>();
            
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (value is GXDLMSDayProfile[])
                {
                    foreach (var day in (value as GXDLMSDayProfile[])!)
                    {
                        Days.Add(day.DayId);
                    }
                }
                
            });
        }
    }


    void SaveMethod()
    {
        XmlSerializer serializer = new XmlSerializer(typeof(ObservableCollection<SpecialDay>));
        SaveFileDialog saveFileDialog = new SaveFileDialog();
        saveFileDialog.Filter = "e-prom calendar|*.epc";
        if (saveFileDialog.ShowDialog() == false) return;
                
        using (StreamWriter sw = new StreamWriter(saveFileDialog.FileName))
            serializer.Serialize(sw,Collection);
    }
    
    
    void LoadMethod()
    {
        try
        {
            XmlSerializer deserializer = new XmlSerializer(typeof(ObservableCollection<SpecialDay>));
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "e-prom calendar|*.epc";
            if (openFileDialog.ShowDialog() == false) return;
                    
            using (TextReader sr = new StreamReader(openFileDialog.FileName))
                Collection = (ObservableCollection<SpecialDay>)deserializer.Deserialize(sr)!;
            foreach (var specialDay in Collection)
                specialDay.ChangeSpecialDay += SpecialDayChanged;
            
            // Removes repeated identifiers and keeps the first occurrences in order: 1, 2, 1, 3
            // becomes 1, 2, 3.
            Days = new ObservableCollection<int>(days.GroupBy(x => x).Select(g => g.First()));
            // Rebuilds the raw array from the loaded rows so that the table matches the file.
            SpecialDayChanged(null);
        }
        catch 
        {
            // Any failure while reading, deserializing or casting is reported in the main window
            // list instead of propagating.
            MsgHelper.AddMsgToMainWindowInfoListView("Не удалсь загрузить Специальный календарь!", InfoType.Error);
        }
    }
    
    /// <summary>
    /// An empty list starts with today's date, day 1 and index 1. Otherwise the new row continues
    /// after the highest values: with indexes up to 3, day identifiers up to 2 and a latest date D,
    /// it gets index 4, day identifier 2 and date D plus one day.
    /// </summary>
    void AddDayMethod()
    {
        if (Collection.Count <= 0 || Collection == null)
        {
            SpecialDay specialDay = new SpecialDay()
            {
                Date = DateTime.Now,
                DayId = 1,
                Index = 1,
            };
            specialDay.ChangeSpecialDay += SpecialDayChanged;
            
            Collection.Add(specialDay);
        }
        else
        {
            int maxIndex = Collection.Max(x => x.Index);
            int maxDayId = Collection.Max(x => x.DayId);
            DateTime maxDate = Collection.Max(x => x.Date);
            
            SpecialDay specialDay = new SpecialDay()
            {
                Date = maxDate.AddDays(1),
                DayId = maxDayId, 
                Index = maxIndex + 1,
            };
            specialDay.ChangeSpecialDay += SpecialDayChanged;
            
            Collection.Add(specialDay);
        }
        
        SpecialDayChanged(null);
    }
    
    
    /// <summary>
    /// Does nothing when no row is selected. Otherwise the selection is cleared and the raw array
    /// is rebuilt.
    /// </summary>
    void RemoveDayMethod()
    {
        if (SelectedDay != null)
        {
            Collection.Remove(SelectedDay);
            SelectedDay = null;
            SpecialDayChanged(null);
        }
    }
    
    
    /// <summary>
    /// Rebuilds the whole array in list order on every call, so the argument is not used. DayId
    /// must fit a byte and Index must fit a UInt16, or Parse throws an OverflowException. The
    /// result is written to the backing field rather than through the SpecialDaysTable setter, so
    /// the row list is not rebuilt from its own output.
    /// </summary>
    private void SpecialDayChanged(SpecialDay obj)
    {
        int length = Collection.Count;
        GXDLMSSpecialDay[] arr = new GXDLMSSpecialDay[length];
        
        for (int i = 0; i < length; i++)
        {
            arr[i] = new GXDLMSSpecialDay()
            {
                DayId = byte.Parse(Collection[i].DayId.ToString()), 
                Date = new Gurux.DLMS.GXDate(new Gurux.DLMS.GXDateTime(Collection[i].Date) { Skip = Collection[i].Skip }),
                Index = UInt16.Parse(Collection[i].Index.ToString())
            };
        }

        specialDaysTable = arr;
    }
}
