/*
 * Gives BaseController the shared profile entry list and holds two method-call descriptors, one
 * for the profile's reset action and one for its capture action, each naming a meter object and
 * attribute.
 */
using BrareLix.Models.SpodesObjects;
using static BrareLix.Models.SpodesObjects.Objects;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;

namespace BrareLix.Engine.Model._3Ph.CurrentValuesProfile3ph
{ 
    public class Controller:BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = CurrentValuesProfile3ph.Collection.collection;
        /// <summary>
        /// Each controller gets its own descriptor instances, unlike the entry list, which every
        /// controller shares by reference.
        /// </summary>
        public MethodExecuteInstance ResetMethod = new MethodExecuteInstance() { 
            GuruxValue = new GuruxValue()
            {
                guruxObject = CurrentValueProfile_Reset.obj,
                attribute = CurrentValueProfile_Reset.attribute,
            },
        };
        public MethodExecuteInstance CaptureMethod = new MethodExecuteInstance() { 
            GuruxValue = new GuruxValue()
            {
                guruxObject = CurrentValueProfile_Capture.obj,
                attribute = CurrentValueProfile_Capture.attribute,
            },
        };
    }
}
