using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace QuaviNia.BaoFu.Payment.Dtos;

#region 请求

/// <summary>
/// Account-opening request. Header and Body are created with the instance. Body starts with AccType
/// 2, Version "4.1.0" and BusinessType "BCT2.0", so a caller that only sets AccInfo and NoticeUrl
/// still sends those preset values.
/// </summary>
public class CreateAccountRequestDto
{
    /// <summary>
    /// Connection and key-file settings travel on the request object, not in Header or Body.
    /// </summary>
    public string ApiUrl { get; set; }
    public string PfxFileName { get; set; }
    public string PrivatePw { get; set; }
    public string CerFileName { get; set; }

    public HeaderDto Header { get; set; } = new HeaderDto();

    public CreateAccountBody Body { get; set; } = new CreateAccountBody();
}


/// <summary>
/// Body serialized in camelCase, so AccInfo becomes accInfo and NoticeUrl becomes noticeUrl.
/// AccInfo has no initializer and stays null until a list is assigned.
/// </summary>
[JsonObject(NamingStrategyType = typeof(Newtonsoft.Json.Serialization.CamelCaseNamingStrategy))]
public class CreateAccountBody
{
    /// <summary>
    /// 必填   账户类型
    /// 用于区分个人账户或企业账户
    /// 个人为1或者企业为2
    /// </summary>
    [Required]
    public int AccType { get; set; } = 2;

    /// <summary>
    /// 版本号，flm默认4.1.0
    /// </summary>
    [Required]
    public string Version { get; set; } = "4.1.0";

    /// <summary>
    /// 业务类型 flm默认 BCT2.0
    /// </summary>
    [Required]
    public string BusinessType { get; set; } = "BCT2.0";

    /// <summary>
    /// 必填  开户信息列表
    /// </summary>
    [Required]
    public List<AccInfo> AccInfo { get; set; }

    /// <summary>
    /// 必填  开户通知接口
    /// </summary>
    [Required]
    public string NoticeUrl { get; set; }
}

/// <summary>
/// One account entry, serialized in camelCase. CertificateType starts as "LICENSE",
/// CorporateCertType as "ID" and SelfEmployed as false. These fields carry those values even when
/// the caller never sets them. RegisterCapital is a string, so any amount in it is passed as text.
/// </summary>
[JsonObject(NamingStrategyType = typeof(Newtonsoft.Json.Serialization.CamelCaseNamingStrategy))]
public class AccInfo
{
    /// <summary>
    /// 必填  保宝的注册交易流水号
    /// </summary>
    [Required]
    public string TransSerialNo { get; set; }

    /// <summary>
    /// 必填  登录账户号
    /// </summary>
    [Required]
    public string LoginNo { get; set; }

    /// <summary>
    /// 必填  接收审核信息和账户信息的邮箱地址
    /// </summary>
    [Required]
    public string Email { get; set; }

    /// <summary>
    /// 必填  会员名称  个体户需要传营业执照名字，个人需要传身份证姓名
    /// </summary>
    [Required]
    public string CustomerName { get; set; }

    /// <summary>
    /// 企业账户的别名，例如测试公司
    /// </summary>
    public string AliasName { get; set; }

    /// <summary>
    /// 必填  证件号码
    /// </summary>
    [Required]
    public string CertificateNo { get; set; }

    /// <summary>
    /// 证件类型, 固定LICENSE,其他参数，默认选LICENSE营业执照（LICENSE=企业/个体工商户；ID=法人或个人）
    /// </summary>
    [Required]
    public string CertificateType { get; set; } = "LICENSE";

    /// <summary>
    /// 必填  商户联系人姓名 一定要法人（法定代表人）
    /// </summary>
    [Required]
    public string CorporateName { get; set; }

    /// <summary>
    /// 必填  商户联系人证件号 一定要法人的证件号（法定代表人）
    /// </summary>
    [Required]
    public string CorporateCertId { get; set; }

    /// <summary>
    /// 商户联系人证件类型 （默认ID 法人证件信息）
    /// </summary>
    [Required]
    public string CorporateCertType { get; set; } = "ID";

    /// <summary>
    /// 商户联系人手机号
    /// </summary>
    public string CorporateMobile { get; set; }

    /// <summary>
    /// 必填  行业id（请对接业务时候再看）
    /// </summary>
    [Required]
    public string IndustryId { get; set; }

    /// <summary>
    /// 商户联系人姓名
    /// </summary>
    public string ContactName { get; set; }

    /// <summary>
    /// 商户联系人手机号
    /// </summary>
    public string ContactMobile { get; set; }

    /// <summary>
    /// 必填  提现银行卡号 开户银行账户
    /// </summary>
    [Required]
    public string CardNo { get; set; }

    /// <summary>
    /// 必填提现银行 开户银行账户
    /// </summary>
    [Required]
    public string BankName { get; set; }

    /// <summary>
    /// 必填提现银行开户省份 开户银行账户  （十位行号对应的简称“上海”） 省份
    /// </summary>
    [Required]
    public string DepositBankProvince { get; set; }

    /// <summary>
    /// 必填提现银行开户城市 开户银行账户 市区
    /// </summary>
    [Required]
    public string DepositBankCity { get; set; }

    /// <summary>
    /// 必填提现银行 开户银行账户（十位行号对应的简称“上海浦东发展银行”）
    /// </summary>
    [Required]
    public string DepositBankName { get; set; }

    /// <summary>
    /// 注册资本  单位 分（保宝入驻时候企业方要填写）
    /// </summary>
    public string RegisterCapital { get; set; }

    /// <summary>
    /// 打款姓名（对私账户时必填，完全一致，含姓名、证件号、银行账户）  打款户名 开户银行账户
    /// </summary>
    public string CardUserName { get; set; }

    /// <summary>
    /// 平台会员号→分账对账用
    /// </summary>
    public string PlatformNo { get; set; }
    /// <summary>
    /// No default; stays null unless set.
    /// </summary>
    public string PlatformTerminalId { get; set; }

    /// <summary>
    /// 是否无照经营（个人账户时必填）
    /// true无照，false有照个体商户
    /// </summary>
    public bool SelfEmployed { get; set; } = false;

    /// <summary>
    /// 资质文件ID  入驻的时候上传文件后，保宝系统返回的交易流水  入驻接口返回
    /// </summary>
    public string QualificationTransSerialNo { get; set; }
}

#endregion

#region 响应

/// <summary>
/// Account-opening reply. State here also allows "00" (failure), a code not listed for the
/// notification DTO's State. Keep it as a string so the leading zero survives.
/// </summary>
public class CreateAccountResponseDto
{
    /// <summary>
    /// 开户状态 受理成功时返回
    /// 00：开户失败，01：正常状态，05：处理中，06：异常状态
    /// </summary>
    public string State { get; set; }

    /// <summary>
    /// 错误码
    /// </summary>
    public string ErrorCode { get; set; }

    /// <summary>
    /// 错误描述
    /// </summary>
    public string ErrorMsg { get; set; }

    /// <summary>
    /// 商户自己开户流水
    /// </summary>
    public string TransSerialNo { get; set; }

    /// <summary>
    /// 账户登录号
    /// </summary>
    public string LoginNo { get; set; }

    /// <summary>
    /// 企业为企业名，个体户为营业执照名字，个人为身份证名字
    /// </summary>
    public string CustomerName { get; set; }

    /// <summary>
    /// 合同编号，系统生成必须保存，个人账户查询时用
    /// </summary>
    public string ContractNo { get; set; }
}

#endregion
