/*
 * Exposes the shared special-days exchange list by reference.
 */
namespace BrareLix.Engine.Model.Tariffs.SpecialDays;

public class Controller : BaseController
{
    public override List<ModelExchange> Collection { get; set; } = BrareLix.Engine.Model.Tariffs.SpecialDays.Collection.collection;
}
