using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EOSUtility.View.Strobo
{
    /// <summary>
    /// PEűuâZbgpR{bNXOi
    /// </summary>
    public class strbFrequency : strbComboBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        /// <summary>
        /// RXgN^
        /// </summary>
        public strbFrequency()
        {
            this.InitializeComponent();

            // The keys run from 0 to 199 inclusive, giving 200 entries. Each key's display text is
            // the number itself, so key 25 shows "25".
            this.propertyDictionary = new Dictionary<int, string>();
            for (int i = 0; i <= 199; i++)
            {
                this.propertyDictionary.Add(i, (i).ToString());
            }
        }
    }
}
