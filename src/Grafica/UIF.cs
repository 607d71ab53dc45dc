namespace BrareLix.Grafica
{
    /// <summary>
    /// Vectors of the phase diagram: the phase voltages, then the phase currents. The value is the
    /// index into the diagram's arrays, so it lies in 0..5.
    /// </summary>
    public enum UIF { UA, UB, UC, IA, IB, IC }
}
