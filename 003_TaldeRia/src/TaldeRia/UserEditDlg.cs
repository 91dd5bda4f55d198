/*
 * A dialog that collects a name and two masked entries and hands them to the caller through events
 * rather than a return value. The caller can preset the boxes through the properties and
 * subscribes to UserEditEvent and Cancel2. Finish copies the boxes into the backing fields and
 * raises UserEditEvent. Cancel raises Cancel2 from the click when the dialog is modeless, or from
 * FormClosing when it is modal. Any edit or change to the check box reruns CheckSetting, which
 * enables Finish only when all three boxes have text.
 */
namespace TaldeRia
{
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;

  public class UserEditDlg : System.Windows.Forms.Form
  {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.CheckBox UserEditCheckBox1;
    private System.Windows.Forms.Button UserEditCancel;
    private System.Windows.Forms.TextBox UserEditTextBox1;
    private System.Windows.Forms.Label UserEditLabel6;
    private System.Windows.Forms.Label UserEditLabel5;
    private System.Windows.Forms.Label UserEditLabel4;
    private System.Windows.Forms.Label UserEditLabel3;
    private System.Windows.Forms.Label UserEditLabel2;
    private System.Windows.Forms.Label UserEditLabel1;
    private System.Windows.Forms.Button UserEditFinish;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Label UserSetLabel9;
    private System.Windows.Forms.Label UserSetLabel8;
    private System.Windows.Forms.TextBox UserEditTextBox2;
    private System.Windows.Forms.TextBox UserEditTextBox3;
    /// <summary>
    /// Backing delegates for the custom add/remove accessors of Cancel2 and UserEditEvent; null
    /// while nobody is subscribed.
    /// </summary>
    private System.EventHandler m_Cancel2;
    private System.EventHandler m_UserEditEvent;
    /// <summary>
    /// These hold values only as of the last property set or Finish click; typing into the boxes
    /// does not update them.
    /// </summary>
    private string m_User;
    private string m_Pass1;
    private string m_Pass2;
    private bool m_UnmaskChecked;
    private Bitmap bitmap;
    /// <summary>
    /// When set through CloseFlag, the next close skips Cancel2. FormClosing clears it on that
    /// close, so it applies once.
    /// </summary>
    private bool m_Close;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      // The bitmap is created lazily by pictureBox1_Paint, so it may still be null here.
      if (disposing && (bitmap != null))
      {
        bitmap.Dispose();
        bitmap = null;
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserEditDlg));
        this.UserEditCheckBox1 = new System.Windows.Forms.CheckBox();
        this.UserEditCancel = new System.Windows.Forms.Button();
        this.UserEditTextBox1 = new System.Windows.Forms.TextBox();
        this.UserEditLabel6 = new System.Windows.Forms.Label();
        this.UserEditLabel5 = new System.Windows.Forms.Label();
        this.UserEditLabel4 = new System.Windows.Forms.Label();
        this.UserEditLabel3 = new System.Windows.Forms.Label();
        this.UserEditLabel2 = new System.Windows.Forms.Label();
        this.UserEditLabel1 = new System.Windows.Forms.Label();
        this.UserEditFinish = new System.Windows.Forms.Button();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.UserSetLabel9 = new System.Windows.Forms.Label();
        this.UserSetLabel8 = new System.Windows.Forms.Label();
        this.UserEditTextBox2 = new System.Windows.Forms.TextBox();
        this.UserEditTextBox3 = new System.Windows.Forms.TextBox();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.SuspendLayout();
        // 
        // UserEditCheckBox1
        // 
        this.UserEditCheckBox1.AccessibleDescription = null;
        this.UserEditCheckBox1.AccessibleName = null;
        resources.ApplyResources(this.UserEditCheckBox1, "UserEditCheckBox1");
        this.UserEditCheckBox1.BackgroundImage = null;
        this.UserEditCheckBox1.Font = null;
        this.UserEditCheckBox1.Name = "UserEditCheckBox1";
        this.UserEditCheckBox1.UseVisualStyleBackColor = true;
        this.UserEditCheckBox1.CheckStateChanged += new System.EventHandler(UserEditCheckBox1_CheckedStateChanged);
        // 
        // UserEditCancel
        // 
        this.UserEditCancel.AccessibleDescription = null;
        this.UserEditCancel.AccessibleName = null;
        resources.ApplyResources(this.UserEditCancel, "UserEditCancel");
        this.UserEditCancel.BackgroundImage = null;
        this.UserEditCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.UserEditCancel.Font = null;
        this.UserEditCancel.Name = "UserEditCancel";
        this.UserEditCancel.Click += new System.EventHandler(UserEditCancel_Click);
        // 
        // UserEditTextBox1
        // 
        this.UserEditTextBox1.AccessibleDescription = null;
        this.UserEditTextBox1.AccessibleName = null;
        resources.ApplyResources(this.UserEditTextBox1, "UserEditTextBox1");
        this.UserEditTextBox1.BackgroundImage = null;
        this.UserEditTextBox1.Name = "UserEditTextBox1";
        this.UserEditTextBox1.ShortcutsEnabled = false;
        this.UserEditTextBox1.TextChanged += new System.EventHandler(UserEdit_TextChanged);
        this.UserEditTextBox1.Enter += new System.EventHandler(UserEditTextBox1_Enter);
        // 
        // UserEditLabel6
        // 
        this.UserEditLabel6.AccessibleDescription = null;
        this.UserEditLabel6.AccessibleName = null;
        resources.ApplyResources(this.UserEditLabel6, "UserEditLabel6");
        this.UserEditLabel6.Font = null;
        this.UserEditLabel6.Name = "UserEditLabel6";
        // 
        // UserEditLabel5
        // 
        this.UserEditLabel5.AccessibleDescription = null;
        this.UserEditLabel5.AccessibleName = null;
        resources.ApplyResources(this.UserEditLabel5, "UserEditLabel5");
        this.UserEditLabel5.Font = null;
        this.UserEditLabel5.Name = "UserEditLabel5";
        // 
        // UserEditLabel4
        // 
        this.UserEditLabel4.AccessibleDescription = null;
        this.UserEditLabel4.AccessibleName = null;
        resources.ApplyResources(this.UserEditLabel4, "UserEditLabel4");
        this.UserEditLabel4.Font = null;
        this.UserEditLabel4.Name = "UserEditLabel4";
        // 
        // UserEditLabel3
        // 
        this.UserEditLabel3.AccessibleDescription = null;
        this.UserEditLabel3.AccessibleName = null;
        resources.ApplyResources(this.UserEditLabel3, "UserEditLabel3");
        this.UserEditLabel3.Font = null;
        this.UserEditLabel3.ForeColor = System.Drawing.Color.Red;
        this.UserEditLabel3.Name = "UserEditLabel3";
        // 
        // UserEditLabel2
        // 
        this.UserEditLabel2.AccessibleDescription = null;
        this.UserEditLabel2.AccessibleName = null;
        resources.ApplyResources(this.UserEditLabel2, "UserEditLabel2");
        this.UserEditLabel2.Font = null;
        this.UserEditLabel2.Name = "UserEditLabel2";
        // 
        // UserEditLabel1
        // 
        this.UserEditLabel1.AccessibleDescription = null;
        this.UserEditLabel1.AccessibleName = null;
        resources.ApplyResources(this.UserEditLabel1, "UserEditLabel1");
        this.UserEditLabel1.Name = "UserEditLabel1";
        // 
        // UserEditFinish
        // 
        this.UserEditFinish.AccessibleDescription = null;
        this.UserEditFinish.AccessibleName = null;
        resources.ApplyResources(this.UserEditFinish, "UserEditFinish");
        this.UserEditFinish.BackgroundImage = null;
        this.UserEditFinish.Font = null;
        this.UserEditFinish.Name = "UserEditFinish";
        this.UserEditFinish.UseVisualStyleBackColor = true;
        this.UserEditFinish.Click += new System.EventHandler(UserEditFinish_Click);
        // 
        // pictureBox1
        // 
        this.pictureBox1.AccessibleDescription = null;
        this.pictureBox1.AccessibleName = null;
        resources.ApplyResources(this.pictureBox1, "pictureBox1");
        this.pictureBox1.BackgroundImage = null;
        this.pictureBox1.ErrorImage = null;
        this.pictureBox1.Font = null;
        this.pictureBox1.ImageLocation = null;
        this.pictureBox1.InitialImage = null;
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.TabStop = false;
        this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
        // 
        // UserSetLabel9
        // 
        this.UserSetLabel9.AccessibleDescription = null;
        this.UserSetLabel9.AccessibleName = null;
        resources.ApplyResources(this.UserSetLabel9, "UserSetLabel9");
        this.UserSetLabel9.Font = null;
        this.UserSetLabel9.ForeColor = System.Drawing.Color.Red;
        this.UserSetLabel9.Name = "UserSetLabel9";
        // 
        // UserSetLabel8
        // 
        this.UserSetLabel8.AccessibleDescription = null;
        this.UserSetLabel8.AccessibleName = null;
        resources.ApplyResources(this.UserSetLabel8, "UserSetLabel8");
        this.UserSetLabel8.Font = null;
        this.UserSetLabel8.ForeColor = System.Drawing.Color.Red;
        this.UserSetLabel8.Name = "UserSetLabel8";
        // 
        // UserEditTextBox2
        // 
        this.UserEditTextBox2.AccessibleDescription = null;
        this.UserEditTextBox2.AccessibleName = null;
        resources.ApplyResources(this.UserEditTextBox2, "UserEditTextBox2");
        this.UserEditTextBox2.BackgroundImage = null;
        this.UserEditTextBox2.Name = "UserEditTextBox2";
        this.UserEditTextBox2.ShortcutsEnabled = false;
        this.UserEditTextBox2.TextChanged += new System.EventHandler(UserEdit_TextChanged);
        this.UserEditTextBox2.Enter += new System.EventHandler(UserEditTextBox2_Enter);
        // 
        // UserEditTextBox3
        // 
        this.UserEditTextBox3.AccessibleDescription = null;
        this.UserEditTextBox3.AccessibleName = null;
        resources.ApplyResources(this.UserEditTextBox3, "UserEditTextBox3");
        this.UserEditTextBox3.BackgroundImage = null;
        this.UserEditTextBox3.Name = "UserEditTextBox3";
        this.UserEditTextBox3.ShortcutsEnabled = false;
        this.UserEditTextBox3.TextChanged += new System.EventHandler(UserEdit_TextChanged);
        this.UserEditTextBox3.Enter += new System.EventHandler(UserEditTextBox3_Enter);
        // 
        // UserEditDlg
        // 
        this.AcceptButton = this.UserEditFinish;
        this.AccessibleDescription = null;
        this.AccessibleName = null;
        resources.ApplyResources(this, "$this");
        this.BackgroundImage = null;
        this.CancelButton = this.UserEditCancel;
        this.Controls.Add(this.UserSetLabel9);
        this.Controls.Add(this.UserSetLabel8);
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.UserEditCheckBox1);
        this.Controls.Add(this.UserEditFinish);
        this.Controls.Add(this.UserEditCancel);
        this.Controls.Add(this.UserEditTextBox3);
        this.Controls.Add(this.UserEditTextBox2);
        this.Controls.Add(this.UserEditTextBox1);
        this.Controls.Add(this.UserEditLabel6);
        this.Controls.Add(this.UserEditLabel5);
        this.Controls.Add(this.UserEditLabel4);
        this.Controls.Add(this.UserEditLabel3);
        this.Controls.Add(this.UserEditLabel1);
        this.Controls.Add(this.UserEditLabel2);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "UserEditDlg";
        this.ShowInTaskbar = false;
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(UserEditDlg_FormClosing);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion

    public event EventHandler Cancel2 {
      add {
        m_Cancel2 = (EventHandler)Delegate.Combine(m_Cancel2, value);
      }
      remove {
        m_Cancel2 = (EventHandler)Delegate.Remove(m_Cancel2, value);
      }
    }

    public event EventHandler UserEditEvent {
      add {
        m_UserEditEvent = (EventHandler)Delegate.Combine(m_UserEditEvent, value);
      }
      remove {
        m_UserEditEvent = (EventHandler)Delegate.Remove(m_UserEditEvent, value);
      }
    }


    public bool CloseFlag
    {
      set
      {
        m_Close = value;
      }
      get
      {
        return m_Close;
      }
    }

    public string User
    {
      set
      {
        m_User = value;
        // Assigning Text raises TextChanged when the value differs, which reruns CheckSetting.
        this.UserEditTextBox1.Text = m_User;
      }
      get
      {
        return m_User;
      }
    }

    public string Pass1
    {
      set
      {
        m_Pass1 = value;
        this.UserEditTextBox2.Text = m_Pass1;
      }
      get
      {
        return m_Pass1;
      }
    }

    public string Pass2
    {
      set
      {
        m_Pass2 = value;
        this.UserEditTextBox3.Text = m_Pass2;
      }
      get
      {
        return m_Pass2;
      }
    }

    public bool UnmaskChecked
    {
      set
      {
        m_UnmaskChecked = value;
        // Changing Checked raises CheckStateChanged, which switches the masking and reruns
        // CheckSetting.
        this.UserEditCheckBox1.Checked = m_UnmaskChecked;
      }
      get
      {
        return m_UnmaskChecked;
      }
    }

    public UserEditDlg()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      m_User = "";
      m_Pass1 = "";
      m_Pass2 = "";
      // Only the two masked boxes are cleared; the first box keeps whatever text the resources
      // gave it.
      this.UserEditTextBox2.Text = "";
      this.UserEditTextBox3.Text = "";
    }
    public void SetFocus()
    {
      // Focus goes to the first masked box, not the name box.
      this.ActiveControl = this.UserEditTextBox2;
    }

    private void UserEditDlg_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Example: the Cancel button or Esc sets DialogResult to Cancel. With m_Close false, Cancel2
      // fires. With m_Close true, or on any other result, the else branch resets the flag instead.
      if ((this.DialogResult == DialogResult.Cancel) && (m_Close == false))
      {
        if (m_Cancel2 != null)
        {
          m_Cancel2(this, new EventArgs());
        }        
      }
      else
      {
        m_Close = false;
      }
    }

    private void UserEditCancel_Click(object sender, System.EventArgs e)
    {
      // A modal Cancel close with CloseFlag false raises Cancel2 in FormClosing.
      if (!this.Modal && (m_Cancel2 != null))
      {
        m_Cancel2(this, new EventArgs());
      }     
    }

    private void UserEditFinish_Click(object sender, System.EventArgs e)
    {
      // With no subscriber, the fields are left unchanged. Finish has no DialogResult, so the
      // dialog never closes itself here; a handler must close it.
      if (m_UserEditEvent != null)
      {
        m_User = UserEditTextBox1.Text;
        m_Pass1 = UserEditTextBox2.Text;
        m_Pass2 = UserEditTextBox3.Text;
        m_UnmaskChecked = UserEditCheckBox1.Checked;
        m_UserEditEvent(this, new EventArgs());
      }
    }

    private void UserEditCheckBox1_CheckedStateChanged(object sender, System.EventArgs e)
    {   
      if (UserEditCheckBox1.Checked)
      {
        // '\0' shows the text in plain form; '*' masks each character.
        UserEditTextBox2.PasswordChar = '\0';
        UserEditTextBox3.PasswordChar = '\0';        
      }
      else
      {
        UserEditTextBox2.PasswordChar = '*';
        UserEditTextBox3.PasswordChar = '*';
      }
      CheckSetting();
    }

    private void UserEdit_TextChanged(object sender, System.EventArgs e)
    {
      CheckSetting();
    }

    /// <summary>
    /// Finish is enabled only when all three boxes are non-empty; spaces count as filled. It is
    /// rechecked whenever a box or the check box changes.
    /// </summary>
    private void CheckSetting()
    {
      // Example: "a", " ", "b" enables Finish; "a", "", "b" disables it.
      if ((UserEditTextBox1.Text != "") && (UserEditTextBox2.Text != "") && (UserEditTextBox3.Text != ""))
      {
        UserEditFinish.Enabled = true;
      }
      else
      {
        UserEditFinish.Enabled = false;
      }
    }

    private void pictureBox1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
      // The resource is copied into a Bitmap once, so the source image can be disposed. Magenta
      // pixels are then made transparent before each draw.
      if (bitmap == null)
      {
        using (System.Drawing.Image source = TaldeRia.Properties.Resources.EU_OSK_USER)
        {
          bitmap = new System.Drawing.Bitmap(source);
        }
        bitmap.MakeTransparent(System.Drawing.Color.Magenta);
      }
      e.Graphics.DrawImage(bitmap, new Point(0, 0));
    }

    private void UserEditTextBox1_Enter(object sender, System.EventArgs e)
    {
        // Selecting everything on entry lets typing replace the old value instead of appending to
        // it.
        UserEditTextBox1.SelectAll();
    }

    private void UserEditTextBox2_Enter(object sender, System.EventArgs e)
    {
      UserEditTextBox2.SelectAll();
    }

    private void UserEditTextBox3_Enter(object sender, System.EventArgs e)
    {
      UserEditTextBox3.SelectAll();
    }
  }
}
