/*
 * Declares an empty internal class with no members or behaviour.
 */
namespace BrareLix.Elements
{
    internal class Datetime
    {
    }
}
