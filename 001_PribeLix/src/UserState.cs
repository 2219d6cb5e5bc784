namespace PribeLix
{
    /// <summary>
    /// The state handed to each upload, and handed back with its progress and completion.
    /// </summary>
    public class UserState
    {
        public string UserID { get; set; }
        public string FilePath { get; set; }
        public long FileSize { get; set; }
        public int RetryCounter { get; set; }
    }
}
