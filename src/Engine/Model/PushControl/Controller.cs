
/*
 * Push-setup controller that hands BaseController the shared static exchange list.
 */
namespace BrareLix.Engine.Model.PushControl
{
    public class Controller : BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = PushControl.Collection.collection;
    }
}
