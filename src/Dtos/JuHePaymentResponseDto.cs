/*
 * Response of the aggregated payment call: a raw Body string plus the platform and institution
 * order numbers.
 */
using Newtonsoft.Json;

namespace QuaviNia.BaoFu.Payment.Dtos
{
    public class JuHePaymentResponseDto
    {
        public string Body { get; set; }
        /// <summary>
        /// 保宝平台订单号	
        /// </summary>
        public string TransactionId { get; set; }
        /// <summary>
        /// 机构订单号
        /// </summary>
        public string OutOrderNo { get; set; }
    }
}
