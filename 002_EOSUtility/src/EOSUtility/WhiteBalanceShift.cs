/*
 * A control for picking a white balance shift on a grid running from -9 to 9 on each axis. Camera
 * property notifications reach updateValue, which moves to the UI thread, stores AB and GM,
 * rewrites both labels and repaints. An AE mode change to image mode or the movie mode raises
 * BackToMenu instead. Mouse clicks and arrow keys become a new AB/GM pair sent to the camera
 * controller as a "setproperty" action. Painting draws a pointer-following crosshair, so the
 * system cursor is hidden over the grid.
 */
namespace EOSUtility
{
	using CustomControl;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Runtime.CompilerServices;
	using System.Threading;
	using System.Windows.Forms;

	public class WhiteBalanceShift : UserControl
	{
		private const uint PropIdWhiteBalanceShift = 264;
		private const uint PropIdAEMode = 1024;
		private const uint AEModeMovie = 20;

		/// <summary>
		/// Pixel position of the zero point inside wbShiftBox, and the pixels per step on the AB
		/// (horizontal) and GM (vertical) axes.
		/// </summary>
		private readonly Point center = new Point(49, 40);
		private readonly Size  scale  = new Size(5, 4);

		private IContainer	 components;
		private CameraSettingTextBox		btnReturn;
		private AntiAliasLabel		labelTitle;
		private Panel			panel2;
		private Panel			panel1;
		private AntiAliasLabel		labelAB;
		private AntiAliasLabel		labelGM;
		private PictureBox		wbShiftBox;

		private EventHandler ed;

		private CameraController cameraController;
		/// <summary>
		/// Current shift steps; the mouse and key paths keep them within -9..9.
		/// </summary>
		private sbyte AB, GM;

		public event EventHandler BackToMenu
		{
			// Synchronized locks on the instance so concurrent subscribe and unsubscribe calls do
			// not lose handlers.
			[MethodImpl( MethodImplOptions.Synchronized )]
			add
			{
				ed += value;
			}
			[MethodImpl( MethodImplOptions.Synchronized )]
			remove
			{
				ed -= value;
			}
		}

		public WhiteBalanceShift()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Subscribes to the camera model's property changes; the mouse handler sends nothing until
		/// this has been called.
		/// </summary>
		public void setCameraController( CameraController cameraController )
		{
			this.cameraController = cameraController;

			this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler( this.updateValue );
		}

		/// <summary>
		/// Hides base.Enabled so that disabling also swaps in the disabled grid image and hides
		/// both value labels.
		/// </summary>
		public new bool Enabled
		{
			set
			{
				base.Enabled = value;
				if( value )
				{
					wbShiftBox.Image = CameraSettingResource.EU_WB_SHIFT_N;
				}
				else
				{
					wbShiftBox.Image = CameraSettingResource.EU_WB_SHIFT_D;
				}
				labelAB.Visible = value;
				labelGM.Visible = value;

				this.Invalidate();
			}
			get
			{
				return base.Enabled;
			}
		}

		private void updateValue( object sender, PropertyChangedEventArgs e )
		{
			if( e.PropertyID == PropIdWhiteBalanceShift )
			{
				// Notifications may come from another thread; the handler re-queues itself on the
				// UI thread with the same arguments.
				if( this.InvokeRequired )
				{
					this.BeginInvoke( new PropertyChangedEventHandler( this.updateValue ),
						new object[] { sender, e } );
					return;
				}

				// Data holds {AB, GM}; the sign picks the letter, e.g. AB -3 shows "B3", GM 4
				// shows "G4", and zero shows "0".
				int[] Value = ( int[] )e.Data;
				this.AB = ( sbyte )( Value[ 0 ] );
				this.GM = ( sbyte )( Value[ 1 ] );
									
				string ABValue = "0";
				if( this.AB < 0 )
				{
					ABValue = string.Format( "B{0}", -this.AB );
				}
				else if( this.AB > 0 )
				{
					ABValue = string.Format( "A{0}", this.AB );
				}
				string GMValue = "0";
				if( this.GM < 0 )
				{
					GMValue = string.Format( "M{0}", -this.GM );
				}
				else if( this.GM > 0 )
				{
					GMValue = string.Format( "G{0}", this.GM );
				}

				labelAB.Text = ABValue;
				labelGM.Text = GMValue;
				
				wbShiftBox.Invalidate();
			}

			if( e.PropertyID == PropIdAEMode )
			{
				if( this.InvokeRequired )
				{				
					this.BeginInvoke( new PropertyChangedEventHandler( this.updateValue ),
						new object[] { sender, e } );
					return;
	            }

				// Raises the same event as the return button, so listeners leave this screen.
				if( this.cameraController.CameraModel.ImageMode ||
					this.cameraController.CameraModel.AEMode == AEModeMovie )
				{
					if( this.ed != null )
					{
						this.ed( this, EventArgs.Empty );
					}
				}
			}
		}

		private void WBShift_MouseDown( object sender, MouseEventArgs e )
		{
			if( this.cameraController != null )
			{
				// Pixels are snapped to grid steps before sending, e.g. a click at (57, 32) sends
				// AB 2, GM 2.
				int[] param = new int[]{ ToABPoint( e.X ), ToGMPoint( e.Y ) };
				cameraController.actionPerformed( "setproperty",
					new PropertyChangedEventArgs( PropIdWhiteBalanceShift, 0, 8, param ) );
			}
		}

		private void WBShift_MouseEnter( object sender, EventArgs e )
		{
			// The painted crosshair stands in for the cursor; MouseLeave's Cursor.Show balances
			// this hide.
			Cursor.Hide();
		}

		/// <summary>
		/// WBシフト位置表示の更新
		/// </summary>
		private void WBShift_MouseMove( object sender, MouseEventArgs e )
		{
			this.wbShiftBox.Invalidate();
		}

		private void WBShift_MouseLeave( object sender, EventArgs e )
		{
			Cursor.Show();
			// Repainting with the pointer outside the box erases the crosshair.
			wbShiftBox.Invalidate();
		}

		/// <summary>
		/// WBシフト位置を表す多重十字線描画
		/// </summary>
		private void WBShift_Paint( object sender, PaintEventArgs e )
		{
			Rectangle rect = this.wbShiftBox.ClientRectangle;
			rect.Inflate( -1, -1 );
			e.Graphics.SetClip( rect );

			// Draw the current position
			int ABx = this.center.X + AB * scale.Width;
			// Screen y grows downward, so positive GM moves up: GM 2 lands at y 40 - 8 = 32.
			int GMy = this.center.Y - GM * scale.Height;
			if( this.wbShiftBox.ClientRectangle.Contains( ABx, GMy ) )
			{
				e.Graphics.FillRectangle( Brushes.White, new Rectangle( new Point( ABx - 1, GMy - 1 ), new Size( 2, 2 ) ) );
				e.Graphics.DrawRectangle( Pens.Black, new Rectangle( new Point( ABx - 1, GMy - 1 ), new Size( 2, 2 ) ) );
			}

			// Draw the cursor position
			Point mousePos = Control.MousePosition;
			// Paint carries no pointer coordinates, so the live position is read; the crosshair
			// snaps to the step a click would send.
			mousePos = wbShiftBox.PointToClient( mousePos );
			if( wbShiftBox.ClientRectangle.Contains( mousePos.X, mousePos.Y ) )
			{
				Point Center = this.center;
				ABx = Center.X + this.ToABPoint( mousePos.X ) * scale.Width;
				GMy = center.Y - this.ToGMPoint( mousePos.Y ) * scale.Height;

				using( Pen pen = new Pen( Color.Gray ) )
				{
					pen.DashStyle = DashStyle.Dash;
					e.Graphics.DrawLine( pen, new Point( ABx, 0 ), new Point( ABx, this.wbShiftBox.Bottom ) );
					e.Graphics.DrawLine( pen, new Point( 0, GMy ), new Point( this.wbShiftBox.Right, GMy ) );
				}
				e.Graphics.DrawLine( Pens.Black, new Point( ABx - 5, GMy ), new Point( ABx + 5, GMy ) );
				e.Graphics.DrawLine( Pens.Black, new Point( ABx, GMy - 5 ), new Point( ABx, GMy + 5 ) );
				e.Graphics.FillRectangle( Brushes.White, new Rectangle( new Point( ABx - 1, GMy - 1 ), new Size( 2, 2 ) ) );
				e.Graphics.DrawRectangle( Pens.Black, new Rectangle( new Point( ABx - 1, GMy - 1 ), new Size( 2, 2 ) ) );
			}
		}

		private int ToABPoint( int x )
		{
			int AB = x - this.center.X;
			if( AB < 0 )
			{
				// Rounds to the nearest step with halves away from zero: x 52 gives (3 + 2) / 5 =
				// 1, x 51 gives 0, x 41 gives (-8 - 2) / 5 = -2.
				AB = ( AB - this.scale.Width / 2 ) / this.scale.Width;
			}
			else
			{
				AB = ( AB + this.scale.Width / 2 ) / this.scale.Width;
			}

			if( AB < -9 ) AB = -9;
			if( AB > 9 ) AB = 9;

			return AB;
		}

		private int ToGMPoint( int y )
		{
			int GM = y - this.center.Y;
			if( GM < 0 )
			{
				GM = ( GM - this.scale.Height / 2 ) / this.scale.Height;
			}
			else
			{
				GM = ( GM + this.scale.Height / 2 ) / this.scale.Height;
			}

			if( GM < -9 ) GM = -9;
			if( GM > 9 ) GM = 9;

			// Negated because GM points up while y points down: y 32 gives -2 here and returns 2.
			return -GM;
		}
		
		/// <summary>
		/// Up/Down step GM and Right/Left step AB, clamped to -9..9; arrows return true even at a
		/// limit, so focus never moves on them, while other keys go to the base.
		/// </summary>
		protected override bool ProcessDialogKey( Keys keyData )
		{
			int newGM = this.GM;
			int newAB = this.AB;

			switch( keyData )
			{
				case Keys.Up:
					++newGM;
					if( newGM >  9 ) newGM =  9;
					break;
				case Keys.Down:
					--newGM;
					if( newGM < -9 ) newGM = -9;
					break;
				case Keys.Right:
					++newAB;
					if( newAB >  9 ) newAB =  9;
					break;
				case Keys.Left:
					--newAB;
					if( newAB < -9 ) newAB = -9;
					break;
				default:
					return base.ProcessDialogKey( keyData );
			}

			// Only a real change is stored, repainted and sent, so holding a key at a limit sends
			// nothing.
			if( newGM != this.GM || newAB != this.AB )
			{
				this.GM = ( sbyte )newGM;
				this.AB = ( sbyte )newAB;

				this.wbShiftBox.Refresh();
				this.labelAB.Refresh();
				this.labelGM.Refresh();

				int[] param = new int[]{ newAB, newGM };
				this.cameraController.actionPerformed( "setproperty",
					new PropertyChangedEventArgs( PropIdWhiteBalanceShift, 0, 8, param ) );

				Thread.Sleep( 10 );
			}

			return true;
		}

		private void btnReturn_Click( object sender, EventArgs e )
		{
			if( ed != null )
			{
				ed( this, EventArgs.Empty );
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( this.components != null ) )
			{
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the child controls and hooks the grid box's mouse and paint events to the
		/// handlers above; sizes and positions come from the resource file.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WhiteBalanceShift));
			this.panel1 = new System.Windows.Forms.Panel();
			this.wbShiftBox = new System.Windows.Forms.PictureBox();
			this.labelGM = new CustomControl.AntiAliasLabel();
			this.labelAB = new CustomControl.AntiAliasLabel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnReturn = new EOSUtility.CameraSettingTextBox();
			this.labelTitle = new CustomControl.AntiAliasLabel();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.wbShiftBox)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.BackgroundImage = CameraSettingResource.EU_CAM_SET_WB_SHIFT_N;
			this.panel1.Controls.Add(this.wbShiftBox);
			this.panel1.Controls.Add(this.labelGM);
			this.panel1.Controls.Add(this.labelAB);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			this.panel1.TabStop = true;
			// 
			// wbShiftBox
			// 
			this.wbShiftBox.Image = CameraSettingResource.EU_WB_SHIFT_N;
			resources.ApplyResources(this.wbShiftBox, "wbShiftBox");
			this.wbShiftBox.Name = "wbShiftBox";
			this.wbShiftBox.TabStop = false;
			this.wbShiftBox.MouseLeave += new System.EventHandler(this.WBShift_MouseLeave);
			this.wbShiftBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.WBShift_MouseDown);
			this.wbShiftBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.WBShift_MouseMove);
			this.wbShiftBox.Paint += new System.Windows.Forms.PaintEventHandler(this.WBShift_Paint);
			this.wbShiftBox.MouseEnter += new System.EventHandler(this.WBShift_MouseEnter);
			// 
			// labelGM
			// 
			this.labelGM.ForeColor = System.Drawing.Color.Black;
			this.labelGM.Image = CameraSettingResource.EU_WB_SHIFT_VALUE;
			resources.ApplyResources(this.labelGM, "labelGM");
			this.labelGM.Name = "labelGM";
			this.labelGM.UseCompatibleTextRendering = true;
			// 
			// labelAB
			// 
			this.labelAB.ForeColor = System.Drawing.Color.Black;
			this.labelAB.Image = CameraSettingResource.EU_WB_SHIFT_VALUE;
			resources.ApplyResources(this.labelAB, "labelAB");
			this.labelAB.Name = "labelAB";
			this.labelAB.UseCompatibleTextRendering = true;
			// 
			// panel2
			// 
			this.panel2.BackgroundImage = CameraSettingResource.EU_CAM_SET__A_BOTTOM;
			this.panel2.Controls.Add(this.btnReturn);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// btnReturn
			// 
			this.btnReturn.BackColor = System.Drawing.Color.Transparent;
			this.btnReturn.DrawEdge = true;
			this.btnReturn.FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(38)))), ((int)(((byte)(39)))));
			this.btnReturn.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this.btnReturn, "btnReturn");
			this.btnReturn.Name = "btnReturn";
			this.btnReturn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
			// 
			// labelTitle
			// 
			this.labelTitle.Image = CameraSettingResource.EU_SET_BAR_TITLE;
			resources.ApplyResources(this.labelTitle, "labelTitle");
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.UseCompatibleTextRendering = true;
			// 
			// WhiteBalanceShift
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Black;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.labelTitle);
			resources.ApplyResources(this, "$this");
			this.Name = "WhiteBalanceShift";
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.wbShiftBox)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
