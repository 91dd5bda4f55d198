namespace EOSUtility
{
    partial class MyMenuEditor
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyMenuEditor));
            this.label1 = new System.Windows.Forms.Label();
            this.buttonSet = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.listViewItems = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.listViewSelected = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.buttonLeft = new System.Windows.Forms.Button();
            this.buttonRight = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // buttonSet
            // 
            this.buttonSet.AccessibleDescription = null;
            this.buttonSet.AccessibleName = null;
            resources.ApplyResources(this.buttonSet, "buttonSet");
            this.buttonSet.BackgroundImage = null;
            this.buttonSet.Font = null;
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
            // 
            // button2
            // 
            this.button2.AccessibleDescription = null;
            this.button2.AccessibleName = null;
            resources.ApplyResources(this.button2, "button2");
            this.button2.BackgroundImage = null;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Font = null;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "EU_MYIMENU_SHOOTING_ICON.bmp");
            this.imageList1.Images.SetKeyName(1, "EU_MYIMENU_PLAYING_ICON.bmp");
            this.imageList1.Images.SetKeyName(2, "EU_MYIMENU_SETTING_ICON.bmp");
            this.imageList1.Images.SetKeyName(3, "EU_MYIMENU_CF_ICON.bmp");
            // 
            // listViewItems
            // 
            this.listViewItems.AccessibleDescription = null;
            this.listViewItems.AccessibleName = null;
            resources.ApplyResources(this.listViewItems, "listViewItems");
            this.listViewItems.BackgroundImage = null;
            this.listViewItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewItems.Font = null;
            this.listViewItems.FullRowSelect = true;
            this.listViewItems.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("listViewItems.Groups"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("listViewItems.Groups1"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("listViewItems.Groups2"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("listViewItems.Groups3"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("listViewItems.Groups4")))});
            this.listViewItems.HideSelection = false;
            this.listViewItems.MultiSelect = false;
            this.listViewItems.Name = "listViewItems";
            this.listViewItems.ShowGroups = false;
            this.listViewItems.SmallImageList = this.imageList1;
            this.listViewItems.UseCompatibleStateImageBehavior = false;
            this.listViewItems.View = System.Windows.Forms.View.Details;
            this.listViewItems.SelectedIndexChanged += new System.EventHandler(this.buttonUpdate);
            this.listViewItems.DoubleClick += new System.EventHandler(this.buttonLeft_Click);
            this.listViewItems.Enter += new System.EventHandler(this.listViewItems_Enter);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // listViewSelected
            // 
            this.listViewSelected.AccessibleDescription = null;
            this.listViewSelected.AccessibleName = null;
            resources.ApplyResources(this.listViewSelected, "listViewSelected");
            this.listViewSelected.BackgroundImage = null;
            this.listViewSelected.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.listViewSelected.Font = null;
            this.listViewSelected.FullRowSelect = true;
            this.listViewSelected.HideSelection = false;
            this.listViewSelected.MultiSelect = false;
            this.listViewSelected.Name = "listViewSelected";
            this.listViewSelected.Scrollable = false;
            this.listViewSelected.ShowGroups = false;
            this.listViewSelected.SmallImageList = this.imageList1;
            this.listViewSelected.UseCompatibleStateImageBehavior = false;
            this.listViewSelected.View = System.Windows.Forms.View.Details;
            this.listViewSelected.SelectedIndexChanged += new System.EventHandler(this.buttonUpdate);
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // buttonLeft
            // 
            this.buttonLeft.AccessibleDescription = null;
            this.buttonLeft.AccessibleName = null;
            resources.ApplyResources(this.buttonLeft, "buttonLeft");
            this.buttonLeft.BackgroundImage = null;
            this.buttonLeft.Font = null;
            this.buttonLeft.Name = "buttonLeft";
            this.buttonLeft.UseVisualStyleBackColor = true;
            this.buttonLeft.Click += new System.EventHandler(this.buttonLeft_Click);
            // 
            // buttonRight
            // 
            this.buttonRight.AccessibleDescription = null;
            this.buttonRight.AccessibleName = null;
            resources.ApplyResources(this.buttonRight, "buttonRight");
            this.buttonRight.BackgroundImage = null;
            this.buttonRight.Font = null;
            this.buttonRight.Name = "buttonRight";
            this.buttonRight.UseVisualStyleBackColor = true;
            this.buttonRight.Click += new System.EventHandler(this.buttonRight_Click);
            // 
            // buttonDown
            // 
            this.buttonDown.AccessibleDescription = null;
            this.buttonDown.AccessibleName = null;
            resources.ApplyResources(this.buttonDown, "buttonDown");
            this.buttonDown.BackgroundImage = null;
            this.buttonDown.Font = null;
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // buttonUp
            // 
            this.buttonUp.AccessibleDescription = null;
            this.buttonUp.AccessibleName = null;
            resources.ApplyResources(this.buttonUp, "buttonUp");
            this.buttonUp.BackgroundImage = null;
            this.buttonUp.Font = null;
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.UseVisualStyleBackColor = true;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // MyMenuEditor
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.listViewSelected);
            this.Controls.Add(this.listViewItems);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.buttonSet);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonLeft);
            this.Controls.Add(this.buttonRight);
            this.Controls.Add(this.buttonDown);
            this.Controls.Add(this.buttonUp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MyMenuEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MyMenuEditor_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MyMenuEditor_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Button buttonRight;
        private System.Windows.Forms.Button buttonLeft;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonSet;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ListView listViewSelected;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ListView listViewItems;
    }
}
