/*
 * Declares the static exchange table for the monthly power-quality log: one GUI model, one meter
 * model and five entries. Each entry pairs the same-named property on both models with a Gurux
 * object and attribute. Together they cover the two over-energy values, the profile buffer and its
 * two entry counts.
 */
using System.Collections.Generic;
using static BrareLix.Models.SpodesObjects.Objects;

namespace BrareLix.Engine.Model.MonthlyPowerQualityMagazine
{
    public class Collection
    {
        /// <summary>
        /// Static fields initialize in textual order, so both models must stay above collection;
        /// declared after it, the decorators would capture null.
        /// </summary>
        public static Model GuiModel = new GuiModel();

        public static Model MeterModel = new MeterModel();

        /// <summary>
        /// Each ModelExchange takes the GUI-side decorator first and the meter-side one second.
        /// nameof resolves against the fields' declared type Model, so every named property must
        /// exist on Model itself, and renaming one there is caught at compile time.
        /// </summary>
        public static List<ModelExchange> collection = new List<ModelExchange>
        {
            new ModelExchange(new PropertyDecorator{destinationObject = GuiModel, propertyName = nameof(GuiModel.CountOverEnergy)}, //Входная энергия, кол-во предельных состояний
                    new PropertyDecorator(){destinationObject = MeterModel, propertyName = nameof(MeterModel.CountOverEnergy)})
            {GuruxValue = new GuruxValue{guruxObject = MonthlyPowerQualityMagazine_CountOverEnergy.obj, attribute = MonthlyPowerQualityMagazine_CountOverEnergy.attribute}},
            new ModelExchange(new PropertyDecorator{destinationObject = GuiModel, propertyName = nameof(GuiModel.SumTimeEnergy)}, //Входная энергия, сумм-я длительность превышений
                new PropertyDecorator(){destinationObject = MeterModel, propertyName = nameof(MeterModel.SumTimeEnergy)}){GuruxValue = new GuruxValue{guruxObject = MonthlyPowerQualityMagazine_SumTimeEnergy.obj, attribute = MonthlyPowerQualityMagazine_SumTimeEnergy.attribute}},
            new ModelExchange(new PropertyDecorator{destinationObject = GuiModel, propertyName = nameof(GuiModel.Profile)}, //Профиль 
                new PropertyDecorator(){destinationObject = MeterModel, propertyName = nameof(MeterModel.Profile)}){GuruxValue = new GuruxValue{guruxObject = MonthlyPowerQualityMagazine_Profile.obj, attribute = MonthlyPowerQualityMagazine_Profile.attribute}},
            new ModelExchange(new PropertyDecorator{destinationObject = GuiModel, propertyName = nameof(GuiModel.Entries)}, //Профиль количество записей
                new PropertyDecorator(){destinationObject = MeterModel, propertyName = nameof(MeterModel.Entries)}){GuruxValue = new GuruxValue{guruxObject = MonthlyPowerQualityMagazine_Entries.obj, attribute = MonthlyPowerQualityMagazine_Entries.attribute}},
            new ModelExchange(new PropertyDecorator{destinationObject = GuiModel, propertyName = nameof(GuiModel.EntriesInUse)}, //Профиль количество записей
                new PropertyDecorator(){destinationObject = MeterModel, propertyName = nameof(MeterModel.EntriesInUse)}){GuruxValue = new GuruxValue{guruxObject = MonthlyPowerQualityMagazine_EntriesInUse.obj, attribute = MonthlyPowerQualityMagazine_EntriesInUse.attribute}},
        };
    }
}
