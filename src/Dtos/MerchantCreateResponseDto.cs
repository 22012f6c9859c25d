namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// Filing reply; every field is a string, including the 32-character UniqueId serial.
    /// </summary>
    public class MerchantCreateResponseDto
    {
        /// <summary>
        /// 返回结果	
        /// 受理成功|受理失败
        /// </summary>
        public string State { get; set; }
        /// <summary>
        /// 保宝分配的子商户代码
        /// </summary>
        public string SimId { get; set; }
        /// <summary>
        /// 报备子商户代码
        /// </summary>
        public string PlatformBizNum { get; set; }
        /// <summary>
        /// 32 位避免重复提交报备流水码
        /// </summary>
        public string UniqueId { get; set; }
    }
}
