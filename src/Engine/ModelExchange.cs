/*
 * Ties one Gurux value to a pair of model properties, the work (GUI) side and the backup (meter)
 * side, by building four delegates that read and write those properties by name through
 * reflection. Controllers walk lists of these items and call the delegates to move values between
 * the device data, the GUI model and the backup. Items built with the parameterless constructor
 * have null delegates.
 */
using Gurux.DLMS.Objects;
using BrareLix.HelperClasses;
using BrareLix.Models.SpodesObjects;
using System;
using System.Reflection;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace BrareLix.Engine
{
    [Serializable]
    [XmlInclude(typeof(ModelExchange))]
    public class ModelExchange : TaskInstance
    {
        /// <summary>
        /// Delegates are excluded from JSON, so serialising an item keeps its inherited GuruxValue
        /// but not its bindings.
        /// </summary>
        [JsonIgnore]
        public Func<object> GetValueWorkModel;

        [JsonIgnore]
        public Func<object> GetValueBackupModel;

        [JsonIgnore]
        public Action<object> SetValueWorkModel;

        [JsonIgnore]
        public Action<object> SetValueBackupModel;

        public ModelExchange() { }

        public ModelExchange(PropertyDecorator guiProperty, PropertyDecorator meterProperty)
        {
            // The property is looked up on each call; if the name is absent, GetProperty returns
            // null and the call throws a NullReferenceException.
            GetValueWorkModel = () =>
            {
                return guiProperty.destinationObject.GetType().GetProperty(guiProperty.propertyName).GetValue(guiProperty.destinationObject);
            };

            GetValueBackupModel = () =>
            {
                PropertyInfo backup = meterProperty.destinationObject.GetType().GetProperty(meterProperty.propertyName);
                return backup.GetValue(meterProperty.destinationObject);
            };

            SetValueWorkModel = (o) =>
            {
                // Failures, including a ModelExchange passed as the value, are caught and shown in
                // the main window's info list, so a controller loop continues with the next item.
                try
                {
                    if (o is ModelExchange)
                    {
                        throw new Exception();
                    }

                    guiProperty.destinationObject.GetType().GetProperty(guiProperty.propertyName).SetValue(guiProperty.destinationObject, o);
                }
                catch (Exception ex)
                {
                    MsgHelper.AddMsgToMainWindowInfoListView("Возникла ошибка при записи данных на устройства.\n " + ex.Message + "\n Возможно некоторые значения неверно указанны, или данные не прочитаны с устройства", Models.InfoType.Error);
                }
            };

            SetValueBackupModel = (o) =>
            {
                // This setter has no catch, so a missing property or a wrong value type propagates
                // to the caller.
                meterProperty.destinationObject.GetType().GetProperty(meterProperty.propertyName).SetValue(meterProperty.destinationObject, o);
            };
        }

        /// <summary>
        /// Structural equality: null equals only null, and differing runtime types give false;
        /// arrays are compared element by element, and other objects by all instance properties
        /// and fields, recursively.
        /// </summary>
        public bool Compare(object obj1, object obj2)
        {
            if ((obj1 == null) || (obj2 == null))
            {
                return obj1 == obj2;
            }

            if (obj1.GetType().Equals(obj2.GetType()) == false)
            {
                return false;
            }

            Type type = obj1.GetType();

            //если значения простые, то тут можно было бы убрать Equal
            if (type.IsPrimitive || type.IsValueType || typeof(string).Equals(type))
            {
                return obj1.Equals(obj2);
            }
            //значения в свойствах пришли из работы с устройством, или из десериализации,
            //если тип массив, то распакуем значения
            if (type.IsArray)
            {
                var array1 = obj1 as Array;
                var array2 = obj2 as Array;
                // Arrays of unequal length differ at once; otherwise they are compared position by
                // position, e.g. {1,2} and {1,3} fail at index 1.
                if (array1.Length != array2.Length)
                {
                    return false;
                }
                var enum1 = array1.GetEnumerator();
                var i = 0;
                while (enum1.MoveNext())
                {
                    if (Compare(enum1.Current, array2.GetValue(i)) == false)
                    {
                        return false;
                    }
                    i++;
                }
            }
            else
            {
                // Non-public members are included, so objects with equal public state but
                // different private data compare unequal.
                foreach (PropertyInfo prop in type.GetProperties(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance))
                {
                    object o1 = prop.GetValue(obj1);
                    object o2 = prop.GetValue(obj2);
                    if (Compare(o1, o2) == false)
                    {
                        return false;
                    }
                }

                // Fields are checked after all properties match, and the first mismatch ends the
                // walk.
                foreach (FieldInfo field in type.GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance))
                {
                    object o1 = field.GetValue(obj1);
                    object o2 = field.GetValue(obj2);
                    if (Compare(o1, o2) == false)
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
