/*
 * Drives the UpdateTools wizard through real Windows Forms calls; tests run one at a time because
 * they share the process working folder, the tool folder and static settings. Each test gets a new
 * temp folder as its working directory, holding S3/Program as the copy target. Dispose restores
 * the working folder and removes what tests put in the tool folder. Helpers bring the form to step
 * four, start the background upgrade as the confirmed dialog would, and pump the message loop
 * until an awaited panel appears.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace S3UpdateTools.Tests
{
    /// <summary>
    /// Drives the wizard as a user does. The ERP root is typed as ./S3 under a fresh working
    /// folder; the tool folder is the test's own output folder.
    /// </summary>
    public class UpdateToolsTests : IDisposable
    {
        // OperateIIS starts Environment.SystemDirectory + "\iisreset.exe". Mono's SystemDirectory
        // is empty: it looks for the name \iisreset.exe in the working folder, then runs
        // /iisreset.exe.
        const string IisReset = "/iisreset.exe";
        /// <summary>
        /// Ends in a separator once ToolFolder has run, so names such as ToolDir + "Sql" form paths
        /// inside the tool folder.
        /// </summary>
        static readonly string ToolDir = ToolFolder();
        readonly string _oldCwd = Environment.CurrentDirectory;
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own unique folder.
        /// </summary>
        readonly string _work = Path.Combine(Path.GetTempPath(), "s3upd-" + Guid.NewGuid().ToString("N"));
        readonly string _target;

        // The tool joins names straight onto BaseDirectory, which in a started program ends in a
        // separator. The test host's has none, so Mono's setup for this domain is given one.
        static string ToolFolder()
        {
            // Reads the domain's live setup object through a non-public property, so a change to
            // ApplicationBase shows up in what BaseDirectory returns afterward.
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain)
                .GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(AppDomain.CurrentDomain);
            // Trimming and then appending leaves exactly one trailing slash: /out/bin becomes
            // /out/bin/, and /out/bin/ stays as it is.
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        public UpdateToolsTests()
        {
            // The folder the tool copies into, which the upgrade tests inspect after the run.
            _target = Path.Combine(_work, "S3", "Program");
            Directory.CreateDirectory(_target);
            // FirstNext checks the upper-cased root for PROGRAM; the copy goes to Program.
            Directory.CreateDirectory(Path.Combine(_work, "S3", "PROGRAM"));
            // The root is typed as the relative ./S3, so it resolves against this folder.
            Environment.CurrentDirectory = _work;
            // As under a debugger: a control used off the thread that made it throws.
            Control.CheckForIllegalCrossThreadCalls = true;
        }

        /// <summary>
        /// The working folder is restored first, so later tests don't run inside the deleted tree.
        /// </summary>
        public void Dispose()
        {
            Environment.CurrentDirectory = _oldCwd;
            Directory.Delete(_work, true);
            // These are the tool-folder inputs the tests create; clearing them keeps one test's
            // files out of the next.
            foreach (string dir in new[] { "Program", "Sql" })
                if (Directory.Exists(ToolDir + dir)) Directory.Delete(ToolDir + dir, true);
            File.Delete(ToolDir + "Web.config");
        }

        /// <summary>
        /// Creates a symbolic link through the C library; the call returns 0 on success.
        /// </summary>
        [DllImport("libc")]
        static extern int symlink(string target, string linkpath);

        // File.Copy under MONO_IOMAP would turn the backslash in the name into a separator.
        void PlaceIisReset()
        {
            // Copies the script from the repository's stubs folder, four levels above the output
            // folder, to the root path, overwriting any earlier copy.
            File.Copy(Path.Combine(ToolDir, "../../../../stubs/iisreset"), IisReset, true);
            // Links the backslash-named file in the working folder to the copied file, so both
            // lookups described above find it.
            Assert.Equal(0, symlink(IisReset, _work + "/\\iisreset.exe"));
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Searches all nested controls by Name and takes the first match; a name that isn't
            // found throws IndexOutOfRangeException.
            return (T)form.Controls.Find(name, true)[0];
        }

        static void PumpUntil(Func<bool> done)
        {
            // Sixty seconds bounds the wait, so a stuck worker fails the test instead of hanging
            // it.
            DateTime until = DateTime.Now.AddSeconds(60);
            while (!done() && DateTime.Now < until)
            {
                // Runs queued messages, which lets posted callbacks such as the background
                // worker's completion run on this thread.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Checked again after the loop, so a timeout surfaces as a failed assertion.
            Assert.True(done());
        }

        static void ToStepFour(UpdateTools form)
        {
            // Showing the form and pumping once lets its load handling run before the path is
            // typed.
            form.Show();
            Application.DoEvents();
            Find<TextBox>(form, "FilePathTxt").Text = "./S3";
            Find<Button>(form, "BtnNext").PerformClick();
            // Pumps until step four's panel shows, so any work the click leaves queued gets to
            // finish.
            PumpUntil(() => Find<Panel>(form, "setup4").Visible);
        }

        // What FourthNext does once its confirmation is answered OK.
        static void StartUpgrade(UpdateTools form)
        {
            // Follows the confirmed branch: the progress bar is shown, all four buttons are
            // disabled, the bar is ranged 0 to 100, and the worker starts off the UI thread.
            form.progressBar.Visible = true;
            foreach (string name in new[] { "BtnNext", "BtnPre", "BtnCancel", "buttonCancle" })
                Find<Button>(form, name).Enabled = false;
            form.progressBar.Minimum = 0;
            form.progressBar.Maximum = 100;
            form.bgwWorker.RunWorkerAsync();
            // The assertions that follow read the form as it stands once step five's panel is
            // visible.
            PumpUntil(() => Find<Panel>(form, "setup5").Visible);
        }

        [Fact]
        public void StartOpensAtStepOne()
        {
            using (UpdateTools form = new UpdateTools())
            {
                form.Show();
                Application.DoEvents();

                // The initial state has the first panel shown, the program upgrade ticked, path
                // entry and Browse enabled, and Back disabled.
                Assert.True(Find<Panel>(form, "setup1").Visible);
                Assert.False(Find<Panel>(form, "setup4").Visible);
                Assert.True(Find<CheckBox>(form, "UpdateProCheckBox").Checked);
                Assert.True(Find<TextBox>(form, "FilePathTxt").Enabled);
                Assert.True(Find<Button>(form, "BtnBrowse").Enabled);
                Assert.False(Find<Button>(form, "BtnPre").Enabled);
            }
        }

        // Answers the next message box with Cancel once it is shown.
        static void AnswerCancel(Form form)
        {
            // A Forms timer ticks on the UI thread while Close is blocked inside the modal message
            // box, so it can answer the prompt.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // Any open form other than the wizard is taken to be the message box.
                foreach (Form open in Application.OpenForms)
                    if (open != form)
                    {
                        // Stopping first keeps a later tick from clicking a second dialog.
                        timer.Stop();
                        open.CancelButton.PerformClick();
                        return;
                    }
            };
            timer.Start();
        }

        [Fact]
        public void ClosingAndStayingKeepsTheScripts()
        {
            // An Sql folder in the tool directory is the state that must survive a cancelled
            // close.
            Directory.CreateDirectory(ToolDir + "Sql");
            using (UpdateTools form = new UpdateTools())
            {
                form.Show();
                Application.DoEvents();

                // Armed before Close, because Close shows the prompt and doesn't return until it
                // is answered.
                AnswerCancel(form);
                form.Close();

                // The form still being visible means the close was cancelled.
                Assert.True(form.Visible);
            }
            // Checked after disposal, so disposing the form doesn't remove the scripts either.
            Assert.True(Directory.Exists(ToolDir + "Sql"));
        }

        [Fact]
        public void MinimizeButtonMinimizesTheWindow()
        {
            using (UpdateTools form = new UpdateTools())
            {
                form.Show();
                Application.DoEvents();

                Find<Button>(form, "buttonMinimize").PerformClick();
                // The state change can arrive through window messages, so the test pumps until it
                // is seen.
                PumpUntil(() => form.WindowState == FormWindowState.Minimized);
            }
        }

        [Fact]
        public void ChoosingTheRootShowsTheSummaryAndBackReturnsToStepOne()
        {
            using (UpdateTools form = new UpdateTools())
            {
                ToStepFour(form);

                // Step four echoes the typed root as entered, and Next now reads as the upgrade
                // action.
                Assert.Equal("./S3", Find<Label>(form, "pathtxt").Text);
                Assert.True(Find<CheckBox>(form, "checkBox1").Checked);
                Assert.Equal("升级", Find<Button>(form, "BtnNext").Text);

                // One Back click returns from step four straight to step one.
                Find<Button>(form, "BtnPre").PerformClick();
                Assert.True(Find<Panel>(form, "setup1").Visible);
                Assert.False(Find<Panel>(form, "setup4").Visible);
            }
        }

        [Fact]
        public void UpgradeCopiesTheProgramAndReportsSuccess()
        {
            // Today's general log, named as Logs.Info names it for an empty kind; it is deleted so
            // that only this run's lines are checked.
            string log = Path.Combine(ToolDir, "logs", DateTime.Now.ToString("yyyyMMdd") + ".txt");
            File.Delete(log);
            PlaceIisReset();
            // The tool folder holds the new program, including a file in a subfolder, plus a
            // Web.config and scripts; the target has an old main.dll to overwrite and an extra
            // file that must survive.
            Directory.CreateDirectory(ToolDir + "Program/sub");
            Directory.CreateDirectory(ToolDir + "Sql");
            File.WriteAllText(ToolDir + "Program/main.dll", "new");
            File.WriteAllText(ToolDir + "Program/sub/page.aspx", "page");
            File.WriteAllText(ToolDir + "Web.config", "<configuration />");
            File.WriteAllText(Path.Combine(_target, "main.dll"), "old");
            File.WriteAllText(Path.Combine(_target, "only.txt"), "kept");

            using (UpdateTools form = new UpdateTools())
            {
                ToStepFour(form);
                StartUpgrade(form);

                Assert.Equal("程序升级成功！", Find<Label>(form, "AppUpdateResult").Text);
            }
            // The copy overwrites matching files, recreates subfolders, keeps extra target files
            // and places Web.config in the target, and the Sql folder is gone afterward.
            Assert.Equal("new", File.ReadAllText(Path.Combine(_target, "main.dll")));
            Assert.Equal("page", File.ReadAllText(Path.Combine(_target, "sub", "page.aspx")));
            Assert.Equal("kept", File.ReadAllText(Path.Combine(_target, "only.txt")));
            Assert.Equal("<configuration />", File.ReadAllText(Path.Combine(_target, "Web.config")));
            Assert.Contains("程序升级结果：程序升级成功！", File.ReadAllText(log));
            Assert.False(Directory.Exists(ToolDir + "Sql"));
        }

        // The database box is hidden in this build, so the test ticks it. The test host's config has
        // no ExcuteType, so the database step throws after IIS stopped.
        [Fact]
        public void UpgradeStartsIisAgainWhenTheDatabaseStepThrows()
        {
            string log = Path.Combine(ToolDir, "logs", DateTime.Now.ToString("yyyyMMdd") + ".txt");
            File.Delete(log);
            PlaceIisReset();
            // An empty Program folder is enough for the program copy step to proceed.
            Directory.CreateDirectory(ToolDir + "Program");

            using (UpdateTools form = new UpdateTools())
            {
                ToStepFour(form);
                Find<CheckBox>(form, "UpdateDBCheckBox").Checked = true;
                StartUpgrade(form);
            }
            // Both lines in one log show that the failure was logged and that IIS was started
            // again afterward.
            Assert.Contains("升级失败", File.ReadAllText(log));
            Assert.Contains("IIS启动成功！", File.ReadAllText(log));
        }

        [Fact]
        public void UpgradeCopiesNothingWhenIisDoesNotStop()
        {
            // With no executable at the launched path, the IIS stop fails before any copying.
            File.Delete(IisReset);
            Directory.CreateDirectory(ToolDir + "Program");
            File.WriteAllText(ToolDir + "Program/main.dll", "new");
            File.WriteAllText(ToolDir + "Web.config", "<configuration />");

            using (UpdateTools form = new UpdateTools())
            {
                ToStepFour(form);
                StartUpgrade(form);

                Assert.Equal("程序升级失败！", Find<Label>(form, "AppUpdateResult").Text);
            }
            // An empty target shows that nothing was copied after the failed stop.
            Assert.Empty(Directory.GetFileSystemEntries(_target));
        }
    }
}
