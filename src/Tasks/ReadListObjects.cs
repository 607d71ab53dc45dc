/*
 * Reads a list of DLMS object attributes from the meter one at a time, as a task for the task
 * manager. A profile generic buffer (attribute 2) is read by first fetching its columns and then
 * the rows between the start and end dates. Every other attribute is read with a single call. Each
 * read runs on a pool thread, and the first failure stops the loop with ERROR_READ.
 */
using Gurux.DLMS.Objects;
using BrareLix.Engine;
using BrareLix.HelperClasses;
using BrareLix.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BrareLix.Tasks
{
    public class ReadListObjects : DlmsTask
    {
        /// <summary>
        /// With the one-argument constructor both dates stay at DateTime.MinValue.
        /// </summary>
        private DateTime startDate;
        private DateTime endDate;

        List<ModelExchange> list = new();
        public ReadListObjects(List<ModelExchange> objects)
        {
            state = DlmsTaskState.NONE;
            operation = DlmsTaskOperation.READ;
            list = objects;
        }

        public ReadListObjects(List<ModelExchange> list, DateTime startDate, DateTime endDate)
            : this(list)
        {
            this.startDate = startDate;
            this.endDate = endDate;
        }

        public override async Task<DlmsTaskError> Execute(DLMSReader reader)
        {
            MsgHelper.AddMsgToMainWindowInfoListView(
                "Чтение данных с устройства. Это может занять некоторое время, пожалуйста подождите.", InfoType.Info);
            DlmsTaskError result = DlmsTaskError.NONE; //NONE

            foreach (ModelExchange record in list)
            {
                // A null record is skipped and does not count as a failure.
                if (record != null)
                {
                    bool resultOperation = true;
                    await Task.Run(() =>
                        {
                            try
                            {
                                // Only attribute 2 of a profile generic takes the ranged path.
                                // Other attributes of the same object fall through to a plain
                                // read.
                                if (record.GuruxValue.guruxObject is GXDLMSProfileGeneric
                                        && record.GuruxValue.attribute == 2)
                                {
                                    reader.GetProfileGenericColumns(record.GuruxValue.guruxObject as GXDLMSProfileGeneric);
                                    reader.ReadRowsByRange(record.GuruxValue.guruxObject as GXDLMSProfileGeneric,
                                        startDate, endDate);
                                }
                                else
                                {
                                    reader.ReadOneObject(
                                        record.GuruxValue.guruxObject, record.GuruxValue.attribute, 1);
                                }
                            }
                            catch (Exception)
                            {
                                // The exception is swallowed, and only the flag carries the
                                // failure back out of the pool thread.
                                resultOperation = false;
                            }
                        }
                    );
                    if (!resultOperation)
                    {
                        MsgHelper.AddMsgToMainWindowInfoListView(
                            "Возникла ошибка при чтении данных с устройства.", InfoType.Error);
                        result = DlmsTaskError.ERROR_READ;
                        // Records after the failing one are not read at all.
                        break;
                    }
                }
            }
            // The success message is shown only when no read failed, which includes an empty list.
            if (result != DlmsTaskError.ERROR_READ)
            {
                MsgHelper.AddMsgToMainWindowInfoListView("Данные успешно прочитаны.", InfoType.Info);
            }
            return result;
        }
    }
}
