/*
 * Exports WPF DataGrid contents to .xlsx files with EPPlus: each grid becomes a worksheet whose
 * first row holds the column headers and whose following rows hold one item each. Cell values are
 * read by reflection from the property named by each column's clipboard binding path. After the
 * sheet is built, a save dialog asks for a path and the package is written there; failures are
 * reported through MsgHelper into the main window. The overloads differ in sheet naming, suggested
 * file name, success message and whether several grids share one workbook.
 */
using OfficeOpenXml;
using BrareLix.HelperClasses;
using BrareLix.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;


namespace BrareLix.Windows
{
    public static class ExcelHelper
    {
        /// <summary>
        /// Puts a single grid into a sheet with a fixed name; no file name is suggested and a
        /// successful save posts no message.
        /// </summary>
        public static void ExportToExcelFile(DataGrid dataGrid)
        {
            using (ExcelPackage excel = new ExcelPackage())
            {
                var workSheet = excel.Workbook.Worksheets.Add("Результаты данных");

                // EPPlus cells are 1-based, so row 1, column 1 is the top-left header cell.
                int colIndex = 1;
                int rowIndex = 1;

                //create the headers
                foreach (var dc in dataGrid.Columns)
                {
                    var cell = workSheet.Cells[rowIndex, colIndex];

                    //set the header cell value
                    cell.Value = dc.Header;
                    colIndex++;
                }

                //create the data cells
                foreach (var item in dataGrid.Items)
                {
                    // The row counter moves before writing, so the first item lands in row 2 under
                    // the headers.
                    colIndex = 1;
                    rowIndex++;

                    foreach (var dc in dataGrid.Columns)
                    {
                        var cell = workSheet.Cells[rowIndex, colIndex];

                        // Only columns whose clipboard binding is a plain Binding are filled; any
                        // other column keeps its cell empty but still takes a column slot, so
                        // later columns stay aligned with the headers.
                        if (dc.ClipboardContentBinding is Binding binding)
                        {
                            // The path is looked up as one property name on the item's runtime
                            // type; a dotted path or a name the type lacks returns null and leaves
                            // the cell empty.
                            var property = item.GetType().GetProperty(binding.Path.Path);
                            if (property != null)
                            {
                                var value = property.GetValue(item, null);
                                cell.Value = value;
                            }
                        }
                       
                        colIndex++;
                    }
                }
                // This fits each column to its content, capped at a width of 200.
                workSheet.Cells.AutoFitColumns(0, 200);

                var dialog = new Microsoft.Win32.SaveFileDialog();
                dialog.Filter = "ExcelWorkBook (*.xlsx)|*.xlsx";
                dialog.Title = "Сохранение Excel книги";
                // ShowDialog returns a nullable bool; comparing with true treats both cancel and
                // null as no save, and the built workbook is then discarded.
                if (dialog.ShowDialog() == true)
                {
                    try
                    {
                        FileInfo excelFile = new FileInfo(dialog.FileName);
                        excel.SaveAs(excelFile);

                    }
                    catch
                    {
                        // Any exception from creating or writing the file is caught here and shown
                        // as an error entry instead of propagating.
                        HelperClasses.MsgHelper.AddMsgToMainWindowInfoListView("Ошибка Что-то пошло не так.Попробуйте еще раз.", Models.InfoType.Error);
                    }
                }
            }
        }
        public static void ExportToExcelFile(DataGrid dataGrid, string namePage)
        {
            // The serial number for the suggested file name is taken from the main window's
            // ipuNumber label before the workbook is built.
            var serialNumber = ((MainWindow)Application.Current.MainWindow).ipuNumber.Content.ToString();

            using (ExcelPackage excel = new ExcelPackage())
            {
                var workSheet = excel.Workbook.Worksheets.Add(namePage);

                int colIndex = 1;
                int rowIndex = 1;

                //create the headers
                foreach (var dc in dataGrid.Columns)
                {
                    var cell = workSheet.Cells[rowIndex, colIndex];

                    //set the header cell value
                    cell.Value = dc.Header;
                    colIndex++;
                }

                //create the data cells
                foreach (var item in dataGrid.Items)
                {
                    colIndex = 1;
                    rowIndex++;

                    foreach (var dc in dataGrid.Columns)
                    {
                        var cell = workSheet.Cells[rowIndex, colIndex];

                        if (dc.ClipboardContentBinding is Binding binding)
                        {
                            var property = item.GetType().GetProperty(binding.Path.Path);
                            if (property != null)
                            {
                                var value = property.GetValue(item, null);
                                cell.Value = value;
                            }
                        }

                        colIndex++;
                    }
                }
                workSheet.Cells.AutoFitColumns(0, 200);

                // Underscores stand in for the usual date and time separators, since slashes and
                // colons are not allowed in Windows file names; the suggested name is serial, page
                // name and timestamp separated by spaces.
                var timeStamp = DateTime.Now.ToString("dd_MM_yyyy HH_mm_ss");
                var dialog = new Microsoft.Win32.SaveFileDialog();
                dialog.Filter = "ExcelWorkBook (*.xlsx)|*.xlsx";
                dialog.Title = "Сохранение Excel книги";
                dialog.FileName = $"{serialNumber} {namePage} {timeStamp}";
                if (dialog.ShowDialog() == true)
                {
                    try
                    {
                        FileInfo excelFile = new FileInfo(dialog.FileName);
                        excel.SaveAs(excelFile);
                        HelperClasses.MsgHelper.AddMsgToMainWindowInfoListView("Экспорт в Excel прошел успешно!", Models.InfoType.Info);
                    }
                    catch
                    {
                        HelperClasses.MsgHelper.AddMsgToMainWindowInfoListView("Что-то при экспорте в Excel пошло не так. Попробуйте еще раз.", Models.InfoType.Error);
                    }
                }
            }
        }
        /// <summary>
        /// Puts each grid on its own worksheet, named by the entry at the same index in names, then
        /// saves them all as one workbook.
        /// </summary>
        public static void ExportToExcelFile(List<DataGrid> dataGrids, List<string> names, string fileName)
        {
            // Names must pair one-to-one with grids; a mismatch posts an error and returns before
            // any workbook or dialog is created.
            if (dataGrids.Count != names.Count)
            {
                MsgHelper.AddMsgToMainWindowInfoListView("Ошибка: При попытке экспортировать все журналы и профиля возникла внутреняя ошибка", InfoType.Error);
                return;
            }
            

            using (ExcelPackage excel = new ExcelPackage())
            {
                for (int i = 0; i < dataGrids.Count; i++)
                {
                    var workSheet = excel.Workbook.Worksheets.Add(names[i]);

                    int colIndex = 1;
                    // Row and column counters restart for every sheet.
                    int rowIndex = 1;

                    //create the headers
                    foreach (var dc in dataGrids[i].Columns)
                    {
                        var cell = workSheet.Cells[rowIndex, colIndex];

                        //set the header cell value
                        cell.Value = dc.Header;
                        colIndex++;
                    }

                    //create the data cells
                    foreach (var item in dataGrids[i].Items)
                    {
                        colIndex = 1;
                        rowIndex++;

                        foreach (var dc in dataGrids[i].Columns)
                        {
                            var cell = workSheet.Cells[rowIndex, colIndex];

                            if (dc.ClipboardContentBinding is Binding binding)
                            {
                                var property = item.GetType().GetProperty(binding.Path.Path);
                                if (property != null)
                                {
                                    var value = property.GetValue(item, null);
                                    cell.Value = value;
                                }
                            }

                            colIndex++;
                        }
                    }
                    // Column fitting runs per sheet, inside the loop.
                    workSheet.Cells.AutoFitColumns(0, 200);
                }


                var timeStamp = DateTime.Now.ToString("dd_MM_yyyy HH_mm_ss");
                var dialog = new Microsoft.Win32.SaveFileDialog();
                dialog.Filter = "ExcelWorkBook (*.xlsx)|*.xlsx";
                dialog.Title = "Сохранение Excel книги";
                // Here the serial number is read after the sheets are built, just before the
                // dialog opens.
                var serialNumber = ((MainWindow)Application.Current.MainWindow).ipuNumber.Content.ToString();
                dialog.FileName = $"{serialNumber} {fileName} {timeStamp}";
                if (dialog.ShowDialog() == true)
                {
                    try
                    {
                        FileInfo excelFile = new FileInfo(dialog.FileName);
                        excel.SaveAs(excelFile);
                        HelperClasses.MsgHelper.AddMsgToMainWindowInfoListView("Экспорт в Excel прошел успешно!", Models.InfoType.Info);
                    }
                    catch
                    {
                        HelperClasses.MsgHelper.AddMsgToMainWindowInfoListView("Ошибка: Что-то при экспорте в Excel пошло не так. Попробуйте еще раз.", Models.InfoType.Error);
                    }
                }
            }
        }
    }
}
