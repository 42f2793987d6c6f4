/*
 * Runs the text-replace window the way a user would: each test builds an AppForm on an AppConfig,
 * finds its controls by name, and checks the files, the result list or the config that come out.
 * The tests change state that the whole process shares (the thread's UI culture, an environment
 * variable, Application.Idle and Environment.ExitCode), so the assembly attribute keeps them from
 * running at the same time.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LR.App;
using LR.Windows.Forms.Widgets;
using Shell.NET.TextReplaceW;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TextReplaceW.Tests {
	/// <summary>
	/// The jobs as a user runs them: through AppForm, its base form and the start.
	/// </summary>
	public class AppFormTests {

		/// <summary>
		/// Filled by ReadAndClose while the window is open, and read once Main has returned.
		/// </summary>
		private string m_pattern;
		private string m_baseDirectory;

		/// <summary>
		/// Each call makes a new folder named by a new GUID, so no two tests share files;
		/// EngineTests uses it too.
		/// </summary>
		public static string TempDir() {
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(dir);
			return dir;
		}

		/// <summary>
		/// Searches nested containers by the control's Name; with no match the [0] index throws,
		/// and a control of the wrong type fails the cast.
		/// </summary>
		private static T Find<T>(Form form, string name) where T : Control {
			return (T)form.Controls.Find(name, true)[0];
		}

		[Fact]
		public void SearchRewritesTheFittingFilesAndListsTheChangedLines() {
			string dir = TempDir();
			Directory.CreateDirectory(Path.Combine(dir, "sub"));
			File.WriteAllText(Path.Combine(dir, "a.txt"), "one foo\ntwo\nFoo three\n");
			File.WriteAllText(Path.Combine(dir, "sub", "b.txt"), "foo\n");
			File.WriteAllText(Path.Combine(dir, "c.txt"), "nothing\n");
			File.WriteAllText(Path.Combine(dir, "skip.txt"), "foo\n");
			AppConfig config = new AppConfig(Path.Combine(dir, "settings"));
			config.Set("Pattern", "foo");
			config.Set("Replace", "bar");
			config.Set("BaseDirectory", dir);
			config.Set("IncludedFiles", "*.txt");
			config.Set("ExcludedFiles", "skip*");
			AppForm form = new AppForm(config, null);
			form.Show();
			// The scan runs inside the click handler, so the list is complete when PerformClick
			// returns.
			Find<Button>(form, "m_btnSearch").PerformClick();
			ListBox list = Find<ListBox>(form, "m_listResults");
			string[] lines = new string[list.Items.Count];
			list.Items.CopyTo(lines, 0);
			form.Close();

			Assert.Equal("one bar\ntwo\nbar three\n", File.ReadAllText(Path.Combine(dir, "a.txt")));
			Assert.Equal("bar\n", File.ReadAllText(Path.Combine(dir, "sub", "b.txt")));
			Assert.Equal("foo\n", File.ReadAllText(Path.Combine(dir, "skip.txt")));
			Assert.Equal("one foo\ntwo\nFoo three\n", File.ReadAllText(Path.Combine(dir, "a.txt.bak")));
			Assert.False(File.Exists(Path.Combine(dir, "c.txt.bak")));
			// a.txt comes before sub/b.txt because each folder's files are scanned before its
			// subfolders; c.txt changed nothing and gets no heading.
			string[] expected = { "a.txt", "   1    : one bar", "   3    : bar three", Path.Combine("sub", "b.txt"), "   1    : bar" };
			Assert.Equal(expected, lines);
		}

		[Fact]
		public void SettingsComeBackInTheNextWindow() {
			CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
			string path = Path.Combine(TempDir(), "TextReplaceW.config");
			AppForm form = new AppForm(new AppConfig(path), null);
			form.Show();
			Find<Control>(form, "m_textPattern").Text = "abc";
			Find<Control>(form, "m_inclFiles").Text = "*.cs;*.txt";
			Find<CheckBox>(form, "m_optRegex").Checked = true;
			Find<CheckBox>(form, "m_optBackup").Checked = false;
			Find<CultureSelector>(form, "m_selnCulture").CultureName = "fr";
			form.Close();
			// Under the invariant culture the selector's own default cannot be fr, so a fr in the
			// second window must come from the saved file.
			Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;

			AppConfig config = new AppConfig(path);
			config.Load();
			form = new AppForm(config, null);
			form.Show();
			Assert.Equal("abc", Find<Control>(form, "m_textPattern").Text);
			Assert.Equal("*.cs;*.txt", Find<Control>(form, "m_inclFiles").Text);
			Assert.True(Find<CheckBox>(form, "m_optRegex").Checked);
			Assert.False(Find<CheckBox>(form, "m_optBackup").Checked);
			Assert.Equal("fr", Find<CultureSelector>(form, "m_selnCulture").CultureName);
			form.Close();
			Thread.CurrentThread.CurrentUICulture = culture;
		}

		[Fact]
		public void KeysOnTheCommandLineFillTheWindow() {
			// The settings file goes to a new folder rather than the user's.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", TempDir());
			Application.Idle += new EventHandler(ReadAndClose);
			// The private static Main is reached through reflection; the expected a=b shows that a
			// key ends at its first '='.
			MethodInfo main = typeof(App).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
			main.Invoke(null, new object[] { new string[] { "Pattern=a=b", "BaseDirectory=/some/dir" } });
			Assert.Equal("a=b", m_pattern);
			Assert.Equal("/some/dir", m_baseDirectory);
			Assert.Equal(0, Environment.ExitCode);
		}

		/// <summary>
		/// Unhooks itself first, so it runs on the first idle moment only; the fields are read
		/// before the form closes.
		/// </summary>
		private void ReadAndClose(object sender, EventArgs e) {
			Application.Idle -= new EventHandler(ReadAndClose);
			Form form = Application.OpenForms[0];
			m_pattern = Find<Control>(form, "m_textPattern").Text;
			m_baseDirectory = Find<Control>(form, "m_baseDirectory").Text;
			form.Close();
		}
	}
}
