/*
 * Builds the shared list that pairs each access-password property of the GUI model with the same
 * property of the meter model. Each pair is tagged with the Gurux object and attribute to use,
 * taken from Objects.
 */
using static BrareLix.Models.SpodesObjects.Objects;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.AccessSetting
{
    public class Collection
    {
        /// <summary>
        /// Static instances: every user of this list reads and writes these same two model objects.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        public static Model MeterModel = new MeterModel();
        /// <summary>
        /// Holds two entries, reader access and configuration access. Only the configuration entry
        /// sets accessMode to Read; the reader entry leaves it unset.
        /// </summary>
        public static List<ModelExchange> collection = new List<ModelExchange> { new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.ReaderAccess) }, new PropertyDecorator { destinationObject = MeterModel, propertyName = nameof(MeterModel.ReaderAccess) }) { GuruxValue = new() { guruxObject = AccessSetingsReader.obj, attribute = AccessSetingsReader.attribute } }, new ModelExchange(new PropertyDecorator { destinationObject = GuiModel, propertyName = nameof(GuiModel.ConfigurationAccess) }, new PropertyDecorator { destinationObject = MeterModel, propertyName = nameof(MeterModel.ConfigurationAccess) }) { GuruxValue = new() { accessMode = Gurux.Common.GxValueAccessMode.Read, guruxObject = AccessSetingsConfig.obj, attribute = AccessSetingsConfig.attribute } } };
    }
}
