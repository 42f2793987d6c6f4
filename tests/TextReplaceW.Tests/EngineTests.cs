/*
 * Checks the rules for scanning and replacing on files in a temp folder. Engine hooks both events
 * to m_seen, so a single list records, in order, each file's relative name and each changed line
 * as lineno:line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Shell.NET.Core.Engines;
using Xunit;

namespace TextReplaceW.Tests {
	/// <summary>
	/// The rules of the scan and of the replacement that the search job rests on.
	/// </summary>
	public class EngineTests {

		/// <summary>
		/// xUnit makes a new instance for each test, so each test gets its own folder.
		/// </summary>
		private string m_dir = AppFormTests.TempDir();
		private List<string> m_seen = new List<string>();
		private TextReplaceEngine m_engine;

		private string Write(string name, string text) {
			string path = Path.Combine(m_dir, name);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, text);
			return path;
		}

		private TextReplaceEngine Engine(string pattern, string replace) {
			TextReplaceEngine engine = new TextReplaceEngine();
			engine.BaseDirectory = m_dir;
			engine.Pattern = pattern;
			engine.Replace = replace;
			engine.OptEncoding = new UTF8Encoding(false);
			engine.OptNotifyReplace = true;
			engine.OnProcessingFile += new ScannerEngine.ProcessingFile(OnProcessingFile);
			engine.OnPatternFound += new TextReplaceEngine.PatternFound(OnPatternFound);
			return engine;
		}

		/// <summary>
		/// Paths arrive under the full base path, so removing m_dir and its separator leaves the
		/// relative name.
		/// </summary>
		private void OnProcessingFile(string fname) {
			m_seen.Add(fname.Substring(m_dir.Length + 1));
		}

		private void OnPatternFound(string fname, long lineno, string line) {
			m_seen.Add(lineno + ":" + line);
		}

		[Fact]
		public void FilesAreTakenByIncludedAndExcludedPatterns() {
			Write("a.txt", "x");
			Write("b.CS", "x");
			Write("c.md", "x");
			Write(Path.Combine("sub", "d.txt"), "x");
			Write(Path.Combine("sub", "skip.txt"), "x");
			TextReplaceEngine engine = Engine("y", "z");
			engine.Includes.Add("*.txt; *.cs");
			engine.Excludes.Add("skip.*;?.md");
			engine.DoTextReplace();
			Assert.Equal(new string[] { "a.txt", "b.CS", Path.Combine("sub", "d.txt") }, m_seen);

			m_seen.Clear();
			engine = Engine("y", "z");
			// An empty entry yields no pattern and so no exclusion, and all five files are taken.
			engine.Excludes.Add("");
			engine.DoTextReplace();
			Assert.Equal(5, m_seen.Count);
		}

		[Fact]
		public void RegularExpressionsUseGroupsAndCaseWhilePlainTextIsTakenAsItIs() {
			string regex = Write("regex.txt", "Foo1 foo2\n");
			string plain = Write("plain.txt", "a.b axb\n");
			TextReplaceEngine engine = Engine(@"foo(\d)", "x$1");
			engine.OptRegex = true;
			engine.DoTextReplace();
			Assert.Equal("Foo1 x2\n", File.ReadAllText(regex));

			engine.OptIgnoreCase = true;
			engine.DoTextReplace();
			Assert.Equal("x1 x2\n", File.ReadAllText(regex));

			Engine("a.b", "$1").DoTextReplace();
			Assert.Equal("$1 axb\n", File.ReadAllText(plain));
		}

		[Fact]
		public void MultilineMatchesSpanLinesAndReportTheLineWhereTheyStart() {
			string path = Write("a.txt", "a\r\nb\r\nc\r\nx\r\n");
			TextReplaceEngine engine = Engine(@"b.*c|^x$", "Y");
			engine.OptRegex = true;
			engine.OptMultiline = true;
			engine.DoTextReplace();
			Assert.Equal("a\r\nY\r\nx\r\n", File.ReadAllText(path));
			Assert.Equal(new string[] { "a.txt", "2:Y" }, m_seen);
		}

		[Fact]
		public void BackupOverwritesAnOlderOneAndAFileWithNoMatchIsNotWritten() {
			string path = Write("a.txt", "foo\n");
			Write("a.txt.bak", "older\n");
			Write("b.txt", "none\n");
			TextReplaceEngine engine = Engine("foo", "bar");
			engine.OptBackup = true;
			engine.Includes.Add("*.txt");
			engine.DoTextReplace();
			Assert.Equal("bar\n", File.ReadAllText(path));
			Assert.Equal("foo\n", File.ReadAllText(path + ".bak"));
			Assert.False(File.Exists(Path.Combine(m_dir, "b.txt.bak")));
		}

		[Fact]
		public void FilesAreReadAndWrittenInTheChosenEncoding() {
			Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
			string path = Path.Combine(m_dir, "a.txt");
			File.WriteAllText(path, "caf\u00e9 foo\n", latin1);
			TextReplaceEngine engine = Engine("foo", "\u00e9t\u00e9");
			engine.OptEncoding = latin1;
			engine.DoTextReplace();
			Assert.Equal(latin1.GetBytes("caf\u00e9 \u00e9t\u00e9\n"), File.ReadAllBytes(path));
		}

		/// <summary>
		/// This is hooked after Engine's handler, so a.txt is recorded before Stop. The engine
		/// checks the flag after the notice and returns before it processes the file, so a.txt
		/// stays unchanged.
		/// </summary>
		private void StopAtFirstFile(string fname) {
			m_engine.Stop();
		}

		[Fact]
		public void AfterStopNoFurtherFileIsTouched() {
			string a = Write("a.txt", "foo\n");
			string b = Write("b.txt", "foo\n");
			m_engine = Engine("foo", "bar");
			m_engine.OnProcessingFile += new ScannerEngine.ProcessingFile(StopAtFirstFile);
			m_engine.DoTextReplace();
			Assert.Equal(new string[] { "a.txt" }, m_seen);
			Assert.Equal("foo\n", File.ReadAllText(a));
			Assert.Equal("foo\n", File.ReadAllText(b));
		}

		[Fact]
		public void BadInputIsRefusedBeforeAnyFileIsTouched() {
			string path = Write("a.txt", "foo\n");
			Assert.Throws<ArgumentException>(new Action(Engine("", "bar").DoTextReplace));
			TextReplaceEngine engine = Engine("(foo", "bar");
			engine.OptRegex = true;
			Assert.Throws<ArgumentException>(new Action(engine.DoTextReplace));
			engine = Engine("foo", "bar");
			engine.BaseDirectory = Path.Combine(m_dir, "missing");
			Assert.Throws<DirectoryNotFoundException>(new Action(engine.DoTextReplace));
			Assert.Equal("foo\n", File.ReadAllText(path));
			Assert.Empty(m_seen);
		}
	}
}
