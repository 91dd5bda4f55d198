/*
 * Dialog that lets the user pick a UI language from a drop-down list and exposes the choice as a
 * culture code through Culture. Loading selects the first entry, and the OK button carries
 * DialogResult.OK, so a ShowDialog caller gets OK when it is clicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility {
	/// <summary>
	/// ・多国語対応
	/// </summary>
	public class CultureSelectDlg : Form {
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;

		public CultureSelectDlg() {
			InitializeComponent();
		}

		private void CultureSelectDlg_Load(object sender, EventArgs e) {
			this.comboBox1.SelectedIndex = 0;
		}

		/// <summary>
		/// ・多国語対応
		/// </summary>
		public string Culture {
			get {
				// The codes follow the order of the combo items: index 0 gives "en" and index 6
				// gives "zh-CHS"; no selection (-1) falls back to "ja".
				string[] cultures = new string[] { "en", "ja", "fr", "it", "de", "es", "zh-CHS" };
				if (comboBox1.SelectedIndex >= 0 && comboBox1.SelectedIndex < cultures.Length) {
					return cultures[comboBox1.SelectedIndex];
				} else {
					return "ja";
				}
			}
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Items.AddRange(new object[] {
			"英語",
			"日本語",
			"フランス語",
			"イタリア語",
			"ドイツ語",
			"スペイン語",
			"簡体字中国語"});
			this.comboBox1.Location = new System.Drawing.Point(14, 37);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(197, 20);
			this.comboBox1.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(113, 12);
			this.label1.TabIndex = 1;
			this.label1.Text = "言語を選択してください";
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Location = new System.Drawing.Point(136, 63);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 2;
			this.button1.Text = "OK";
			this.button1.UseVisualStyleBackColor = true;
			// 
			// CultureSelectDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(223, 99);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "CultureSelectDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "言語切り替え";
			this.Load += new System.EventHandler(this.CultureSelectDlg_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
