using Gurux.DLMS.Objects;

//сборка в коллекцию объектов, которые соответствуют дискрипторам
//без связи с самими объектами моделей

namespace BrareLix.Engine
{
    /// <summary>
    /// Pairs a Gurux object with one attribute index and the direction in which it may be
    /// exchanged; ReadWrite is the default.
    /// </summary>
    public class GuruxValue
    {
        public GXDLMSObject guruxObject;
        public int attribute;
        public GxValueAccessMode accessMode = GxValueAccessMode.ReadWrite;
    }

    /// <summary>
    /// Names a property on a model object; it is resolved by reflection at call time, so a misspelt
    /// name fails only when used.
    /// </summary>
    public class PropertyDecorator
    {
        public object destinationObject;
        public string propertyName;
    }

    public class TaskInstance
    {
        public GuruxValue GuruxValue;
    }

    public class CollectionItem
    {
        public ModelExchange ModelExchange { set; get; }
    }
}
