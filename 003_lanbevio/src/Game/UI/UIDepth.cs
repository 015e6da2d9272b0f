namespace Game.UI
{
    /// <summary>
    /// 深度类型
    /// </summary>
    public enum DepthType
    {
        /// <summary>
        ///     固定深度
        /// </summary>
        Fix = 0,

        /// <summary>
        ///     正常
        /// </summary>
        Normal,

        /// <summary>
        ///     置顶
        /// </summary>
        Top,
    }

    /// <summary>
    /// 深度的最值
    /// </summary>
    public enum DepthLimit
    {
        /// <summary>
        /// The limits increase in order, leaving 4900 depth values from Min to Top and 5000 from
        /// Top to Max.
        /// </summary>
        Min = 100,

        Top = 5000,

        Max = 10000,
    }
}
