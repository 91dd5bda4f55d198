/*
 * Sends one EVF command with its parameter to the camera through EdsSendCommand. A busy camera is
 * reported as a warning and every other failure as an error. Command and parameter are copied from
 * the event arguments when the command is built.
 */
using System;

using EDSDKLib;

namespace EOSUtility
{
/// <summary>
/// カメラ操作コマンクラス(Evf系コマンド)
/// </summary>
internal class SendEvfCommand : CameraCommand
{
    /// <summary>
    /// コマンド
    /// </summary>
    private UInt32 command;

    /// <summary>
    /// パラメータ
    /// </summary>
    private Int32 param;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="model">カメラモデル</param>
    /// <param name="e"></param>
    public SendEvfCommand(CameraModel model, SendCommandEventArgs e)
        : base(model)
    {
        this.command = e.Command;
        this.param = e.Param;
    }

    /// <summary>
    /// コマンドを実行する。
    /// </summary>
    /// <returns>実行の成否</returns>
    public override bool execute()
    {
        uint err = EDSDK.EDS_ERR_OK;

        err = EDSDK.EdsSendCommand(this.model.Camera, this.command, this.param);

        if (err != EDSDK.EDS_ERR_OK)
        {
            if (err == EDSDK.EDS_ERR_DEVICE_BUSY)
            {                    
                this.model.notifyWarning(new WarningEventArgs(err));
            }
            else
            {                    
                this.model.notifyError(new ErrorEventArgs(err));
            }
        }
        this.LastError = err;
        // Returns true on every path; only LastError carries whether the send succeeded.
        return true;
    }

}

}
