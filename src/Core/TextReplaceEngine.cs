using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Shell.NET.Core.Engines {
	/// <summary>
	/// Replaces a text or a regular expression in every file that the scan takes, line by line or,
	/// with <see cref="OptMultiline"/>, across lines.
	/// </summary>
	public class TextReplaceEngine : ScannerEngine {

		public delegate void PatternFound(string fname, long lineno, string line);

		/// <summary>
		/// With OptNotifyReplace: each changed line as it reads after the replacement or, across
		/// lines, each match with the number of the line where it starts and the text that replaced it.
		/// </summary>
		public event PatternFound OnPatternFound;

		private Regex m_regex;
		private string m_replacement;
		private string m_fname;
		private string m_text;
		// Across lines: the line where the text from m_counted on starts, so that each match counts
		// only the line breaks since the one before it.
		private long m_lineno;
		private int m_counted;

		public bool OptBackup { get; set; }
		public bool OptRegex { get; set; }
		public bool OptIgnoreCase { get; set; }
		public bool OptNotifyReplace { get; set; }
		public bool OptMultiline { get; set; }
		public Encoding OptEncoding { get; set; }
		public string Pattern { get; set; }
		public string Replace { get; set; }

		public void DoTextReplace() {
			if (String.IsNullOrEmpty(Pattern)) {
				throw new ArgumentException("The search pattern is empty.");
			}
			RegexOptions options = OptIgnoreCase ? RegexOptions.IgnoreCase : RegexOptions.None;
			if (OptMultiline) {
				options |= RegexOptions.Singleline | RegexOptions.Multiline;
			}
			// A regular expression that does not parse throws ArgumentException here.
			m_regex = new Regex(OptRegex ? Pattern : Regex.Escape(Pattern), options);
			m_replacement = OptRegex ? Replace : Replace.Replace("$", "$$");
			Scan();
		}

		protected override void ProcessFile(string fname) {
			m_fname = fname;
			m_text = File.ReadAllText(fname, OptEncoding);
			m_lineno = 1;
			m_counted = 0;
			string result = OptMultiline ? m_regex.Replace(m_text, new MatchEvaluator(OnMatch)) : ReplaceLines();
			if (result != m_text) {
				if (OptBackup) {
					File.Copy(fname, fname + ".bak", true);
				}
				File.WriteAllText(fname, result, OptEncoding);
			}
		}

		/// <summary>
		/// Searches each line on its own; its line break is kept apart and put back.
		/// </summary>
		private string ReplaceLines() {
			StringBuilder result = new StringBuilder(m_text.Length);
			long lineno = 0;
			foreach (string line in Regex.Split(m_text, "(?<=\n)")) {
				// The piece after a final line break is no line.
				if (line.Length == 0) {
					continue;
				}
				string body = line.TrimEnd('\r', '\n');
				string replaced = m_regex.Replace(body, m_replacement);
				lineno++;
				if (replaced != body && OptNotifyReplace && OnPatternFound != null) {
					OnPatternFound(m_fname, lineno, replaced);
				}
				result.Append(replaced).Append(line, body.Length, line.Length - body.Length);
			}
			return result.ToString();
		}

		private string OnMatch(Match match) {
			string replaced = match.Result(m_replacement);
			if (OptNotifyReplace && OnPatternFound != null) {
				for (int i = m_text.IndexOf('\n', m_counted); i >= 0 && i < match.Index; i = m_text.IndexOf('\n', i + 1)) {
					m_lineno++;
					m_counted = i + 1;
				}
				OnPatternFound(m_fname, m_lineno, replaced);
			}
			return replaced;
		}
	}
}
