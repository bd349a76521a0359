/*
 * Two tests build a fake client folder holding one sound bank info XML and open the Wwise choose
 * dialog in event mode over it. The first test reads the tree the dialog builds from the XML, then
 * checks which selections OK accepts and what the dialog hands back. The second test rewrites the
 * XML while the dialog is open and checks that Update reloads it into the tree.
 */
using System.IO;
using System.Windows.Forms;
using WwiseControls;
using Xunit;

namespace MovieEditor.Tests.Wwise
{
    public class WwiseChooseDialogTests
    {
        [Fact]
        public void ListsTheBanksEventsAndHandsBackTheChosenOne()
        {
            string client = TestUtil.NewFolder();
            // The info file goes under this folder path inside the client folder, which is where
            // the dialog is expected to find it.
            string dir = Path.Combine(client, "data", "Wwiseaudio", "GeneratedSoundBanks", "Windows", "base");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "SoundbanksInfo.xml"),
                "<SoundBanksInfo><SoundBanks>" +
                "<SoundBank><ShortName>Init</ShortName></SoundBank>" +
                "<SoundBank><ShortName>Music</ShortName><IncludedEvents>" +
                "<Event Name=\"Play_Battle\" ObjectPath=\"\\Events\\Combat\\Play_Battle\" DurationMax=\"0.4\" />" +
                "<Event Name=\"Stop_Battle\" ObjectPath=\"\\Events\\Combat\\Stop_Battle\" DurationMax=\"3\" />" +
                "</IncludedEvents></SoundBank></SoundBanks></SoundBanksInfo>");

            WwiseChooseDialog dialog = new WwiseChooseDialog(WwiseChooseDialog.ChooseType.Event, client, false);
            dialog.Show();
            TreeView tree = (TreeView)dialog.Controls.Find("treeView_Wwise", true)[0];
            // Init lists no IncludedEvents, so the first bank node under the root is expected to
            // be Music, not Init.
            TreeNode bank = tree.Nodes[0].Nodes[0];
            Assert.Equal("Music", bank.Text);
            // The Combat node comes from the ObjectPath segment between Events and the event name,
            // and the two events sit below it in file order.
            TreeNode combat = bank.Nodes[0];
            Assert.Equal(new[] { "Play_Battle", "Stop_Battle" }, new[] { combat.Nodes[0].Text, combat.Nodes[1].Text });

            // With a folder node selected, OK is expected to leave the dialog open.
            tree.SelectedNode = combat;
            ((Button)dialog.Controls.Find("button_OK", true)[0]).PerformClick();
            Assert.True(dialog.Visible);

            // With an event node selected, OK closes the dialog with OK, and the getters return
            // that event's name and bank, plus the duration value the test checks.
            tree.SelectedNode = combat.Nodes[0];
            ((Button)dialog.Controls.Find("button_OK", true)[0]).PerformClick();
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal("Play_Battle", dialog.GetEvent());
            Assert.Equal("Music", dialog.GetEventBank());
            Assert.Equal(1f, dialog.GetDurationMax());
            Assert.False(dialog.Visible);
        }

        [Fact]
        public void RefreshShowsEventsAddedToABankAlreadyListed()
        {
            string client = TestUtil.NewFolder();
            string dir = Path.Combine(client, "data", "Wwiseaudio", "GeneratedSoundBanks", "Windows", "base");
            Directory.CreateDirectory(dir);
            string info = Path.Combine(dir, "SoundbanksInfo.xml");
            string head = "<SoundBanksInfo><SoundBanks><SoundBank><ShortName>Music</ShortName><IncludedEvents>" +
                "<Event Name=\"Play_Battle\" ObjectPath=\"\\Events\\Combat\\Play_Battle\" />";
            string tail = "</IncludedEvents></SoundBank></SoundBanks></SoundBanksInfo>";
            File.WriteAllText(info, head + tail);
            WwiseChooseDialog dialog = new WwiseChooseDialog(WwiseChooseDialog.ChooseType.Event, client, false);
            dialog.Show();

            // The second event is added inside the same Music bank that the dialog has already
            // listed.
            File.WriteAllText(info, head + "<Event Name=\"Stop_Battle\" ObjectPath=\"\\Events\\Combat\\Stop_Battle\" />" + tail);
            ((Button)dialog.Controls.Find("button_Update", true)[0]).PerformClick();

            TreeView tree = (TreeView)dialog.Controls.Find("treeView_Wwise", true)[0];
            // The path root, Music, Combat must now hold both events after Update.
            TreeNode combat = tree.Nodes[0].Nodes[0].Nodes[0];
            Assert.Equal(new[] { "Play_Battle", "Stop_Battle" }, new[] { combat.Nodes[0].Text, combat.Nodes[1].Text });
            // The dialog is closed explicitly because the test never presses OK.
            dialog.Close();
        }
    }
}
