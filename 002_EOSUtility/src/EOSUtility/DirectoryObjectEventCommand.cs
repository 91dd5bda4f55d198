/*
 * Turns an SDK object event into an ObjectItemInfo list and passes it to the model through
 * notifyDirectoryItemChange. Removal and volume events are reported straight away; other events
 * first resolve the object's camera path, its directory item info and, for files, its attribute.
 */
namespace EOSUtility
{
	#region

	using System.Collections.Generic;

	using EDSDKLib;

	#endregion

	internal class DirectoryObjectEventCommand : CameraCommand
	{
		private ObjectEventArgs e;

		public DirectoryObjectEventCommand(CameraModel model, ObjectEventArgs e)
			: base(model)
		{
			this.e = e;
		}

		public override CommandType CommandType
		{
			get
			{
				return CommandType.DirectoryObject;
			}
		}

		public override bool execute()
		{
			string cameraPath = string.Empty;
			EDSDK.EdsDirectoryItemInfo dirItemInfo;
			uint err;
			List<ObjectItemInfo> dirInfoList = new List<ObjectItemInfo>();

			EDSDK.EdsDirectoryItemInfo dirItem = new EDSDK.EdsDirectoryItemInfo();
			EDSDK.EdsFileAttribute attribute = EDSDK.EdsFileAttribute.Normal;
			// For a removal, the notice carries an empty directory item, the Normal attribute and
			// an empty path rather than anything queried from the object.
			if (e.Event == ObjectItemEvent.Removed)
			{
				dirInfoList.Add(new ObjectItemInfo(e.Event, e.Object, dirItem, attribute, cameraPath));
				model.notifyDirectoryItemChange(new ObjectItemInfoListArgs(dirInfoList));
				return true;
			}
			else if (e.Event == ObjectItemEvent.VolumeInfoChanged 
				|| e.Event == ObjectItemEvent.VolumeUpdate
				|| e.Event == ObjectItemEvent.VolumeRemoved
				|| e.Event == ObjectItemEvent.VolumeAdded)
			{
				VolumeItemInfo info;
				EDSDK.EdsVolumeInfo volInfo;
				err = EDSDK.EdsGetVolumeInfo(e.Object, out volInfo);
				// Volume events are wrapped as VolumeItemInfo and cast to the base type so they
				// share the list with ordinary items.
				info = new VolumeItemInfo(e.Event, e.Object, volInfo);
				dirInfoList.Add((ObjectItemInfo)info);
				model.notifyDirectoryItemChange(new ObjectItemInfoListArgs(dirInfoList));
				return true;
			}

			cameraPath = EDSDK.CameraPath(e.Object);

			// 容量不足の通知等
			if(cameraPath == string.Empty)
			{	// 対象ファイルがない場合は無視　通常ありえない
				// An empty camera path ends the command without any notice.
				return true;
			}

			err = EDSDK.EdsGetDirectoryItemInfo(e.Object, out dirItemInfo);

			// 属性取得
			if (err == EDSDK.EDS_ERR_OK)
			{
				// Attributes are read only for files; folders keep the Normal default.
				if (dirItemInfo.isFolder == 0)
				{
					err = EDSDK.EdsGetAttribute(e.Object, out attribute);
				}
			}

			// 通知
			if (err == EDSDK.EDS_ERR_OK)
			{
				dirInfoList.Add(new ObjectItemInfo(e.Event, e.Object, dirItemInfo, attribute, cameraPath));
				model.notifyDirectoryItemChange(new ObjectItemInfoListArgs(dirInfoList));
			}

			// Every path returns true, whether or not a notice was sent.
			return true;
		}
	}
}
