/*
 * Deletes the camera item held in the event args through EDSDK's EdsDeleteDirectoryItem. A nonzero
 * result is passed to the model as an error event and also stored in LastError.
 */
using EDSDKLib;
using System;

namespace EOSUtility
{
    // Summary:
    //     DeleteFuntion用Commandクラス
    // Remarks:
    //     DeleteFuntion用のコマンドオブジェクト.
    internal class DeleteDirectoryItemCommand : CameraCommand
    {
        private ObjectEventArgs e;

        // Summary:
        //     新しいDeleteDirectoryItemCommandクラスの初期化
        //
        // Parameters:
        //   model:
        //     コマンドを起動するカメラモデル
        public DeleteDirectoryItemCommand(CameraModel model, ObjectEventArgs e) : base(model)
        {
            this.e = e;
        }

        // Summary:
        //     コマンド実行
        // Returns:
        //     成功ならtrue、Busyなどの原因で実行チェックが失敗したらfalseを返す
        // Remarks:
        //     EDSDKのメソッドを使いDeleteを実行する
        public override bool execute()
        {
            uint err = EDSDK.EdsDeleteDirectoryItem(e.Object);
            if (err != 0)
            {
                model.notifyError(new ErrorEventArgs(err));
            }
            LastError = err;
            // The return is true even when the delete fails, so callers read LastError for the
            // outcome.
            return true;
        }
    }
}
