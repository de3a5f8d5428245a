namespace Controls.MessageBox
{
    /// <summary>
    /// Values start at 1, so default(ThreeButtonResult) matches no member; Result is therefore
    /// initialised to Cancel.
    /// </summary>
    public enum ThreeButtonResult
    {
        Cancel = 1,
        Button2 = 2,
        Button3 = 3,
    }
    public enum NovaMessageBoxImage
    {
        /// <summary>
        /// 成功
        /// </summary>
        OK = 0,
        /// <summary>
        /// 错误
        /// </summary>
        Error = 1,
        /// <summary>
        /// 信息
        /// </summary>
        Information = 2,
        /// <summary>
        /// 警告
        /// </summary>
        Warning = 3,
        /// <summary>
        /// 问题
        /// </summary>
        Question = 4,
        ErrorX=5,
    }
    public enum ShowDialogResult
    {
        None = 0,
        Cancel = 1,
        Confirm = 3,
    }
}
