using Gurux.DLMS.Enums;

namespace BrareLix.Engine
{
    //задача для замыкания,
    //отличается тем, что тип переменной записи всегда определенный
    //как аргумент записи методов
    public class MethodExecuteInstance : TaskInstance
    {
        /// <summary>
        /// The data type given to the method argument when the method is executed.
        /// </summary>
        public DataType dataType;
    }
}
