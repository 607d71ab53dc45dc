/*
 * Base page that holds separate read and write lists of DlmsTask and exposes virtual hooks with
 * empty default bodies, which derived pages override.
 */
using BrareLix.Engine;
using BrareLix.Tasks;
using System.Collections.Generic;
using System.Windows.Controls;

namespace BrareLix.Windows
{
    public class ExtendedPage : Page
    {
        protected List<DlmsTask> readTasks;
        protected List<DlmsTask> writeTasks;
        /// <summary>
        /// Because this property is static, one TaskManager is shared by every ExtendedPage
        /// instance.
        /// </summary>
        public static TaskManager TaskManager
        {
            get;
            set;
        }
        public List<DlmsTask> ReadTasks { get => readTasks; protected set => readTasks = value; }
        public List<DlmsTask> WriteTasks { get => writeTasks; protected set => writeTasks = value; }

        public ExtendedPage()
        {
            // The lists start empty rather than null, so callers can enumerate them before any
            // tasks are added.
            readTasks = new List<DlmsTask>();
            writeTasks = new List<DlmsTask>();
        }

        public virtual BaseController Controller { get; set; }
        public virtual void PostReadExecute(){}
        public virtual void PostWriteExecute() { }
        public virtual void ReadData() { }
        public virtual void WriteData() { }
            
        public virtual DataGrid GetCreatedDatagrid()
        {
            return null;
        }
    }
}
