/*
 * Builds the month profile exchange list in a static constructor. MonthProfile.Controller takes
 * this list as its Collection, so every controller shares one GUI model, one meter model and the
 * same three entries.
 */
using static BrareLix.Models.SpodesObjects.Objects;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.MonthProfile
{
    /// <summary>
    /// Pairs each month profile property on the GUI model with the same-named property on the
    /// meter model and the DLMS object and attribute it comes from.
    /// </summary>
    public class Collection
    {
        /// <summary>
        /// These static initializers run before the static constructor body, so both models exist
        /// when the entries are built.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        public static Model MeterModel = new MeterModel();
        /// <summary>
        /// Stays null until the static constructor runs; the runtime runs it before the first
        /// access to a static member of this class, so a read of collection always sees the filled
        /// list.
        /// </summary>
        public static List<ModelExchange> collection;

        static Collection()
        {
            // Property names here are string literals, which the compiler does not check. Each
            // must match a property on both models, or the entry points at nothing.
            collection = new List<ModelExchange> {

                new ModelExchange(
                    new PropertyDecorator(){
                        destinationObject = GuiModel,
                        propertyName = "Data"},
                    new PropertyDecorator() {
                        destinationObject = MeterModel,
                        propertyName = "Data"}){
                        // No entry in this list sets accessMode, so all three keep GuruxValue's
                        // default.
                        GuruxValue = new GuruxValue()
                        {
                            guruxObject = MounthProfile_Data.obj,
                            attribute = MounthProfile_Data.attribute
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
                                guruxObject = MounthProfile_Entries.obj,
                                attribute = MounthProfile_Entries.attribute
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
                            guruxObject = MounthProfile_EntriesInUse.obj,
                            attribute = MounthProfile_EntriesInUse.attribute
                        }
                },
            };
        }
    }
}
