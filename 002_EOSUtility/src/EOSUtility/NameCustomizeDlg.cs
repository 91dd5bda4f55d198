using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility
{
	/// <summary>
	/// Edits the three custom rules of the folder or file name settings. A rule is kept in stored
	/// form ("&lt;n&gt;" keywords, pieces separated by '|'); each tab shows one rule as text, and
	/// a keyword picked from the list is added at its end.
	/// </summary>
	public abstract class NameCustomizeDlg : Form
	{
		private TabControl tabControl;
		private TextBox[] textRules = new TextBox[3];
		private ComboBox comboKeyword;
		private Button btnAdd;
		private Label labelSample;
		private Button btnOK;
		private Button btnCancel;

		protected NameCustomizeDlg()
		{
			this.Text = "EOS Utility";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ClientSize = new Size(400, 190);
			this.tabControl = new TabControl();
			this.tabControl.SetBounds(8, 8, 384, 70);
			for (int i = 0; i < 3; i++)
			{
				TabPage page = new TabPage((i + 1).ToString());
				this.textRules[i] = new TextBox();
				this.textRules[i].SetBounds(6, 8, 360, 20);
				this.textRules[i].TextChanged += new EventHandler(this.updateSample);
				page.Controls.Add(this.textRules[i]);
				this.tabControl.TabPages.Add(page);
			}
			this.tabControl.SelectedIndexChanged += new EventHandler(this.updateSample);
			this.comboKeyword = new ComboBox();
			this.comboKeyword.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboKeyword.SetBounds(8, 88, 290, 21);
			foreach (RenameComboItem item in RenamingService.KeywordList)
			{
				if (item.Code != RenameKeyID.Non)
				{
					this.comboKeyword.Items.Add(item.Keyword);
				}
			}
			this.btnAdd = new Button();
			this.btnAdd.SetBounds(306, 87, 86, 23);
			this.btnAdd.Text = "+";
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			this.labelSample = new Label();
			this.labelSample.SetBounds(8, 120, 384, 20);
			this.btnOK = new Button();
			this.btnOK.SetBounds(224, 156, 80, 23);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel = new Button();
			this.btnCancel.SetBounds(312, 156, 80, 23);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.Controls.AddRange(new Control[] { this.tabControl, this.comboKeyword, this.btnAdd, this.labelSample, this.btnOK, this.btnCancel });
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
		}

		/// <summary>
		/// The preset texts listed before the custom rules.
		/// </summary>
		protected abstract IEnumerable<string> GetPresetTexts();

		/// <summary>
		/// A sample name made from the rule in stored form.
		/// </summary>
		protected abstract string GetSample(string rule);

		/// <summary>
		/// Rule number 1 to 3 in stored form.
		/// </summary>
		public void setRule(int no, string rule)
		{
			this.textRules[no - 1].Text = RenamingService.ConvertText(rule ?? "");
		}

		public string getRule(int no)
		{
			string text = this.textRules[no - 1].Text;
			return text.Length == 0 ? "" : RenamingService.ConvertRule(text);
		}

		/// <summary>
		/// The presets, then the text of each custom rule (empty where a rule is not set).
		/// </summary>
		public IEnumerable<string> getText()
		{
			foreach (string preset in GetPresetTexts())
			{
				yield return preset;
			}
			foreach (TextBox textRule in this.textRules)
			{
				yield return textRule.Text;
			}
		}

		/// <summary>
		/// The position in getText(): a custom rule opens its tab, a preset the first one.
		/// </summary>
		public int TabPageIndex
		{
			set
			{
				int presets = new List<string>(GetPresetTexts()).Count;
				this.tabControl.SelectedIndex = Math.Min(Math.Max(value - presets, 0), 2);
			}
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			if (this.comboKeyword.SelectedItem != null)
			{
				this.textRules[this.tabControl.SelectedIndex].Text += this.comboKeyword.SelectedItem + "|";
			}
		}

		private void updateSample(object sender, EventArgs e)
		{
			this.labelSample.Text = GetSample(getRule(this.tabControl.SelectedIndex + 1));
		}

		/// <summary>
		/// A rule with an unknown keyword, or one starting with a space or a dot, is not taken.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			for (int no = 1; no <= 3; no++)
			{
				string text = this.textRules[no - 1].Text.Replace("|", "");
				if (getRule(no).Contains("<?>"))
				{
					this.tabControl.SelectedIndex = no - 1;
					MessageBox.Show(this, StringTable.MSG_FC_INVALID_KEYWORD.Replace("\\n", "\n"), "EOS Utility");
					return;
				}
				if (text.StartsWith(" ") || text.StartsWith("."))
				{
					this.tabControl.SelectedIndex = no - 1;
					MessageBox.Show(this, StringTable.MSG_FC_INVALIDNAME.Replace("\\n", "\n"), "EOS Utility");
					return;
				}
			}
			this.DialogResult = DialogResult.OK;
		}
	}

	/// <summary>
	/// The custom folder name rules.
	/// </summary>
	public class FolderNameCustomizeDlg : NameCustomizeDlg
	{
		protected override IEnumerable<string> GetPresetTexts()
		{
			return RenamingService.GetFolderPresetTexts();
		}

		protected override string GetSample(string rule)
		{
			return string.Join("\\", RenameCountroller.GetFolderSample("", rule)).TrimStart('\\');
		}
	}

	/// <summary>
	/// The custom file name rules; the sample numbers files from SequentialNumber with
	/// FigureNumber digits.
	/// </summary>
	public class FileNameCustomizeDlg : NameCustomizeDlg
	{
		private int sequentialNumber = 1;
		private int figureNumber = 4;

		public int SequentialNumber
		{
			set { this.sequentialNumber = value; }
		}

		public int FigureNumber
		{
			set { this.figureNumber = value; }
		}

		protected override IEnumerable<string> GetPresetTexts()
		{
			return RenamingService.GetFilePresetTexts();
		}

		protected override string GetSample(string rule)
		{
			return RenameCountroller.GetFileSample(rule, this.figureNumber, this.sequentialNumber);
		}
	}
}
