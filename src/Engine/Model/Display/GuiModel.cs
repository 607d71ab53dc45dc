/*
 * Drives the screen that chooses which meter objects the display shows: a left list of available
 * objects, a right list of displayed ones, and commands that move items between them or reorder
 * the right list. When the meter's display list is assigned to DisplayObj, both lists are rebuilt
 * by matching logical names against a fresh copy from GetObjectList. Four checkboxes describe the
 * display mode. RefreshGUIDependency folds them into the _jki code, and OutputPUToGUI unfolds a
 * Jki value from the meter back into them. Each checkbox setter calls RefreshGUIDependency, so
 * setting several in turn passes through intermediate codes.
 */
using Gurux.DLMS.Objects;
using Gurux.DLMS;
using BrareLix.HelperClasses;
using BrareLix.Models;
using BrareLix.Windows.ControlConfig;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using System.Windows.Threading;
using System.Windows;
using BrareLix.Windows;

namespace BrareLix.Engine.Model.Display
{
    public class GuiModel: Model
    {
        /// <summary>
        /// Left list: objects that can still be put on the display.
        /// </summary>
        private ObservableCollection<ObjectDisplay> allObjectDisplayCollection = new ObservableCollection<ObjectDisplay>();
        /// <summary>
        /// Right list: objects on the display, in display order.
        /// </summary>
        private ObservableCollection<ObjectDisplay> _displayOutupCollection = new ObservableCollection<ObjectDisplay>();
        /// <summary>
        /// DisplayObj points this at the same instance as the left list, not a copy, so later
        /// removals from the left list show here too.
        /// </summary>
        private ObservableCollection<ObjectDisplay> reserveObjDisplay = new ObservableCollection<ObjectDisplay>();

        /// <summary>
        /// Each command wraps one private method below through RelayCommand for binding from the
        /// view.
        /// </summary>
        public ICommand ClickCommand { get; set; }
        public ICommand ObjToDisplayCommand { get; set; }
        public ICommand DisplayToObjCommand { get; set; }
        public ICommand ResetDisplayListCommand { get; set; }
        public ICommand DisplayObjUpCommand { get; set; }
        public ICommand DisplayObjDownCommand { get; set; }

        #region Binding
        public virtual ObservableCollection<ObjectDisplay> DisplayOutPutCollection
        {
            get { return _displayOutupCollection; }
            set
            {
                // No equality guard, so assigning the same instance again still raises a change.
                _displayOutupCollection = value;
                OnPropertyChanged("DisplayOutPutCollection");
            }
        }
        public virtual ObservableCollection<ObjectDisplay> AllObjectDisplayCollection
        {
            get
            {
                return allObjectDisplayCollection;
            }
            set
            {
                // ObservableCollection does not override Equals, so this is a reference check:
                // reassigning the current instance returns without notifying, leaving updates to
                // the collection's own change events. A null value throws here.
                if (value.Equals(allObjectDisplayCollection))
                {
                    return;
                }

                allObjectDisplayCollection = value;
                OnPropertyChanged("AllObjectDisplayCollection");
            }
        }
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
                    this.OnPropertyChanged("SelectedDispToObjItem");
                }
                catch { }
            }
        }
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
                    this.OnPropertyChanged("SelectedObjToDisplayItem");
                }
                catch { }
            }
        }
        /// <summary>
        /// Follows IsCheckedAutoScroll, which assigns it on every change.
        /// </summary>
        public virtual bool IsEnabledAutoProkrut
        {
            get
            {
                return isEnabledAutoProkrut;
            }
            set
            {
                if (value.Equals(isEnabledAutoProkrut)) { return; }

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
                if (value.Equals(isCheckedAutoScroll)) { return; }

                isCheckedAutoScroll = value;

                // The copy into IsEnabledAutoProkrut runs RefreshGUIDependency through that setter
                // too, so the code is recomputed twice.
                try
                {
                    IsEnabledAutoProkrut = value;
                }
                catch { }
                OnPropertyChanged("IsCheckedAutoScroll");
                RefreshGUIDependency();
            }
        }
        public virtual bool IsCheckedStartScreen
        {
            get
            {
                return isCheckedStartScreen;
            }
            set
            {
                // Unlike the other checkboxes it has no equality guard, so it notifies and
                // refreshes even when unchanged.
                isCheckedStartScreen = value;
                OnPropertyChanged("IsCheckedStartScreen");
                RefreshGUIDependency();
            }
        }
        public virtual bool IsCheckedNoCan
        {
            get
            {
                return isCheckedNoCanBtn;
            }
            set
            {
                if (value.Equals(isCheckedNoCanBtn)) { return; }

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
                if (value.Equals(isCheckedjkiLight)) { return; }

                isCheckedjkiLight = value;
                OnPropertyChanged("IsCheckedjkiLight");
                RefreshGUIDependency();
            }
        }

        #endregion Binding

        private List<GXKeyValuePair<GXDLMSObject, GXDLMSCaptureObject>> PUObject = new List<GXKeyValuePair<GXDLMSObject, GXDLMSCaptureObject>>();

        public GuiModel()
        {    
            // The left list starts as a copy of Data.Collection_1Ph, so moves never touch the
            // source list.
            AllObjectDisplayCollection = GetObjectList();
            ClickCommand = new RelayCommand(CleanPushes);
            ObjToDisplayCommand = new RelayCommand(ObjToDisplay);
            DisplayToObjCommand = new RelayCommand(DisplayToObj);
            ResetDisplayListCommand = new RelayCommand(ResetAllDisplayList);
            DisplayObjUpCommand = new RelayCommand(this.DisplayObjUp);
            DisplayObjDownCommand = new RelayCommand(this.DisplayObjDown);     
        }

        private void CleanPushes()
        {
            _cleanPush = false;
        }

        /// <summary>
        /// Метод добавления из вывода на дисплей в окно объектов AllObj
        /// </summary>
        private void DisplayToObj()
        {
            // Works on the right-list selection only. The item put back into the left list is a
            // new ObjectDisplay with a fresh Gurux object built from the logical and type names,
            // sharing nothing with the removed item.
            if (SelectedDispToObjItem != null)
            {
                var obj = SelectedDispToObjItem as ObjectDisplay;
                string typeName = obj.Obis.GetType().Name;
                string logicalName = obj.Obis.LogicalName;
                string title = obj.Title;
                int position = obj.Position;
                try
                {
                    // Inserts at the stored Position, which may no longer match the left list. A
                    // Position above the current count throws, the catch reports an error, and the
                    // right list keeps the item because removal comes after; with 3 items left and
                    // Position 5, nothing moves.
                    allObjectDisplayCollection.Insert(position,
                        new ObjectDisplay
                        {
                            Title = title,
                            Obis = CreateGXDLMSObject(logicalName, typeName),
                            Position = position,
                        });
                    _displayOutupCollection.Remove((ObjectDisplay)SelectedDispToObjItem);
                    // Same instance, so the setter's reference check returns early; the Insert and
                    // Remove events update the views.
                    AllObjectDisplayCollection = allObjectDisplayCollection;

                }
                catch 
                {
                    MsgHelper.AddMsgToMainWindowInfoListView("Не удалось перенести объект из 'Дисплей' в 'Объекты'", Models.InfoType.Error);
                }
            }
            else
            {
                // With nothing selected on the right, the warning depends on whether the left list
                // has a selection.
                if (SelectedObjToDisplayItem != null)
                    MsgHelper.AddMsgToMainWindowInfoListView("Вы выбрали не корректный список. Выберите другой.", Models.InfoType.Warning);
                else
                    MsgHelper.AddMsgToMainWindowInfoListView("Выберите объекты для отображения с левого списка.", Models.InfoType.Warning);
            }
        }

        /// <summary>
        /// Метод добавления из окна AllObj в окно вывода на дисплей
        /// </summary>
        private void ObjToDisplay()
        {
            //используем визуализированный объект для валидации в списке
            if (SelectedObjToDisplayItem != null)
            {
                // The new right-list item keeps Title and Position, so it can later be returned
                // near its old index.
                var obj = SelectedObjToDisplayItem as ObjectDisplay;
                string typeName = obj.Obis.GetType().Name;
                string logicalName = obj.Obis.LogicalName;
                string title = obj.Title;
                int position = obj.Position;
                try
                {
                    _displayOutupCollection
                        .Add(new ObjectDisplay
                        {
                            Title = title,
                            //Дублируем для разрыва связности с объектом из окна "Все объекты" 
                            Obis = CreateGXDLMSObject(logicalName, typeName),
                            Position = position,
                        });
                    // Removal runs after the Add, so a failure while building the copy leaves the
                    // left list as it was.
                    allObjectDisplayCollection.Remove((ObjectDisplay)SelectedObjToDisplayItem);
                    DisplayOutPutCollection = _displayOutupCollection;
                }
                catch
                {
                    MsgHelper.AddMsgToMainWindowInfoListView("Не удалось перенести объект из 'Объекты' в 'Дисплей'", Models.InfoType.Error);
                }
            }
            else
            {
                if (SelectedDispToObjItem != null)
                    MsgHelper.AddMsgToMainWindowInfoListView("Вы выбрали не корректный список. Выберите другой.", Models.InfoType.Warning);
                else
                    MsgHelper.AddMsgToMainWindowInfoListView("Выберите объекты для отображения с правого списка", Models.InfoType.Warning);
            }
        }

        /// <summary>
        /// Метод перемещения вверх по списку отображения на дисплее (правый список)
        /// </summary>
        private void DisplayObjUp()
        {
            if (SelectedDispToObjItem != null)
            {
                var selectedItem = SelectedDispToObjItem as ObjectDisplay;
                // IndexOf gives -1 for an item not in the right list and 0 for the top item;
                // neither passes the test, so nothing moves and no message is shown.
                var oldIndex = _displayOutupCollection.IndexOf(selectedItem);
                if (oldIndex > 0)
                {
                    _displayOutupCollection.Move(oldIndex, oldIndex - 1);
                    DisplayOutPutCollection = _displayOutupCollection;
                    return;
                }
            }
            else
                MsgHelper.AddMsgToMainWindowInfoListView("Выберите объекты для изменения его позиции", Models.InfoType.Warning);
        }

        /// <summary>
        /// Метод перемещения ВНИЗ по списку отображения на дисплее (правый список)
        /// </summary>
        private void DisplayObjDown()
        {
            if (SelectedDispToObjItem != null)
            {
                var selectedItem = SelectedDispToObjItem as ObjectDisplay;
                var oldIndex = _displayOutupCollection.IndexOf(selectedItem);
                // At the last index nothing happens: with three items, index 2 fails 2 < 2.
                if (oldIndex < _displayOutupCollection.Count - 1)
                {
                    _displayOutupCollection.Move(oldIndex, oldIndex + 1);
                    DisplayOutPutCollection = _displayOutupCollection;
                    return;
                }
            }
            else
                MsgHelper.AddMsgToMainWindowInfoListView("Выберите объекты для изменения его позициии", Models.InfoType.Warning);
        }

        private void ResetAllDisplayList()
        {
            // Clear runs on the current copy; the left list then gets a fresh copy of
            // Data.Collection_1Ph.
            AllObjectDisplayCollection.Clear();
            AllObjectDisplayCollection = GetObjectList();
            // The right list is emptied in place, so the view sees the change through the
            // collection's own events.
            _displayOutupCollection.Clear();
        }
        
        /// <summary>
        /// Получение всех видимых объектов
        /// </summary>
        public ObservableCollection<ObjectDisplay> GetObjectList()
        {
            // The copy is shallow: its ObjectDisplay items are the same instances as in
            // Data.Collection_1Ph, so changing an item's fields changes the source item.
            return new ObservableCollection<ObjectDisplay>(Data.Collection_1Ph);
        }

        private GXDLMSObject CreateGXDLMSObject(string selectedObis, string typeName)
        {
            // Rebuilds a Gurux object from a type name; only the four listed names are known, and
            // any other gives null, leaving the copied item without an Obis.
            switch (typeName)
            {
                case "GXDLMSData":
                    return new GXDLMSData(selectedObis);
                case "GXDLMSRegister":
                    return new GXDLMSRegister(selectedObis);
                case "GXDLMSHdlcSetup":
                    return new GXDLMSHdlcSetup(selectedObis);
                case "GXDLMSDisconnectControl":
                    return new GXDLMSDisconnectControl(selectedObis);
                default: return null;
            }
        }

        #region ImplementationGetter

        public override object DisplayObj
        {
            get
            {
                return base.DisplayObj;
            }
            set
            {
                // Stores the raw value in the base model before the lists are rebuilt.
                base.DisplayObj = value;
                // Invoke runs the rebuild on the UI thread, where the bound collections must be
                // changed, and blocks the caller until it finishes.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    // A value of another type becomes null under the cast, so the loop throws; the
                    // empty catch then leaves the right list cleared and the left list full.
                    try
                    {
                        // Каждый раз сбрасываем дисплей и заново добавляем значения
                        DisplayOutPutCollection.Clear();
                        
                        // Starts from a fresh copy every time, so earlier moves are dropped and
                        // the meter's list alone decides both sides.
                        AllObjectDisplayCollection = GetObjectList(); 
                        reserveObjDisplay = allObjectDisplayCollection;

                        //Получили индексы (OBIS) объектов на выводе
                        foreach (GXKeyValuePair<GXDLMSObject,GXDLMSCaptureObject> item
                            in value as List<GXKeyValuePair<GXDLMSObject, GXDLMSCaptureObject>>)
                        {
                            // Matches on logical name only and takes the first hit, moving that
                            // same instance rather than building a fresh Gurux object. Meter names
                            // A and C over a left list A, B, C give a right list A, C in the
                            // meter's order and leave B on the left; names not in the list are
                            // skipped.
                            var resultObj = AllObjectDisplayCollection
                                .Where(i => i.Obis.LogicalName == item.Key.LogicalName)
                                .FirstOrDefault();
                            if(resultObj != null)
                            {
                                DisplayOutPutCollection.Add(resultObj);
                                AllObjectDisplayCollection.Remove(resultObj);
                            }                             
                        }
                        
                    }
                    catch
                    {

                    }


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
                var v = value.GetType().ToString();

                base.Jki = value;
                try
                {
                    // Convert.ToByte throws for values outside 0 to 255 or ones that cannot
                    // convert, and the catch then leaves the checkboxes as they were; the change
                    // is raised either way.
                    byte jkiMode = Convert.ToByte(value);
                    OutputPUToGUI(jkiMode);
                }
                catch { }
                OnPropertyChanged("Jki");
            }
        }


        #endregion ImplementationGetter

        private void RefreshGUIDependency()
        {
            // IsCheckedNoCan forces auto scroll off before the code is read; that setter re-enters
            // this method, and the recursion stops because the guard returns once the value no
            // longer changes.
            if (IsCheckedNoCan)
                IsCheckedAutoScroll = false;

            // IsCheckedNoCan alone gives 0, IsCheckedStartScreen gives 1, adding auto scroll to it
            // gives 2, and IsCheckedjkiLight adds 4, so start screen, light and auto scroll
            // together give 6. Any other combination, such as both no-can and start screen
            // checked, leaves _jki unchanged.
            if (IsCheckedNoCan == true
                    && IsCheckedStartScreen == false
                    && IsCheckedjkiLight == false
                    && IsCheckedAutoScroll == false)
                _jki = 0;

            else if (IsCheckedNoCan == false
                    && IsCheckedStartScreen == true
                    && IsCheckedjkiLight == false
                    && IsCheckedAutoScroll == false)
                _jki = 1;

            else if (IsCheckedNoCan == false
                    && IsCheckedStartScreen == true
                    && IsCheckedjkiLight == false
                    && IsCheckedAutoScroll == true)
                _jki = 2;

            else if (IsCheckedNoCan == true
                    && IsCheckedStartScreen == false
                    && IsCheckedjkiLight == true
                    && IsCheckedAutoScroll == false)
                _jki = 4;

            else if (IsCheckedNoCan == false
                    && IsCheckedStartScreen == true
                    && IsCheckedjkiLight == true
                    && IsCheckedAutoScroll == false)
                _jki = 5;

            else if (IsCheckedNoCan == false
                    && IsCheckedStartScreen == true
                    && IsCheckedjkiLight == true
                    && IsCheckedAutoScroll == true)
                _jki = 6;
        }

        private void OutputPUToGUI(byte jkiValue)
        {
            // Only codes 0, 1, 2, 4, 5 and 6 set the checkboxes; any other code, such as 3,
            // changes nothing.
            if (jkiValue == 0)
            {
                // Each assignment runs RefreshGUIDependency on a half-updated set of checkboxes,
                // so _jki can pass through other codes; the final assignment in each branch pins
                // it to the received code.
                IsCheckedNoCan = true;
                IsCheckedStartScreen = false;
                IsCheckedjkiLight = false;
                IsCheckedAutoScroll = false;
                _jki = jkiValue;
            }
            else if (jkiValue == 1)
            {
                IsCheckedNoCan = false;
                IsCheckedStartScreen = true;
                IsCheckedjkiLight = false;
                IsCheckedAutoScroll = false;
                _jki = jkiValue;
            }
            else if (jkiValue == 2)
            {
                IsCheckedNoCan = false;
                IsCheckedStartScreen = true;
                IsCheckedjkiLight = false;
                IsCheckedAutoScroll = true;
                _jki = jkiValue;
            }
            else if (jkiValue == 4)
            {
                IsCheckedNoCan = true;
                IsCheckedStartScreen = false;
                IsCheckedjkiLight = true;
                IsCheckedAutoScroll = false;
                _jki = jkiValue;
            }
            else if (jkiValue == 5)
            {
                IsCheckedNoCan = false;
                IsCheckedStartScreen = true;
                IsCheckedjkiLight = true;
                IsCheckedAutoScroll = false;
                _jki = jkiValue;
            }
            else if (jkiValue == 6)
            {
                IsCheckedNoCan = false;
                IsCheckedStartScreen = true;
                IsCheckedjkiLight = true;
                IsCheckedAutoScroll = true;
                _jki = jkiValue;
            }
        }

        /// <summary>
        /// Backing fields for the checkbox and selection properties; isEnabledAutoProkrut follows
        /// isCheckedAutoScroll.
        /// </summary>
        private bool isCheckedNoCanBtn;
        private bool isCheckedStartScreen;
        private bool isCheckedjkiLight;
        private bool isCheckedAutoScroll;
        private bool isEnabledAutoProkrut;
        private object selectedObjToDisplayItem;
        private object selectedDispToObjItem;
    }
}
