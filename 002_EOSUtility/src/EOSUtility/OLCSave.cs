/*
 * Drives a small selector for where the camera saves images and keeps it in step with the camera
 * and with the AppSettings.SaveCF flag. Values 2 and 3 are the entries the user can step through,
 * held in a PropertyList. Value 1 only arrives from the camera's SaveTo property, and it disables
 * the control. A user step updates the shown value, then usually sends a SetSaveModeCommand
 * through the CameraController, and a zero result writes SaveCF back. Camera property events,
 * volume events, the settings-saving event and Load each reconcile the display, SaveCF and the
 * camera, first moving to the UI thread where needed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EOSUtility
{
    internal class OLCSave : OLCItem
    {
		/// <summary>
		/// Holds the images for values 1 to 3 and the value currently drawn; SaveCF and the
		/// write-backs of the setting read its CurrentValue.
		/// </summary>
		private OLCWindow<uint> olc;

		/// <summary>
		/// Candidate list that prev, next, first and last step through; Initialize fills it with 2
		/// and 3 only.
		/// </summary>
		private PropertyList<uint> propertyList;
		
		private CameraController cameraController;

		/// <summary>
		/// State last passed to DppInterface.setJpegOnlySendingState, so a notice goes out only
		/// when the computed state differs from it.
		/// </summary>
		private bool preIsSendJpegOnly;

		protected override void Dispose( bool disposing )
		{
			// components is only created by InitializeComponent, so it can still be null here.
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		/// <summary>
		/// Starts true and is refreshed from the camera model by checkMediaStatus, so before a
		/// controller is set every path treats the card as missing.
		/// </summary>
		private bool noCard = true;

		/// <summary>
		/// Location key returned by olc.addChildLocation; every image registration for this control
		/// uses it.
		/// </summary>
		private String loc_base = "";

		public OLCSave()
		{
			Initialize();
			this.Load += new EventHandler(this.load);
		}

		/// <summary>
		/// True for both 1 and 3, because only value 2 counts as not saving to the card.
		/// </summary>
		public bool SaveCF
		{
			get
			{
				return olc.CurrentValue != 2;
			}
		}

		/// <summary>
		/// Value 1 gets the same image for all four states, while 2 and 3 get one image per state;
		/// the list marked cyclic holds only 2 and 3, so stepping never lands on 1.
		/// </summary>
		private void Initialize()
		{
			this.Size = new System.Drawing.Size(85, 32);
			this.propertyList = new PropertyList<uint>();
			this.propertyList.IsCyclic = true;
			this.mouseWheelReverse = true;

			olc = new OLCWindow<uint>();
			this.StatusChanged += new System.EventHandler(olc.StatusChanged);

			loc_base = olc.addChildLocation(new Point(0, 0));

			olc.setOlcSize(this.Size);
			
			olc.addNormal(1, loc_base, "EU_SAVE_CARD_D");
			olc.addMouseOver(1, loc_base, "EU_SAVE_CARD_D");
			olc.addFocused(1, loc_base, "EU_SAVE_CARD_D");
			olc.addDisable(1, loc_base, "EU_SAVE_CARD_D");


			olc.addNormal(2, loc_base, "EU_SAVE_PC_N");
			olc.addMouseOver(2, loc_base, "EU_SAVE_PC_R");
			olc.addFocused(2, loc_base, "EU_SAVE_PC_C");
			olc.addDisable(2, loc_base, "EU_SAVE_PC_D");

			olc.addNormal(3, loc_base, "EU_SAVE_PC_CARD_N");
			olc.addMouseOver(3, loc_base, "EU_SAVE_PC_CARD_R");
			olc.addFocused(3, loc_base, "EU_SAVE_PC_CARD_C");
			olc.addDisable(3, loc_base, "EU_SAVE_PC_CARD_D");

			List<uint> tmp = new List<uint>();
			tmp.Add(2);
			tmp.Add(3);

			this.propertyList.AvailableList = tmp;

			olc.CurrentValue = 2;


		}

		/// <summary>
		/// Subscribes to camera property changes, volume changes and settings saves, then draws
		/// value 3 once for the current card state; the stepping methods return early until this
		/// has run.
		/// </summary>
		public void setCameraController(CameraController cameraController)
		{
			this.cameraController = cameraController;

			this.cameraController.CameraModel.PropertyChanged += new PropertyChangedEventHandler(this.propertyChangedEventHandler);

			this.cameraController.CameraModel.VolumeInfoChanged += new VolumeInfoChangedEventHandler(this.volumeInfoChangedEventHandler);

			checkMediaStatus(this.cameraController.CameraModel);

			AppSettings.Default.SettingsSaving += new System.Configuration.SettingsSavingEventHandler(appSettingSavingEventHandler);

		}

		/// <summary>
		/// Chooses which images value 3 uses. With no card it uses the no-card set. With a card,
		/// the JPEG set is used when OnlyTransferJpeg is on and checkJpegPlusRaw accepts the
		/// current image quality; otherwise the plain card set is used. UpdateList runs after all
		/// four states are registered.
		/// </summary>
		private void checkMediaStatus(CameraModel model)
		{
			noCard = !model.IsMediaInCamera;
			
			bool jpegOnly = EDSDKLib.EDSDK.checkJpegPlusRaw(model.ImageQuality);

			if (noCard)
			{
				olc.addNormal(3, loc_base, "EU_SAVE_PC_NOCARD_N");
				olc.addMouseOver(3, loc_base, "EU_SAVE_PC_NOCARD_R");
				olc.addFocused(3, loc_base, "EU_SAVE_PC_NOCARD_C");
				olc.addDisable(3, loc_base, "EU_SAVE_PC_NOCARD_D");
			}
			else
			{
				if (!noCard && AppSettings.Default.OnlyTransferJpeg && jpegOnly)
				{
					olc.addNormal(3, loc_base, "EU_SAVE_PC_JPEG_CARD_N");
					olc.addMouseOver(3, loc_base, "EU_SAVE_PC_JPEG_CARD_R");
					olc.addFocused(3, loc_base, "EU_SAVE_PC_JPEG_CARD_C");
					olc.addDisable(3, loc_base, "EU_SAVE_PC_JPEG_CARD_D");
				}
				else
				{
					olc.addNormal(3, loc_base, "EU_SAVE_PC_CARD_N");
					olc.addMouseOver(3, loc_base, "EU_SAVE_PC_CARD_R");
					olc.addFocused(3, loc_base, "EU_SAVE_PC_CARD_C");
					olc.addDisable(3, loc_base, "EU_SAVE_PC_CARD_D");
				}
			}
			
			olc.UpdateList();
		}
		
		//DPPに「Jpegしか転送しない」状態が変わったときに通知する
		private void notifyDppOnlyJpegOnlySending()
		{
			//ImageQuality属性の候補内に、Jpeg+Rawの設定があるか調べる
			bool remainJpegPlusRaw = false;
			// The state is sent as true either when all four conditions below hold, or when no
			// candidate in the ImageQuality description passes checkJpegPlusRaw. An empty
			// description therefore counts as having no candidate.
			EDSDKLib.EDSDK.EdsPropertyDesc desc = cameraController.CameraModel.ImageQualityDesc;

			for (int i = 0; i < cameraController.CameraModel.ImageQualityDesc.NumElements; ++i)
			{
				remainJpegPlusRaw |= EDSDKLib.EDSDK.checkJpegPlusRaw((uint)desc.PropDesc[i]);
			}

			//現在の設定がJpeg+Rawか調べる
			bool isJpegPlusRaw = EDSDKLib.EDSDK.checkJpegPlusRaw(cameraController.CameraModel.ImageQuality);

			//現在の条件がDPPに「Jpegしか転送しない」と通知すべき条件か調べる
			bool preIsSendJpegOnlyPreMethod = cameraController.CameraModel.IsMediaInCamera		//SDカードが挿入されていない場合は何もしない
													&& olc.CurrentValue == 3 //PCとカード両方の際以外は何もしない
													&& AppSettings.Default.OnlyTransferJpeg //Jpegのみ転送設定で無い場合は何もしない
													&& isJpegPlusRaw;		//撮影Qualityに、Jpeg+Rawが無い場合は何もしない

			bool noJpegPlusRawCandidate = remainJpegPlusRaw == false;

			bool isSendJpegOnly = preIsSendJpegOnlyPreMethod || noJpegPlusRawCandidate;

			//前回のDPPに通知した状態と変化したとき
			if (preIsSendJpegOnly != isSendJpegOnly)
			{
				//DPPに通知
				DppInterface.setJpegOnlySendingState(isSendJpegOnly);
			}
			preIsSendJpegOnly = isSendJpegOnly;
		}

		private void propertyChangedEventHandler(object sender, PropertyChangedEventArgs e)
		{
			//サブスレッドから変更されたらメインに持って行く
			if (InvokeRequired)
			{
				// Events can come from a non-UI thread; the handler queues itself again on the UI
				// thread and returns, so the rest always runs on the UI thread.
				BeginInvoke(new PropertyChangedEventHandler(this.propertyChangedEventHandler), sender, e);
				return;
			}

			if (e.PropertyID == EDSDKLib.EDSDK.PropID_SaveTo)
			{
				uint value = (uint)e.Data;

				// Value 1 is shown as it is and bypasses update, so the SaveCF no-card
				// substitution is never applied to it.
				this.Enabled = value != 1;   //撮影モードが、ハイパーファズモードでない場合  有効

				if (value == 1)
				{
					olc.CurrentValue = value;
					propertyList.CurrentValue = value;
				}
				else
				{
					update(value);
				}

			}

			// Property 256 only triggers a redraw of the images for value 3 against the current
			// model; the shown value is left unchanged.
			if (e.PropertyID == 256)
			{
				checkMediaStatus(cameraController.CameraModel);

				updateButton();
				this.Invalidate();
			}
		}

		private void update(uint value)
		{
			// Example: the camera reports 2, SaveCF is true and noCard is true, so 3 is shown with
			// the no-card images. Both olc and propertyList are set so that the next step starts
			// from the shown value.
			if (AppSettings.Default.SaveCF && value == 2 && noCard) //PC用設定だが、SayveCFがtrueでSDカードが挿入されていない場合  SDカード用の表示をさせる
			{
				value = 3;
			}

			
			olc.CurrentValue = value;
			propertyList.CurrentValue = value;

			updateButton();
			this.Invalidate();
		}

		private void volumeInfoChangedEventHandler(object sender, VolumeInfoChangedEventArgs e)
		{
			//サブスレッドから変更されたらメインに持って行く
			if (InvokeRequired)
			{
				BeginInvoke(new VolumeInfoChangedEventHandler(this.volumeInfoChangedEventHandler), sender, e);
				return;
			}

			if (cameraController != null)
			{
				// Only notices with Changed equal to false are handled; others are ignored.
				if (e.Changed == false)
				{
					checkMediaStatus(cameraController.CameraModel);

					if (this.Visible)
					{
						if (AppSettings.Default.SaveCF && cameraController != null)
						{
							if (AppSettings.Default.SaveCF && noCard) //PC用設定だが、SayveCFがtrueでSDカードが挿入されていない場合  SDカード用の表示をさせる
							{
								update(3);
							}
							else
							{
								// Inside this branch SaveCF is already true, so tmp starts at 3. A
								// model ready for movie recording moves both tmp and the display
								// to 1.
								uint tmp = (uint)(AppSettings.Default.SaveCF ? 3 : 2);

								if (cameraController.CameraModel.IsReadyMovieRecoad)
								{
									tmp = 1;
									update(1);
								}

								// The command is skipped when the camera already reports tmp. It
								// is sent with a null callback, so setSaveMode does not run and
								// SaveCF is not written back.
								if (tmp != cameraController.CameraModel.SaveTo)
								{
									cameraController.actionPerformed(new SetSaveModeCommand(cameraController.CameraModel, tmp), null);
								}
							}
						}
					}

					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Returns true only when movies are supported, EvfOutputDevice is nonzero, and EvfViewType
		/// or EvfMode equals 2. A CameraModelK218 needs both to equal 2; for example, view type 2
		/// with mode 0 returns true in general but false for that model.
		/// </summary>
		private bool IsReadyMovieRecoad()
		{
			if (cameraController == null)
			{
				return false;
			}

			if (cameraController.CameraModel.IsSupportMovie == false)
			{
				return false;
			}
                    
			if (cameraController.CameraModel.EvfOutputDevice != 0                     //EVFが出力されているか
				&& ( cameraController.CameraModel.EvfViewType == 2 //EVFの出力先PCか
					|| cameraController.CameraModel.EvfMode == 2 ) )    //保存形式がハードデスクか
			{
				if (cameraController.CameraModel is CameraModelK218
					&& (cameraController.CameraModel.EvfViewType != 2
					|| cameraController.CameraModel.EvfMode != 2))
				{
					return false;
				}
				
				return true;
			}

			return false;
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );
			if ( olc != null )
			{
				// olc is null only before Initialize has run; after that, olc draws the images for
				// the current value and state.
				olc.OnPaint( this, e );
			}
		}

		//GUI操作から呼び出されるので、非同期でカメラに変更指示を送る
		public void setValue(uint value)
		{
			//表示を更新して
			olc.CurrentValue = value;
			this.Invalidate();

			// Value 3 with no card stores SaveCF as true (3 is not 2) and sends 2 to the camera.
			// The display keeps 3, so setSaveMode later still reads SaveCF as true.
			if ( value == 3 && noCard)
			{
				bool saveCF = value != 2;
				if (saveCF != AppSettings.Default.SaveCF)
				{
					AppSettings.Default.SaveCF = saveCF;
					AppSettings.Default.Save();
				}

				value = 2;
				this.cameraController.actionPerformed(new SetSaveModeCommand(cameraController.CameraModel, value), setSaveMode);
			}
			else
			{
				//カメラに送信
				this.cameraController.actionPerformed(new SetSaveModeCommand(cameraController.CameraModel, value), setSaveMode);

				updateButton();
			}
		}

		public uint setValueSync(uint value)
		{
			// Stays 0 unless a command result replaces it. The zero-result branch below compares
			// against olc.CurrentValue, which still holds the requested value even when 2 was sent
			// instead of 3.
			uint returnValue = 0;

			//表示を更新して
			olc.CurrentValue = value;
			this.Invalidate();

			if (value == 3 && noCard)
			{
				bool saveCF = value != 2;
				if (saveCF != AppSettings.Default.SaveCF)
				{
					AppSettings.Default.SaveCF = saveCF;
					AppSettings.Default.Save();
				}

				value = 2;
				returnValue = this.cameraController.actionPerformedSync(new SetSaveModeCommand(cameraController.CameraModel, value));
			}
			else
			{
				//カメラに送信
				returnValue = this.cameraController.actionPerformedSync(new SetSaveModeCommand(cameraController.CameraModel, value));
			}

			if (returnValue == 0)
			{
				bool saveCF = olc.CurrentValue != 2;
				if (saveCF != AppSettings.Default.SaveCF)
				{
					AppSettings.Default.SaveCF = saveCF;
					AppSettings.Default.Save();
				}
			}

			this.Invalidate();
			updateButton();

			return returnValue;
		}

		override public void prev()
		{
			if (this.cameraController == null)
			{
				return;
			}

			//プロパティリストから前の候補を取ってきて
			uint prevItem = propertyList.prev();
			
			//表示を更新して
			olc.CurrentValue = prevItem;
			this.Invalidate();
			
			// Picking 3 with no card changes only the SaveCF setting; no command goes to the
			// camera.
			if (prevItem == 3 && noCard)
			{
				bool saveCF = prevItem != 2;
				if (saveCF != AppSettings.Default.SaveCF)
				{
					AppSettings.Default.SaveCF = saveCF;
					AppSettings.Default.Save();
				}
			}
			else
			{

				//カメラに送信
				this.cameraController.actionPerformed(new SetSaveModeCommand(cameraController.CameraModel, prevItem), setSaveMode);
				updateButton();
			}

			updateButton();
		}

		override public void next()
		{
			if (this.cameraController == null)
			{
				return;
			}

			//プロパティリストから次の候補を取ってきて
			uint nextItem = propertyList.next();

			//表示を更新して
			olc.CurrentValue = nextItem;
			this.Invalidate();

			if ( nextItem == 3 && noCard)
			{
				// This path writes and saves SaveCF on every such step, without first comparing it
				// with the stored value.
				AppSettings.Default.SaveCF = olc.CurrentValue != 2;
				AppSettings.Default.Save();
			}
			else
			{
				//カメラに送信
				this.cameraController.actionPerformed(new SetSaveModeCommand(cameraController.CameraModel, nextItem), setSaveMode);
				updateButton();
			}
		}

		override public void first()
		{
			if (this.cameraController == null)
			{
				return;
			}

			//プロパティリストから第一の候補を取ってきて
			uint first = propertyList.first();

			//表示を更新して
			olc.CurrentValue = first;
			this.Invalidate();

			// Same rule as prev: 3 with no card updates only SaveCF.
			if ( first == 3 && noCard)
			{
				bool saveCF = first != 2;
				if (saveCF != AppSettings.Default.SaveCF)
				{
					AppSettings.Default.SaveCF = saveCF;
					AppSettings.Default.Save();
				}
			}
			else
			{
				//カメラに送信
				this.cameraController.actionPerformed(new SetSaveModeCommand(cameraController.CameraModel, first), setSaveMode);
				updateButton();
			}
		}

		override public void last()
		{
			if (this.cameraController == null)
			{
				return;
			}

			//プロパティリストから最後の候補を取ってきて
			uint last = propertyList.last();

			//表示を更新して
			olc.CurrentValue = last;
			this.Invalidate();

			// Same rule as prev: 3 with no card updates only SaveCF.
			if ( last == 3 && noCard)
			{
				bool saveCF = last != 2;
				if (saveCF != AppSettings.Default.SaveCF)
				{
					AppSettings.Default.SaveCF = saveCF;
					AppSettings.Default.Save();
				}
			}
			else
			{
				//カメラに送信
				this.cameraController.actionPerformed(new SetSaveModeCommand(cameraController.CameraModel, last), setSaveMode);
				updateButton();
			}
		}

		override public bool canPrev()
		{
			// The four can-checks forward to propertyList, so what they report depends only on the
			// list and its current value.
			return propertyList.canPrev();
		}

		override public bool canNext()
		{
			return propertyList.canNext();
		}

		override public bool canFirst()
		{
			return propertyList.canFirst();
		}

		override public bool canLast()
		{
			return propertyList.canLast();
		}

		private void setSaveMode(IAsyncResult ar)
		{
			//サブスレッドから変更されたらメインに持って行く
			if (InvokeRequired)
			{
				// Completion callbacks can arrive off the UI thread; this re-queues the call with
				// the same IAsyncResult on the UI thread.
				BeginInvoke(new AsyncCallback(this.setSaveMode), ar);
				return;
			}

			// The command's result travels in AsyncState. Only a zero result persists SaveCF,
			// taken from the shown value, so 1 and 3 both store true.
			uint returnValue = Convert.ToUInt32(ar.AsyncState);

			if (returnValue == 0)
			{
				bool saveCF = (olc.CurrentValue != 2);
				if (saveCF != AppSettings.Default.SaveCF)
				{
					AppSettings.Default.SaveCF = saveCF;
					AppSettings.Default.Save();
				}

				this.Invalidate();
			}
		}

		private void appSettingSavingEventHandler(object sender, CancelEventArgs e)
		{
			//カメラが未接続状態で、状態を変更しない
			if (this.Visible)
			{
				// Runs when the settings are saved and the control is visible. It acts only when
				// the shown SaveCF differs from the stored one, a controller exists, and the
				// camera is not at SaveTo 1.
				if (this.SaveCF != AppSettings.Default.SaveCF && cameraController != null && cameraController.CameraModel.SaveTo != 1)
				{
					if (AppSettings.Default.SaveCF && noCard) //PC用設定だが、SayveCFがtrueでSDカードが挿入されていない場合  SDカード用の表示をさせる
					{
						update(3);
					}
					else
					{
						// The display is updated right away, without waiting for the camera's
						// answer, and the command's result is not checked.
						uint tmp = (uint)(AppSettings.Default.SaveCF ? 3 : 2);

						//カメラに送信  結果は検査しない
						cameraController.actionPerformed(new SetSaveModeCommand(cameraController.CameraModel, tmp), null);

						//表示は、検査せずに先に変える
						update(tmp);
					}
				}
				
				//カードの状態が変わっていると、見た目が変わるので差し替え・再描画
				checkMediaStatus(cameraController.CameraModel);
				updateButton();
				this.Invalidate();
			}
		}


		private void load(object sender, System.EventArgs e)
		{
			// On Load, it reconciles a stored SaveCF that differs from the shown value. With no
			// card it only changes the display to 3; otherwise it only sends the command, and the
			// display follows later through the SaveTo property event.
			if(this.SaveCF != AppSettings.Default.SaveCF && cameraController != null) //保存先の設定がアプリの読み込み時と違うかPC・カード同時で、cameraControllerがあるとき
			{
				if (AppSettings.Default.SaveCF && noCard) //PC用設定だが、SayveCFがtrueでSDカードが挿入されていない場合  SDカード用の表示をさせる
				{
					update(3);
				}
				else
				{
					uint tmp = (uint)(AppSettings.Default.SaveCF ? 3 : 2);

					//カメラに送信  結果は検査しない
					cameraController.actionPerformed(new SetSaveModeCommand(cameraController.CameraModel, tmp), null);
				}
			}
		}

		override public void showSettingDialog()
		{
			using (OLCSetSaveMode setSaveModeForm = new OLCSetSaveMode())
			{
				setSaveModeForm.SetCameraController( this.cameraController );

				//フォームの横にあるボタンの左上座標をコントロールのサイズに変換
				//コントロールの基準座標はそのウィンドウの左上なので、コントロールの座標+コントロールで調整
				Point parentFormBottonPoint = this.Parent.PointToScreen(new Point(this.Left, this.Top));
				setSaveModeForm.Left= parentFormBottonPoint.X;
				setSaveModeForm.Top = parentFormBottonPoint.Y;

				setSaveModeForm.ShowDialog();
			}
		}
	}
}
