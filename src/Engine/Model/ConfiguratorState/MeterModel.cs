/*
 * Declares a Model subclass with no members of its own; everything it does comes from Model.
 */
using BrareLix.Models;

namespace BrareLix.Engine.Model.ConfiguratorState;

public class MeterModel : BrareLix.Engine.Model.Model
{
}
