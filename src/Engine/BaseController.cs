/*
 * Moves each exchange item's value along three paths: from its Gurux object attribute into the
 * work (GUI) model, from the work model into the backup (meter) model, and from backup back to
 * work. Derived controllers supply Collection, and the ModelExchange delegates do the actual
 * property reads and writes. After a read, pages call FlowFromGxToWorkModel before
 * FlowFromWorkToBackup.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using BrareLix.HelperClasses;
using BrareLix.Models;

namespace BrareLix.Engine
{
    public abstract class BaseController
    {
        /// <summary>
        /// Each derived controller binds this to its own static exchange list.
        /// </summary>
        abstract public List<ModelExchange> Collection { set; get; }

        public void FlowFromGxToWorkModel()
        {
            foreach (ModelExchange payload in Collection)
            {
                // Gurux attributes are numbered from 1 and GetValues is indexed from 0, so
                // attribute 2 reads element 1.
                payload.SetValueWorkModel(payload.GuruxValue.guruxObject.GetValues()[payload.GuruxValue.attribute-1]);
            }
        }

        public void FlowFromWorkToBackup()
        {
            foreach (ModelExchange payload in Collection)
            {
                var workModelValue = payload.GetValueWorkModel();

                //если нечего записывать, либо отусутствует модель
                if ( (workModelValue == null)
                    || (payload.GetValueBackupModel == null) )
                {
                    MsgHelper.AddMsgToMainWindowInfoListView("Отсутствуют записи на устройстве", InfoType.Error);
                    continue;
                }

                if (payload.GetValueWorkModel.Invoke().Equals(payload.GetValueBackupModel) == false)
                {
                    payload.SetValueBackupModel.Invoke(payload.GetValueWorkModel());
                }
            }
        }

        public void FlowFromBackupToWork()
        {
            foreach (ModelExchange payload in Collection)
            {
                if (payload.GetValueBackupModel.Invoke().Equals(payload.GetValueWorkModel) == false)
                {
                    payload.SetValueWorkModel(payload.GetValueBackupModel());
                }
            }
        }
    }
}
