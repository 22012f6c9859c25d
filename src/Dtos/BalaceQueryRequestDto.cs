using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// Balance query request. Header and Body start non-null.
    /// </summary>
    public class BalaceQueryRequestDto
    {
        /// <summary>
        /// ralTimeAccmgrBalanceQuery API接口地址(必填)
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
        public BalaceQueryBody Body { get; set; } = new BalaceQueryBody();


        
    }


    /// <summary>
    /// Camel-case body. Version defaults to 4.0.0 and AccType to 2 (real-time split), so only
    /// ContractNo is left for the caller to supply.
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class BalaceQueryBody
    {
        /// <summary>
        /// 接口版本号 对应接口修订日志,可选值: 4.0.0
        /// </summary>
        [Required]
        public string Version { get; set; } = "4.0.0";

        /// <summary>
        /// 分账账户类型(枚举值, 2:实时分账)
        /// </summary>
        [Required]
        public int AccType { get; set; } = 2;

        /// <summary>
        /// 宝付合同号
        /// </summary>
        [Required]
        public string ContractNo { get; set; }

    }
}
