using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fusion.Scripting;
using Fusion.Scripting.Insight;
using Xunit;

namespace Program.Tests
{
    public class InsightTests
    {
        /// <summary>
        /// A fixed past write time that any save replaces, so comparing against it tells whether
        /// the room was saved.
        /// </summary>
        private static readonly DateTime sOld = new DateTime(2000, 1, 1);

        /// <summary>Clicks the button with this text on whichever window shows it first.</summary>
        private static void Answer(string button)
        {
            // A Windows Forms timer ticks on the UI thread's message loop, so it still fires while
            // ShowDialog or a message box runs its own loop; every 50 ms it looks again until a
            // matching button exists.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Every open form's direct buttons are searched; removing "&" lets an access-key
                // caption such as "&Yes" match "Yes".
                Button found = Application.OpenForms.Cast<Form>().SelectMany(form => form.Controls.OfType<Button>())
                                          .FirstOrDefault(b => b.Text.Replace("&", "") == button);
                if (found != null)
                {
                    // The timer stops before the click, so the button is pressed only once even if
                    // the dialog stays open.
                    timer.Stop();
                    found.PerformClick();
                }
            };
            timer.Start();
        }

        /// <summary>Runs the action and returns what it printed.</summary>
        private static string Printed(Action action)
        {
            // The previous writer is put back in finally, so a failing assertion inside the action
            // does not leave the console captured for later tests.
            TextWriter console = Console.Out;
            StringWriter printed = new StringWriter();
            Console.SetOut(printed);
            try { action(); }
            finally { Console.SetOut(console); }
            return printed.ToString();
        }

        private static string OldRoom(string name)
        {
            // One unselected object is enough for the room to open and be saved.
            string file = RoomManagerTests.RoomFile(name, "Object=1,False");
            File.SetLastWriteTime(file, sOld);
            return file;
        }

        [Fact]
        public void AbortChangesYesSavesTellsTheServerAndMessagesTheApp()
        {
            // The server runs as a child process under mono; its output is redirected so the test
            // can wait for its ready line and then read what it received.
            Process server = Process.Start(new ProcessStartInfo("mono", "InsightServer.exe")
                { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // Reading the first line blocks until the server is listening, so the script's
                // message cannot arrive before the socket is open.
                Assert.StartsWith("InsightServer listening", server.StandardOutput.ReadLine());
                string file = OldRoom("aborted");
                using (RoomManager manager = new RoomManager())
                {
                    bool result = false;
                    Answer("Yes");
                    // Answering Yes makes the script save the room, message the app and return
                    // true.
                    Assert.Contains("MessageApp LEM_MESSAGE_CLASS IxvaliaMessage 999", Printed(() => result = AbortChanges.ScriptMain(manager.OpenRoom(file))));
                    Assert.True(result);
                }
                Assert.NotEqual(sOld, File.GetLastWriteTime(file));
                // The server prints each message it gets; code 202 with command ROOM_ABORTED is
                // what the Yes path sends.
                Assert.Equal("code 202 command ROOM_ABORTED room aborted data ", server.StandardOutput.ReadLine());
            }
            finally { server.Kill(); }
        }

        [Fact]
        public void AbortChangesNoSavesAndSendsNothing()
        {
            string file = OldRoom("kept");
            using (RoomManager manager = new RoomManager())
            {
                Answer("No");
                string printed = Printed(() => Assert.True(AbortChanges.ScriptMain(manager.OpenRoom(file))));
                // On No only the script's entry and exit lines are printed: no app message, and
                // the unchanged timestamp below shows no save.
                Assert.Equal("+Abort Changes\n-Abort Changes \n", printed.Replace("\r", ""));
            }
            Assert.Equal(sOld, File.GetLastWriteTime(file));
        }

        [Fact]
        public void NoServerGivesFalseAndKeepsTheResult()
        {
            using (RoomManager manager = new RoomManager())
            {
                string result = "none";
                // No server is started, so sending fails and returns false while the ref result
                // keeps its earlier value.
                Assert.False(INSIGHTCommon.SendSocketMessage(manager.OpenRoom(OldRoom("alone")), 202, "ROOM_ABORTED", "", ref result, false, 1000, false));
                Assert.Equal("none", result);
            }
        }

        [Fact]
        public unsafe void OnRoomOpenFailureMessagesTheAppOnlyWhenConfirmed()
        {
            // as ScriptHost runs it when a room does not open: on the engine's system object (ss_plotpal)
            IntPtr system = (IntPtr)CffPPSystem.CreateInstance();
            // One result variable serves both runs, so each run's assertion checks the value that
            // run wrote.
            object result = null;
            using (ScriptManager scripts = new ScriptManager(IntPtr.Zero))
            {
                Func<string> run = () => Printed(() => Assert.Equal(0, scripts.RunMethod("Fusion.Scripting.Insight.dll", "OnRoomOpenFailure",
                                                                                        essEntryPoint.ESS_ENTRY_MAIN, system, 1801, out result)));
                Answer("Yes");
                // The entry point returns true whether the answer is Yes or No; only Yes posts the
                // app message.
                Assert.Contains("MessageApp LEM_MESSAGE_CLASS IxvaliaMessage 999", run());
                Assert.Equal(true, result);
                Answer("No");
                Assert.DoesNotContain("MessageApp", run());
                Assert.Equal(true, result);
            }
            // The system object came from CreateInstance, so the test releases it itself.
            Module1.ReleaseScriptObject((CssObject*)system);
        }

        [Fact]
        public void ErrorsSelectsOnlyTheChosenObject()
        {
            // Object 1 starts selected; the dialog lists only objects 2 and 3 with one message
            // each.
            string file = RoomManagerTests.RoomFile("errors", "Object=1,True", "Object=2,False", "Object=3,False");
            using (RoomManager manager = new RoomManager())
            using (frmErrors form = new frmErrors())
            {
                Room room = manager.OpenRoom(file);
                form.SetupDialog(room, new List<int> { 2, 3 }, new List<string> { "error on 2", "error on 3" });
                form.Show();
                ((ListBox)form.Controls["listID"]).SelectedIndex = 1;
                Button select = (Button)form.Controls["cmdSelect"];
                Assert.Equal("Select", select.Text);
                select.PerformClick();
                // After a selection the close button's caption reads "Close".
                Assert.Equal("Close", form.Controls["cmdCloseID"].Text);
                room.SaveRoom();
            }
            Assert.Equal(new[] { "Object=1,False", "Object=2,False", "Object=3,True" }, File.ReadAllLines(file).Where(line => line.StartsWith("Object")));
        }

        [Fact]
        public void MirrorGivesHorizontalVerticalOrCancel()
        {
            // Each button is paired with the dialog result and the MirrorHorizontally value it
            // should give; Cancel leaves MirrorHorizontally false.
            foreach (var (button, dialogResult, horizontally) in new[] { ("Horizontal", DialogResult.OK, true), ("Vertical", DialogResult.OK, false), ("Cancel", DialogResult.Cancel, false) })
            {
                using (frmMirror form = new frmMirror())
                {
                    form.SetupDialog();
                    Answer(button);
                    Assert.Equal(dialogResult, form.ShowDialog());
                    Assert.Equal(horizontally, form.MirrorHorizontally);
                }
            }
        }

        [Fact]
        public void PricesShowTheListAndTheTotal()
        {
            using (frmPrices form = new frmPrices())
            {
                // The total comes in with a leading space, and the label is expected to show
                // "Total: 12.50".
                form.SetupDialog(new List<string> { "Unit A 10.00", "Unit B 2.50" }, " 12.50");
                Answer("Close");
                form.ShowDialog();
                Assert.Equal(new[] { "Unit A 10.00", "Unit B 2.50" }, ((ListBox)form.Controls["listID"]).Items.Cast<string>());
                Assert.Equal("Total: 12.50", form.Controls["lblTotalID"].Text);
            }
        }

        [Fact]
        public void StoredViewSettingsAreRestored()
        {
            // Settings are stored, five of them are changed, then restored and saved; the View and
            // Snapping lines come back as stored and CurrentView is expected to read 0.
            string file = RoomManagerTests.RoomFile("views", "CurrentView=1", "View=0,True,True,1,Title A", "Snapping=True,False,True,False");
            using (RoomManager manager = new RoomManager())
            {
                Room room = manager.OpenRoom(file);
                StoredViewInformation stored = new StoredViewInformation(EViewType.Plan, room);
                stored.StoreSettings();
                room.SetInfoBlockNameEnabledOnCurrentView("Other");
                room.SetColouredLinesEnabledOnCurrentView(false);
                room.SetSnappingSettings(false, true, false, true);
                room.SetLegendEnabledOnView(EViewType.Plan, false);
                room.SetLegendTypeOnView(EViewType.Plan, Room.ELegendType.UnitList);
                stored.RestoreSettings();
                room.SaveRoom();
            }
            Assert.Equal(new[] { "CurrentView=0", "View=0,True,True,1,Title A", "Snapping=True,False,True,False" }, File.ReadAllLines(file));
        }

        [Fact]
        public void GeneralHelpers()
        {
            FusionSystem system = new FusionSystem();
            // By this test, IsAlpha is true for 'q' and false for 'é'.
            Assert.True(General.IsAlpha('q') && !General.IsAlpha('é'));
            Assert.Equal("<a & 'b'>", General.UnEncodeXMLStr("&lt;a &amp; &apos;b&apos;&gt;"));
            Assert.Equal(Path.GetTempPath(), General.GetTmpFilePath(system));
            Assert.Equal("Task Window", General.GetTaskWindowName(system));
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), General.GetSystemDate());
            // Per these expectations, 3 and '0' give "000", width 4 with "-x" gives "----", and
            // "a,b,c" counts as 2.
            Assert.Equal("000", General.GetIntAsSizedStr(3, '0'));
            Assert.Equal("----", General.GetSizedStrField(4, "-x"));
            Assert.Equal(2, General.CountDelimitedFields("a,b,c", ','));
        }

        [Fact]
        public void UnknownTranslationKeyComesBackAsItIs()
        {
            // A key with no translation is returned unchanged.
            Assert.Equal("NoSuchKey", INSIGHTCommon.Translate("NoSuchKey"));
        }
    }
}
