namespace ClientSolution
{
    /// <summary>
    /// uTimeoutMillisecond values of MessageBoxEx.Show.
    /// </summary>
    public static class MsgBoxEx
    {
        /// <summary>
        /// A warning the user must confirm: the box has no timeout and stays until a button is pressed.
        /// </summary>
        public const int PUB_MSG_WARRING_CONFIRM = -1;
    }
}
