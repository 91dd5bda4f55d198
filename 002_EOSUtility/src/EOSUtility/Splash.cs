using System.Reflection;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EOSUtility {
/// <summary>
/// Splash ÌTv\ÌpEBhE
/// </summary>
public class Splash : System.Windows.Forms.Form {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label status_label ;
	
	private string str_status	= "";

	public Splash() {
		// Required for Windows Form Designer support
		InitializeComponent();

		// This must run after InitializeComponent, although it sets only the status string and the
		// taskbar flag.
		this.Initialize() ;
	}

	private void Initialize() {
		Assembly assm = Assembly.GetEntryAssembly() ;
		AssemblyName name = assm.GetName() ;

		ShowInTaskbar = false ;

		str_status	=  StringTable.MSG_STARTING_UP ;
	}

	/// <summary>
	/// bgCxgð\·é
	/// </summary>
	protected override void OnPaint(PaintEventArgs e) {
		// Call the OnPaint methods of all base classes
		base.OnPaint (e) ;

		// The label text is copied from str_status on every paint, so changes to the string appear
		// only after a repaint.
		status_label.Text = str_status ;
	}

	public void setStatusMsg( string message ) {
		str_status = message;

		// Refresh repaints immediately rather than waiting for the message loop, so the message
		// shows even while startup work keeps the UI thread busy.
		this.Refresh() ;
	}

	public void clearStatusMsg() {
		// An empty string leaves the label blank on the next paint.
		str_status = "" ;

		this.Refresh() ;
	}
        		
	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing ) {
	    if( disposing ) {
	        if (components != null) {
	            components.Dispose();
	            }
	        }
		
	    base.Dispose( disposing );
	    }
		        	

	#region Windows Form Designer generated code   
        
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Splash));
        this.status_label = new System.Windows.Forms.Label();
        this.SuspendLayout();
        // 
        // status_label
        // 
        this.status_label.AccessibleDescription = null;
        this.status_label.AccessibleName = null;
        resources.ApplyResources(this.status_label, "status_label");
        this.status_label.BackColor = System.Drawing.Color.Transparent;
        this.status_label.Name = "status_label";
        // 
        // Splash
        // 
        this.AccessibleDescription = null;
        this.AccessibleName = null;
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackgroundImage = null;
        this.ControlBox = false;
        this.Controls.Add(this.status_label);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Name = "Splash";
        this.ResumeLayout(false);

    }
	#endregion

	}
} 
