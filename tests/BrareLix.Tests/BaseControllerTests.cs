/*
 * Checks that one controller entry moves a value along its three paths. A wire value set on a
 * Gurux object reaches the work model, is copied to the backup model, and a later edit to the
 * backup flows back to the work model. A minimal BaseController subclass holds a single
 * ModelExchange whose two PropertyDecorators point, by property name, at two plain models.
 */
using BrareLix.Engine;
using BrareLix.Models.SpodesObjects;
using Gurux.DLMS;
using Xunit;

namespace BrareLix.Tests
{
    public class BaseControllerTests
    {
        /// <summary>
        /// Plain holder that the PropertyDecorators reach only through the property name "Value",
        /// so renaming Value breaks the exchange.
        /// </summary>
        public class Model
        {
            public object Value { get; set; }
        }

        /// <summary>
        /// Only supplies the Collection that the inherited flow methods walk.
        /// </summary>
        private class Controller : BaseController
        {
            public override List<ModelExchange> Collection { get; set; }
        }

        [Fact]
        public void ValuesFlowFromTheObjectToTheWorkModelToTheBackupAndBack()
        {
            Model work = new(), backup = new();
            var entry = Objects.ClockTimeZone;
            var controller = new Controller
            {
                Collection = new List<ModelExchange>
                {
                    new ModelExchange(new PropertyDecorator { destinationObject = work, propertyName = "Value" },
                                      new PropertyDecorator { destinationObject = backup, propertyName = "Value" })
                    { GuruxValue = new GuruxValue { guruxObject = entry.obj, attribute = entry.attribute } }
                }
            };
            // Sets attribute 3 directly on the object behind the entry; the assertions then expect
            // -180 in the work model and the backup.
            entry.obj.SetWireValue(3, (short)-180);

            controller.FlowFromGxToWorkModel();
            Assert.Equal(-180, work.Value);

            controller.FlowFromWorkToBackup();
            Assert.Equal(-180, backup.Value);

            // Editing the backup alone must change the work model after FlowFromBackupToWork.
            backup.Value = -120;
            controller.FlowFromBackupToWork();
            Assert.Equal(-120, work.Value);
        }
    }
}
