
/*
 * Model subclass with no members of its own; Collection uses one instance as each entry's meter
 * side.
 */
namespace BrareLix.Engine.Model._3Ph.LimitersList
{
    public class MeterModel : Model
    {
    }
}
