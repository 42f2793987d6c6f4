// Stand-in for the widgets of the maker's general library, which can't be had:
// only the members that this program calls, written from its callers.
using System;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace LR.Windows.Forms.Widgets {
	/// <summary>
	/// A list of text encodings shown by their web names; UTF-8 (without a byte-order mark) is chosen at first.
	/// </summary>
	public class TextEncodingComboBox : ComboBox {

		public TextEncodingComboBox() {
			Encoding utf8 = new UTF8Encoding(false);
			DisplayMember = "WebName";
			Items.AddRange(new object[] { Encoding.ASCII, utf8, Encoding.Unicode, Encoding.BigEndianUnicode, Encoding.UTF32, Encoding.GetEncoding("ISO-8859-1") });
			SelectedItem = utf8;
		}

		/// <summary>
		/// Keeps the selected encoding, which sorting clears under Mono.
		/// </summary>
		public new bool Sorted {
			get { return base.Sorted; }
			set {
				object selected = SelectedItem;
				base.Sorted = value;
				SelectedItem = selected;
			}
		}
	}

	/// <summary>
	/// A drop-down list of the neutral cultures by their native names; with AutoSet, choosing one
	/// sets the thread's UI culture.
	/// </summary>
	public class CultureSelector : UserControl {

		private ComboBox m_list = new ComboBox();

		public CultureSelector() {
			m_list.DropDownStyle = ComboBoxStyle.DropDownList;
			m_list.Dock = DockStyle.Fill;
			m_list.DisplayMember = "NativeName";
			foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.NeutralCultures)) {
				if (culture.Name.Length > 0) {
					m_list.Items.Add(culture);
				}
			}
			CultureInfo current = CultureInfo.CurrentUICulture;
			CultureName = current.IsNeutralCulture ? current.Name : current.Parent.Name;
			m_list.SelectedIndexChanged += new EventHandler(OnSelected);
			Controls.Add(m_list);
		}

		public bool AutoSet { get; set; }

		/// <summary>
		/// The selected culture's name; setting a name that is not listed changes nothing.
		/// </summary>
		public string CultureName {
			get { return m_list.SelectedItem == null ? "" : ((CultureInfo)m_list.SelectedItem).Name; }
			set {
				foreach (CultureInfo culture in m_list.Items) {
					if (culture.Name == value) {
						m_list.SelectedItem = culture;
					}
				}
			}
		}

		private void OnSelected(object sender, EventArgs e) {
			if (AutoSet) {
				Thread.CurrentThread.CurrentUICulture = (CultureInfo)m_list.SelectedItem;
			}
		}
	}
}
