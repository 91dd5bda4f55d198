using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Text;

namespace EOSUtility.View.Strobo
{
    public class strbFlashCount : strbComboBox
    {
        private System.ComponentModel.IContainer components;

        public strbFlashCount()
        {
            InitializeComponent();
            // Key 0 shows "-" and keys 1 to 100 show their number, so flash counts outside 0 to
            // 100 throw in PropertyDesc.
            propertyDictionary = new Dictionary<int, string>();
            propertyDictionary.Add(0, "-");
            for ( int i = 1 ; i <= 100 ; i++ )
                propertyDictionary.Add(i, i.ToString());
        }

        public override int CurrentValue
        {
            get
            {
                return this.currentValue;
            }
            set
            {
                this.currentValue = value;

                // Same as the base setter: an unknown count, or one that is not listed, keeps the
                // old selection.
                String valueStr;
                if (propertyDictionary.TryGetValue(value, out valueStr) && Items.Contains(valueStr))
                    this.SelectedItem = valueStr;

                bUpdateIndexOnly = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
