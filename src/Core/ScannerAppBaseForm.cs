using System;
using System.Windows.Forms;
using LR.App;
using LR.Windows.Forms;
using LR.Windows.Forms.Widgets;
using Shell.NET.Core.Engines;

namespace Shell.NET.Core.Forms {
	/// <summary>
	/// Window of a scanning tool: a Main and an Options tab over the results list, a Search button
	/// that runs <see cref="Scan"/> and a Stop button that stops its engine, and the config loaded
	/// when the window opens and saved when it closes.
	/// </summary>
	public abstract class ScannerAppBaseForm : Form {

		protected AppConfig m_config;
		protected ScannerEngine m_engine;
		protected ResultsListBox m_listResults = new ResultsListBox();
		protected TabControl m_tabHeader = new TabControl();
		protected TabPage m_tabMain = new TabPage("Main");
		protected TabPage m_tabOptions = new TabPage("Options");
		protected Panel m_pnlMainFooter = new Panel();
		protected Panel m_pnlStartStop = new Panel();
		protected HoverButton m_btnSearch = new HoverButton();
		protected Button m_btnStop = new Button();
		protected Panel m_pnlOptionsFooter = new Panel();
		protected CultureSelector m_selnCulture = new CultureSelector();
		protected Label m_lblCurrentFile = new Label();

		public ScannerAppBaseForm(AppConfig config, CmdLineApp app) {
			m_config = config;
			// The layouts are in pixels: Mono's scaling from AutoScaleBaseSize would widen the window
			// and push the boxes anchored at the right out of it.
			AutoScaleMode = AutoScaleMode.None;
			m_listResults.Dock = DockStyle.Fill;
			m_tabHeader.Dock = DockStyle.Top;
			m_lblCurrentFile.Dock = DockStyle.Bottom;
			m_pnlMainFooter.Dock = DockStyle.Bottom;
			m_pnlStartStop.Dock = DockStyle.Right;
			m_pnlStartStop.Width = 208;
			m_pnlOptionsFooter.Dock = DockStyle.Bottom;
			m_pnlOptionsFooter.Height = 40;
			m_btnStop.Text = "Stop";
			m_btnStop.Visible = false;
			m_btnSearch.Click += new EventHandler(OnSearchClick);
			m_btnStop.Click += new EventHandler(OnStopClick);

			m_pnlStartStop.Controls.Add(m_btnSearch);
			m_pnlStartStop.Controls.Add(m_btnStop);
			m_pnlMainFooter.Controls.Add(m_pnlStartStop);
			m_tabMain.Controls.Add(m_pnlMainFooter);
			m_pnlOptionsFooter.Controls.Add(m_selnCulture);
			m_tabOptions.Controls.Add(m_pnlOptionsFooter);
			m_tabHeader.Controls.Add(m_tabMain);
			m_tabHeader.Controls.Add(m_tabOptions);
			// The last one added docks first: the label at the bottom, the tabs at the top, the list in between.
			Controls.Add(m_listResults);
			Controls.Add(m_tabHeader);
			Controls.Add(m_lblCurrentFile);
		}

		/// <summary>
		/// Selects the culture stored under "Culture".
		/// </summary>
		protected virtual void LoadConfig() {
			m_selnCulture.CultureName = m_config.Get("Culture");
		}

		/// <summary>
		/// Stores the selected culture and writes the config to its file.
		/// </summary>
		protected virtual void SaveConfig() {
			m_config.Set("Culture", m_selnCulture.CultureName);
			m_config.Save();
		}

		protected abstract void Scan();

		/// <summary>
		/// Joins the engine's file notices to <see cref="OnProcessingFile"/>.
		/// </summary>
		protected void SetupEngine() {
			m_engine.OnProcessingFile += new ScannerEngine.ProcessingFile(OnProcessingFile);
		}

		/// <summary>
		/// Shows the file and lets the window handle its pending events, so that Stop can be clicked.
		/// </summary>
		protected virtual void OnProcessingFile(string fname) {
			m_lblCurrentFile.Text = fname;
			Application.DoEvents();
		}

		protected override void OnLoad(EventArgs e) {
			LoadConfig();
			base.OnLoad(e);
		}

		protected override void OnClosed(EventArgs e) {
			SaveConfig();
			base.OnClosed(e);
		}

		private void OnSearchClick(object sender, EventArgs e) {
			m_btnSearch.Visible = false;
			m_btnStop.Visible = true;
			try {
				Scan();
			} catch (Exception ex) {
				MsgBox.Show(ex.Message);
			} finally {
				m_btnStop.Visible = false;
				m_btnSearch.Visible = true;
			}
		}

		private void OnStopClick(object sender, EventArgs e) {
			m_engine.Stop();
		}
	}
}
