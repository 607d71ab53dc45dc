/*
 * Displays a vector diagram of three-phase voltages and currents, exposing the diagram and its
 * canvas as bindable properties. Setting the diagram places each phase's voltage and current
 * vectors from the model's angle values, then raises a change notice so bound views refresh.
 */
using BrareLix.Grafica;
using System;
using System.Windows.Controls;

namespace BrareLix.Engine.Model._3Ph.CurrentValuesThreePhase
{
    public class GuiModel : Model
    {
        #pragma warning disable CA1707 // Удалите подчеркивания из имен элементов
        protected Canvas gVectorsVACanvas;
        #pragma warning restore CA1707 // Удалите подчеркивания из имен элементов

        public virtual Canvas GVectorsVACanvas
        {
            get => gVectorsVACanvas;
            set
            {
                gVectorsVACanvas = gVectorsVA.can;
                OnPropertyChanged("GVectorsVACanvas");
            }
        }

        #pragma warning disable CA1707 // Удалите подчеркивания из имен элементов
        protected GVectorsVA gVectorsVA = new GVectorsVA(true, 500, 500);
        #pragma warning restore CA1707 // Удалите подчеркивания из имен элементов

        public virtual object GVectorsVA
        {
            get => gVectorsVA;
            set
            {
                gVectorsVA = (GVectorsVA)value;

                // Phase A voltage is the zero-angle reference at length 250; currents are drawn
                // shorter, at 150.
                gVectorsVA.Set(UIF.UA, 250, 0);
                int angleUI_PhaseA = Convert.ToInt32(AngleUI_PhaseA);
                gVectorsVA.Set(UIF.IA, 150, angleUI_PhaseA);

                int angleUbc = Convert.ToInt32(AngleUbc);
                gVectorsVA.Set(UIF.UB, 250, angleUbc);
                // The phase B current angle is measured from the phase B voltage, so the two are
                // summed: AngleUbc 120 and AngleUI_PhaseB 30 put IB at 150.
                int angleUI_PhaseB = Convert.ToInt32(AngleUI_PhaseB) + angleUbc;
                gVectorsVA.Set(UIF.IB, 150, angleUI_PhaseB);

                int angleUca = Convert.ToInt32(AngleUca);
                gVectorsVA.Set(UIF.UC, 250, angleUca);
                int angleUI_PhaseC = Convert.ToInt32(AngleUI_PhaseC) + angleUca;
                gVectorsVA.Set(UIF.IC, 150, angleUI_PhaseC);

                OnPropertyChanged("GVectorsVA");
            }
        }
    }
}
