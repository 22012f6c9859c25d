using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// Everything one withdrawal-result query carries: the endpoint, the merchant .pfx name and
    /// password, and BaoFu's .cer name. Header and Body start as empty objects, never null.
    /// </summary>
    public class WithdrawalQueryRequestDto
    {
        /// <summary>
        /// 提现结果查询Api接口地址
        /// </summary>
        public string ApiUrl { get; set; }

        /// <summary>
        /// 商户私钥文件名称
        /// </summary>
        public string PfxFileName { get; set; }
        /// <summary>
        /// 私钥密码
        /// </summary>
        public string PrivatePw { get; set; }
        /// <summary>
        /// 宝付公钥
        /// </summary>
        public string CerFileName { get; set; }
        /// <summary>
        /// 请求头
        /// </summary>
        public HeaderDto Header { get; set; } = new HeaderDto();

        /// <summary>
        /// 请求报文体
        /// </summary>
        public WithdrawalQueryBody Body { get; set; } = new WithdrawalQueryBody();
    }


    /// <summary>
    /// Serialized with camelCase names (version, transSerialNo). Version is preset to 4.0.0, so
    /// callers only set TransSerialNo.
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class WithdrawalQueryBody
    {
        /// <summary>
        /// 接口版本号 对应接口修订日志,可选值: 4.0.0
        /// </summary>
        [Required]
        public string Version { get; set; } = "4.0.0";

        /// <summary>
        /// 提现时的商户交易流水号
        /// </summary>
        [Required]
        public string TransSerialNo { get; set; }
    }
}
