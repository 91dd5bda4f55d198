/*
 * Queries the camera list from the SDK and either looks up one camera by port name or rebuilds
 * cached device-info lists. findCameraFromPort walks the SDK list and hands back one child
 * reference. updateConnectedCameraList snapshots each camera's device info into
 * connectedDeviceList and fills addedDeviceList for the host's context menu, comparing against
 * selectedDeviceInfo. Each child reference taken in a loop is released before the next index
 * unless it is being returned, and the list reference is released at the end.
 */
using System;
using System.Collections.Generic;
using EDSDKLib;
namespace EOSUtility
{

	/// <summary>
	/// カメラリスト処理クラス
	/// </summary>
	class CameraListController
	{
        #region Fields

		/// <summary>
		/// 接続中のカメラリスト
		/// </summary>
		private List<EDSDK.EdsDeviceInfo> connectedDeviceList = new List<EDSDK.EdsDeviceInfo>();

		/// <summary>
		/// ホストのコンテキストメニュー用追加カメラ
		/// </summary>
		private List<EDSDK.EdsDeviceInfo> addedDeviceList = new List<EDSDK.EdsDeviceInfo>();

		/// <summary>
		/// 選択中カメラ
		/// </summary>
		private EDSDK.EdsDeviceInfo selectedDeviceInfo;

        #endregion

        #region Properties

		/// <summary>
		/// 接続中のカメラリストプロパティ
		/// </summary>
		/// <returns>
		/// 接続中のカメラリストを返します
		/// </returns>
		public List<EDSDK.EdsDeviceInfo> ConnectedDeviceList
		{
			get { return connectedDeviceList; }
		}

		/// <summary>
		/// 追加されたカメラリストプロパティ
		/// </summary>
		/// <returns>
		/// 追加されたカメラリストを返します
		/// </returns>
		public List<EDSDK.EdsDeviceInfo> AddedDeviceList
		{
			get { return addedDeviceList; }
		}

        /// <summary>
        /// 選択されたカメラプロパティ
        /// </summary>
        public EDSDK.EdsDeviceInfo SelectedDeviceInfo
        {
            get
            {
                return this.selectedDeviceInfo;
            }

			set
			{
				selectedDeviceInfo = value;
			}
        }

		#endregion

		#region methods

		/// <summary>
		/// 指定ポートのカメラを参照リストの中から検索して返す。
		/// </summary>
		/// <param name="port">検索するポート名文字列</param>
		/// <returns>検索したデバイスを返す</returns>
		public System.IntPtr findCameraFromPort(string port)
		{
			// err starts at zero so the first check passes; each later SDK call runs only while
			// every earlier one succeeded.
			uint err = 0;

			int size = 0;
			IntPtr camera = IntPtr.Zero;
			IntPtr cameraList = IntPtr.Zero;
			if (err == EDSDK.EDS_ERR_OK)
			{
				err = EDSDK.EdsGetCameraList(out cameraList);
			}

			if (err == EDSDK.EDS_ERR_OK)
			{
				err = EDSDK.EdsGetChildCount(cameraList, out size);
			}

			for (int i = 0; i < size && err == EDSDK.EDS_ERR_OK; i++)
			{
				EDSDK.EdsDeviceInfo info = new EDSDK.EdsDeviceInfo();

				if (err == EDSDK.EDS_ERR_OK)
				{
					err = EDSDK.EdsGetChildAtIndex(cameraList, i, out camera);
				}

				if (err == EDSDK.EDS_ERR_OK)
				{
					err = EDSDK.EdsGetDeviceInfo(camera, out info);
				}

				// ボディIDチェック
				// コンボボックスで選択したカメラとホストのカメラ一覧の参照が等しければ
				if (string.Compare(info.szPortName, port, true) == 0)
				{
					// On a case-insensitive port match the child reference is kept unreleased, so
					// the returned handle belongs to the caller, who must release it.
					break;
				}
				else
				{
					// 今回作成した参照を解放する
					if (camera != IntPtr.Zero)
					{
						EDSDK.EdsRelease(camera);
						camera = IntPtr.Zero;
					}
				}
			}

			if (cameraList != IntPtr.Zero)
			{
				EDSDK.EdsRelease(cameraList);
				cameraList = IntPtr.Zero;
			}
			// Returns IntPtr.Zero when no port matched, because each non-matching reference was
			// released and zeroed.
			return camera;
		}

		/// <summary>
		/// ホストが認識しているカメラのリストを更新する。
		/// </summary>
		/// <returns>処理結果</returns>
		public uint updateConnectedCameraList()
		{
			List<EDSDK.EdsDeviceInfo> tmpDevices = new List<EDSDK.EdsDeviceInfo>();
			IntPtr cameraList = IntPtr.Zero;
			IntPtr camera = IntPtr.Zero;
			int count = 0;
			uint err = 0;
			int i;

			if (err == EDSDK.EDS_ERR_OK)
			{
				err = EDSDK.EdsGetCameraList(out cameraList);
			}

			if (err == EDSDK.EDS_ERR_OK)
			{
				err = EDSDK.EdsGetChildCount(cameraList, out count);
			}
			//Remove Cache
			this.addedDeviceList.Clear();
			// The loop stops at the first SDK failure, leaving tmpDevices with only the cameras
			// read up to that point.
			for (i = 0; (i < count) && (err == EDSDK.EDS_ERR_OK); i++)
			{
				EDSDK.EdsDeviceInfo info = new EDSDK.EdsDeviceInfo();
				if (err == EDSDK.EDS_ERR_OK)
				{
					err = EDSDK.EdsGetChildAtIndex(cameraList, i, out camera);
				}


				if (err == EDSDK.EDS_ERR_OK)
				{
					err = EDSDK.EdsGetDeviceInfo(camera, out info);


				}

				if (err == EDSDK.EDS_ERR_OK)
				{
					tmpDevices.Add(info);
				}

				if (camera != IntPtr.Zero)
				{
					EDSDK.EdsRelease(camera);
					camera = IntPtr.Zero;
				}

				//Release Connect Device
				if (connectedDeviceList.Count > 0 && AddedDeviceList.Count > 0 )
				{
					// Both lists being non-empty means an earlier snapshot exists; the added list
					// is then reset and the current camera is added only when its description or
					// port differs, by case-sensitive comparison, from the selected camera.
					this.AddedDeviceList.Clear();
					bool existFlag = false;

					foreach (EDSDK.EdsDeviceInfo tmp in  connectedDeviceList)
					{
						
						if (string.Equals(info.szDeviceDescription , this.selectedDeviceInfo.szDeviceDescription)  &&
						    string.Equals(info.szPortName , this.selectedDeviceInfo.szPortName) )
						{
							existFlag = true;
							break;
						}						
					}

					if(!existFlag)
					{
						
						
							this.addedDeviceList.Add(info);
						
						
					}
					
					
					

				}
				else
				{
					// 追加されたカメラリストに追加
					this.addedDeviceList.Add(info);
				}
			}

			// connectedDeviceList is replaced only after the loop, so the checks inside the loop
			// see the previous snapshot.
			if (cameraList != IntPtr.Zero)
			{
				EDSDK.EdsRelease(cameraList);
				cameraList = IntPtr.Zero;
			}

			// カメラリストを上書き
			this.connectedDeviceList = tmpDevices;

			// Returns the first SDK error met, or EDS_ERR_OK when every call succeeded.
			return err;
		}

		#endregion
	}
}
