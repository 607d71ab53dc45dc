/*
 * Declares the two-entry frequency threshold exchange list that FrequencyControl.Controller uses
 * as its Collection, shared by every controller instance. Each entry ties the same-named property
 * on a GUI model and on a meter model to one DLMS object and attribute. The names come from nameof
 * on the base Model, so a renamed property fails to compile instead of silently breaking the
 * match.
 */
using System.Collections.Generic;
using static BrareLix.Models.SpodesObjects.Objects;
using BrareLix.Engine.Model;

namespace BrareLix.Engine.Model.FrequencyControl
{
    public class Collection
    {
        /// <summary>
        /// Static field initializers run in textual order, so both models exist before the list
        /// below refers to them; moving the list above these lines would give its entries null
        /// destinations.
        /// </summary>
        public static Model GuiModel = new GuiModel();
        public static Model MeterModel = new MeterModel();

        /// <summary>
        /// The scaler, read first so the register hands its threshold over in hertz, then the
        /// threshold, shared by the GUI and meter models.
        /// </summary>
        public static List<ModelExchange> collection = new List<ModelExchange>()
        {
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = nameof(Model.FrequencyDeviationThresholdScaler) },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = nameof(Model.FrequencyDeviationThresholdScaler) })
            {
                // Only the scaler entry sets an access mode, marking it Read; the threshold entry
                // leaves accessMode at its default.
                GuruxValue = new() {guruxObject = FrequencyDeviationThresholdScaler.obj, attribute = FrequencyDeviationThresholdScaler.attribute, accessMode = GxValueAccessMode.Read}
            },
            new ModelExchange(
                new PropertyDecorator() { destinationObject = GuiModel, propertyName = nameof(Model.FrequencyDeviationThreshold) },
                new PropertyDecorator() { destinationObject = MeterModel, propertyName = nameof(Model.FrequencyDeviationThreshold) })
            {
                GuruxValue = new() {guruxObject = FrequencyDeviationThreshold.obj, attribute = FrequencyDeviationThreshold.attribute}
            }
        };
    }
}
