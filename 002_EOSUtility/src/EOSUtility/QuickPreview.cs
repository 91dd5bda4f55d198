namespace EOSUtility
{
    /// <summary>
    /// The quick preview of a shot just taken. While it shows itself on its own (AutoShow), a
    /// download waits for it before finishing.
    /// </summary>
    public static class QuickPreview
    {
        public static bool AutoShow { get; set; }
    }
}
