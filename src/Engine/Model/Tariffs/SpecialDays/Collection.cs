
/*
 * Builds the static exchange list for the special-days table and the active day profile. Each
 * entry pairs the shared GUI-side and meter-side models on a same-named property with one SPODES
 * object attribute. The two models must be declared before the list so that they are non-null when
 * it is built.
 */
namespace BrareLix.Engine.Model.Tariffs.SpecialDays;

public class Collection
{
    public static Model GuiModel = new GuiModel();
    public static Model MeterModel = new MeterModel();
    

    public static List<ModelExchange> collection = new()
    {
        new ModelExchange(
            new PropertyDecorator()
            {
                destinationObject = GuiModel,
                propertyName = nameof(GuiModel.SpecialDaysTable),
            }, 
            new PropertyDecorator()
            {
                destinationObject = MeterModel,
                propertyName = nameof(MeterModel.SpecialDaysTable),
            }) 
        {
            GuruxValue = new GuruxValue()
            {
                guruxObject = BrareLix.Models.SpodesObjects.Objects.SpecialDaysTable.obj,
                attribute = BrareLix.Models.SpodesObjects.Objects.SpecialDaysTable.attribute
            },
        },

        new ModelExchange(
            new PropertyDecorator()
            {
                destinationObject = GuiModel,
                propertyName = nameof(GuiModel.ActiveDayProfile),
            }, 
            new PropertyDecorator()
            {
                destinationObject = MeterModel,
                propertyName = nameof(MeterModel.ActiveDayProfile),
            }) 
        {
            // Only this entry sets accessMode to Read; the special-days entry keeps the default
            // mode.
            GuruxValue = new GuruxValue()
            {
                accessMode = GxValueAccessMode.Read,
                guruxObject = BrareLix.Models.SpodesObjects.Objects.ActiveDayProfile.obj,
                attribute = BrareLix.Models.SpodesObjects.Objects.ActiveDayProfile.attribute
            },
        },
        
    };
}
