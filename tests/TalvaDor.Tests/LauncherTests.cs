/*
 * Drives the real MainForm in-process: each test stages server files, optionally writes Info.ini
 * into a fresh bot folder, shows the form, clicks its buttons and checks controls, files and
 * Info.ini. Assertions follow Show and PerformClick directly, relying on the form finishing its
 * work inside those calls. AnswerMessageBoxes has to be set up before a click that raises dialogs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using Xunit;

namespace TalvaDor.Tests
{
    // Runs the launcher's jobs against stubs/update-server, which tests/run starts on the folder UPDATE_SERVER_FOLDER.
    public class LauncherTests : IDisposable
    {
        /// <summary>
        /// Path.Combine throws ArgumentNullException if UPDATE_SERVER_FOLDER is unset, failing
        /// every test here.
        /// </summary>
        private readonly string _served = Path.Combine(Environment.GetEnvironmentVariable("UPDATE_SERVER_FOLDER"), "autoupdater");
        private readonly string _bot = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private MainForm _form;
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread only while messages are pumped, such as
        /// inside a modal dialog's loop during a click.
        /// </summary>
        private readonly Timer _timer = new Timer { Interval = 100 };

        public LauncherTests()
        {
            // Clearing the folder per test instance keeps one test's served files from reaching
            // the next.
            if (Directory.Exists(_served))
                Directory.Delete(_served, true);
            Directory.CreateDirectory(_served);
            Directory.CreateDirectory(_bot);
            // Relative paths then resolve inside _bot, where the assertions look.
            Directory.SetCurrentDirectory(_bot);
            // The served folder always holds a DotNetZip.dll, which the start test expects to
            // appear in _bot.
            File.Copy(typeof(ZipFile).Assembly.Location, Path.Combine(_served, "DotNetZip.dll"));
        }

        public void Dispose()
        {
            _timer.Dispose();
            _form.Dispose();
        }

        private void Serve(string name, params string[] lines)
        {
            File.WriteAllLines(Path.Combine(_served, name), lines);
        }

        private void Start(params string[] infoIni)
        {
            // With no arguments no Info.ini exists, which the tests expect to show version -1.
            if (infoIni.Length > 0)
                File.WriteAllLines(Path.Combine(_bot, "Info.ini"), infoIni);
            _form = new MainForm();
            _form.Show();
        }

        private T Get<T>(string name) where T : Control
        {
            // Searches nested controls too; an unknown name throws IndexOutOfRangeException.
            return (T)_form.Controls.Find(name, true)[0];
        }

        private string Info(string key)
        {
            return new IniManager(Path.Combine(_bot, "Info.ini")).GetString("info", key, null);
        }

        // Answers every message box Yes and gives their captions.
        private List<string> AnswerMessageBoxes()
        {
            var captions = new List<string>();
            _timer.Tick += (sender, e) =>
            {
                // ToList copies OpenForms, since closing a dialog changes that collection during
                // the loop.
                foreach (var box in Application.OpenForms.Cast<Form>().ToList())
                    if (box != _form && box.DialogResult == DialogResult.None)
                    {
                        captions.Add(box.Text);
                        box.DialogResult = DialogResult.Yes;
                    }
            };
            _timer.Start();
            // The list fills as ticks fire, so callers read it after the click returns.
            return captions;
        }

        [Fact]
        public void StartShowsServerNotesAndInstalledStateAndFetchesDotNetZip()
        {
            Serve("Updates.txt", "Fixed mulligan");
            Serve("SupportedDecks.txt", "Aggro Hunter");
            // This stale updater.exe is expected to be deleted on start.
            File.WriteAllText(Path.Combine(_bot, "updater.exe"), "old");
            Start("[info]", "version=4", "clean_files=False");

            Assert.Equal("Fixed mulligan\n", Get<RichTextBox>("richTextBoxUpdate").Text);
            Assert.Equal("Aggro Hunter\n", Get<RichTextBox>("richTextBoxDecks").Text);
            Assert.Equal("Current version: 4", Get<Label>("label_Version").Text);
            Assert.False(Get<CheckBox>("checkBoxCleanInstall").Checked);
            Assert.True(File.Exists(Path.Combine(_bot, "DotNetZip.dll")));
            Assert.False(File.Exists(Path.Combine(_bot, "updater.exe")));
        }

        [Fact]
        public void StartWithoutServerNotesShowsError()
        {
            Start();

            Assert.Equal("Error: Can't load info.", Get<RichTextBox>("richTextBoxUpdate").Text);
            Assert.Equal("Error: Can't load info.", Get<RichTextBox>("richTextBoxDecks").Text);
            Assert.Equal("Current version: -1", Get<Label>("label_Version").Text);
        }

        /// <summary>
        /// Installed 3 is below the served 5, expecting the outdated status and Update; 5 equals
        /// it, expecting Force update.
        /// </summary>
        [Theory]
        [InlineData(3, "The current version is outdated", "Update")]
        [InlineData(5, "You are using the latest version", "Force update")]
        public void CheckForUpdatesComparesWithServerVersion(int installed, string status, string updateText)
        {
            // Nothing answers dialogs here, so launcher_version 8, unlike the 9 in self-update
            // tests, must raise none.
            Serve("UpdateInfo.ini", "[info]", "version=5", "launcher_version=8");
            Start("[info]", "version=" + installed);
            Get<Button>("button_CheckForUpdates").PerformClick();

            Assert.Equal("Last version: 5", Get<Label>("label_LastVersion").Text);
            Assert.Equal(status, Get<Label>("label_Status").Text);
            Assert.True(Get<Button>("button_Update").Enabled);
            Assert.Equal(updateText, Get<Button>("button_Update").Text);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void UpdateUnzipsOverTheBotFolder(bool cleanInstall)
        {
            Serve("UpdateInfo.ini", "[info]", "version=5", "launcher_version=8", "link=https://updates.example/autoupdater/Update.zip");
            using (var zip = new ZipFile())
            {
                zip.AddEntry("Profile.txt", "new");
                zip.AddEntry("Archetypes/Aggro.txt", "aggro");
                zip.Save(Path.Combine(_served, "Update.zip"));
            }
            // These folders are expected gone after a clean install and kept otherwise.
            Directory.CreateDirectory(Path.Combine(_bot, "Archetypes", "SMK"));
            Directory.CreateDirectory(Path.Combine(_bot, "MulliganProfiles", "Files"));
            File.WriteAllText(Path.Combine(_bot, "Profile.txt"), "old");
            Start("[info]", "version=3", "clean_files=" + cleanInstall);
            Get<Button>("button_CheckForUpdates").PerformClick();
            Get<Button>("button_Update").PerformClick();

            Assert.Equal("new", File.ReadAllText(Path.Combine(_bot, "Profile.txt")));
            Assert.Equal("aggro", File.ReadAllText(Path.Combine(_bot, "Archetypes", "Aggro.txt")));
            Assert.Equal(!cleanInstall, Directory.Exists(Path.Combine(_bot, "Archetypes", "SMK")));
            Assert.Equal(!cleanInstall, Directory.Exists(Path.Combine(_bot, "MulliganProfiles", "Files")));
            // Info.ini should now hold the new version and the downloaded zip be removed.
            Assert.Equal("5", Info("version"));
            Assert.False(File.Exists(Path.Combine(_bot, "Update.zip")));
            Assert.Equal("Complete", Get<Label>("label_Status").Text);
            Assert.Equal("Current version: 5", Get<Label>("label_Version").Text);
        }

        [Fact]
        public void LauncherSelfUpdateDownloadsUpdaterAndCloses()
        {
            Serve("UpdateInfo.ini", "[info]", "version=5", "launcher_version=9", "launcher_link=https://updates.example/autoupdater/updater.exe");
            Serve("updater.exe", "updater");
            Start();
            var captions = AnswerMessageBoxes();
            Get<Button>("button_CheckForUpdates").PerformClick();

            // One Info dialog is expected, then the form records its exe name and closes itself.
            Assert.Equal(new[] { "Info" }, captions);
            Assert.Equal("updater\n", File.ReadAllText(Path.Combine(_bot, "updater.exe")));
            Assert.Equal(AppDomain.CurrentDomain.FriendlyName, Info("exe_name"));
            Assert.True(_form.IsDisposed);
        }

        [Fact]
        public void LauncherSelfUpdateWithoutLinkSaysSo()
        {
            Serve("UpdateInfo.ini", "[info]", "version=5", "launcher_version=9", "launcher_link=");
            Start();
            var captions = AnswerMessageBoxes();
            Get<Button>("button_CheckForUpdates").PerformClick();

            // An empty launcher_link adds an Error dialog and downloads nothing.
            Assert.Equal(new[] { "Info", "Error" }, captions);
            Assert.False(File.Exists(Path.Combine(_bot, "updater.exe")));
        }

        [Fact]
        public void UncheckingCleanInstallIsRemembered()
        {
            Start();
            Get<CheckBox>("checkBoxCleanInstall").Checked = false;

            // The setting is expected in Info.ini straight after the change.
            Assert.Equal("False", Info("clean_files"));
        }
    }
}
