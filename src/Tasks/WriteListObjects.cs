/*
 * Writes edited attribute values to the meter as a task. Null records, read-only records and
 * records whose work value equals their backup are skipped. For each changed record the work and
 * backup values are shuffled so that the backup holds the edited value, that value is written, and
 * the original backup is restored in a finally block. A failed write is reported and makes the
 * result ERROR_METER, but the remaining records are still written.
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
    public class WriteListObjects : DlmsTask
    {
        List<ModelExchange> list = new List<ModelExchange>();

        public WriteListObjects(List<ModelExchange> objects)
        {
            state = DlmsTaskState.NONE;
            operation = DlmsTaskOperation.WRITE;
            list = objects;
        }

        public override async Task<DlmsTaskError> Execute(DLMSReader reader)
        {
            MsgHelper.AddMsgToMainWindowInfoListView("Начата запись данных на устройство", InfoType.Info);
            DlmsTaskError result = DlmsTaskError.NONE; //NONE

            foreach (ModelExchange record in list)
            {
                // A read-only record is skipped.
                if (record != null && record.GuruxValue.accessMode != GxValueAccessMode.Read)
                {
                    bool resultOperation = true;
                    await Task.Run(() =>
                        {
                            // The work value holds the user's edit, and the backup holds the last
                            // known value.
                            object previousValue = record.GetValueWorkModel();
                            object valueBackup = record.GetValueBackupModel();

                            if (!previousValue.Equals(valueBackup))
                            {
                                // Trace: with work = 5 and backup = 3, work goes to 3 and then
                                // back to 5, and backup becomes 5, so 5 is the value sent.
                                record.SetValueWorkModel(valueBackup);
                                record.GetValueWorkModel();
                                record.SetValueWorkModel(previousValue);

                                // For update valueWork
                                record.GetValueWorkModel();

                                // Return prev value backup
                                record.SetValueBackupModel(previousValue);
                            }
                            else
                                return;

                            // This is the edited value as stored in the backup slot by the steps
                            // above.
                            object dataToWrite = record.GetValueBackupModel();
                            try
                            {
                                reader.WriteOneObject(record.GuruxValue.guruxObject, record.GuruxValue.attribute, dataToWrite);
                            }
                            catch (Exception ex)
                            {
                                // The failure is reported to the operator, and the task returns
                                // ERROR_METER.
                                resultOperation = false;

                                MsgHelper.AddMsgToMainWindowInfoListView(
                                    "Возникла ошибка при записи данных на устройства.\n " + ex.Message +
                                    "\n Возможно некоторые значения неверно указанны", InfoType.Error);
                            }
                            finally
                            {
                                // Runs whether the write succeeds or fails, so the backup never
                                // keeps the edited value after this step.
                                record.SetValueBackupModel(valueBackup);
                            }
                        }
                    );
                    if (!resultOperation)
                    {
                        // There is no break here, unlike the read task, so one failed record does
                        // not stop the later writes.
                        result = DlmsTaskError.ERROR_METER;
                    }
                }
            }
            return result;
        }
    }
}
