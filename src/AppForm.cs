/*
 * A search-and-replace window that persists its options in the shared config and runs one
 * text-replace pass per scan. LoadConfig fills the controls from named config keys and SaveConfig
 * writes the same keys back. Scan copies the control values into a new TextReplaceEngine, stores
 * it in the base class's m_engine, subscribes to its match event and runs it. Results go to
 * m_listResults: matched lines are grouped under file headers when "Show replaced lines" is
 * checked, and only processed file names are listed otherwise.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Shell.NET.Core.Engines;
using LR.Windows.Forms;
using Shell.NET.Core.Forms;
using LR.Windows.Forms.Widgets;

namespace Shell.NET.TextReplaceW {
	public class AppForm : Shell.NET.Core.Forms.ScannerAppBaseForm {

		private FilePatternTextBox m_exclFiles;
		private DirectoryTextBox m_baseDirectory;
		private FilePatternTextBox m_inclFiles;
		private RegexTextBox m_textPattern;
		private RegexTextBox m_textReplace;
		private CheckBox m_optBackup;
		private CheckBox m_optIgnoreCase;
		private CheckBox m_optRegex;
		private Label m_lblExcludePatterns;
		private Label m_lblBaseDirectory;
		private Label m_lblIncludePatterns;
		private Label m_lblSearchText;
		private Label m_lblReplText;
		private CheckBox m_optMultiline;
		private TextEncodingComboBox cboTextEncoding;
		private Label lblTextEncoding;
		private CheckBox m_optNotifyReplace;

		public AppForm()
			: this(null, null) {
		}

		public AppForm(LR.App.AppConfig config, LR.App.CmdLineApp app)
			: base(config, app) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// InitializeComponent sets Name to "AppForm", so this assignment must follow it for
			// the qualified name to stick.
			this.Name = "Shell.NET.TextReplaceW.AppForm";
		}

		protected override void LoadConfig() {
			base.LoadConfig();

			// The second arguments match the checked states InitializeComponent gives these boxes:
			// backup, ignore case and notify on; regex and multiline off.
			m_optBackup.Checked = m_config.Get("Backup", true);
			m_optRegex.Checked = m_config.Get("Regex", false);
			m_optIgnoreCase.Checked = m_config.Get("IgnoreCase", true);
			m_optNotifyReplace.Checked = m_config.Get("NotifyReplace", true);
			m_optMultiline.Checked = m_config.Get("Multiline", false);

			m_textPattern.Text = m_config.Get("Pattern");
			m_textReplace.Text = m_config.Get("Replace");
			m_baseDirectory.Text = m_config.Get("BaseDirectory");
			m_inclFiles.Text = m_config.Get("IncludedFiles");
			m_exclFiles.Text = m_config.Get("ExcludedFiles");
		}

		/// <summary>
		/// Keys must match those read in LoadConfig, and base.SaveConfig runs only after the form's
		/// values are set.
		/// </summary>
		protected override void SaveConfig() {
			m_config.Set("Backup", m_optBackup.Checked);
			m_config.Set("Regex", m_optRegex.Checked);
			m_config.Set("IgnoreCase", m_optIgnoreCase.Checked);
			m_config.Set("NotifyReplace", m_optNotifyReplace.Checked);
			m_config.Set("Multiline", m_optMultiline.Checked);

			m_config.Set("Pattern", m_textPattern.Text);
			m_config.Set("Replace", m_textReplace.Text);
			m_config.Set("BaseDirectory", m_baseDirectory.Text);
			m_config.Set("IncludedFiles", m_inclFiles.Text);
			m_config.Set("ExcludedFiles", m_exclFiles.Text);

			base.SaveConfig();
		}

		protected override void Scan() {
			TextReplaceEngine engine = new TextReplaceEngine();
			m_engine = engine;

			engine.OptBackup = m_optBackup.Checked;
			engine.OptRegex = m_optRegex.Checked;
			engine.OptIgnoreCase = m_optIgnoreCase.Checked;
			engine.OptNotifyReplace = m_optNotifyReplace.Checked;
			engine.OptMultiline = m_optMultiline.Checked;
			// SelectedItem must hold an Encoding, or this cast throws InvalidCastException.
			engine.OptEncoding = (System.Text.Encoding)cboTextEncoding.SelectedItem;

			SetupEngine();
			engine.OnPatternFound += new TextReplaceEngine.PatternFound(OnPatternFound);
			m_listResults.BaseDirectory = m_baseDirectory.Text;
			// Clearing here keeps lines from an earlier run out of this run's results.
			m_listResults.Clear();
			engine.Pattern = m_textPattern.Text;
			engine.Replace = m_textReplace.Text;
			engine.BaseDirectory = m_baseDirectory.Text;
			// The whole text box goes in as one entry rather than being split here.
			engine.Includes.Add(m_inclFiles.Text);
			engine.Excludes.Add(m_exclFiles.Text);
			engine.DoTextReplace();
		}

		protected override void OnProcessingFile(string fname) {
			base.OnProcessingFile(fname);

			// With line notification on, OnPatternFound fills the list instead, so file names are
			// listed only when it is off.
			if (!m_optNotifyReplace.Checked) {
				m_listResults.AddLine(fname, "{0}", fname);
			}
		}

		protected virtual void OnPatternFound(
			string fname,
			long lineno,
			string line
		) {
			if (!fname.Equals(m_listResults.LastFilename)) {
				m_listResults.AddLineFilename(fname);
			}
			m_listResults.AddLine(fname, "   {0,-5}: {1}", lineno, line);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AppForm));
			this.m_exclFiles = new LR.Windows.Forms.FilePatternTextBox();
			this.m_lblExcludePatterns = new System.Windows.Forms.Label();
			this.m_baseDirectory = new LR.Windows.Forms.DirectoryTextBox();
			this.m_inclFiles = new LR.Windows.Forms.FilePatternTextBox();
			this.m_textPattern = new LR.Windows.Forms.RegexTextBox();
			this.m_lblBaseDirectory = new System.Windows.Forms.Label();
			this.m_lblIncludePatterns = new System.Windows.Forms.Label();
			this.m_lblSearchText = new System.Windows.Forms.Label();
			this.m_textReplace = new LR.Windows.Forms.RegexTextBox();
			this.m_lblReplText = new System.Windows.Forms.Label();
			this.m_optBackup = new System.Windows.Forms.CheckBox();
			this.m_optIgnoreCase = new System.Windows.Forms.CheckBox();
			this.m_optRegex = new System.Windows.Forms.CheckBox();
			this.m_optNotifyReplace = new System.Windows.Forms.CheckBox();
			this.m_optMultiline = new System.Windows.Forms.CheckBox();
			this.cboTextEncoding = new LR.Windows.Forms.Widgets.TextEncodingComboBox();
			this.lblTextEncoding = new System.Windows.Forms.Label();
			this.m_tabHeader.SuspendLayout();
			this.m_tabMain.SuspendLayout();
			this.m_tabOptions.SuspendLayout();
			this.m_pnlOptionsFooter.SuspendLayout();
			this.m_pnlMainFooter.SuspendLayout();
			this.m_pnlStartStop.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_listResults
			// 
			this.m_listResults.Name = "m_listResults";
			this.m_listResults.Size = new System.Drawing.Size(648, 160);
			this.m_listResults.TabIndex = 9;
			// 
			// m_tabHeader
			// 
			this.m_tabHeader.Name = "m_tabHeader";
			this.m_tabHeader.Size = new System.Drawing.Size(648, 258);
			// 
			// m_tabMain
			// 
			this.m_tabMain.Controls.Add(this.m_textReplace);
			this.m_tabMain.Controls.Add(this.m_lblReplText);
			this.m_tabMain.Controls.Add(this.m_exclFiles);
			this.m_tabMain.Controls.Add(this.m_lblExcludePatterns);
			this.m_tabMain.Controls.Add(this.m_baseDirectory);
			this.m_tabMain.Controls.Add(this.m_inclFiles);
			this.m_tabMain.Controls.Add(this.m_textPattern);
			this.m_tabMain.Controls.Add(this.m_lblBaseDirectory);
			this.m_tabMain.Controls.Add(this.m_lblIncludePatterns);
			this.m_tabMain.Controls.Add(this.m_lblSearchText);
			this.m_tabMain.Name = "m_tabMain";
			this.m_tabMain.Size = new System.Drawing.Size(640, 226);
			this.m_tabMain.TabIndex = 6;
			this.m_tabMain.Text = "Main";
			this.m_tabMain.Controls.SetChildIndex(this.m_pnlMainFooter, 0);
			this.m_tabMain.Controls.SetChildIndex(this.m_lblSearchText, 0);
			this.m_tabMain.Controls.SetChildIndex(this.m_lblIncludePatterns, 0);
			this.m_tabMain.Controls.SetChildIndex(this.m_lblBaseDirectory, 0);
			this.m_tabMain.Controls.SetChildIndex(this.m_textPattern, 0);
			this.m_tabMain.Controls.SetChildIndex(this.m_inclFiles, 0);
			this.m_tabMain.Controls.SetChildIndex(this.m_baseDirectory, 0);
			this.m_tabMain.Controls.SetChildIndex(this.m_lblExcludePatterns, 0);
			this.m_tabMain.Controls.SetChildIndex(this.m_exclFiles, 0);
			this.m_tabMain.Controls.SetChildIndex(this.m_lblReplText, 0);
			this.m_tabMain.Controls.SetChildIndex(this.m_textReplace, 0);
			// 
			// m_tabOptions
			// 
			this.m_tabOptions.Controls.Add(this.cboTextEncoding);
			this.m_tabOptions.Controls.Add(this.lblTextEncoding);
			this.m_tabOptions.Controls.Add(this.m_optMultiline);
			this.m_tabOptions.Controls.Add(this.m_optNotifyReplace);
			this.m_tabOptions.Controls.Add(this.m_optIgnoreCase);
			this.m_tabOptions.Controls.Add(this.m_optRegex);
			this.m_tabOptions.Controls.Add(this.m_optBackup);
			this.m_tabOptions.Name = "m_tabOptions";
			this.m_tabOptions.Controls.SetChildIndex(this.m_pnlOptionsFooter, 0);
			this.m_tabOptions.Controls.SetChildIndex(this.m_optBackup, 0);
			this.m_tabOptions.Controls.SetChildIndex(this.m_optRegex, 0);
			this.m_tabOptions.Controls.SetChildIndex(this.m_optIgnoreCase, 0);
			this.m_tabOptions.Controls.SetChildIndex(this.m_optNotifyReplace, 0);
			this.m_tabOptions.Controls.SetChildIndex(this.m_optMultiline, 0);
			this.m_tabOptions.Controls.SetChildIndex(this.lblTextEncoding, 0);
			this.m_tabOptions.Controls.SetChildIndex(this.cboTextEncoding, 0);
			// 
			// m_lblCurrentFile
			// 
			this.m_lblCurrentFile.Name = "m_lblCurrentFile";
			this.m_lblCurrentFile.Size = new System.Drawing.Size(619, 28);
			this.m_lblCurrentFile.TabIndex = 17;
			// 
			// m_pnlOptionsFooter
			// 
			this.m_pnlOptionsFooter.Name = "m_pnlOptionsFooter";
			this.m_pnlOptionsFooter.TabIndex = 2;
			// 
			// m_pnlMainFooter
			// 
			this.m_pnlMainFooter.Name = "m_pnlMainFooter";
			this.m_pnlMainFooter.Size = new System.Drawing.Size(640, 56);
			this.m_pnlMainFooter.TabIndex = 8;
			// 
			// m_pnlStartStop
			// 
			this.m_pnlStartStop.Location = new System.Drawing.Point(432, 0);
			this.m_pnlStartStop.Name = "m_pnlStartStop";
			this.m_pnlStartStop.TabIndex = 9;
			// 
			// m_btnStop
			// 
			this.m_btnStop.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_btnStop.Location = new System.Drawing.Point(8, 8);
			this.m_btnStop.Name = "m_btnStop";
			this.m_btnStop.Size = new System.Drawing.Size(184, 40);
			this.m_btnStop.TabIndex = 11;
			// 
			// m_btnSearch
			// 
			this.m_btnSearch.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_btnSearch.HoverBackColor = System.Drawing.Color.SlateBlue;
			this.m_btnSearch.HoverBorderColor = System.Drawing.Color.SlateBlue;
			this.m_btnSearch.HoverForeColor = System.Drawing.Color.White;
			this.m_btnSearch.Icon = ((System.Drawing.Icon)(resources.GetObject("m_btnSearch.Icon")));
			this.m_btnSearch.Image = null;
			this.m_btnSearch.Location = new System.Drawing.Point(8, 8);
			this.m_btnSearch.Name = "m_btnSearch";
			this.m_btnSearch.NormalBackColor = System.Drawing.Color.Transparent;
			this.m_btnSearch.NormalBorderColor = System.Drawing.Color.DarkBlue;
			this.m_btnSearch.NormalForeColor = System.Drawing.Color.DarkBlue;
			this.m_btnSearch.Size = new System.Drawing.Size(184, 40);
			this.m_btnSearch.TabIndex = 10;
			this.m_btnSearch.Text = "Search";
			// 
			// m_selnCulture
			// 
			this.m_selnCulture.AutoSet = true;
			this.m_selnCulture.BackColor = System.Drawing.Color.Transparent;
			this.m_selnCulture.Dock = System.Windows.Forms.DockStyle.Right;
			this.m_selnCulture.Location = new System.Drawing.Point(630, 0);
			this.m_selnCulture.Name = "m_selnCulture";
			this.m_selnCulture.Size = new System.Drawing.Size(120, 40);
			this.m_selnCulture.TabIndex = 2;
			// 
			// m_exclFiles
			// 
			this.m_exclFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_exclFiles.BackColor = System.Drawing.SystemColors.Window;
			this.m_exclFiles.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_exclFiles.Location = new System.Drawing.Point(128, 104);
			this.m_exclFiles.Name = "m_exclFiles";
			this.m_exclFiles.SaveFileMode = false;
			this.m_exclFiles.Size = new System.Drawing.Size(504, 21);
			this.m_exclFiles.TabIndex = 18;
			this.m_exclFiles.Tooltip = "LR.Windows.Forms.FilePatternTextBox.Tooltip";
			// 
			// m_lblExcludePatterns
			// 
			this.m_lblExcludePatterns.BackColor = System.Drawing.Color.Transparent;
			this.m_lblExcludePatterns.Location = new System.Drawing.Point(8, 104);
			this.m_lblExcludePatterns.Name = "m_lblExcludePatterns";
			this.m_lblExcludePatterns.Size = new System.Drawing.Size(120, 22);
			this.m_lblExcludePatterns.TabIndex = 23;
			this.m_lblExcludePatterns.Text = "Excluded files:";
			this.m_lblExcludePatterns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_lblExcludePatterns.UseMnemonic = false;
			// 
			// m_baseDirectory
			// 
			this.m_baseDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_baseDirectory.BackColor = System.Drawing.SystemColors.Window;
			this.m_baseDirectory.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_baseDirectory.Location = new System.Drawing.Point(128, 136);
			this.m_baseDirectory.Name = "m_baseDirectory";
			this.m_baseDirectory.SaveFileMode = false;
			this.m_baseDirectory.Size = new System.Drawing.Size(504, 21);
			this.m_baseDirectory.TabIndex = 19;
			this.m_baseDirectory.Tooltip = "LR.Windows.Forms.DirectoryTextBox.Tooltip";
			// 
			// m_inclFiles
			// 
			this.m_inclFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_inclFiles.BackColor = System.Drawing.SystemColors.Window;
			this.m_inclFiles.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_inclFiles.Location = new System.Drawing.Point(128, 72);
			this.m_inclFiles.Name = "m_inclFiles";
			this.m_inclFiles.SaveFileMode = false;
			this.m_inclFiles.Size = new System.Drawing.Size(504, 21);
			this.m_inclFiles.TabIndex = 17;
			this.m_inclFiles.Tooltip = "LR.Windows.Forms.FilePatternTextBox.Tooltip";
			// 
			// m_textPattern
			// 
			this.m_textPattern.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textPattern.Location = new System.Drawing.Point(128, 8);
			this.m_textPattern.MaxLength = 100;
			this.m_textPattern.Name = "m_textPattern";
			this.m_textPattern.Size = new System.Drawing.Size(504, 20);
			this.m_textPattern.TabIndex = 16;
			this.m_textPattern.Text = "";
			this.m_textPattern.ToolTip = "0_msgEnterSearchPattern";
			this.m_textPattern.WordWrap = false;
			// 
			// m_lblBaseDirectory
			// 
			this.m_lblBaseDirectory.BackColor = System.Drawing.Color.Transparent;
			this.m_lblBaseDirectory.Location = new System.Drawing.Point(8, 136);
			this.m_lblBaseDirectory.Name = "m_lblBaseDirectory";
			this.m_lblBaseDirectory.Size = new System.Drawing.Size(120, 22);
			this.m_lblBaseDirectory.TabIndex = 22;
			this.m_lblBaseDirectory.Text = "Base directory:";
			this.m_lblBaseDirectory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_lblBaseDirectory.UseMnemonic = false;
			// 
			// m_lblIncludePatterns
			// 
			this.m_lblIncludePatterns.BackColor = System.Drawing.Color.Transparent;
			this.m_lblIncludePatterns.Location = new System.Drawing.Point(8, 72);
			this.m_lblIncludePatterns.Name = "m_lblIncludePatterns";
			this.m_lblIncludePatterns.Size = new System.Drawing.Size(120, 22);
			this.m_lblIncludePatterns.TabIndex = 21;
			this.m_lblIncludePatterns.Text = "Included files:";
			this.m_lblIncludePatterns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_lblIncludePatterns.UseMnemonic = false;
			// 
			// m_lblSearchText
			// 
			this.m_lblSearchText.BackColor = System.Drawing.Color.Transparent;
			this.m_lblSearchText.Location = new System.Drawing.Point(8, 8);
			this.m_lblSearchText.Name = "m_lblSearchText";
			this.m_lblSearchText.Size = new System.Drawing.Size(120, 20);
			this.m_lblSearchText.TabIndex = 20;
			this.m_lblSearchText.Text = "Search pattern:";
			this.m_lblSearchText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_lblSearchText.UseMnemonic = false;
			// 
			// m_textReplace
			// 
			this.m_textReplace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textReplace.Location = new System.Drawing.Point(128, 32);
			this.m_textReplace.MaxLength = 100;
			this.m_textReplace.Name = "m_textReplace";
			this.m_textReplace.Size = new System.Drawing.Size(504, 20);
			this.m_textReplace.TabIndex = 24;
			this.m_textReplace.Text = "";
			this.m_textReplace.ToolTip = "0_msgEnterReplPattern";
			this.m_textReplace.WordWrap = false;
			// 
			// m_lblReplText
			// 
			this.m_lblReplText.BackColor = System.Drawing.Color.Transparent;
			this.m_lblReplText.Location = new System.Drawing.Point(8, 32);
			this.m_lblReplText.Name = "m_lblReplText";
			this.m_lblReplText.Size = new System.Drawing.Size(120, 20);
			this.m_lblReplText.TabIndex = 25;
			this.m_lblReplText.Text = "Replace with:";
			this.m_lblReplText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_lblReplText.UseMnemonic = false;
			// 
			// m_optBackup
			// 
			this.m_optBackup.Checked = true;
			this.m_optBackup.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_optBackup.Location = new System.Drawing.Point(360, 8);
			this.m_optBackup.Name = "m_optBackup";
			this.m_optBackup.Size = new System.Drawing.Size(256, 32);
			this.m_optBackup.TabIndex = 27;
			this.m_optBackup.Text = "Create backup files";
			// 
			// m_optIgnoreCase
			// 
			this.m_optIgnoreCase.Checked = true;
			this.m_optIgnoreCase.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_optIgnoreCase.Location = new System.Drawing.Point(8, 40);
			this.m_optIgnoreCase.Name = "m_optIgnoreCase";
			this.m_optIgnoreCase.Size = new System.Drawing.Size(272, 32);
			this.m_optIgnoreCase.TabIndex = 29;
			this.m_optIgnoreCase.Text = "Ignore case";
			// 
			// m_optRegex
			// 
			this.m_optRegex.Location = new System.Drawing.Point(8, 8);
			this.m_optRegex.Name = "m_optRegex";
			this.m_optRegex.Size = new System.Drawing.Size(272, 32);
			this.m_optRegex.TabIndex = 28;
			this.m_optRegex.Text = "Regular expression mode";
			// 
			// m_optNotifyReplace
			// 
			this.m_optNotifyReplace.Checked = true;
			this.m_optNotifyReplace.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_optNotifyReplace.Location = new System.Drawing.Point(8, 72);
			this.m_optNotifyReplace.Name = "m_optNotifyReplace";
			this.m_optNotifyReplace.Size = new System.Drawing.Size(272, 32);
			this.m_optNotifyReplace.TabIndex = 30;
			this.m_optNotifyReplace.Text = "Show replaced lines";
			// 
			// m_optMultiline
			// 
			this.m_optMultiline.Location = new System.Drawing.Point(8, 104);
			this.m_optMultiline.Name = "m_optMultiline";
			this.m_optMultiline.Size = new System.Drawing.Size(424, 32);
			this.m_optMultiline.TabIndex = 31;
			this.m_optMultiline.Text = "Search and replace across lines";
			// 
			// cboTextEncoding
			// 
			this.cboTextEncoding.BackColor = System.Drawing.SystemColors.Window;
			this.cboTextEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTextEncoding.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboTextEncoding.Location = new System.Drawing.Point(104, 152);
			this.cboTextEncoding.Name = "cboTextEncoding";
			this.cboTextEncoding.Size = new System.Drawing.Size(144, 21);
			this.cboTextEncoding.Sorted = true;
			this.cboTextEncoding.TabIndex = 33;
			// 
			// lblTextEncoding
			// 
			this.lblTextEncoding.BackColor = System.Drawing.Color.Transparent;
			this.lblTextEncoding.Location = new System.Drawing.Point(16, 152);
			this.lblTextEncoding.Name = "lblTextEncoding";
			this.lblTextEncoding.Size = new System.Drawing.Size(80, 24);
			this.lblTextEncoding.TabIndex = 32;
			this.lblTextEncoding.Text = "Encoding:";
			this.lblTextEncoding.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AppForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(648, 446);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "AppForm";
			this.Text = "Shell.NET - TextReplace";
			this.m_tabHeader.ResumeLayout(false);
			this.m_tabMain.ResumeLayout(false);
			this.m_tabOptions.ResumeLayout(false);
			this.m_pnlOptionsFooter.ResumeLayout(false);
			this.m_pnlMainFooter.ResumeLayout(false);
			this.m_pnlStartStop.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

	}
}
