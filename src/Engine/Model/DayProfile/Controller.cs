/*
 * Gives the day-profile controller its exchange list and two method entries, each bound to its own
 * Gurux object and attribute.
 */
using Gurux.DLMS.ASN;
using Gurux.DLMS.Internal;
using Gurux.DLMS.Objects;
using Gurux.DLMS.Objects.Enums;
using Gurux.Shared;
using BrareLix.HelperClasses;
using BrareLix.Models;
using static BrareLix.Models.SpodesObjects.Objects;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.DayProfile
{
    public class Controller : BaseController
    {
        /// <summary>
        /// Defaults to the same static list instance built in Collection, not a copy, so adding or
        /// removing entries here changes it for every Controller instance.
        /// </summary>
        public override List<ModelExchange> Collection { get; set; } = BrareLix.Engine.Model.DayProfile.Collection.collection;
        
        //Начать новый сеанс сбора суточной истории
        public MethodExecuteInstance ResetMethod = new MethodExecuteInstance()
        {
            GuruxValue = new GuruxValue()
            {
                guruxObject = DayProfile_Reset.obj,
                attribute = DayProfile_Reset.attribute
            }
        };

        //Захватить текущее показание энергии на часах реального времени
        public MethodExecuteInstance CaptureMethod = new MethodExecuteInstance()
        {
            GuruxValue = new GuruxValue()
            {
                guruxObject =  DayProfile_Capture.obj,
                attribute = DayProfile_Capture.attribute
            }
        };
    }
}
