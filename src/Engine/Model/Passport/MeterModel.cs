/*
 * Adds nothing to Model; Passport entries bind its inherited properties on the meter side.
 */
namespace BrareLix.Engine.Model.Passport
{
    public class MeterModel : Model
    {
    }
}
