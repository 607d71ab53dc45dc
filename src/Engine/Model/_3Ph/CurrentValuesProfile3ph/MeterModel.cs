namespace BrareLix.Engine.Model._3Ph.CurrentValuesProfile3ph
{
    /// <summary>
    /// Holds meter-side values. Every property comes from the base Model.
    /// </summary>
    public class MeterModel : Model
    {
        public MeterModel()
        {
        }
    }
}
