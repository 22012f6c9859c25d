using Newtonsoft.Json;

namespace QuaviNia.BaoFu.Payment.Dtos;

/// <summary>
/// 请求
/// </summary>
public class UnifiedOrderCreateRequestDto
{
    /// <summary>
    /// 配置参数模型
    /// </summary>
    public PaymentOptionDto OptionDto { get; set; }
    /// <summary>
    /// 统一下单请求参数
    /// </summary>
    public UnifiedOrderCreateDto UnifiedOrderCreateDto { get; set; }
}

[JsonObject(NamingStrategyType = typeof(Newtonsoft.Json.Serialization.CamelCaseNamingStrategy))]
public class UnifiedOrderCreateDto
{
    /// <summary>
    /// 机构平台号
    /// </summary>
    public string MerId { get; set; }
    /// <summary>
    /// 平台终端号
    /// </summary>
    public string TerId { get; set; }
    /// <summary>
    /// 代理商商户号-选填
    /// </summary>
    public string AgentMerId { get; set; } = "";
    /// <summary>
    /// 代理商终端号-选填
    /// </summary>
    public string AgentTerId { get; set; } = "";
    /// <summary>
    /// 平台生成的唯一外部单号
    /// </summary>
    public string OutTradeNo { get; set; }
    /// <summary>
    /// 交易金额，单位：分
    /// </summary>
    public int TxnAmt { get; set; }
    /// <summary>
    /// 支付方式编码
    /// </summary>
    public string PayCode { get; set; }
    /// <summary>
    /// 支付结果通知地址
    /// </summary>
    public string NotifyUrl { get; set; }
    /// <summary>
    /// 微信子商户公众号/小程序AppId
    /// </summary>
    public string SubAppId { get; set; }
    /// <summary>
    /// 用户在子商户AppId下的OpenId
    /// </summary>
    public string OpenId { get; set; }
}
