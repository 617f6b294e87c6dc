namespace TalvaDor
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.button_CheckForUpdates = new System.Windows.Forms.Button();
            this.button_Update = new System.Windows.Forms.Button();
            this.label_Text = new System.Windows.Forms.Label();
            this.progressBar_Downloading = new System.Windows.Forms.ProgressBar();
            this.label_Version = new System.Windows.Forms.Label();
            this.label_LastVersion = new System.Windows.Forms.Label();
            this.label_Status = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.Updates = new System.Windows.Forms.TabPage();
            this.richTextBoxUpdate = new System.Windows.Forms.RichTextBox();
            this.SupportedDecks = new System.Windows.Forms.TabPage();
            this.richTextBoxDecks = new System.Windows.Forms.RichTextBox();
            this.pictureBox_Donate = new System.Windows.Forms.PictureBox();
            this.checkBoxCleanInstall = new System.Windows.Forms.CheckBox();
            this.toolTipCleanInstall = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl.SuspendLayout();
            this.Updates.SuspendLayout();
            this.SupportedDecks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Donate)).BeginInit();
            this.SuspendLayout();
            // 
            // button_CheckForUpdates
            // 
            this.button_CheckForUpdates.Location = new System.Drawing.Point(10, 261);
            this.button_CheckForUpdates.Margin = new System.Windows.Forms.Padding(2);
            this.button_CheckForUpdates.Name = "button_CheckForUpdates";
            this.button_CheckForUpdates.Size = new System.Drawing.Size(112, 26);
            this.button_CheckForUpdates.TabIndex = 0;
            this.button_CheckForUpdates.Text = "Check for updates";
            this.button_CheckForUpdates.UseVisualStyleBackColor = true;
            this.button_CheckForUpdates.Click += new System.EventHandler(this.buttonCheckForUpdates_Click);
            // 
            // button_Update
            // 
            this.button_Update.Location = new System.Drawing.Point(128, 261);
            this.button_Update.Margin = new System.Windows.Forms.Padding(2);
            this.button_Update.Name = "button_Update";
            this.button_Update.Size = new System.Drawing.Size(118, 26);
            this.button_Update.TabIndex = 1;
            this.button_Update.Text = "Update";
            this.button_Update.UseVisualStyleBackColor = true;
            this.button_Update.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // label_Text
            // 
            this.label_Text.AutoSize = true;
            this.label_Text.Location = new System.Drawing.Point(9, 7);
            this.label_Text.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Text.Name = "label_Text";
            this.label_Text.Size = new System.Drawing.Size(126, 13);
            this.label_Text.TabIndex = 2;
            this.label_Text.Text = "Soviet Universal Mulligan";
            // 
            // progressBar_Downloading
            // 
            this.progressBar_Downloading.Location = new System.Drawing.Point(11, 238);
            this.progressBar_Downloading.Margin = new System.Windows.Forms.Padding(2);
            this.progressBar_Downloading.Name = "progressBar_Downloading";
            this.progressBar_Downloading.Size = new System.Drawing.Size(235, 19);
            this.progressBar_Downloading.TabIndex = 3;
            // 
            // label_Version
            // 
            this.label_Version.AutoSize = true;
            this.label_Version.Location = new System.Drawing.Point(9, 21);
            this.label_Version.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Version.Name = "label_Version";
            this.label_Version.Size = new System.Drawing.Size(88, 13);
            this.label_Version.TabIndex = 4;
            this.label_Version.Text = "Current vesion: X";
            // 
            // label_LastVersion
            // 
            this.label_LastVersion.AutoSize = true;
            this.label_LastVersion.Location = new System.Drawing.Point(9, 35);
            this.label_LastVersion.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_LastVersion.Name = "label_LastVersion";
            this.label_LastVersion.Size = new System.Drawing.Size(114, 13);
            this.label_LastVersion.TabIndex = 5;
            this.label_LastVersion.Text = "Last version: unknown";
            // 
            // label_Status
            // 
            this.label_Status.AutoSize = true;
            this.label_Status.Location = new System.Drawing.Point(12, 223);
            this.label_Status.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Status.Name = "label_Status";
            this.label_Status.Size = new System.Drawing.Size(37, 13);
            this.label_Status.TabIndex = 6;
            this.label_Status.Text = "Status";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.Updates);
            this.tabControl.Controls.Add(this.SupportedDecks);
            this.tabControl.Location = new System.Drawing.Point(11, 51);
            this.tabControl.Margin = new System.Windows.Forms.Padding(2);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(232, 147);
            this.tabControl.TabIndex = 7;
            // 
            // Updates
            // 
            this.Updates.Controls.Add(this.richTextBoxUpdate);
            this.Updates.Location = new System.Drawing.Point(4, 22);
            this.Updates.Margin = new System.Windows.Forms.Padding(2);
            this.Updates.Name = "Updates";
            this.Updates.Padding = new System.Windows.Forms.Padding(2);
            this.Updates.Size = new System.Drawing.Size(224, 121);
            this.Updates.TabIndex = 0;
            this.Updates.Text = "Updates";
            this.Updates.UseVisualStyleBackColor = true;
            // 
            // richTextBoxUpdate
            // 
            this.richTextBoxUpdate.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxUpdate.Margin = new System.Windows.Forms.Padding(2);
            this.richTextBoxUpdate.Name = "richTextBoxUpdate";
            this.richTextBoxUpdate.ReadOnly = true;
            this.richTextBoxUpdate.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBoxUpdate.Size = new System.Drawing.Size(228, 124);
            this.richTextBoxUpdate.TabIndex = 0;
            this.richTextBoxUpdate.Text = "";
            // 
            // SupportedDecks
            // 
            this.SupportedDecks.Controls.Add(this.richTextBoxDecks);
            this.SupportedDecks.Location = new System.Drawing.Point(4, 22);
            this.SupportedDecks.Margin = new System.Windows.Forms.Padding(2);
            this.SupportedDecks.Name = "SupportedDecks";
            this.SupportedDecks.Padding = new System.Windows.Forms.Padding(2);
            this.SupportedDecks.Size = new System.Drawing.Size(224, 121);
            this.SupportedDecks.TabIndex = 1;
            this.SupportedDecks.Text = "SupportedDecks";
            this.SupportedDecks.UseVisualStyleBackColor = true;
            // 
            // richTextBoxDecks
            // 
            this.richTextBoxDecks.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxDecks.Margin = new System.Windows.Forms.Padding(2);
            this.richTextBoxDecks.Name = "richTextBoxDecks";
            this.richTextBoxDecks.ReadOnly = true;
            this.richTextBoxDecks.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBoxDecks.Size = new System.Drawing.Size(228, 124);
            this.richTextBoxDecks.TabIndex = 1;
            this.richTextBoxDecks.Text = "";
            // 
            // pictureBox_Donate
            // 
            this.pictureBox_Donate.Image = global::TalvaDor.Properties.Resources.Donate2;
            this.pictureBox_Donate.InitialImage = global::TalvaDor.Properties.Resources.Donate;
            this.pictureBox_Donate.Location = new System.Drawing.Point(154, 7);
            this.pictureBox_Donate.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox_Donate.Name = "pictureBox_Donate";
            this.pictureBox_Donate.Size = new System.Drawing.Size(89, 28);
            this.pictureBox_Donate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Donate.TabIndex = 9;
            this.pictureBox_Donate.TabStop = false;
            this.pictureBox_Donate.Click += new System.EventHandler(this.pictureBoxDonate_Click);
            // 
            // checkBoxCleanInstall
            // 
            this.checkBoxCleanInstall.AutoSize = true;
            this.checkBoxCleanInstall.Checked = true;
            this.checkBoxCleanInstall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCleanInstall.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.checkBoxCleanInstall.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.checkBoxCleanInstall.Location = new System.Drawing.Point(11, 203);
            this.checkBoxCleanInstall.Name = "checkBoxCleanInstall";
            this.checkBoxCleanInstall.Size = new System.Drawing.Size(239, 17);
            this.checkBoxCleanInstall.TabIndex = 10;
            this.checkBoxCleanInstall.Text = "Clean install (remove SMK mods and old files)";
            this.checkBoxCleanInstall.UseVisualStyleBackColor = true;
            this.checkBoxCleanInstall.CheckedChanged += new System.EventHandler(this.checkBoxCleanInstall_CheckedChanged);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(253, 296);
            this.Controls.Add(this.checkBoxCleanInstall);
            this.Controls.Add(this.pictureBox_Donate);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.label_Status);
            this.Controls.Add(this.label_LastVersion);
            this.Controls.Add(this.label_Version);
            this.Controls.Add(this.progressBar_Downloading);
            this.Controls.Add(this.label_Text);
            this.Controls.Add(this.button_Update);
            this.Controls.Add(this.button_CheckForUpdates);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "MainForm";
            this.Text = "TalvaDor";
            this.tabControl.ResumeLayout(false);
            this.Updates.ResumeLayout(false);
            this.SupportedDecks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Donate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.Button button_CheckForUpdates;
        private System.Windows.Forms.Button button_Update;
        private System.Windows.Forms.Label label_Text;
        private System.Windows.Forms.ProgressBar progressBar_Downloading;
        private System.Windows.Forms.Label label_Version;
        private System.Windows.Forms.Label label_LastVersion;
        private System.Windows.Forms.Label label_Status;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage Updates;
        private System.Windows.Forms.TabPage SupportedDecks;
        private System.Windows.Forms.RichTextBox richTextBoxUpdate;
        private System.Windows.Forms.RichTextBox richTextBoxDecks;
        private System.Windows.Forms.PictureBox pictureBox_Donate;
        private System.Windows.Forms.CheckBox checkBoxCleanInstall;
        private System.Windows.Forms.ToolTip toolTipCleanInstall;
    }
}
