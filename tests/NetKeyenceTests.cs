using EasyVision.Common.communacation;
using Garretor.VisionCore;
using Stubs;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;
[assembly: CollectionBehavior(DisableTestParallelization = true)]
namespace ZenviNo
{
    public class NetKeyenceTests
    {
        /// <summary>
        /// A step in a flow, on a link of the given name to a sensor stand-in that gives the replies.
        /// </summary>
        internal static NetKeyence Step(string link, params string[] replies)
        {
            // Port 0 lets the OS choose a free port, which sensor.Port reads back. The sensor
            // answers each command with the next reply in the list, then stays silent.
            Sensor sensor = new Sensor(0, replies);
            // Overwrites any earlier link with the same name, so reusing a name points it at the
            // new sensor.
            EComManageer.s_ECommunacationDic[link] = new ECommunacation("127.0.0.1", sensor.Port);
            NetKeyence step = new NetKeyence { EthernetName = link, Flow = new Cthread() };
            step.ModuleParam = new ModuleParam { ModuleName = "测厚1", ProjectID = 3, tooltype = "测厚通讯" };
            return step;
        }

        [Fact]
        public void RunPublishesEachReadingWithNoDialogConstructed()
        {
            // Sets the dialog's private static _instance to null, so these runs happen while no
            // dialog is held, as the test name says.
            typeof(UI_NetKeyence).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            NetKeyence step = Step("run", "MS,1.25", "MS,0.98");
            // Each run uses up the next reply. Assert.Single shows that the flow's list for 测厚1
            // holds only the latest result, not one per run.
            foreach (double reading in new[] { 1.25, 0.98 })
            {
                Assert.True(step.ExeModule());
                Assert.Equal(reading, step.OutPutParams["测厚结果"]);
                Assert.Equal(true, step.OutPutParams["模块运行状态"]);
                CommonResult result = Assert.Single(step.Flow.ResultsDic["测厚1"]);
                // The project id 3 and the tool type come from the ModuleParam that Step sets. The
                // distance is the reading from the reply.
                Assert.Equal(new object[] { 3, "测厚通讯", "OK", reading }, new object[] { result.ProjectId, result.Tooltype, result.str, result.Distance });
            }
        }

        [Fact]
        public void RunErrorPaths()
        {
            // There are no replies, so the wait can only end by the enabled timeout. The run must
            // then fail and leave 测厚结果 unpublished.
            NetKeyence silent = Step("silent");
            silent.checktimeToWait = true;
            silent.timeToWaitInSeconds = 200;
            Assert.False(silent.ExeModule());
            Assert.Equal(false, silent.OutPutParams["模块运行状态"]);
            Assert.False(silent.OutPutParams.ContainsKey("测厚结果"));

            // A reply with an extra comma field still counts as a success, with the result -5.0
            // and an OK entry.
            NetKeyence fields = Step("fields", "MS,1,2");
            Assert.True(fields.ExeModule());
            Assert.Equal(-5.0, fields.OutPutParams["测厚结果"]);
            Assert.Equal("OK", Assert.Single(fields.Flow.ResultsDic["测厚1"]).str);

            NetKeyence garbled = Step("garbled", "MS,x");
            Assert.False(garbled.ExeModule());
            Assert.Equal(false, garbled.OutPutParams["模块运行状态"]);
        }

        [Fact]
        public void SavedStepKeepsItsSettingsAndMeasuresInAFlow()
        {
            NetKeyence step = Step("saved", "MS,1.5", "MS,2.5");
            step.checktimeToWait = true;
            step.timeToWaitInSeconds = 3000;
            // This run uses up "MS,1.5", so the reloaded step reads "MS,2.5". It reuses the same
            // link, which stays in the static dictionary.
            step.ExeModule();
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            formatter.Serialize(stream, step);
            stream.Position = 0;
            NetKeyence loaded = (NetKeyence)formatter.Deserialize(stream);
            Assert.Equal(new object[] { "saved", 3000, true }, new object[] { loaded.EthernetName, loaded.timeToWaitInSeconds, loaded.checktimeToWait });
            // Flow is NonSerialized, so the loaded step comes back without one and needs a new
            // flow before it can run.
            loaded.Flow = new Cthread();
            Assert.True(loaded.ExeModule());
            Assert.Equal(2.5, Assert.Single(loaded.Flow.ResultsDic["测厚1"]).Distance);
        }
    }
}
