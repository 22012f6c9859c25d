namespace QuaviNia.BaoFu.Common
{
    /// <summary>
    /// 接口统一返回结果
    /// </summary>
    public class ResponseData<T>
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool Success { get; set; }
        /// <summary>
        /// 返回结果
        /// </summary>
        public T Result { get; set; }
        /// <summary>
        /// 错误描述
        /// </summary>
        public string ErrorMsg { get; set; }
        /// <summary>
        /// 错误码
        /// </summary>
        public string ErrorCode { get; set; }
    }
}
