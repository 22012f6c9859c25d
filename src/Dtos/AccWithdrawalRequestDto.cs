using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// Withdrawal request: endpoint, signing key files, header and body. Header and Body start
    /// non-null, so callers can set their fields directly without creating them first.
    /// </summary>
    public class AccWithdrawalRequestDto
    {
        /// <summary>
        /// 分账账户取现Api接口地址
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
        public AccWithdrawalBody Body =new AccWithdrawalBody();


    }


    /// <summary>
    /// Serialized with camel-case names, so DealAmount goes out as dealAmount. Version defaults to
    /// 4.0.0. The Required attributes take effect only where DataAnnotations validation is actually
    /// run.
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class AccWithdrawalBody
    {
        /// <summary>
        /// 接口版本号 对应接口修订日志,可选值: 4.0.0
        /// </summary>
        [Required]
        public string Version { get; set; } = "4.0.0";
        /// <summary>
        /// 宝付合同号
        /// </summary>
        [Required]
        public string ContractNo { get; set; }

        /// <summary>
        /// 商户交易流水号(全局唯一,长度为8~30位的数字，字母) :20220929T1800000002
        /// </summary>
        [Required]
        public string TransSerialNo { get; set; }

        /// <summary>
        /// 提现金额 ：1.00
        /// </summary>
        [Required]
        public decimal DealAmount { get; set; }

        /// <summary>
        /// 页面通知地址（只有当资金到账才发送通知） ：http://google.com/
        /// </summary>
        [Required]
        public string ReturnUrl { get; set; }

        /// <summary>
        /// 手续费承担方(若为H5取现可以有手续费承担方，若为强制结算取现无须填写) ：这个不用填
        /// </summary>
        public string FeeMemberId { get; set; }

        /// <summary>
        /// 商户请求保留域（回调会透传该字段） ：透传字段
        /// </summary>
        public string ReqReserved { get; set; }
    }

}
