using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace QuaviNia.BaoFu.Payment.Dtos
{
    # region 请求

    /// <summary>
    /// Account query request. Header and Body are created with the instance, so neither is null on
    /// a new request. The endpoint and certificate settings sit beside Header and Body rather than
    /// inside them.
    /// </summary>
    public class CreateAccountQueryRequestDto
    {
        public string ApiUrl { get; set; }
        public string PfxFileName { get; set; }
        public string PrivatePw { get; set; }
        public string CerFileName { get; set; }

        /// <summary>
        /// Because this is initialised, a new request always has a header whose VerifyType is "1".
        /// </summary>
        public HeaderDto Header { get; set; } = new HeaderDto();

        public CreateAccountQueryBody Body { get; set; } = new CreateAccountQueryBody();
    }


    /// <summary>
    /// Serialized with camelCase names, so CertificateNo goes out as certificateNo. Renaming a
    /// property therefore changes its wire name. Version is preset to "4.0.0", so it is never null
    /// unless a caller clears it.
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(Newtonsoft.Json.Serialization.CamelCaseNamingStrategy))]
    public class CreateAccountQueryBody
    {
        /// <summary>
        /// 必填  证件号码
        /// </summary>
        public string CertificateNo { get; set; }

        /// <summary>
        /// 证件类型 默认LICENSE，可选（LICENSE企业/个体工商户，ID法人或个人）
        /// </summary>
        public string CertificateType { get; set; }

        /// <summary>
        /// 平台会员号 选填
        /// </summary>
        public string PlatformNo { get; set; }

        /// <summary>
        /// 账户登录号 选填
        /// </summary>
        public string LoginNo { get; set; }

        /// <summary>
        /// 合同编号 选填
        /// </summary>
        public string ContractNo { get; set; }

        /// <summary>
        /// 必填   账户类型
        /// 用于区分个人账户或企业账户个人为1或者企业为2
        /// </summary>
        [Required]
        public int AccType { get; set; }

        /// <summary>
        /// 版本号，flm默认4.0.0
        /// </summary>
        [Required]
        public string Version { get; set; } = "4.0.0";
    }

    #endregion

    #region 响应

    /// <summary>
    /// Query result. CustomerType uses the letter codes ZR and QY, while the request's AccType uses
    /// 1 and 2. Map between them explicitly rather than assuming one form.
    /// </summary>
    public class CreateAccountQueryResponseDto
    {
        /// <summary>
        /// 错误码
        /// </summary>
        public string ErrorCode { get; set; }

        /// <summary>
        /// 错误描述
        /// </summary>
        public string ErrorMsg { get; set; }

        /// <summary>
        /// 合同编号
        /// </summary>
        public string ContractNo { get; set; }

        /// <summary>
        /// 合同名称
        /// </summary>
        public string ContractName { get; set; }

        /// <summary>
        /// 会员名称
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// 客户类型  ZR个人 QY企业
        /// </summary>
        public string CustomerType { get; set; }

        /// <summary>
        /// 证件类型
        /// </summary>
        public string CertificateType { get; set; }

        /// <summary>
        /// 证件号码
        /// </summary>
        public string CertificateNo { get; set; }

        /// <summary>
        /// 平台号码
        /// </summary>
        public string PlatformNo { get; set; }

        /// <summary>
        /// 绑定手机号
        /// </summary>
        public string BindMobile { get; set; }

        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email { get; set; }
    }

    #endregion
}
