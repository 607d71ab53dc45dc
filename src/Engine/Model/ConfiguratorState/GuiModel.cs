namespace BrareLix.Engine.Model.ConfiguratorState;

/// <summary>
/// Модель GUI состояния конфигуратора; все свойства берутся из базового класса.
/// </summary>
public class GuiModel : BrareLix.Engine.Model.Model
{
}
