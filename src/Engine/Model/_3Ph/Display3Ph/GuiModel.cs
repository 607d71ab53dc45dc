/*
 * Keeps two lists of meter objects for a display setup editor: the objects still available and the
 * ordered list chosen for the display, with commands that move an entry between them, reorder the
 * display list and reset both. Every load of the available list, in the constructor, the reset and
 * the DisplayObj setter, takes a fresh copy from GetObjectList. Entries moved by the commands get
 * a rebuilt Gurux object made from their type name and logical name. When DisplayObj is assigned a
 * list of Gurux key/capture-object pairs, matching entries move into the display list on the UI
 * thread. Four checkbox flags and the byte in _jki are kept in step: RefreshGUIDependency encodes
 * the flags when a box changes, and the Jki setter decodes an assigned value back into the flags
 * through OutputPUToGUI.
 */
using BrareLix.HelperClasses;
using BrareLix.Models;
using BrareLix.Windows.ControlConfig;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace BrareLix.Engine.Model._3Ph.Display3Ph
{
    public class GuiModel : Model
    {
        #region Collections
        /// <summary>
        /// Starts as a copy of Data.Collection_3Ph (see the constructor), so removing items here
        /// leaves that shared collection whole.
        /// </summary>
        private ObservableCollection<ObjectDisplay> allObjectDisplayCollection = new ObservableCollection<ObjectDisplay>();
        /// <summary>
        /// Ordered list of entries for the display; Up and Down reorder it in place, ObjToDisplay
        /// appends to its end, and the DisplayObj setter clears and refills it.
        /// </summary>
        private ObservableCollection<ObjectDisplay> _displayOutupCollection = new ObservableCollection<ObjectDisplay>();
        ObservableCollection<ObjectDisplay> reserveObjDisplay = new ObservableCollection<ObjectDisplay>();

        #endregion

        #region Variables

        List<Gurux.DLMS.GXKeyValuePair<Gurux.DLMS.Objects.GXDLMSObject, Gurux.DLMS.Objects.GXDLMSCaptureObject>> PUObject = new List<Gurux.DLMS.GXKeyValuePair<Gurux.DLMS.Objects.GXDLMSObject, Gurux.DLMS.Objects.GXDLMSCaptureObject>>();
        /// <summary>
        /// Backing fields for the four checkboxes and the auto-scroll enable state;
        /// RefreshGUIDependency reads the four checkbox flags to derive _jki, and OutputPUToGUI
        /// sets them from a received byte.
        /// </summary>
        private bool isCheckedNoCanBtn;
        private bool isCheckedStartScreen;
        private bool isCheckedjkiLight;
        private bool isCheckedAutoScroll;
        private bool isEnabledAutoProkrut;
        /// <summary>
        /// Selections in the available list and in the display list; the move commands check both
        /// to tell which list the user picked from.
        /// </summary>
        object selectedObjToDisplayItem;
        object selectedDispToObjItem;
        #endregion

        #region Commands
        public ICommand ClickCommand { get; set; }

        /// <summary>
        /// Bound in the constructor to the move, reset and reorder methods below.
        /// </summary>
        public ICommand ObjToDisplayCommand { get; set; }
        public ICommand DisplayToObjCommand { get; set; }
        public ICommand ResetDisplayListCommand { get; set; }
        public ICommand DisplayObjUpCommand { get; set; }
        public ICommand DisplayObjDownCommand { get; set; }
        #endregion

        #region Descriptors
        /// <summary>
        /// The setter has no equality check, so it calls OnPropertyChanged on every assignment,
        /// even of the same instance; the move and reorder methods assign the list back after
        /// changing it in place.
        /// </summary>
        public virtual ObservableCollection<ObjectDisplay> DisplayOutPutCollection
        {
            get
            {
                return _displayOutupCollection;
            }
            set
            {
                _displayOutupCollection = value;
                OnPropertyChanged("DisplayOutPutCollection");
            }
        }

        /// <summary>
        /// ObservableCollection does not override Equals, so this is a reference check: assigning
        /// the same instance returns without calling OnPropertyChanged, and only a new collection,
        /// such as one from GetObjectList, is stored and notified. A null value throws at the
        /// Equals call.
        /// </summary>
        public virtual ObservableCollection<ObjectDisplay> AllObjectDisplayCollection
        {
            get
            {
                return allObjectDisplayCollection;
            }
            set
            {
                if (value.Equals(allObjectDisplayCollection))
                {
                    return;
                }
                allObjectDisplayCollection = value;
                OnPropertyChanged("AllObjectDisplayCollection");

            }
        }

        /// <summary>
        /// Selection in the display list, read by DisplayToObj, DisplayObjUp and DisplayObjDown;
        /// exceptions thrown during the change notification are swallowed.
        /// </summary>
        public virtual object SelectedDispToObjItem
        {
            get
            {
                return selectedDispToObjItem;
            }
            set
            {
                try
                {
                    selectedDispToObjItem = value;
                    OnPropertyChanged("SelectedDispToObjItem");
                }
                catch { }
            }
        }

        /// <summary>
        /// Selection in the available list, read by ObjToDisplay; notification exceptions are
        /// swallowed as in the other selection.
        /// </summary>
        public virtual object SelectedObjToDisplayItem
        {
            get
            {
                return selectedObjToDisplayItem;
            }
            set
            {
                try
                {
                    selectedObjToDisplayItem = value;
                    OnPropertyChanged("SelectedObjToDisplayItem");
                }
                catch { }
            }
        }

        /// <summary>
        /// IsCheckedAutoScroll copies its value here; a change reruns RefreshGUIDependency.
        /// </summary>
        public virtual bool IsEnabledAutoProkrut
        {
            get
            {
                return isEnabledAutoProkrut;
            }
            set
            {
                if (value.Equals(isEnabledAutoProkrut))
                {
                    return;
                }
                isEnabledAutoProkrut = value;
                OnPropertyChanged("IsEnabledAutoProkrut");
                RefreshGUIDependency();

            }
        }

        public virtual bool IsCheckedAutoScroll
        {
            get
            {
                return isCheckedAutoScroll;
            }
            set
            {
                if (value.Equals(isCheckedAutoScroll))
                {
                    return;
                }
                isCheckedAutoScroll = value;
                // This can reenter RefreshGUIDependency, which assigns IsCheckedAutoScroll = false
                // when IsCheckedNoCan is set. Example: checking auto-scroll while NoCan is true
                // stores true, the nested refresh resets it to false, and the equality guards end
                // the nesting after one round, so the box ends unchecked.
                try
                {
                    IsEnabledAutoProkrut = value;
                }
                catch { }
                OnPropertyChanged("IsCheckedAutoScroll");
                RefreshGUIDependency();
            }
        }

        /// <summary>
        /// Unlike the other flags this setter has no equality check, so every assignment calls
        /// OnPropertyChanged and reruns RefreshGUIDependency.
        /// </summary>
        public virtual bool IsCheckedStartScreen
        {
            get
            {
                return isCheckedStartScreen;
            }
            set
            {
                isCheckedStartScreen = value;
                OnPropertyChanged("IsCheckedStartScreen");
                RefreshGUIDependency();
            }
        }

        /// <summary>
        /// Turning this on makes RefreshGUIDependency clear IsCheckedAutoScroll, so a change made
        /// here never leaves both set.
        /// </summary>
        public virtual bool IsCheckedNoCan
        {
            get
            {
                return isCheckedNoCanBtn;
            }
            set
            {
                if (value.Equals(isCheckedNoCanBtn))
                {
                    return;
                }
                isCheckedNoCanBtn = value;

                OnPropertyChanged("IsCheckedNoCan");
                RefreshGUIDependency();
            }
        }

        public virtual bool IsCheckedjkiLight
        {
            get
            {
                return isCheckedjkiLight;
            }
            set
            {
                if (value.Equals(isCheckedjkiLight))
                {
                    return;
                }
                isCheckedjkiLight = value;
                OnPropertyChanged("IsCheckedjkiLight");
                RefreshGUIDependency();

            }
        }
        #endregion
        /// <summary>
        /// The available list is loaded before the commands are wired; the display list starts
        /// empty.
        /// </summary>
        public GuiModel() : base()
        {
            // A copy from GetObjectList, not the shared instance.
            AllObjectDisplayCollection = GetObjectList();

            ClickCommand = new GalaSoft.MvvmLight.Command.RelayCommand(CleanPushes);

            ObjToDisplayCommand = new GalaSoft.MvvmLight.Command.RelayCommand(ObjToDisplay);
            DisplayToObjCommand = new GalaSoft.MvvmLight.Command.RelayCommand(DisplayToObj);
            ResetDisplayListCommand = new GalaSoft.MvvmLight.Command.RelayCommand(ResetAllDisplayList);
            DisplayObjUpCommand = new GalaSoft.MvvmLight.Command.RelayCommand(DisplayObjUp);
            DisplayObjDownCommand = new GalaSoft.MvvmLight.Command.RelayCommand(DisplayObjDown);

        }
       
        /// <summary>
        /// Clears the inherited _cleanPush flag; ClickCommand is its caller here.
        /// </summary>
        void CleanPushes()
        {
            _cleanPush = false;
        }
        /// <summary>
        /// Moves the selected display entry back into the available list at index item.Position, as
        /// a new entry from CreateGXDLMSObject, then removes the original from the display list.
        /// When both selections are set, the display-side one is handled.
        /// </summary>
        void DisplayToObj()
        {
            if (SelectedDispToObjItem != null)
            {
                ObjectDisplay item = SelectedDispToObjItem as ObjectDisplay;
                string typeName = item.Obis.GetType().Name;
                string obis = item.Obis.LogicalName;
                string title = item.Title;
                int position = item.Position;

                try
                {
                    // Insert throws when Position exceeds the available list's count, e.g.
                    // Position 5 with three items left; the catch then posts the error, and since
                    // Remove has not run yet, both lists stay unchanged.
                    allObjectDisplayCollection.Insert(position, new ObjectDisplay
                    {
                        Title = title,
                        Obis = CreateGXDLMSObject(obis, typeName),
                        Position = position

                    });
                    _displayOutupCollection.Remove(item);
                    AllObjectDisplayCollection = allObjectDisplayCollection;
                }
                catch
                {
                    MsgHelper.AddMsgToMainWindowInfoListView(errorMsg:"Не удалось перенести объект из 'Дисплей' в 'Объекты'", InfoType.Error);
                }
            }
            else
            {
                // No display-side selection: one warning is posted when the other list has a
                // selection, a different one when nothing is selected.
                if (SelectedObjToDisplayItem != null)
                {
                    MsgHelper.AddMsgToMainWindowInfoListView(errorMsg:"Вы выбрали не корректный список. Выберите другой.", InfoType.Warning);
                }
                else
                {
                    MsgHelper.AddMsgToMainWindowInfoListView(errorMsg:"Выберите объекты для отображения с левого списка.", InfoType.Warning);
                }
            }
        }
        /// <summary>
        /// Appends a rebuilt copy of the selected available entry to the end of the display list
        /// and removes the original from the available list; Position is carried over, so
        /// DisplayToObj can later reinsert it at that index.
        /// </summary>
        void ObjToDisplay()
        {
            if (SelectedObjToDisplayItem != null)
            {
                ObjectDisplay item = SelectedObjToDisplayItem as ObjectDisplay;
                string typeName = item.Obis.GetType().Name;
                string obis = item.Obis.LogicalName;
                string title = item.Title;
                int position = item.Position;

                try
                {
                    _displayOutupCollection.Add(new ObjectDisplay
                    {
                        Title = title,
                        Obis = CreateGXDLMSObject(obis, typeName),
                        Position = position

                    });
                    allObjectDisplayCollection.Remove(item);
                    DisplayOutPutCollection = _displayOutupCollection;
                }
                catch
                {
                    MsgHelper.AddMsgToMainWindowInfoListView(errorMsg:"Не удалось перенести объект из 'Объекты' в 'Дисплей'", InfoType.Error);
                }
            }
            else
            {
                if (SelectedDispToObjItem != null)
                {
                    MsgHelper.AddMsgToMainWindowInfoListView(errorMsg:"Вы выбрали не корректный список. Выберите другой.", InfoType.Warning);
                }
                else
                {
                    MsgHelper.AddMsgToMainWindowInfoListView(errorMsg:"Выберите объекты для отображения с правого списка", InfoType.Warning);
                }
            }
        }

        /// <summary>
        /// Moves the selected display entry one place up; the first entry, or one not in the list
        /// (IndexOf gives -1), stays put. Example: with A, B, C and B selected, Move(1, 0) yields
        /// B, A, C.
        /// </summary>
        void DisplayObjUp()
        {
            if (SelectedDispToObjItem != null)
            {
                var objDisplay = SelectedDispToObjItem as ObjectDisplay;
                int currentIndex = _displayOutupCollection.IndexOf(objDisplay);

                if (currentIndex > 0)
                {
                    _displayOutupCollection.Move(currentIndex, currentIndex - 1);

                    DisplayOutPutCollection = _displayOutupCollection;
                }
            }
            else
            {
                MsgHelper.AddMsgToMainWindowInfoListView(errorMsg:"Выберите объекты для изменения его позиции", InfoType.Warning);
            }
        }
        /// <summary>
        /// Moves the selected display entry one place down; the last entry, at index Count - 1,
        /// fails the check and stays. Example: with A, B, C and B selected, Move(1, 2) yields A, C,
        /// B.
        /// </summary>
        void DisplayObjDown()
        {
            if (SelectedDispToObjItem != null)
            {
                var objDisplay = SelectedDispToObjItem as ObjectDisplay;
                int currentIndex = _displayOutupCollection.IndexOf(objDisplay);

                if (currentIndex < _displayOutupCollection.Count - 1)
                {
                    _displayOutupCollection.Move(currentIndex, currentIndex + 1);

                    DisplayOutPutCollection = _displayOutupCollection;
                }
            }
            else
            {
                MsgHelper.AddMsgToMainWindowInfoListView(errorMsg:"Выберите объекты для изменения его позициии", InfoType.Warning);
            }

        }
        /// <summary>
        /// Clear runs on the current copy before the reassignment; the available list then gets a
        /// fresh copy of Data.Collection_3Ph.
        /// </summary>
        void ResetAllDisplayList()
        {
            AllObjectDisplayCollection.Clear();
            AllObjectDisplayCollection = GetObjectList();
            // Cleared in place, so bound views see the change through CollectionChanged rather
            // than a property notification.
            _displayOutupCollection.Clear();
        }

        /// <summary>
        /// Each call returns a new collection holding the source items in order, so repeated loads
        /// start from the full source list again.
        /// </summary>
        public ObservableCollection<ObjectDisplay> GetObjectList()
        {
            return new ObservableCollection<ObjectDisplay>(Data.Collection_3Ph);

        }
        /// <summary>
        /// Builds a new Gurux object of the named type, passing on only the logical name. Type
        /// names outside the four cases return null, which leaves the new entry with a null Obis.
        /// </summary>
        Gurux.DLMS.Objects.GXDLMSObject CreateGXDLMSObject(string selectedObis, string typeName)
        {
            switch (typeName)
            {
                case "GXDLMSData":
                    return new Gurux.DLMS.Objects.GXDLMSData(selectedObis);
                case "GXDLMSRegister":
                    return new Gurux.DLMS.Objects.GXDLMSRegister(selectedObis);
                case "GXDLMSHdlcSetup":
                    return new Gurux.DLMS.Objects.GXDLMSHdlcSetup(selectedObis);
                case "GXDLMSDisconnectControl":
                    return new Gurux.DLMS.Objects.GXDLMSDisconnectControl(selectedObis);
                default:
                    return null;
            }
        }
        public override object DisplayObj {
            get
            {
                return base.DisplayObj;
            }
            set
            {
                base.DisplayObj = value;
                // Invoke runs the body synchronously on the UI thread, since WPF-bound
                // ObservableCollections must be changed on the thread that owns them.
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    try
                    {
                        //Очищаем outupp коллекцию для нового обновления
                        DisplayOutPutCollection.Clear();
                        //Очищаем от тех объектов которых нашли в PU
                        AllObjectDisplayCollection = GetObjectList();

                        reserveObjDisplay = allObjectDisplayCollection;

                        // Each received key is matched by logical name to the first available
                        // entry, and that entry itself moves to the display list in the received
                        // order. Example: keys A, C against available A, B, C leave display A, C
                        // and available B. A key with no match is skipped. If value is not such a
                        // list, the cast yields null, the loop throws, and the catch leaves the
                        // display list empty and the available list freshly loaded.
                        foreach (Gurux.DLMS.GXKeyValuePair<Gurux.DLMS.Objects.GXDLMSObject, Gurux.DLMS.Objects.GXDLMSCaptureObject> item in value as List<Gurux.DLMS.GXKeyValuePair<Gurux.DLMS.Objects.GXDLMSObject, Gurux.DLMS.Objects.GXDLMSCaptureObject>>)
                        {
                            var found = AllObjectDisplayCollection.Where(i => i.Obis.LogicalName == item.Key.LogicalName).FirstOrDefault();
                            if (found != null)
                            {
                                DisplayOutPutCollection.Add(found);
                                AllObjectDisplayCollection.Remove(found);
                            }
                        }
                    }
                    catch { }
                });
            }
        }

        public override object Jki
        {
            get
            {
                return base.Jki;
            }
            set
            {
                string getType = value.GetType().ToString();
                base.Jki = value;

                // Convert.ToByte throws for values outside 0 to 255 or not convertible; the catch
                // then leaves the checkboxes unchanged, while base.Jki already holds the value and
                // OnPropertyChanged still runs.
                try
                {
                    byte jkiValue = Convert.ToByte(value);
                    OutputPUToGUI(jkiValue);
                }
                catch { }
                OnPropertyChanged("Jki");
            }
        }
        /// <summary>
        /// Encodes the four flags into _jki: NoCan alone 0x00, StartScreen alone 0x01, StartScreen
        /// with AutoScroll 0x02, NoCan with Light 0x04, StartScreen with Light 0x05, StartScreen
        /// with Light and AutoScroll 0x06. Any other combination, e.g. all four false, leaves _jki
        /// at its previous value.
        /// </summary>
        private void RefreshGUIDependency()
        {
            // Runs before the encoding, so NoCan is never encoded together with auto-scroll; the
            // AutoScroll setter calls back into this method, and its equality guard ends that
            // nesting.
            if (IsCheckedNoCan)
                IsCheckedAutoScroll = false;

            if (IsCheckedNoCan == true &&
               IsCheckedStartScreen == false &&
               IsCheckedjkiLight == false &&
               IsCheckedAutoScroll == false)
            {
                _jki = 0x00;

            }
            else if (IsCheckedNoCan == false &&
                     IsCheckedStartScreen == true &&
                     IsCheckedjkiLight == false &&
                     IsCheckedAutoScroll == false)
            {
                _jki = 0x01;

            }
            else if (IsCheckedNoCan == false &&
                     IsCheckedStartScreen == true &&
                     IsCheckedjkiLight == false &&
                     IsCheckedAutoScroll == true)
            {
                _jki = 0x02;

            }

            else if (IsCheckedNoCan == true &&
                     IsCheckedStartScreen == false &&
                     IsCheckedjkiLight == true &&
                     IsCheckedAutoScroll == false)
            {
                _jki = 0x04;

            }
            else if (IsCheckedNoCan == false &&
                     IsCheckedStartScreen == true &&
                     IsCheckedjkiLight == true &&
                     IsCheckedAutoScroll == false)
            {
                _jki = 0x05;

            }

            else if (IsCheckedNoCan == false &&
                     IsCheckedStartScreen == true &&
                     IsCheckedjkiLight == true &&
                     IsCheckedAutoScroll == true)
            {
                _jki = 0x06;
            }
        }
        /// <summary>
        /// Decodes a byte into the four checkbox flags, the inverse of the table in
        /// RefreshGUIDependency; bytes other than 0x00, 0x01, 0x02, 0x04, 0x05 and 0x06 change
        /// nothing.
        /// </summary>
        private void OutputPUToGUI(byte jkiValue)
        {
            if (jkiValue == 0x00)
            {
                IsCheckedNoCan = true;
                IsCheckedStartScreen = false;
                IsCheckedjkiLight = false;
                IsCheckedAutoScroll = false;
                // Each flag setter above may rerun RefreshGUIDependency and leave an intermediate
                // code in _jki, so the final assignment in every branch pins it to the received
                // byte.
                _jki = jkiValue;
            }
            else if (jkiValue == 0x01)
            {
                IsCheckedNoCan = false;
                IsCheckedStartScreen = true;
                IsCheckedjkiLight = false;
                IsCheckedAutoScroll = false;
                _jki = jkiValue;
            }
            else if (jkiValue == 0x02)
            {
                IsCheckedNoCan = false;
                IsCheckedStartScreen = true;
                IsCheckedjkiLight = false;
                IsCheckedAutoScroll = true;
                _jki = jkiValue;
            }
            else if (jkiValue == 0x04)
            {
                IsCheckedNoCan = true;
                IsCheckedStartScreen = false;
                IsCheckedjkiLight = true;
                IsCheckedAutoScroll = false;
                _jki = jkiValue;

            }
            else if (jkiValue == 0x05)
            {
                IsCheckedNoCan = false;
                IsCheckedStartScreen = true;
                IsCheckedjkiLight = true;
                IsCheckedAutoScroll = false;
                _jki = jkiValue;
            }

            else if (jkiValue == 0x06)
            {
                IsCheckedNoCan = false;
                IsCheckedStartScreen = true;
                IsCheckedjkiLight = true;
                IsCheckedAutoScroll = true;
                _jki = jkiValue;
            }
        }
    }
}
