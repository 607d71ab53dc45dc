/*
 * Starts each controller here with a reference to the shared static single-entry exchange list.
 */
namespace BrareLix.Engine.Model.BillingDatePageModel;

public class Controller : BaseController
{
    public override List<ModelExchange> Collection { get; set; } = BrareLix.Engine.Model.BillingDatePageModel.Collection.collection;
}
