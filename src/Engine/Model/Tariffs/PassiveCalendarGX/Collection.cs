
/*
 * Builds a fixed list of four exchange entries for the passive tariff calendar: its name, day
 * profile, week profile and season profile. Each entry links a property on the shared GUI-side
 * model, the same-named property on the shared meter-side model, and one SPODES object attribute.
 * The models and the list are static, so every user of this class works on the same two model
 * instances and the same list.
 */
namespace BrareLix.Engine.Model.Tariffs.PassiveCalendarGX;

public class Collection
{
    /// <summary>
    /// Static fields initialize in textual order, so both models must stay declared above the
    /// collection. If they were moved below it, they would still be null when the decorators
    /// capture them.
    /// </summary>
    public static Model GuiModel = new GuiModel();
    public static Model MeterModel = new MeterModel();

    /// <summary>
    /// Each nameof expression yields only the final identifier, for example "CalendarName",
    /// resolved against the declared type Model. Both sides of an entry therefore always address a
    /// property with the same name.
    /// </summary>
    public static List<ModelExchange> collection = new()
    {
        new ModelExchange(
            new PropertyDecorator()
            {
                destinationObject = GuiModel,
                propertyName = nameof(GuiModel.CalendarName),
            }, 
            new PropertyDecorator()
            {
                destinationObject = MeterModel,
                propertyName = nameof(MeterModel.CalendarName),
            }) 
        {
            // The object and attribute come from the matching entry of the SPODES object
            // catalogue; the three entries below follow the same pattern.
            GuruxValue = new GuruxValue()
            {
                guruxObject = BrareLix.Models.SpodesObjects.Objects.PassiveCalendarName.obj,
                attribute = BrareLix.Models.SpodesObjects.Objects.PassiveCalendarName.attribute
            },
        },
        
        new ModelExchange(
            new PropertyDecorator()
            {
                destinationObject = GuiModel,
                propertyName = nameof(GuiModel.PassiveDayProfile),
            }, 
            new PropertyDecorator()
            {
                destinationObject = MeterModel,
                propertyName = nameof(MeterModel.PassiveDayProfile),
            }) 
        {
            GuruxValue = new GuruxValue()
            {
                guruxObject = BrareLix.Models.SpodesObjects.Objects.PassiveDayProfile.obj,
                attribute = BrareLix.Models.SpodesObjects.Objects.PassiveDayProfile.attribute
            },
        },
        
        new ModelExchange(
            new PropertyDecorator()
            {
                destinationObject = GuiModel,
                propertyName = nameof(GuiModel.PassiveWeekProfile),
            }, 
            new PropertyDecorator()
            {
                destinationObject = MeterModel,
                propertyName = nameof(MeterModel.PassiveWeekProfile),
            }) 
        {
            GuruxValue = new GuruxValue()
            {
                guruxObject = BrareLix.Models.SpodesObjects.Objects.PassiveWeekProfile.obj,
                attribute = BrareLix.Models.SpodesObjects.Objects.PassiveWeekProfile.attribute
            },
        },
        
        new ModelExchange(
            new PropertyDecorator()
            {
                destinationObject = GuiModel,
                propertyName = nameof(GuiModel.PassiveSeasonProfile),
            }, 
            new PropertyDecorator()
            {
                destinationObject = MeterModel,
                propertyName = nameof(MeterModel.PassiveSeasonProfile),
            }) 
        {
            GuruxValue = new GuruxValue()
            {
                guruxObject = BrareLix.Models.SpodesObjects.Objects.PassiveSeasonProfile.obj,
                attribute = BrareLix.Models.SpodesObjects.Objects.PassiveSeasonProfile.attribute
            },
        },
        
    };
}
