namespace EvroRen
{
    /// <summary>
    /// The Tag of every browser: its tab's index when last selected, and whether it can go back or forward.
    /// </summary>
    internal class HeWebBrowserTag
    {
        public int _TabIndex;
        public bool _CanBack;
        public bool _CanForward;
    }
}
