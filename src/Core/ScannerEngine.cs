using System;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Shell.NET.Core.Engines {
	/// <summary>
	/// Walks the base directory and all its subdirectories and hands each file whose name fits an
	/// included pattern (every file when there is none) and no excluded one to <see cref="ProcessFile"/>.
	/// </summary>
	public abstract class ScannerEngine {

		public delegate void ProcessingFile(string fname);

		/// <summary>
		/// Raised with the file's full path before the file is processed.
		/// </summary>
		public event ProcessingFile OnProcessingFile;

		private StringCollection m_includes = new StringCollection();
		private StringCollection m_excludes = new StringCollection();
		private bool m_stop;

		public string BaseDirectory { get; set; }

		/// <summary>
		/// Wildcard patterns (* and ?), several to an entry separated by ';'.
		/// </summary>
		public StringCollection Includes {
			get { return m_includes; }
		}

		public StringCollection Excludes {
			get { return m_excludes; }
		}

		/// <summary>
		/// No further file is touched after this.
		/// </summary>
		public void Stop() {
			m_stop = true;
		}

		protected void Scan() {
			if (!Directory.Exists(BaseDirectory)) {
				throw new DirectoryNotFoundException("Directory not found: " + BaseDirectory);
			}
			m_stop = false;
			ScanDirectory(Path.GetFullPath(BaseDirectory), ToRegex(m_includes), ToRegex(m_excludes));
		}

		protected abstract void ProcessFile(string fname);

		private void ScanDirectory(string dir, Regex includes, Regex excludes) {
			string[] files = Directory.GetFiles(dir);
			Array.Sort(files);
			foreach (string fname in files) {
				string name = Path.GetFileName(fname);
				if ((includes != null && !includes.IsMatch(name)) || (excludes != null && excludes.IsMatch(name))) {
					continue;
				}
				if (!m_stop && OnProcessingFile != null) {
					OnProcessingFile(fname);
				}
				if (m_stop) {
					return;
				}
				ProcessFile(fname);
			}
			string[] dirs = Directory.GetDirectories(dir);
			Array.Sort(dirs);
			foreach (string subdir in dirs) {
				if (!m_stop) {
					ScanDirectory(subdir, includes, excludes);
				}
			}
		}

		/// <summary>
		/// One case-insensitive expression for all the patterns of the entries, or null when there is none.
		/// </summary>
		private static Regex ToRegex(StringCollection entries) {
			StringBuilder alternatives = new StringBuilder();
			foreach (string entry in entries) {
				foreach (string pattern in entry.Split(';')) {
					if (pattern.Trim().Length > 0) {
						alternatives.Append(alternatives.Length > 0 ? "|" : "");
						alternatives.Append(Regex.Escape(pattern.Trim()).Replace(@"\*", ".*").Replace(@"\?", "."));
					}
				}
			}
			return alternatives.Length == 0 ? null : new Regex("^(?:" + alternatives + ")$", RegexOptions.IgnoreCase);
		}
	}
}
