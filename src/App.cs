using System;
using System.Windows.Forms;
using LR.App;
using LR.Windows.Forms;

namespace Shell.NET.TextReplaceW {

	public class App : CmdLineApp {

		[STAThread]
		static void Main(string[] args) {
			CmdLineApp app = new App();
			// Message boxes take the app name as their title before anything is shown.
			MsgBox.MSGBOX_TITLE = app.APP_NAME;
			app.Enter(args);
		}

		/// <summary>
		/// Made this protected, so no-one
		/// instantiates this class...
		/// </summary>
		protected App() : base(false) {
		}

		/// <summary>
		/// Runs the form on this thread until it closes; always returns 0.
		/// </summary>
		protected override int Main() {
			Application.Run(new AppForm(m_config, this));
			return 0;
		}

	}

}
