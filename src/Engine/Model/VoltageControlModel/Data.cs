/*
 * Empty class in the voltage control namespace; no members.
 */
using Gurux.DLMS;

namespace BrareLix.Engine.Model.VoltageControlModel
{
    class Data
    {
    }
}
