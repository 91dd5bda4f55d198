/*
 * Command that asks the SDK to fill a catalog info block for a directory item, using the handles
 * carried by a CtgInfoEventArgs, and reports the result through the model. Param defaults to 3 and
 * is passed unchanged to EdsDownloadCtgInfo; execute always returns true and keeps the SDK status
 * in LastError.
 */
using System;
using EDSDKLib;
using static EOSUtility.UMessage;

namespace EOSUtility {
	#region ・offline download用カタログ生成命令
	/// <summary>
	/// ・offline download用カタログ生成命令
	/// </summary>
	public class DownloadCtgInfoCommand : CameraCommand {
		private CtgInfoEventArgs e;
		private int param;

		public DownloadCtgInfoCommand(CameraModel model)
			: base(model) {
			this.param = 3;
		}

		public DownloadCtgInfoCommand(CameraModel model, CtgInfoEventArgs e)
			: base(model) {
			this.param = 3;
			this.e = e;
		}

		public int Param {
			get {
				return this.param;
			}
			set {
				this.param = value;
			}
		}

		public override EOSUtility.CommandType CommandType {
			get {
				return CommandType.GetCtgInfo;
			}
		}

		public override bool execute() {
			IntPtr pCtgInfo = IntPtr.Zero;
			IntPtr pDirItem = IntPtr.Zero;
			uint err = 0;

			if (this.e != null) {
				pCtgInfo = this.e.CtgInfoRef;
				pDirItem = this.e.DirItemRef;
			}

			// With no event args or either handle zero, no SDK call is made and err stays 0, so
			// listeners still get a change notification.
			if (pCtgInfo != IntPtr.Zero && pDirItem != IntPtr.Zero) {
				err = EDSDK.EdsDownloadCtgInfo(pDirItem, param, pCtgInfo);
			}

			if (err == 0 && err == 0) {
				CtgInfoEventArgs outArgs = new CtgInfoEventArgs(pDirItem, pCtgInfo);
				model.notifyCtgInfoChanged(outArgs);
			}

			if (err != 0) {
				model.notifyError(new ErrorEventArgs(err));
			}

			this.LastError = err;

			return true;
		}
	}
	#endregion
}
