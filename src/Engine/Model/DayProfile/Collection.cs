/*
 * Builds, once in the static constructor, a shared list of three exchange entries. Each entry
 * links a property of the GUI model to the same-named property of the meter model and tags the
 * link with a Gurux object and attribute. The controller takes this very list as its default, so
 * the two model instances here stand behind every user of the list.
 */
using Gurux.DLMS.Objects.Enums;
using Gurux.Shared;
using BrareLix.Models;
using BrareLix.Models.SpodesObjects;
using static BrareLix.Models.SpodesObjects.Objects;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.DayProfile
{
    public class Collection
    {

        /// <summary>
        /// Static, so one GUI model and one meter model sit behind every entry, and any reader of
        /// the list reaches the same instances.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        public static Model MeterModel = new MeterModel();
        public static List<ModelExchange> collection;


        static Collection() 
        {
            // Property names are plain strings that match the Data, Entries and EntriesInUse
            // overrides of the GUI model; the compiler does not check them.
            collection = new List<ModelExchange> {

                new ModelExchange(
                    new PropertyDecorator(){
                        destinationObject = GuiModel,
                        propertyName = "Data"},
                    new PropertyDecorator() {
                        destinationObject = MeterModel,
                        propertyName = "Data"}){
                        // Links the Data properties to the DayProfile_Data object and attribute;
                        // the GUI model's Data setter expects rows of object arrays.
                        GuruxValue = new GuruxValue()
                        { 
                            guruxObject = DayProfile_Data.obj,
                            attribute = DayProfile_Data.attribute
                        }                        
                    },

                new ModelExchange(
                    new PropertyDecorator(){
                            destinationObject = GuiModel,
                            propertyName = "Entries"},
                    new PropertyDecorator() {
                            destinationObject = MeterModel,
                            propertyName = "Entries"}){

                            GuruxValue = new GuruxValue()
                            { 
                                guruxObject = DayProfile_Entries.obj,
                                attribute = DayProfile_Entries.attribute
                            }

                },
                new ModelExchange(
                    new PropertyDecorator(){
                            destinationObject = GuiModel,
                            propertyName = "EntriesInUse"},
                    new PropertyDecorator() {
                            destinationObject = MeterModel,
                            propertyName = "EntriesInUse"}){
                            GuruxValue = new GuruxValue()
                        {
                            guruxObject = DayProfile_EntriesInUse.obj,
                            attribute = DayProfile_EntriesInUse.attribute
                        }
                             

                },
            };
        }
    }
}
