/*
 * Relay controller that shares the static exchange list with BaseController and adds two
 * method-call descriptors, one to connect the relay and one to disconnect it.
 */
using static BrareLix.Models.SpodesObjects.Objects;

namespace BrareLix.Engine.Model.RelayControl
{
    public class Controller : BaseController
    {
        public override List<ModelExchange> Collection { get; set; } = RelayControl.Collection.collection;
        /// <summary>
        /// These are per-instance fields, unlike the shared list, and they are not part of the
        /// exchange list.
        /// </summary>
        public MethodExecuteInstance ConnectMethod = new()
        {
            GuruxValue = new GuruxValue
            {
                guruxObject                     = RelayMethodConnect.obj,
                attribute                       = RelayMethodConnect.attribute,
            }
        };

        public MethodExecuteInstance DisconnectMethod = new()
        {
            GuruxValue = new GuruxValue
            {
                guruxObject                     = RelayMethodDisconnect.obj,
                attribute                       = RelayMethodDisconnect.attribute,
            }
        };
    }
}
