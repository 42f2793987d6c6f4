// Stand-in for the forms part of the maker's general library, which can't be had:
// only the members that this program calls, written from its callers.
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace LR.Windows.Forms {
	/// <summary>
	/// Message boxes under the program's title.
	/// </summary>
	public class MsgBox {

		public static string MSGBOX_TITLE = "";

		public static void Show(string text) {
			MessageBox.Show(text, MSGBOX_TITLE);
		}
	}

	/// <summary>
	/// A flat button that takes its hover colours while the pointer is over it and draws an icon at its left.
	/// </summary>
	public class HoverButton : Button {

		private Icon m_icon;

		public HoverButton() {
			FlatStyle = FlatStyle.Flat;
		}

		public Color NormalBackColor { get; set; }
		public Color NormalForeColor { get; set; }
		public Color NormalBorderColor { get; set; }
		public Color HoverBackColor { get; set; }
		public Color HoverForeColor { get; set; }
		public Color HoverBorderColor { get; set; }

		public Icon Icon {
			get { return m_icon; }
			set { m_icon = value; Invalidate(); }
		}

		protected override void OnHandleCreated(EventArgs e) {
			base.OnHandleCreated(e);
			SetColors(NormalBackColor, NormalForeColor, NormalBorderColor);
		}

		protected override void OnMouseEnter(EventArgs e) {
			SetColors(HoverBackColor, HoverForeColor, HoverBorderColor);
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e) {
			SetColors(NormalBackColor, NormalForeColor, NormalBorderColor);
			base.OnMouseLeave(e);
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			if (m_icon != null) {
				e.Graphics.DrawIcon(m_icon, new Rectangle(8, (Height - 16) / 2, 16, 16));
			}
		}

		private void SetColors(Color back, Color fore, Color border) {
			BackColor = back;
			ForeColor = fore;
			FlatAppearance.BorderColor = border;
		}
	}

	/// <summary>
	/// Shows as a control's tooltip the text that the program's string table ("Strings" in the
	/// entry assembly) holds for a key in the current UI culture; a key not in the table is shown as it is.
	/// </summary>
	public class ResourceToolTip {

		private static ToolTip s_toolTip = new ToolTip();
		private static ResourceManager s_strings;
		private Control m_control;
		private string m_key;

		public ResourceToolTip(Control control) {
			// Without it Mono shows no tip on a window that no window manager has activated.
			s_toolTip.ShowAlways = true;
			m_control = control;
			m_control.MouseEnter += new EventHandler(OnMouseEnter);
		}

		public string Key {
			get { return m_key; }
			// Setting the tip now joins the control to the tooltip before the pointer first enters it.
			set { m_key = value; OnMouseEnter(m_control, EventArgs.Empty); }
		}

		private static string GetString(string key) {
			Assembly program = Assembly.GetEntryAssembly();
			// A test host has no entry assembly, and so no table.
			if (program == null) {
				return key;
			}
			try {
				if (s_strings == null) {
					s_strings = new ResourceManager("Strings", program);
				}
				string text = s_strings.GetString(key);
				return text != null ? text : key;
			} catch (MissingManifestResourceException) {
				return key;
			}
		}

		/// <summary>
		/// Looks the text up again each time, so that a change of culture shows.
		/// </summary>
		private void OnMouseEnter(object sender, EventArgs e) {
			s_toolTip.SetToolTip(m_control, GetString(m_key));
		}
	}

	/// <summary>
	/// A text box with a tooltip key.
	/// </summary>
	public class RegexTextBox : TextBox {

		private ResourceToolTip m_toolTip;

		public RegexTextBox() {
			m_toolTip = new ResourceToolTip(this);
		}

		public string ToolTip {
			get { return m_toolTip.Key; }
			set { m_toolTip.Key = value; }
		}
	}

	/// <summary>
	/// A text box with a small "..." button at its right that browses for what goes in it.
	/// </summary>
	public abstract class BrowseTextBox : UserControl {

		private TextBox m_text = new TextBox();
		private Button m_browse = new Button();
		private ResourceToolTip m_toolTip;

		protected BrowseTextBox() {
			m_text.Dock = DockStyle.Fill;
			m_browse.Dock = DockStyle.Right;
			m_browse.Width = 24;
			m_browse.Text = "...";
			// Mono draws no text on a button 21 pixels high in the default font.
			m_browse.Font = new Font(Font.FontFamily, 7f);
			m_browse.Click += new EventHandler(OnBrowse);
			Controls.Add(m_text);
			Controls.Add(m_browse);
			m_toolTip = new ResourceToolTip(m_text);
		}

		public override string Text {
			get { return m_text.Text; }
			set { m_text.Text = value; }
		}

		/// <summary>
		/// Whether the button opens a save dialog rather than an open dialog.
		/// </summary>
		public bool SaveFileMode { get; set; }

		public string Tooltip {
			get { return m_toolTip.Key; }
			set { m_toolTip.Key = value; }
		}

		protected abstract void OnBrowse(object sender, EventArgs e);
	}

	/// <summary>
	/// File name patterns separated by ';'; the button adds the name of a picked file.
	/// </summary>
	public class FilePatternTextBox : BrowseTextBox {

		protected override void OnBrowse(object sender, EventArgs e) {
			FileDialog dialog = SaveFileMode ? (FileDialog)new SaveFileDialog() : new OpenFileDialog();
			if (dialog.ShowDialog(this) == DialogResult.OK) {
				string name = Path.GetFileName(dialog.FileName);
				Text = Text.Length > 0 ? Text + ";" + name : name;
			}
		}
	}

	/// <summary>
	/// A directory path; the button picks a folder.
	/// </summary>
	public class DirectoryTextBox : BrowseTextBox {

		protected override void OnBrowse(object sender, EventArgs e) {
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			dialog.SelectedPath = Text;
			if (dialog.ShowDialog(this) == DialogResult.OK) {
				Text = dialog.SelectedPath;
			}
		}
	}
}
