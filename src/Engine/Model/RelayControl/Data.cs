/*
 * Display texts for relay fields, used in both directions: GuiModel looks up text by value, and
 * MeterModel looks up the value by text with First, so each text must stay unique within its
 * dictionary.
 */
using Gurux.DLMS.Objects.Enums;

namespace BrareLix.Engine.Model.RelayControl
{
    public static class Data
    {
        /// <summary>
        /// Keys are boxed as object, so a lookup matches only a boxed ControlMode; a boxed int 1
        /// does not find Mode1.
        /// </summary>
        public static Dictionary<Object, string> ComboBoxRelayControlMode = new()
        {
            { ControlMode.None,  "Режим 0 [Запрет управления]" },
            { ControlMode.Mode1, "Режим 1" },
            { ControlMode.Mode2, "Режим 2" },
            { ControlMode.Mode3, "Режим 3" },
            { ControlMode.Mode4, "Режим 4" },
            { ControlMode.Mode5, "Режим 5" },
            { ControlMode.Mode6, "Режим 6" },
        };

        public static Dictionary<Object, string> AssociationOutputState = new()
        {
            { true  , "Включено" },
            { false , "Выключено" },
        };

        /// <summary>
        /// GuiModel.ProgramState compares against two of these texts literally to enable or disable
        /// the buttons, so editing them changes that logic.
        /// </summary>
        public static Dictionary<Object, string> AssociationControlState = new()
        {
            { ControlState.ReadyForReconnection, "Готово к подключению" },
            { ControlState.Connected,            "Включено" },
            { ControlState.Disconnected,         "Выключено" },
        };
    }
}
