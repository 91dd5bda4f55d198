/*
 * Combo box for the E-TTL II metering mode; it fills the base class's propertyDictionary so value
 * 0 shows the evaluative label and 1 the average label.
 */
using System.Collections.Generic;

namespace EOSUtility.View.Strobo
{
    /// <summary>
    /// E-TTL II調光方式を選択するコンボボックス<br />
    /// ・評価調光<br />
    /// ・平均調光<br />
    /// </summary>
    public class strbETTL2 : strbComboBox
    {
        private System.ComponentModel.IContainer components;

        #region コンストラクタ

        public strbETTL2()
        {
            InitializeComponent();

            // Entries are matched by key, so insertion order does not affect which label a value
            // shows.
            this.propertyDictionary = new Dictionary<int, string>();
            this.propertyDictionary.Add(1, StroboResources.STR_STROBO_COMP_AVERAGE);
            this.propertyDictionary.Add(0, StroboResources.STR_STROBO_COMP_EVALUATIVE);
        }


        #endregion

        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(strbETTL2));
            this.SuspendLayout();
            // 
            // strbETTL2
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Font = null;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
