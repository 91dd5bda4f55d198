/*
 * A TextBox that accepts typed digits, Backspace and Ctrl combinations, and swallows Enter. A
 * paste reaches the base control only when Pastable is set and any clipboard text is all digits.
 */
using System.Windows.Forms;

namespace CustomControl
{
    class NumericTextBox : TextBox
    {
        /// <summary>
        /// Defaults to false, so pastes are dropped until a caller sets Pastable.
        /// </summary>
        private bool pastable;
        public bool Pastable {
            get { return pastable; }
            set { pastable = value; }
        }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NumericTextBox():base() {
        }

        /// <summary>
        /// テキストボックスでKeyPressイベントが発生したときに
        /// 入力キーが数字かコントロールキー以外の場合はイベントをキャンセルする
        /// また、Enterキーの入力の場合もイベントをキャンセルして無視する
        /// </summary>
        /// <param name="e">イベントデータ</param>
        protected override void OnKeyPress(KeyPressEventArgs e) {
            base.OnKeyPress(e);

            if (e.KeyChar == '\r') {
                e.Handled = true;
                return;
            }
            //キーを数字だけに絞る
            if (!('0' <= e.KeyChar && e.KeyChar <= '9' || e.KeyChar == '\x08' || (Control.ModifierKeys & Keys.Control) == Keys.Control)) {
                e.Handled = true;
            }
        }

        protected override void WndProc(ref Message m) {
            const int WM_PASTE = 0x0302;

            if (m.Msg == WM_PASTE) {
                // Returning without base.WndProc drops the paste; empty or non-digit text fails
                // the regex, while clipboard data without a text format passes through.
                if (!Pastable) return;

                //クリップボードのデータを取得できるインターフェース
                IDataObject data = Clipboard.GetDataObject();
                if (data.GetDataPresent(DataFormats.Text)) {
                    string str = (string)data.GetData(DataFormats.Text);
                    //数字以外の文字列かどうか調べる
                    //数字以外ならば処理しない
                    if (!System.Text.RegularExpressions.Regex.IsMatch(str, @"^\d+$")) return;
                }
            }
            base.WndProc(ref m);
        }
    }
}
