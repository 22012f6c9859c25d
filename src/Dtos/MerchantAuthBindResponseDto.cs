namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// Binding reply carrying a single State code string.
    /// </summary>
    public class MerchantAuthBindResponseDto
    {
        /// <summary>
        /// 授权状态 W：微信 ALIPAYACCOUNT： 支付宝  ALIPAYSELLERUID： 支付宝卖家UID
        /// </summary>
        public string State { get; set; }
    }
}
