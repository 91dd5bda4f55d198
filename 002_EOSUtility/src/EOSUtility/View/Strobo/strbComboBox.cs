using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using EDSDKLib;

namespace EOSUtility.View.Strobo
{
    /// <summary>
    /// Class strbComboBox.
    /// </summary>
    public class strbComboBox : ComboBox
    {
        /// <summary>
        /// The components
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The strobo controller
        /// </summary>
        protected StroboController stroboController;
        /// <summary>
        /// The property ID
        /// </summary>
        private uint propertyID;
        /// <summary>
        /// The current value
        /// </summary>
        protected int currentValue;
        /// <summary>
        /// The property desc
        /// </summary>
        protected EDSDK.EdsPropertyDesc propertyDesc;
        /// <summary>
        /// The property dictionary
        /// </summary>
        protected Dictionary<int, string> propertyDictionary;
        /// <summary>
        /// The b update index only
        /// </summary>
        protected bool bUpdateIndexOnly = true;
        /// <summary>
        /// The resources
        /// </summary>
        protected ComponentResourceManager resources = null;
        /// <summary>
        /// The resource culture
        /// </summary>
        protected static System.Globalization.CultureInfo resourceCulture = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="strbComboBox" /> class.
        /// </summary>
        public strbComboBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing">true to release managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectedIndexChanged += new System.EventHandler(this.strbComboBox_SelectedIndexChanged);
            this.DropDown += new System.EventHandler(this.strbComboBox_DropDown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Gets or sets the property ID.
        /// </summary>
        /// <value>The property ID.</value>
        public virtual uint PropertyID { get { return propertyID; } set { propertyID = value; } }
        /// <summary>
        /// Gets or sets the property desc.
        /// </summary>
        /// <value>The property desc.</value>
        public virtual EDSDK.EdsPropertyDesc PropertyDesc
        {
            get { return propertyDesc; }
            set
            {
                propertyDesc = value;
                this.Items.Clear();
                // With no described values the list is emptied and disabled.
                Enabled = (propertyDesc.NumElements != 0);

                for (int i = 0; i < propertyDesc.NumElements; i++)
                {
                    // The dictionary indexer throws KeyNotFoundException for a described value
                    // that has no entry. It does not return null.
                    string itemstr = propertyDictionary[propertyDesc.PropDesc[i]];
                    if (itemstr != null)
                        this.Items.Add(itemstr);
                }
            }
        }

        /// <summary>
        /// Gets or sets the current value.
        /// </summary>
        /// <value>The current value.</value>
        public virtual int CurrentValue
        {
            get
            {
                return this.currentValue;
            }
            set
            {
                this.currentValue = value;

                // An unknown value, or a known value that is not in the list, is stored without
                // changing the selection.
                String valueStr;
                if (propertyDictionary.TryGetValue(value, out valueStr) && Items.Contains(valueStr))
                    this.SelectedItem = valueStr;

                bUpdateIndexOnly = true;
            }
        }

        /// <summary>
        /// Sets the strobo controller.
        /// </summary>
        /// <param name="stroboController">The strobo controller.</param>
        public void setStroboController(StroboController stroboController)
        {
            this.stroboController = stroboController;

            if (this.stroboController != null)
            {
                this.stroboController.StroboPropertyChanged += new PropertyChangedEventHandler(propertyChanged);
                this.stroboController.StroboPropertyDescChanged += new PropertyDescChangedEventHandler(propertyDescChanged);
            }
        }

        /// <summary>
        /// Handles the DropDown event of the strbComboBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void strbComboBox_DropDown(object sender, EventArgs e)
        {
            bUpdateIndexOnly = false;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the strbComboBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void strbComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // bUpdateIndexOnly is false only after the user opens the drop-down. Selections made
            // from code, through CurrentValue, leave it true, so they never send a value back to
            // the flash.
            if (bUpdateIndexOnly == false)  // SelectedIndexChanged 이벤트만 실행했을 경우에는 카메라 값 업데이트 하지 않음.
            {
                // SelectedIndex maps straight to PropDesc, which only holds while every described
                // value has a dictionary entry. If one is skipped, later indices shift.
                if (currentValue != propertyDesc.PropDesc[SelectedIndex])
                {
                    if (stroboController != null)
                    {
                        stroboController.SetProperty(PropertyID, (byte)propertyDesc.PropDesc[SelectedIndex]);
                        uint ret = 0;
                        ret = stroboController.UploadStroboSetting();

                        // A non-zero upload result keeps the old value. Assigning CurrentValue
                        // also re-selects its item and sets bUpdateIndexOnly back to true.
                        if (ret == 0)
                            CurrentValue = propertyDesc.PropDesc[SelectedIndex];
                        else
                            CurrentValue = currentValue;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the <see cref="E:PropertyChanged" /> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        protected virtual void propertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.InvokeRequired)

            {
                // Invoke blocks the raising thread until the UI update finishes, so the controller
                // sees the new value applied before it continues.
                this.Invoke(new PropertyChangedEventHandler(propertyChanged), new object[] { sender, e });
            }
            else
            {
                if (e.PropertyID == PropertyID)
                {
                    if (stroboController != null)
                    {
                        byte value;
                        // The fresh value is read back from the controller rather than taken from
                        // the event data.
                        stroboController.GetProperty(PropertyID, out value);
                        CurrentValue = value;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the PropertyDescChanged event of the strobo controller.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PropertyDescChangedEventArgs"/> instance containing the event data.</param>
        protected virtual void propertyDescChanged(object sender, PropertyDescChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PropertyDescChangedEventHandler(propertyDescChanged), new object[] { sender, e });
            }
            else
            {
                if (e.PropertyID == PropertyID)
                {
                    if (stroboController != null)
                    {
                        EDSDK.EdsPropertyDesc desc;
                        stroboController.GetPropertyDesc(PropertyID, out desc);
                        // Assigning PropertyDesc rebuilds the item list. The current value is not
                        // re-selected here.
                        PropertyDesc = desc;
                    }
                }
            }
        }
    }
}
