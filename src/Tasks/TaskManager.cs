/*
 * Runs queued batches of DLMS tasks one after another against a single shared reader, starting on
 * a background thread. AddTask enqueues under a lock on the queue, and the loop dequeues under the
 * same lock. Within a batch each task is awaited in order, and the batch callback then receives
 * the list of results.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace BrareLix.Tasks
{
    public class TaskManager
    {
        public Queue<CollectionTasks> Tasks { get { return this.tasks; } }

        DLMSReader reader;
        Queue<CollectionTasks> tasks = new Queue<CollectionTasks>();
        bool isRun;
        Thread mainThread;

        public TaskManager(DLMSReader reader)
        {
            this.reader = reader;
            this.isRun = true;

            mainThread = new Thread(() =>
            {
                Loop();
            });
            mainThread.IsBackground = true;
            mainThread.Start();
        }

        public void AddTask(DlmsTask task, Action<object> callback = null)
        {
            AddTask(new List<DlmsTask>() { task }, callback);
        }

        public void AddTask(List<DlmsTask> listTask, Action<Object> callback = null)
        {
            CollectionTasks task = new CollectionTasks(listTask, callback);
            lock (tasks)
            {
                tasks.Enqueue(task);
            }
        }

        /// <summary>
        /// After the first await the loop continues on thread-pool threads rather than mainThread,
        /// but batches still never overlap because each task is awaited before the next dequeue.
        /// </summary>
        public async void Loop()
        {
            while (this.isRun)
            {
                CollectionTasks task = null;
                lock (this.tasks)
                {
                    if (this.tasks.Count != 0)
                        task = this.tasks.Dequeue();
                }
                if (task != null)
                {
                    List<DlmsTaskError> result = new List<DlmsTaskError>();
                    foreach (DlmsTask t in task.list)
                    {
                        var res = await t.Execute(this.reader);
                        result.Add(res);
                    }

                    // The callback gets the List<DlmsTaskError> typed as object, with one result
                    // per task in batch order.
                    task.onFinish?.Invoke(result);
                }

                // An idle queue is polled every 10 ms.
                Thread.Sleep(10);
            }
        }
    }
}
