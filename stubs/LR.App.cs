// Stand-in for the application part of the maker's general library, which can't be had:
// only the members that this program calls, written from its callers.
using System;
using System.Collections.Generic;
using System.IO;
using LR.Windows.Forms;

namespace LR.App {
	/// <summary>
	/// Starts a program: loads its config, applies the Key=Value arguments over it and runs
	/// <see cref="Main"/>, whose result becomes the exit code.
	/// </summary>
	public abstract class CmdLineApp {

		/// <summary>
		/// The name of the assembly that holds the program's class; unlike the entry assembly, it stays
		/// the program's under a test host.
		/// </summary>
		public readonly string APP_NAME;
		protected AppConfig m_config;
		private bool m_console;

		protected CmdLineApp(bool console) {
			m_console = console;
			APP_NAME = GetType().Assembly.GetName().Name;
		}

		public void Enter(string[] args) {
			try {
				m_config = new AppConfig(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), APP_NAME + ".config"));
				m_config.Load();
				foreach (string arg in args) {
					int eq = arg.IndexOf('=');
					if (eq > 0) {
						m_config.Set(arg.Substring(0, eq), arg.Substring(eq + 1));
					}
				}
				Environment.ExitCode = Main();
			} catch (Exception ex) {
				if (m_console) {
					Console.Error.WriteLine(ex.Message);
				} else {
					MsgBox.Show(ex.Message);
				}
				Environment.ExitCode = 1;
			}
		}

		protected abstract int Main();
	}

	/// <summary>
	/// Settings kept in a plain UTF-8 text file, one key=value line each.
	/// </summary>
	public class AppConfig {

		private string m_path;
		private Dictionary<string, string> m_values = new Dictionary<string, string>();

		public AppConfig(string path) {
			m_path = path;
		}

		/// <summary>
		/// Reads the file; a missing file is an empty config.
		/// </summary>
		public void Load() {
			m_values.Clear();
			if (File.Exists(m_path)) {
				foreach (string line in File.ReadAllLines(m_path)) {
					int eq = line.IndexOf('=');
					if (eq >= 0) {
						m_values[line.Substring(0, eq)] = line.Substring(eq + 1);
					}
				}
			}
		}

		public void Save() {
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in m_values) {
				lines.Add(pair.Key + "=" + pair.Value);
			}
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(m_path)));
			File.WriteAllLines(m_path, lines.ToArray());
		}

		/// <summary>
		/// The stored value, or an empty string.
		/// </summary>
		public string Get(string key) {
			string value;
			return m_values.TryGetValue(key, out value) ? value : "";
		}

		public bool Get(string key, bool defaultValue) {
			bool value;
			return Boolean.TryParse(Get(key), out value) ? value : defaultValue;
		}

		public void Set(string key, bool value) {
			Set(key, value.ToString());
		}

		public void Set(string key, string value) {
			m_values[key] = value;
		}
	}
}
