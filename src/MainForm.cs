/*
 * Runs a self-updater window that works entirely in the current working directory. On construction
 * it deletes a leftover updater.exe, fetches the zip library if it is absent, reads the installed
 * version and the clean-install flag from Info.ini, and shows downloaded change notes. The check
 * button downloads UpdateInfo.ini, compares its version numbers, may download and start
 * updater.exe and close, and then enables the update button. The update handler reads its link
 * from that same UpdateInfo.ini, so it relies on a check having run first; it downloads the
 * archive, optionally clears two folders, extracts over the working directory and records the new
 * version in Info.ini.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Ionic.Zip;

namespace TalvaDor
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
            // The check handler saves updater.exe into this folder and starts it before closing
            // the form, so any copy found at startup is removed here.
            var updaterPath = Directory.GetCurrentDirectory() + "\\updater.exe";
            if (File.Exists(updaterPath))
                File.Delete(updaterPath);

            // The file is saved by relative name into the working directory; download failures are
            // swallowed so the form still opens, but the extraction in the update handler needs
            // this library.
            const string filename = "DotNetZip.dll";
            if (!File.Exists(Directory.GetCurrentDirectory() + "\\" + filename))
            {
                const string fullFilename = "https://updates.example/autoupdater/DotNetZip.dll";
                try
                {
                    using (var client = new WebClient())
                        client.DownloadFile(fullFilename, filename);
                }
                catch (Exception)
                {
                }
            }

            // A missing key yields "-1", so without Info.ini any published version of 0 or more
            // counts as newer; non-numeric text throws FormatException here.
            Version = int.Parse(_iniInfoFile.GetString("info", "version", "-1"));
            // If the stored value is False, this differs from the designer default of true, so
            // CheckedChanged fires and writes the same value back to Info.ini.
            checkBoxCleanInstall.Checked = bool.Parse(_iniInfoFile.GetString("info", "clean_files", "True"));

            using (var client = new WebClient())
            {
                try
                {
                    // Both downloads share one try, so if the second one fails, both boxes show
                    // the error even when the first succeeded.
                    richTextBoxUpdate.Text = client.DownloadString("https://updates.example/autoupdater/Updates.txt");
                    richTextBoxDecks.Text = client.DownloadString("https://updates.example/autoupdater/SupportedDecks.txt");
                }
                catch(Exception)
                {
                    richTextBoxUpdate.Text = "Error: Can't load info.";
                    richTextBoxDecks.Text = "Error: Can't load info.";
                }
            }
            
            label_Version.Text = "Current version: " + Version;
            label_Status.Text = "";
            // UpdateVersion stays -1 and the update button stays disabled until a check has loaded
            // UpdateInfo.ini.
            UpdateVersion = -1;
            progressBar_Downloading.Minimum = 0;
            // A maximum of 5 matches the five PerformStep calls in buttonUpdate_Click.
            progressBar_Downloading.Maximum = 5;
            progressBar_Downloading.Step = 1;
            button_Update.Enabled = false;

            toolTipCleanInstall.SetToolTip(checkBoxCleanInstall, "It will clear \"MulliganProfiles\\Files\" and \"Archetypes\\SMK\" folders");
        }
        
        public int LauncherUpdateVersion { get; private set; }
        public int Version { get; private set; }
        public int UpdateVersion { get; private set; }

        /// <summary>
        /// Field initializers run before the constructor body, so both readers exist by the time
        /// Info.ini is read; UpdateInfo.ini is read through this instance after each new download.
        /// </summary>
        readonly IniManager _iniUpdateInfoFile = new IniManager(Directory.GetCurrentDirectory() + @"\UpdateInfo.ini");
        readonly IniManager _iniInfoFile = new IniManager(Directory.GetCurrentDirectory() + @"\Info.ini");

        /// <summary>
        /// Only a higher launcher_version in UpdateInfo.ini triggers the launcher download prompt.
        /// </summary>
        public int LauncherVersion = 8;
        private void buttonCheckForUpdates_Click(object sender, EventArgs e)
        {
            // download the published update info file
            using (var client = new WebClient())
            {
                // This download has no try, so a network error propagates out of the click
                // handler.
                client.DownloadFile("https://updates.example/autoupdater/UpdateInfo.ini", "UpdateInfo.ini");
            }

            // read info about version
            UpdateVersion = int.Parse(_iniUpdateInfoFile.GetString("info", "version", "-1"));
            // A missing key gives -1, which never exceeds LauncherVersion, so no launcher prompt
            // appears.
            LauncherUpdateVersion = int.Parse(_iniUpdateInfoFile.GetString("info", "launcher_version", "-1"));
            
            label_LastVersion.Text = "Last version: " + UpdateVersion;

            // launcher update
            if (LauncherVersion < LauncherUpdateVersion)
                if (MessageBox.Show("Update for launcher available...\nDownload now?", "Info", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    var link = _iniUpdateInfoFile.GetString("info", "launcher_link", "");
                    if (link != "")
                    {
                        using (WebClient client = new WebClient())
                        {
                            const string fileName = "updater.exe";
                            client.DownloadFile(link, fileName);

                            // Records the running executable's file name in Info.ini before
                            // updater.exe is started.
                            _iniInfoFile.WriteString("info", "exe_name", AppDomain.CurrentDomain.FriendlyName);

                            var filepath = Directory.GetCurrentDirectory() + "\\" + fileName;
                            if (File.Exists(filepath))
                            {
                                var process = new System.Diagnostics.Process();
                                try
                                {
                                    Console.WriteLine("Starting process...");
                                    // Runs the executable directly without a window; a start
                                    // failure is only written to the console.
                                    process.StartInfo.UseShellExecute = false;
                                    process.StartInfo.FileName = filepath;
                                    process.StartInfo.CreateNoWindow = true;
                                    process.Start();
                                }
                                catch(Exception exception)
                                {
                                    Console.WriteLine(exception.Message);
                                }
                            }

                            // Runs once the download finishes, even when updater.exe was not found
                            // or failed to start.
                            Close();
                        }
                    }
                    else
                        MessageBox.Show("Can't find link", "Error");
                }

            // check
            button_Update.Enabled = true;
            // Example: Version 3 and UpdateVersion 5 show "outdated" and keep the "Update" text;
            // equal or higher versions switch the button to "Force update".
            if (Version < UpdateVersion)
            {
                label_Status.Text = "The current version is outdated";
                return;
            }

            label_Status.Text = "You are using the latest version";
            label_Status.ForeColor = System.Drawing.Color.Green;
            // change button text if version is latest
            button_Update.Text = "Force update";
            button_Update.ForeColor = System.Drawing.Color.Green;
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            // The link is empty when no check has run or the key is missing; the handler then
            // returns without any message.
            var link = _iniUpdateInfoFile.GetString("info", "link", "");
            if (link == "")
                return;

            const string zipName = "Update.zip";
            var zipFilename = Directory.GetCurrentDirectory() + "\\" + zipName;
            
            // download
            label_Status.Text = "Downloading update...";
            // Resetting to 0 lets a repeated update restart the bar; each PerformStep adds 1 of 5.
            progressBar_Downloading.Value = 0;
            progressBar_Downloading.PerformStep();
            using(var client = new WebClient())
                client.DownloadFile(link, zipName);

            // clean files
            if(checkBoxCleanInstall.Checked)
            {
                label_Status.Text = "Cleaning folders...";

                // Both folders are deleted before extraction, so the archive repopulates them.
                var pathToArchetype = Directory.GetCurrentDirectory() + "\\Archetypes\\SMK\\";
                if (Directory.Exists(pathToArchetype))
                    Directory.Delete(pathToArchetype, true);

                string pathToProfiles = Directory.GetCurrentDirectory() + "\\MulliganProfiles\\Files\\";
                if (Directory.Exists(pathToProfiles))
                    Directory.Delete(pathToProfiles, true);
            }

            // unzip
            progressBar_Downloading.PerformStep();
            label_Status.Text = "Unzipping update";
            using (ZipFile zip = ZipFile.Read(zipFilename))
            {
                // Each entry name is resolved against the working directory. An entry such as
                // "../x.dll" resolves outside it and throws before ExtractAll writes any file.
                foreach (var entry in zip)
                    if (!Path.GetFullPath(entry.FileName.Replace('\\', '/')).StartsWith(Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar))
                        throw new InvalidDataException("Bad path: " + entry.FileName);
                // Existing files are replaced without prompting.
                zip.ExtractAll(Directory.GetCurrentDirectory(), ExtractExistingFileAction.OverwriteSilently);
            }

            // save new ver
            label_Status.Text = "Saving info about update";
            progressBar_Downloading.PerformStep();
            // This is written only after extraction succeeds, so a failed extraction leaves the
            // old version recorded.
            _iniInfoFile.WriteString("info", "version", UpdateVersion.ToString());

            // delete zip file
            label_Status.Text = "Deleting temp files";
            progressBar_Downloading.PerformStep();
            // The archive is kept if any earlier step threw.
            if (File.Exists(zipFilename))
                File.Delete(zipFilename);

            // finish progress
            progressBar_Downloading.PerformStep();
            label_Status.Text = "Complete";

            // update version
            Version = UpdateVersion;
            label_Version.Text = "Current version: " + Version;
        }

        private void pictureBoxDonate_Click(object sender, EventArgs e)
        {
            // Opens the donation page with the system's default handler.
            System.Diagnostics.Process.Start("https://www.paypal.com/paypalme/exampledonations");
        }

        private void checkBoxCleanInstall_CheckedChanged(object sender, EventArgs e)
        {
            // Saves on every toggle as "True" or "False", the form that bool.Parse reads back in
            // the constructor.
            _iniInfoFile.WriteString("info", "clean_files", checkBoxCleanInstall.Checked.ToString());
        }
    }
}
