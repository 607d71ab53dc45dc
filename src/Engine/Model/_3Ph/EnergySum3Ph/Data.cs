/*
 * Declares Data, a class with no members, in the energy-sum namespace.
 */
namespace BrareLix.Engine.Model._3Ph.EnergySum3Ph
{
    public class Data
    {
    }
}
