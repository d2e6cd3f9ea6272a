/*
 * Opens UI_NetKeyence dialogs on steps built by NetKeyenceTests.Step, then drives their controls
 * by name. The tests check that the dialog shows the links and the step's settings, writes edits
 * back, logs test replies, and picks its texts from Machine.language.
 */
using EasyVision.Common.communacation;
using System.Linq;
using System.Windows.Forms;
using Xunit;
namespace ZenviNo
{
    public class UI_NetKeyenceTests
    {
        /// <summary>
        /// Searches the whole control tree by Name. Single throws unless exactly one control
        /// matches.
        /// </summary>
        private static void Click(Form dialog, string button)
        {
            ((Button)dialog.Controls.Find(button, true).Single()).PerformClick();
        }

        [Fact]
        public void OpeningShowsTheStepAndEditsWriteToIt()
        {
            // Empties the shared link dictionary so that only "a" and "b" are listed, in the order
            // they are added.
            EComManageer.s_ECommunacationDic.Clear();
            NetKeyenceTests.Step("a");
            NetKeyence step = NetKeyenceTests.Step("b");
            step.checktimeToWait = true;
            step.timeToWaitInSeconds = 250;
            UI_NetKeyence dialog = new UI_NetKeyence { ModuleObjBase = step };
            dialog.Show();
            // The cast is needed because CComboBox hides Items behind a set-only property.
            Assert.Equal(new[] { "a", "b" }, ((ComboBox)dialog.comboBoxEthernet).Items.Cast<string>());
            Assert.Equal("b", dialog.comboBoxEthernet.TextStr);
            step.LoadFrom();
            Assert.Equal("b", step.EthernetName);
            Assert.Equal(250.0, dialog.cNumericUpDown1.Value);
            Assert.True(dialog.cCheckBox1.Checked);
            // Each control change should write straight into the step, with no button pressed.
            dialog.comboBoxEthernet.SelectedIndex = 0;
            dialog.cNumericUpDown1.Value = 400;
            dialog.cCheckBox1.Checked = false;
            Assert.Equal(new object[] { "a", 400, false }, new object[] { step.EthernetName, step.timeToWaitInSeconds, step.checktimeToWait });
            // The test expects button3, the cancel button, to close and dispose the dialog.
            Click(dialog, "button3");
            Assert.True(dialog.IsDisposed);
        }

        [Fact]
        public void TestLogsEachReplyAndClearEmptiesTheLog()
        {
            NetKeyence step = NetKeyenceTests.Step("log", "MS,1.25", "MS,0.98");
            UI_NetKeyence dialog = new UI_NetKeyence { ModuleObjBase = step };
            dialog.Show();
            // Each press of button4 should log one reply on its own line, behind an hh:mm:ss:
            // stamp.
            Click(dialog, "button4");
            Click(dialog, "button4");
            Assert.Matches(@"^\d\d:\d\d:\d\d:MS,1\.25\r?\n\d\d:\d\d:\d\d:MS,0\.98\r?\n$", dialog.textBox2.Text);
            Click(dialog, "button5");
            Assert.Equal("", dialog.textBox2.Text);
            dialog.Close();
        }

        [Fact]
        public void EnglishTextsShowOnlyWithEnglish()
        {
            // The dialog must pick its language when it is built. The setting goes back to Chinese
            // so later tests see the default.
            Machine.language = Language.English;
            UI_NetKeyence english = new UI_NetKeyence();
            Machine.language = Language.Chinese;
            UI_NetKeyence chinese = new UI_NetKeyence();
            string[] texts = { "lbl_title", "label4", "cCheckBox1", "button5", "button4", "button3" };
            Assert.Equal(new[] { "NetKeyence", "Type:", "Timeout", "Clear", "Run", "Cancel" }, texts.Select(name => english.Controls.Find(name, true).Single().Text));
            Assert.Equal(new[] { "基恩士测厚", "通讯选择：", "启用超时", "清空", "测试", "取消" }, texts.Select(name => chinese.Controls.Find(name, true).Single().Text));
        }
    }
}
