/*
 * Starts each controller here with a reference to the shared static exchange list from Collection.
 */
namespace BrareLix.Engine.Model.Accumulators;

public class Controller : BaseController
{
    public override List<ModelExchange> Collection { get; set; } = BrareLix.Engine.Model.Accumulators.Collection.collection;
}
