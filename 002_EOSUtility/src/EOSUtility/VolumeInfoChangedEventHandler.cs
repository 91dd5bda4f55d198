namespace EOSUtility
{
    /// <summary>
    /// ドライブ接続に関するイベントを処理するメソッド
    /// </summary>
    public delegate void VolumeInfoChangedEventHandler(object sender, VolumeInfoChangedEventArgs e);
}
