/*
 * Controller whose default exchange list is the shared limiter table.
 */
namespace BrareLix.Engine.Model._3Ph.LimitersList
{
    public class Controller : BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = LimitersList.Collection.collection;
    }
}
