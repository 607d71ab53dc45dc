/*
 * Shows and edits the three-phase symmetry settings. The constructor binds the grid to the shared
 * GUI model, registers one read and one write task over the controller's collection, and starts a
 * read at once. Each completed task reports a list of DLMS errors. Only when every entry is
 * Success does the controller move the values from the Gx model into the work model and then into
 * the backup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BrareLix.Engine;
using BrareLix.Engine.Model._3Ph.CheckSemmetry;
using BrareLix.Tasks;

namespace BrareLix.Windows.ThreePhaseWindow;

public partial class CheckSemmetryNew : ExtendedPage
{
    /// <summary>
    /// Each page gets its own controller. readData and writeData cast it back to this exact type,
    /// so any other controller type would make those casts throw.
    /// </summary>
    public override BaseController Controller { get; set; } = new Engine.Model._3Ph.CheckSemmetry.Controller();
    
    /// <summary>
    /// These fields are static, so the casts run once, when the type is first used, and keep
    /// whatever models Collection held at that moment.
    /// </summary>
    private static Engine.Model._3Ph.CheckSemmetry.GuiModel guiModel = (Engine.Model._3Ph.CheckSemmetry.GuiModel)Collection.GuiModel;
    private static MeterModel meterModel = (MeterModel)Collection.MeterModel;

    public CheckSemmetryNew()
    {
        InitializeComponent();

        CommonGrid.DataContext = Collection.GuiModel;

        // Property initialisers run before the constructor body, so Controller is already set when
        // its collection is passed to the tasks.
        readTasks.Add(new ReadListObjects(Controller.Collection));
        writeTasks.Add(new WriteListObjects(Controller.Collection));

        ReadData();
    }

    public override void ReadData()
    {
        readData((result) =>
        {
        });
    }

    public override void WriteData()
    {
        writeData((result) =>
        {
        });
    }

    public override DataGrid GetCreatedDatagrid()
    {
        var dataGrid = new DataGrid();

        dataGrid.Columns.Add(new DataGridTextColumn
        {
            Header = "Наименование",
            Binding = new System.Windows.Data.Binding("Name")
        });

        dataGrid.Columns.Add(new DataGridTextColumn
        {
            Header = "Значение",
            Binding = new System.Windows.Data.Binding("Value")
        });

        // Each row pairs a fixed label with the current text of its box. The grid is therefore a
        // snapshot and does not follow later edits.
        List<object[]> lst = new List<object[]>
        {
            new object[] { "Напряжение обратной последовательности", voltageReverseBox.Text },
            new object[] { "Напряжение нулевой последовательности:", voltageNullBox.Text },
            new object[] { "Напряжение прямой последовательности", voltageUpBox.Text },
            new object[] { "Коэффициент не симметрии напряжений по обратной последовательности", coefNoSemmetryVoltageReverseBox.Text },
            new object[] { "Коэффициент не симметрии напряжений по нулевой последовательности", coefNoSemmetryVoltageNullBox.Text },
            new object[] { "Коэффициент не симметрии по обратной последовательности", coefNoSemmetryReverseBox.Text },
            new object[] { "Порог для фиксации коэффициента не симметрии напряжений", limitFixCoefBox.Text }
        };

        foreach (var item in lst)
        {
            dataGrid.Items.Add(new {Name = item[0], Value = item[1]});
        }

        return dataGrid;
    }

    private void readData(Action<bool> callback)
    {
        var controller = (Engine.Model._3Ph.CheckSemmetry.Controller)Controller;

        TaskManager.AddTask(ReadTasks, (err) =>
        {
            // An empty error list also passes this check and counts as success.
            if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
            {
                // The Gx-to-work step runs before the work-to-backup step, so the backup receives
                // the values just read.
                controller.FlowFromGxToWorkModel();
                controller.FlowFromWorkToBackup();

                callback.Invoke(true);
            }
            else
            {
                callback.Invoke(false);
            }
        });
    }
    
    private void writeData(Action<bool> callback)
    {
        var controller = (Engine.Model._3Ph.CheckSemmetry.Controller)Controller;

        // Unlike readData, this never invokes the callback, on success or on failure.
        TaskManager.AddTask(WriteTasks, (err) =>
        {
            if (((List<DlmsTaskError>)err).Where(e => e != DlmsTaskError.Success).ToList().Count == 0)
            {
                controller.FlowFromGxToWorkModel();
                controller.FlowFromWorkToBackup();
            }
        });
    }
    
    private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
    {
        // Only ASCII digits pass, so typed signs, decimal separators and spaces are rejected.
        if (!Regex.IsMatch(e.Text, "^[0-9]+$"))
        {
            e.Handled = true;
        }
    }
}
