namespace QuaviNia.BaoFu.Common.Enum
{
    /// <summary>
    /// 是否原生支付(isRaw)
    /// </summary>
    public enum IsRawType
    {
        /// <summary>
        /// 否
        /// </summary>
        No = 0,
        /// <summary>
        /// 是
        /// </summary>
        Yes = 1
    }
}
