/*
 * A camera release button and a battery indicator, both driven by events from a CameraController's
 * CameraModel. TakePictureButton subscribes in setCameraController. Until that runs,
 * cameraController is null and isSw1Sw2Cntl is false, so presses reach no camera code. takePicture
 * chooses between a plain shot, bulb start or end commands, and soft switch states set through
 * switchControl. switchControl stores switchStatus, swaps the button images, and sends a
 * ReleaseSwitch command. Model events may arrive off the UI thread, so each handler re-posts
 * itself with BeginInvoke before touching the control. timer1 and bulb_check_timer put the switch
 * back to NONE after a delay. OLCBattery maps reported battery levels to images.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;

using CustomControl;

namespace EOSUtility {
	/// <summary>

	/// Summary description for TakePictureButton.

	/// </summary>

	internal class TakePictureButton : BitmapControl {
		#region field
		/// <summary>
		/// May hold the extra 0x10000 bit added by switchControl, so comparisons mask with 0xFF or
		/// list the combined values.
		/// </summary>
		private	SwitchStatus	switchStatus= SwitchStatus.NONE;
		private	CameraController	cameraController;
		/// <summary>
		/// The button's own record that a bulb exposure is running, set before the camera confirms
		/// it and cleared by results, callbacks and timer1.
		/// </summary>
		private	bool				isBulb= false;
		private	bool				isBulbMode;
		/// <summary>
		/// Chooses the switch path, where presses send switch states instead of a direct
		/// takepicture command. It is read from TypeOfRelease only once, in setCameraController.
		/// </summary>
		private bool				isSw1Sw2Cntl;
        private System.Windows.Forms.Timer timer1 = null;
        private System.Windows.Forms.Timer bulb_check_timer = null;
        private Point movePoint = Point.Empty;
        /// <summary>
        /// Cleared at each switch-mode bulb start and set by bulbExposureTimeEventHandler;
        /// bulb_check_timer reads it to decide whether the exposure began.
        /// </summary>
        private bool isReceiveBulbTimes = false;
        private System.ComponentModel.IContainer components;
		#endregion

		#region constructor
		public TakePictureButton() {
			this.Size  = new Size(48, 48);
            timer1 = new System.Windows.Forms.Timer();
            // Windows Forms timers tick on the UI thread. The interval is rewritten to 1000, 500
            // or 6000 before each use.
            timer1.Interval = 6000;
            timer1.Tick += new EventHandler(timer1_Tick);
            bulb_check_timer = new System.Windows.Forms.Timer();
            // Runs once per bulb start, because its tick handler stops it.
            bulb_check_timer.Interval = 2000;
            bulb_check_timer.Tick += new EventHandler(bulb_check_timer_Tick);
			this.Image					= CaptureResource.EU_RELEASE_N;
			this.ImageDisabled			= CaptureResource.EU_RELEASE_D;
			this.ImageFocused			= CaptureResource.EU_RELEASE_C;
			this.ImageNormal			= CaptureResource.EU_RELEASE_N;
			this.ImageMask				= CaptureResource.EU_RELEASE_M;
		}
		#endregion

		#region public method
		public	void	setCameraController(CameraController cameraController) {
			this.cameraController = cameraController;
			this.cameraController.CameraModel.PropertyChanged			+= new PropertyChangedEventHandler(propertyChangedEventHandler);
            this.cameraController.CameraModel.SpecialPropertyChanged    += new SpecialPropertyChangedEventHandler(specialPropertyChangedEventHandler);
			this.cameraController.CameraModel.TakePictureResult			+= new TakePictureResultEventHandler(takePictureResultEventHandler);
			this.cameraController.CameraModel.JobStatusChanged			+= new StateEventHandler(cameraJobStatusChangedEventHandler);
			this.cameraController.CameraModel.BulbExposureTime			+= new BulbExposureTimeEventHandler(bulbExposureTimeEventHandler);
			// TypeOfRelease 0 means direct release; any other value uses switch control.
			this.isSw1Sw2Cntl = (this.cameraController.CameraModel.TypeOfRelease != 0);
		}
		#endregion

		#region override
        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            // The base handler has already set Clicked and captured the mouse before the shot
            // starts.
            if (e.Button == MouseButtons.Left)
                takePicture(true);
        }

		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
            // Releasing after a switch-mode press that reached SW1_4, outside bulb, drops to NONE
            // if the mirror is up. Otherwise it goes to SW1_1 with a 1000 ms timer, so the button
            // returns to NONE one second later unless the mouse moves.
            if (isSw1Sw2Cntl && (e.Button == MouseButtons.Left) && (((int)switchStatus & 0xFF) == (int)SwitchStatus.SW1_4) &&! isBulb) {
                if (cameraController.CameraModel.IsMirrorUp) 
                    switchControl(SwitchStatus.NONE);
                else {
                    timer1.Interval = 1000;
                    switchControl(SwitchStatus.SW1_1);
                }
                this.Refresh();
            }
		}
		#endregion
        private void takePicture(bool s1s2) {
            // type is true only for a mouse press in switch mode; PerformClick's direct path
            // passes false.
            Boolean type = this.isSw1Sw2Cntl ? s1s2 : false;
            if (TakeTestPictureCommand.IsTakeTestPicture)
                return;
            if (this.cameraController != null) {
                // In switch mode, bulb toggles on the model's IsBulb. Otherwise explicit BulbStart
                // and BulbEnd commands are sent with callbacks.
                if (this.isBulbMode && this.cameraController.CameraModel.IsSupportBulb) {
                    if (type) {
                        if (this.cameraController.CameraModel.IsBulb) {
                            switchControl(SwitchStatus.NONE);
                            this.isBulb = false;
                        } else {
                            this.isReceiveBulbTimes = false;
                            this.bulb_check_timer.Stop();
                            // Stop then Start restarts the full 2000 ms window for each new bulb
                            // start.
                            this.bulb_check_timer.Start();
                            this.isBulb = true;
                            switchControl(SwitchStatus.SW1_4);
                        }
                    } else {
                        if (this.cameraController.CameraModel.IsBulb) {
                            this.cameraController.actionPerformed("BulbEnd",  System.EventArgs.Empty, new AsyncCallback(bulbEndCallcack));
                            this.isBulb = false;
                            updateBulbImage();
                        } else {
                            // isBulb and the image change before the command is sent;
                            // bulbStartCallcack reverts both if the camera reports an error.
                            this.isBulb = true;
                            updateBulbImage();
                            this.cameraController.actionPerformed("BulbStart", System.EventArgs.Empty, new AsyncCallback(bulbStartCallcack));
                        }
                    }
                } else {
                    if (type)
                        switchControl(SwitchStatus.SW1_4);
                    else 
                        this.cameraController.actionPerformed("takepicture", System.EventArgs.Empty);
                }
            }
        }
		#region event
		private	void	propertyChangedEventHandler(object sender, PropertyChangedEventArgs e) {
			// For these property IDs only the button's enabled state is recomputed.
			if (e.PropertyID == 1034u || e.PropertyID == 1025u) {
				if (this.InvokeRequired) {
					// Re-posts the same call with the same arguments to the UI thread, where
					// InvokeRequired is false and the branch below runs.
					this.BeginInvoke(new PropertyChangedEventHandler(propertyChangedEventHandler), new object[] {sender, e});
				} else
					this.updateButton((CameraModel)sender);
			}
			if (e.PropertyID == 1024u || e.PropertyID == 1030u) {
				if (this.InvokeRequired) {
					this.BeginInvoke(new PropertyChangedEventHandler(propertyChangedEventHandler), new object[] {sender, e});
				} else {
					CameraModel	    model= (CameraModel)sender;
					// Bulb mode ended while an exposure was marked running, so the UI is unlocked
					// and the bulb image cleared before isBulbMode follows the model.
					if (this.isBulb && (! model.IsBulbMode)) {
                        this.cameraController.actionPerformed("UIUnLock", new UILockedEventArgs());
						this.isBulb = false;
						updateBulbImage();
					}
					this.isBulbMode = model.IsBulbMode;
				}
			}
            if (e.PropertyID == 1280u) {
                if (this.InvokeRequired) {
                    this.BeginInvoke(new PropertyChangedEventHandler(propertyChangedEventHandler), new object[] { sender, e });
                } else {
                    this.updateButton((CameraModel)sender);
                }
            }
		}
		private	void	cameraJobStatusChangedEventHandler(object sender, StateEventArgs e) {
			if (this.InvokeRequired) {
				this.BeginInvoke(new StateEventHandler(cameraJobStatusChangedEventHandler), new object[] {sender, e});
			} else
				updateButton((CameraModel)sender);
		}
		private	void	updateButton(CameraModel model) {
			uint		nShots	= model.AvailableShots;
			uint		driveMode= model.DriveMode;
			// Timer drive and mirror up block release only for TypeOfRelease 0; switch mode
			// handles the mirror in OnMouseUp.
			bool		isTimer	= (model.TypeOfRelease == 0 ? (driveMode == 6u) : false);
            bool		isMirrorUp  = (model.TypeOfRelease == 0 ? model.IsMirrorUp : false);

			// Judge release possibilities
			bool	isReleasable  = (driveMode != 16u && driveMode != 17u && driveMode != 7u && ! isTimer);

			// This goes through BitmapControl's Enabled setter, which also updates the drawn
			// status.
			this.Enabled	= (isReleasable && (! isMirrorUp ) && (! TakeTestPictureCommand.IsTakeTestPicture) );
			this.Invalidate();
		}
        private void specialPropertyChangedEventHandler(object sender, SpecialPropertyChangedEventArgs e) {
            if (this.InvokeRequired) {
                this.BeginInvoke(new SpecialPropertyChangedEventHandler(specialPropertyChangedEventHandler), new object[] { sender, e });
            } else
                updateButton((CameraModel)sender);
        }

		private	void	takePictureResultEventHandler(object sender, TakePictureResultEventArgs e) {
			if (this.InvokeRequired) {
				this.BeginInvoke(new TakePictureResultEventHandler(takePictureResultEventHandler), new object[] {sender, e});
			} else {
				if (e.IsBulb) {
					if (e.BulbStart && this.isBulb) {
						// The exposure stays marked running only when the start result is 0.
						this.isBulb = (e.Result == 0);
                        if (this.isBulb && this.isSw1Sw2Cntl && cameraController.CameraModel.IsMirrorUp ) {	

                            this.timer1.Stop();
                            // In switch mode with the mirror up, timer1_Tick clears isBulb and
                            // resets the switch after 500 ms, unless bulbExposureTimeEventHandler
                            // stops the timer first.
                            this.timer1.Interval= 500;
                            this.timer1.Start();
						}
					}
					this.updateBulbImage();
				}
				// Any failed result in switch mode releases the soft switch.
				if (isSw1Sw2Cntl && (e.Result != 0)) {
					switchControl(SwitchStatus.NONE);
				}
			}
		}
		private	void	bulbStartCallcack(IAsyncResult ar) {
			if (this.InvokeRequired) {
				this.BeginInvoke(new AsyncCallback(bulbStartCallcack), new object[] {ar});
			} else {
				// The callback's AsyncState carries the error code; non-zero undoes the optimistic
				// bulb state set in takePicture.
				uint	err= Convert.ToUInt32(ar.AsyncState);

				if (err != 0) {
					this.isBulb = false;
					updateBulbImage();
				}
			}
		}
		private	void	bulbEndCallcack(IAsyncResult ar) {
			if (this.InvokeRequired) {
				this.BeginInvoke(new AsyncCallback(bulbEndCallcack), new object[] {ar});
			} else {
				uint	err= Convert.ToUInt32(ar.AsyncState);

                // Sent after every BulbEnd, whatever err holds.
                cameraController.actionPerformed("BulbExposureTime", new BulbExposureTimeEventArgs(UInt32.MaxValue));
			}
		}
		/// <summary>
		/// While bulb is running, the pressed image is also used as the normal image. Refresh
		/// repaints at once rather than waiting for the message loop.
		/// </summary>
		private	void	updateBulbImage() {
			if (this.isBulb) {
				this.ImageDisabled	= CaptureResource.EU_RELEASE_D;
				this.ImageFocused	= CaptureResource.EU_RELEASE_C;
				this.ImageNormal	= CaptureResource.EU_RELEASE_C;
			} else {
				this.ImageDisabled	= CaptureResource.EU_RELEASE_D;
				this.ImageFocused	= CaptureResource.EU_RELEASE_C;
				this.ImageNormal	= CaptureResource.EU_RELEASE_N;
			}
			this.Refresh();
		}
		#endregion

		/// <summary>
		/// In switch mode without bulb, this pulses SW1_4 and then NONE, with the calling thread
		/// blocked for 100 ms between them.
		/// </summary>
		public	void	PerformClick() {
            if (isSw1Sw2Cntl) {
                if (this.isBulbMode && this.cameraController.CameraModel.IsSupportBulb) {
                    if (this.cameraController.CameraModel.IsBulb) {
                        switchControl(SwitchStatus.NONE);
                        this.isBulb = false;
                        
                    } else {
                        this.isBulb = true;
                        switchControl(SwitchStatus.SW1_4);
                    }
                } else {
                    switchControl(SwitchStatus.SW1_4);
                    Thread.Sleep(100);
					switchControl(SwitchStatus.NONE);
				}
            } else
                takePicture(false);
		}

        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            // Leaving the button in switch mode cancels the pending timer reset and releases the
            // switch at once, except during bulb.
            if (isSw1Sw2Cntl && !isBulb) {
                timer1.Enabled = false;
                ImageFocused = ImageNormal = CaptureResource.EU_RELEASE_N;
                switchControl(SwitchStatus.NONE);
                this.Refresh();
            }
        }
        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            if ( TakeTestPictureCommand.IsTakeTestPicture)
                return;
            // No hover handling while the switch is held at SW1_4, with or without M_LOCK.
            if (isSw1Sw2Cntl && !isBulb && switchStatus != SwitchStatus.SW1_4 && switchStatus != (SwitchStatus.SW1_4 | SwitchStatus.M_LOCK)) {
                // A UI_LOCK status is cleared locally on the next move, without sending a command.
                if (switchStatus == SwitchStatus.UI_LOCK) {
                    switchStatus = SwitchStatus.NONE;
                    return;
                }
                // Each real position change restarts timer1. The first move while the timer is
                // idle sends SW1_1 with 6000 ms, so six seconds without movement resets the switch
                // to NONE.
                if (movePoint != e.Location) {
                    if (!timer1.Enabled) {
                        timer1.Interval = 6000;
                        switchControl(SwitchStatus.SW1_1);
                        this.Refresh();
                    }
                    this.timer1.Stop();
                    this.timer1.Start();
                    this.movePoint = e.Location;
                }
            }
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        protected void bulbExposureTimeEventHandler(object sender, BulbExposureTimeEventArgs e) {
            // Marks that exposure time arrived, which satisfies bulb_check_timer. It also cancels
            // the 500 ms reset while bulb is running.
            isReceiveBulbTimes = true;
            if (!this.isBulb )
                return;
            if (this.timer1.Enabled == true)
                this.timer1.Stop();
        }
        private void timer1_Tick(object sender, System.EventArgs e) {
            this.isBulb = false;
            switchControl(SwitchStatus.NONE);
            this.Refresh();
        }
        private void bulb_check_timer_Tick(object sender, EventArgs e) {
            // Two seconds after a bulb start with no exposure time reported, the switch is
            // released; isBulb is left as it is.
            if (!isReceiveBulbTimes && isBulb) {
                switchControl(SwitchStatus.NONE);
                this.Refresh();
            }
            bulb_check_timer.Stop();
        }
        /// <summary>
        /// 撮影処理を行うソフトスイッチを操作する
        /// </summary>
        private void switchControl(SwitchStatus sw) {
            // The stored status may gain the 0x10000 bit below, while the image choice and timer
            // use the unmodified sw.
            this.switchStatus = (SwitchStatus)sw;
            if (this.cameraController.CameraModel.AEMode != 5u ||
                this.cameraController.CameraModel.EvfOutputDevice != 0) {
                if (sw != SwitchStatus.NONE) {
                    if (OLCAFMode.RemoteMF != 0 || this.cameraController.CameraModel.EvfOutputDevice != 0)
                        this.switchStatus = (SwitchStatus)((int)this.switchStatus | 0x10000);
                }
            }
            // Disabled on every call and re-enabled only for SW1_1, so any other state cancels a
            // pending reset.
            this.timer1.Enabled = false;
            switch ((int)sw) {
                case (int)SwitchStatus.NONE:
                    ImageFocused = ImageNormal = CaptureResource.EU_RELEASE_N;
                    break;
                case (int)SwitchStatus.SW1_1:
                    this.timer1.Enabled = true;
                    ImageFocused = ImageNormal = CaptureResource.EU_RELEASE_R;
                    break;
                case (int)SwitchStatus.SW1_4:
                    ImageFocused = ImageNormal = CaptureResource.EU_RELEASE_C;
                    break;
            }
            // switchStatus and the images always change, but the command is sent only when
            // UILockCount is 0.
            if(this.cameraController.CameraModel.UILockCount == 0)
                this.cameraController.actionPerformed("ReleaseSwitch", new SendCommandEventArgs((int)this.switchStatus));
        }
    }

	/// <summary>

	/// Summary description for OLCBattery.

	/// </summary>

	internal class OLCBattery : System.Windows.Forms.PictureBox {
		#region constructor
		public OLCBattery() {
			this.Size				 = new Size(43, 25);
		}
		#endregion

		#region public method
		public	void	setCameraController(CameraController cameraController) {
			cameraController.CameraModel.PropertyChanged		+= new PropertyChangedEventHandler(updateValue);
		}
		#endregion

		#region private method
		private	void	updateValue(object sender, PropertyChangedEventArgs e) {
			// Only property ID 8 is handled; other properties are ignored.
			if (e.PropertyID == 8u) {
				if (this.InvokeRequired) {
					this.BeginInvoke(new PropertyChangedEventHandler(updateValue), new object[] {sender, e});
				} else {
					// The cast needs e.Data to be a boxed uint, or it throws InvalidCastException.
					uint	level= (uint)e.Data;

					// Only the levels 1, 30, 50, 80 and uint.MaxValue change the image; any other
					// value keeps the previous one.
					if (level == 1u) this.Image = CaptureResource.EU_BTRY_EMP_N;
					else if (level == 30u || level == 50u) this.Image = CaptureResource.EU_BTRY_LOW_N;
					else if (level == 80u) this.Image = CaptureResource.EU_BTRY_FULL_N;
					else if (level == uint.MaxValue) this.Image= CaptureResource.EU_BTRY_AC_N;
					this.Invalidate();
				}
			}
		}
		#endregion

	}
}
