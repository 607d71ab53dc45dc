/*
 * Builds, in a static constructor, the shared list that links five current-values profile
 * properties on one GuiModel instance to the same properties on one MeterModel instance. Each link
 * carries a GuruxValue naming the meter object and attribute. The models are created by field
 * initializers, which C# runs before the static constructor body, so no decorator holds a null
 * destination. Controller takes this same list by reference.
 */
using System.Collections.Generic;
using BrareLix.Models.SpodesObjects;
using static BrareLix.Models.SpodesObjects.Objects;
namespace BrareLix.Engine.Model._3Ph.CurrentValuesProfile3ph
{
    public class Collection
    {
        /// <summary>
        /// Null until the static constructor fills it; public and writable, and shared by every
        /// Controller that reads it.
        /// </summary>
        public static List<ModelExchange> collection; 
        
        public static Model GuiModel = new GuiModel();
        public static Model MeterModel = new MeterModel();

        /// <summary>
        /// Period is the only entry marked ReadWrite, so it is the one value here that can be
        /// written back to the meter. Profile, RecordingInterval, Entries and EntriesInUse are
        /// read-only.
        /// </summary>
        static Collection()
        {

            //создаем коллекцию элементов массива с параметрами которых будем работать
            collection = new List<ModelExchange>
                {
                    new (new PropertyDecorator{destinationObject = GuiModel, propertyName = "Profile"}, 
                        new PropertyDecorator{destinationObject = MeterModel, propertyName = "Profile"})
                        { GuruxValue = new GuruxValue() {guruxObject = CurrentValueProfile.obj, attribute = Models.SpodesObjects.Objects.CurrentValueProfile.attribute, accessMode = GxValueAccessMode.Read } },
                    new (new PropertyDecorator{destinationObject = GuiModel, propertyName = "Period"}, 
                        new PropertyDecorator{destinationObject = MeterModel, propertyName = "Period"})
                        { GuruxValue = new GuruxValue() {accessMode = GxValueAccessMode.ReadWrite, guruxObject = CurrentValueProfile_CapturePeriod.obj, attribute = CurrentValueProfile_CapturePeriod.attribute } },
                    new (new PropertyDecorator{destinationObject = GuiModel, propertyName = "RecordingInterval"}, 
                        new PropertyDecorator{destinationObject = MeterModel, propertyName = "RecordingInterval"})
                        { GuruxValue = new GuruxValue() {guruxObject = CurrentValueProfileRecordingInterval.obj, attribute = CurrentValueProfileRecordingInterval.attribute, accessMode = GxValueAccessMode.Read } },
                    new (new PropertyDecorator{destinationObject = GuiModel, propertyName = "Entries"}, 
                        new PropertyDecorator{destinationObject = MeterModel, propertyName = "Entries"})
                        { GuruxValue = new GuruxValue() {guruxObject = CurrentValueProfile_Entries.obj, attribute = CurrentValueProfile_Entries.attribute, accessMode = GxValueAccessMode.Read } },
                    new (new PropertyDecorator{destinationObject = GuiModel, propertyName = "EntriesInUse"}, 
                        new PropertyDecorator{destinationObject = MeterModel, propertyName = "EntriesInUse"})
                        { GuruxValue = new GuruxValue() {guruxObject = CurrentValueProfile_EntriesInUse.obj, attribute = CurrentValueProfile_EntriesInUse.attribute, accessMode = GxValueAccessMode.Read } }
                    
                };
        }
    }
}
