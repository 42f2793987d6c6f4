using System;
using System.IO;
using System.Windows.Forms;

namespace Shell.NET.Core.Forms {
	/// <summary>
	/// The results of a scan: a heading line for each file, with its path relative to
	/// <see cref="BaseDirectory"/>, and the lines found in it.
	/// </summary>
	public class ResultsListBox : ListBox {

		public string BaseDirectory { get; set; }

		/// <summary>
		/// The file of the last line added.
		/// </summary>
		public string LastFilename { get; private set; }

		public void Clear() {
			Items.Clear();
			LastFilename = null;
		}

		public void AddLineFilename(string fname) {
			string dir = Path.GetFullPath(BaseDirectory).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
			Add(fname, fname.StartsWith(dir) ? fname.Substring(dir.Length) : fname);
		}

		public void AddLine(string fname, string format, params object[] args) {
			Add(fname, String.Format(format, args));
		}

		private void Add(string fname, string line) {
			Items.Add(line);
			LastFilename = fname;
		}
	}
}
