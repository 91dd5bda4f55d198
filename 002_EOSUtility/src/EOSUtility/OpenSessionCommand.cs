/*
 * Opens a session through the camera model and, only if that succeeds, queries volume information
 * at once; an open failure goes to notifyError. LastError keeps the open-session result alone, and
 * execute returns true on every path.
 */
using System;

using EDSDKLib;

namespace EOSUtility
{
/// <summary>
/// カメラ操作コマンクラス(カメラオープン系コマンド)
/// </summary>
internal class OpenSessionCommand : CameraCommand
{
    public OpenSessionCommand(CameraModel model)
        : base(model)
    {
    }

    /// <summary>
    /// コマンドを実行する。
    /// </summary>
    /// <returns>実行の成否</returns>
    public override bool execute()
    {
        uint err = EDSDK.EDS_ERR_OK;

        err = this.model.OpenSession();
        if (err != EDSDK.EDS_ERR_OK)
        {
            this.model.notifyError(new ErrorEventArgs(err));
        }

        if (err == EDSDK.EDS_ERR_OK)
        {
            GetVolumeInfoCommand volumeCommand = new GetVolumeInfoCommand(this.model, EventArgs.Empty);
            volumeCommand.execute();
        }
        this.LastError = err;
        return true;
    }
}

}
