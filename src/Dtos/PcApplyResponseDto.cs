namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// Result arrives as one string; its parts are joined by '|'.
    /// </summary>
    public class PcApplyResponseDto
    {
        /// <summary>
        /// 返回结果
        /// 示例 ： 受理成功|受理成功
        /// </summary>
        public string Result { get; set; }
    }
}
