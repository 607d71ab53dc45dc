/*
 * Shows the meter's total and per-tariff energy accumulators and exports them to Excel. The
 * constructor binds the grid to the accumulator GUI model, registers one read task and one write
 * task over the controller's collection, and starts a read at once. A read that ends with no code
 * other than Ok pushes the Gx object data into the work model and then into the backup. The export
 * builds a separate grid from the text shown in the page's fields.
 */
using BrareLix.Engine;
using BrareLix.Engine.Model.Accumulators;
using BrareLix.Tasks;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace BrareLix.Windows
{
    public partial class EnergySum : ExtendedPage
    {
        public override BaseController Controller { get; set; } = new BrareLix.Engine.Model.Accumulators.Controller();
        public EnergySum()
        {
            InitializeComponent();
            // Not awaited, so the DataContext assignment is marshalled to the UI thread through
            // the dispatcher and may happen after the constructor has moved on.
            this.setBindingGrid();

            this.readTasks.Add(new ReadListObjects(this.Controller.Collection));
            this.writeTasks.Add(new WriteListObjects(this.Controller.Collection));

            // The page reads from the meter as soon as it is constructed.
            this.ReadData();
        }

        private async Task setBindingGrid()
        {
            await Task.Run(() =>
            {
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    this.CommonGrid.DataContext = Engine.Model.Accumulators.Collection.GuiModel;
                }));
            });
        }


        public override void WriteData()
        {
            base.WriteData();
        }
        public override void ReadData()
        {
            var controller = (Engine.Model.Accumulators.Controller)this.Controller;

            TaskManager.AddTask(this.ReadTasks, err =>
            {
                // err is cast to a list of DlmsTaskError codes, and an empty list or a list of
                // only Ok counts as success.
                List<BrareLix.Tasks.DlmsTaskError> errList = ((List<BrareLix.Tasks.DlmsTaskError>)err).Where(e => e != BrareLix.Tasks.DlmsTaskError.Ok).ToList();

                if (errList.Count == 0)
                {
                    // Order matters: the backup is copied from the work model just refreshed from
                    // the Gx objects, and on any error neither step runs.
                    controller.FlowFromGxToWorkModel();
                    controller.FlowFromWorkToBackup();
                }
            });
        }



        private void ExportExcel(object sender, RoutedEventArgs e)
        {
            ExcelHelper.ExportToExcelFile(this.GetDataGrid(), "Общие накопители");
        }
        /// <summary>
        /// Builds a detached grid just for export, so the binding strings must match the anonymous
        /// row type's property names exactly.
        /// </summary>
        public DataGrid GetDataGrid()
        {
            DataGrid newDataGrid = new DataGrid();
            newDataGrid.Columns.Add(new DataGridTextColumn { Header = "Параметр", Binding = new Binding("Param") });
            newDataGrid.Columns.Add(new DataGridTextColumn { Header = "Суммарная", Binding = new Binding("Sum") });
            newDataGrid.Columns.Add(new DataGridTextColumn { Header = "Тариф1", Binding = new Binding("Tariff1") });
            newDataGrid.Columns.Add(new DataGridTextColumn { Header = "Тариф2", Binding = new Binding("Tariff2") });
            newDataGrid.Columns.Add(new DataGridTextColumn { Header = "Тариф3", Binding = new Binding("Tariff3") });
            newDataGrid.Columns.Add(new DataGridTextColumn { Header = "Тариф4", Binding = new Binding("Tariff4") });

            List<object[]> listRows = new List<object[]>();
            // Each row reads the Text of the page's fields: row N takes sumN and tarif1_N through
            // tarif4_N, so the second row uses sum2 and tarif1_2 through tarif4_2.
            listRows.Add(new object[] { "Активная энергия (А+), кВт*ч", this.sum1.Text, this.tarif1_1.Text, this.tarif2_1.Text, this.tarif3_1.Text, this.tarif4_1.Text });
            listRows.Add(new object[] { "Активная энергия (А-), кВт*ч", this.sum2.Text, this.tarif1_2.Text, this.tarif2_2.Text, this.tarif3_2.Text, this.tarif4_2.Text });
            listRows.Add(new object[] { "Реактивная энергия (R+), кВАр*ч", this.sum3.Text, this.tarif1_3.Text, this.tarif2_3.Text, this.tarif3_3.Text, this.tarif4_3.Text });
            listRows.Add(new object[] { "Реактивная энергия (R-), кВАр*ч", this.sum4.Text, this.tarif1_4.Text, this.tarif2_4.Text, this.tarif3_4.Text, this.tarif4_4.Text });
            foreach (var item in listRows)
            {
                newDataGrid.Items.Add(new { Param = item[0], Sum = item[1], Tariff1 = item[2], Tariff2 = item[3], Tariff3 = item[4], Tariff4 = item[5] });
            }

            return newDataGrid;
        }
    }
}
