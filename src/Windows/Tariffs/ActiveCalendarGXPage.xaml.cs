/*
 * Backs the page that shows the meter's active calendar. The constructor binds the data tab to the
 * shared GUI model and adds one read task over the controller's object collection. ReadData hands
 * the read task list to TaskManager. When the read succeeds, the controller moves the GX data into
 * the work model and then into the backup.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using Gurux.DLMS.Objects.Enums;

using BrareLix.Models;
using BrareLix.Engine.Model.Tariffs.ActiveCalendarGX;
using BrareLix.Engine;
using BrareLix.Tasks;
using System.Linq;

namespace BrareLix.Windows.Tariffs
{
    public partial class ActiveCalendarGX : ExtendedPage
    {
        private static GuiModel guiModel = (GuiModel)Collection.GuiModel;
        private static MeterModel meterModel = (MeterModel)Collection.MeterModel;

        /// <summary>
        /// The read task built in the constructor takes this controller's Collection, so the
        /// property initializer must run before the constructor body.
        /// </summary>
        public override BaseController Controller { get; set; } = new Engine.Model.Tariffs.ActiveCalendarGX.Controller();

        public ActiveCalendarGX()
        {
            InitializeComponent();
            this.DataTabItem.DataContext = Collection.GuiModel;
            readTasks.Add(new ReadListObjects(this.Controller.Collection));
        }

        public override void ReadData()
        {
            readData(result => { });
        }

        private void readData(System.Action<bool> callback)
        {
            Controller controller = (Controller)Controller;
            TaskManager.AddTask(ReadTasks, err =>
            {
                // The read counts as a success only when every returned entry is None. An empty
                // error list also counts as a success.
                if ((err as List<DlmsTaskError>).Where(e => e != DlmsTaskError.None).ToList().Count == 0)
                {
                    // The work model is refreshed from the GX objects first, and only then is the
                    // backup taken from that refreshed work model.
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

        private void Save_Btn_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
