/*
 * Declares a Model subclass with no members of its own; everything it does comes from Model.
 */
namespace BrareLix.Engine.Model.BillingDatePageModel;

public class MeterModel : BrareLix.Engine.Model.Model
{
    
}
