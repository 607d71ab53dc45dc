/*
 * Small static wrappers around WPF dialogs: two yes/no questions that return true only on Yes, and
 * a way to post a message into the main window's info list from any thread.
 */
using BrareLix.Models;
using System;
using System.Windows;

namespace BrareLix.HelperClasses
{
    public static class MsgHelper
    {
        public static bool OpenContinueResetWindow()
        {
            var result = MessageBox.Show("Вы уверены, что хотите стереть все записи?", 
                "Подтвердите действие", MessageBoxButton.YesNo, MessageBoxImage.Question);

            if (result == MessageBoxResult.Yes)
            {
                return true;
            }
            return false;
        }
        public static bool OpenDialogYesNoWindow(string msg)
        {
            var result = MessageBox.Show(msg,
                "Подтвердите действие", MessageBoxButton.YesNo, MessageBoxImage.Question);

            if (result == MessageBoxResult.Yes)
            {
                return true;
            }
            return false;
        }
        public static void AddMsgToMainWindowInfoListView(string errorMsg, Models.InfoType infoType)
        {
            // Invoke runs the lambda on the UI thread and blocks the caller until it finishes,
            // since the main window can only be touched from that thread.
            Application.Current.Dispatcher.Invoke(() =>
            {
                var mainWindow = (MainWindow)Application.Current.MainWindow;
                mainWindow.AddErrorBox(errorMsg, infoType);
            });
        }
    }
}
