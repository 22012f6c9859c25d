/*
 * Describes a request to change a split-fund account. Connection and key settings sit on the outer
 * object, while the header and body are objects created with each instance, so both start
 * non-null. The body and its nested account info use camel-case JSON names, so ContractNo is
 * written as contractNo, and the body's version and account type start with fixed defaults.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace QuaviNia.BaoFu.Payment.Dtos
{
    public class AccountModifyRequestDto
    {
        /// <summary>
        /// 修改商户分账账户-Api接口地址(必填)
        /// </summary>
        public string ApiUrl { get; set; }


        /// <summary>
        /// Name of the merchant private key file; PrivatePw holds the password for this file.
        /// </summary>
        public string PfxFileName { get; set; }

        public string PrivatePw { get; set; }

        /// <summary>
        /// Name of the certificate file, kept separate from the private key file.
        /// </summary>
        public string CerFileName { get; set; }
        public HeaderDto Header { get; set; } = new HeaderDto();

        /// <summary>
        /// Created with each instance, so callers can set body fields directly without constructing
        /// the body first.
        /// </summary>
        public AccountModifyBody Body { get; set; } = new AccountModifyBody();
    }



    /// <summary>
    /// The camel-case naming strategy applies to this class's own properties; AccInfoModify carries
    /// its own attribute for the nested object.
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class AccountModifyBody
    {
        /// <summary>
        /// 接口版本号 对应接口修订日志,可选值: 4.1.0
        /// </summary>
        [Required]
        public string Version { get; set; } = "4.1.0";

        /// <summary>
        /// 分账账户类型(枚举值, 2:实时分账)
        /// </summary>
        [Required]
        public int AccType { get; set; } = 2;


        /// <summary>
        /// 分账账户信息(cf3.AccInfo)
        /// </summary>
        [Required]
        public AccInfoModify AccInfo { get; set; }
    }


    /// <summary>
    /// Only ContractNo and TransSerialNo carry [Required]; the bank and contact fields have no
    /// marker and may stay null.
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
    public class AccInfoModify
    {
        /// <summary>
        /// 宝付合同号
        /// </summary>
        [Required]
        public string ContractNo { get; set; }

        /// <summary>
        /// 商户交易流水号
        /// </summary>
        [Required]
        public string TransSerialNo { get; set; }

        /// <summary>
        /// 银行卡号
        /// </summary>
        public string CardNo { get; set; }

        /// <summary>
        /// 银行名称
        /// </summary>
        public string BankName { get; set; }

        /// <summary>
        /// 开户行省份
        /// </summary>
        public string DepositBankProvince { get; set; }

        /// <summary>
        /// 开户行城市
        /// </summary>
        public string DepositBankCity { get; set; }

        /// <summary>
        /// 开户支行名称
        /// </summary>
        public string DepositBankName { get; set; }

        /// <summary>
        /// 联系人姓名
        /// </summary>
        public string ContactName { get; set; }

        /// <summary>
        /// 联系人手机号
        /// </summary>
        public string ContactMobile { get; set; }

        /// <summary>
        /// 法人手机号
        /// </summary>
        public string CorporateMobile { get; set; }
    }

}
