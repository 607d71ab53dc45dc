/*
 * Defines the units of meter work and their grouping. DlmsTask is the base: it carries public
 * result, state and operation fields and a virtual Execute that returns NONE by default.
 * CollectionTasks bundles a list of tasks with an error list and a completion callback.
 * MethodExecute invokes a method on a meter object through the reader and reports ERROR_METER when
 * that call fails.
 */
using Gurux.DLMS.Objects;
using BrareLix.Tasks;
using System;
using System.Threading.Tasks;
using static BrareLix.Tasks.DLMSReader;


namespace BrareLix.Tasks
{
    public class DlmsTask
    {
        public object result;
        public DlmsTaskState state;
        public DlmsTaskOperation operation;
        DLMSReader reader;

        /// <summary>
        /// The base version does no work and completes at once with NONE. Subclasses override it to
        /// talk to the meter.
        /// </summary>
        public virtual async Task<DlmsTaskError> Execute(DLMSReader reader)
        {
            return DlmsTaskError.NONE; 
        }
    }

    public class CollectionTasks
    {
        public System.Collections.Generic.List<DlmsTask> list;
        public System.Collections.Generic.List<DlmsTaskError> error;

        public Action<object> onFinish;

        public CollectionTasks(System.Collections.Generic.List<DlmsTask> list, Action<object> callback = null)
        {
            this.list = list;
            this.onFinish = callback;
        }
    }

    public class MethodExecute : DlmsTask
    {
        BrareLix.Engine.MethodExecuteInstance method;
        /// <summary>
        /// With the one-argument constructor the method is invoked with a boxed int 0 as its
        /// argument.
        /// </summary>
        object value = 0;

        public MethodExecute(BrareLix.Engine.MethodExecuteInstance method)
        {
            this.state = DlmsTaskState.NONE;
            this.operation = DlmsTaskOperation.METHOD;

            this.method = method;
        }

        public MethodExecute(BrareLix.Engine.MethodExecuteInstance method, object value)
        {
            this.state = DlmsTaskState.NONE;
            this.operation = DlmsTaskOperation.METHOD;

            this.method = method;
            this.value = value;
        }

        public override async Task<DlmsTaskError> Execute(DLMSReader reader)
        {
            DlmsTaskError result = DlmsTaskError.NONE;

            bool resultOperation = true;

            // Runs the blocking reader call on a thread-pool thread so the awaiting caller is not
            // held. Any exception is caught and treated the same as a false return.
            await Task.Run(() => {
                try
                {
                    resultOperation = reader.Method(method.GuruxValue.guruxObject, method.GuruxValue.attribute, value, method.dataType);
                }
                catch (Exception)
                {
                    resultOperation = false;
                }
            });

            // A false return and a thrown exception both map to ERROR_METER, so the caller cannot
            // tell them apart.
            if (!resultOperation)
            {
                result = DlmsTaskError.ERROR_METER;
            }

            return result;
        }
    }
}
