namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// Query reply: State plus the two sub-merchant codes, all as strings.
    /// </summary>
    public class MerchantQueryResponseDto
    {
        /// <summary>
        /// 返回结果
        /// </summary>
        public string State { get; set; }
        /// <summary>
        /// 保宝分配子商户代码
        /// </summary>
        public string SimId { get; set; }
        /// <summary>
        /// 报备子商户代码
        /// </summary>
        public string PlatformBizNum { get; set; }
    }
}
