/*
 * Gives a controller the access-settings exchange list and adds a descriptor for the method call
 * that changes the configurator password, naming its Gurux object and attribute.
 */
using static BrareLix.Models.SpodesObjects.Objects;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.AccessSetting
{
    public class Controller : BaseController
    {
        /// <summary>
        /// Assigned the same list instance as Collection.collection, so an edit through either
        /// reference is seen by both.
        /// </summary>
        public override List<ModelExchange> Collection { get; set; } = BrareLix.Engine.Model.AccessSetting.Collection.collection;
        //для записи паролей обязательно надо указывать кодировку, подробнее в AccessSetingsReader
        public MethodExecuteInstance ChangeConfiguratorPasswordMethod = new()
        {
            GuruxValue = new()
            {
                guruxObject = AccessSetingsConfigChangePasswordMethod.obj,
                attribute = AccessSetingsConfigChangePasswordMethod.attribute
            }
        };
    }
}
