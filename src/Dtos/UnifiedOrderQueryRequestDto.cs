using Newtonsoft.Json;

namespace QuaviNia.BaoFu.Payment.Dtos;

/// <summary>
/// 请求
/// </summary>
public class UnifiedOrderQueryRequestDto
{
    /// <summary>
    /// 配置参数模型
    /// </summary>
    public PaymentOptionDto OptionDto { get; set; }
    /// <summary>
    /// 统一下单查询请求参数
    /// </summary>
    public UnifiedOrderQueryDto UnifiedOrderQueryDto { get; set; }
}

/// <summary>
/// Query for one unified order. It is serialized with camelCase names, so OutTradeNo goes out as
/// outTradeNo and TradeNo as tradeNo. Fill either of the two to pick the order.
/// </summary>
[JsonObject(NamingStrategyType = typeof(Newtonsoft.Json.Serialization.CamelCaseNamingStrategy))]
public class UnifiedOrderQueryDto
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
    /// 平台生成的唯一外部单号，与【tradeNo】二选一
    /// </summary>
    public string OutTradeNo { get; set; }
    /// <summary>
    /// 平台订单号，与【outTradeNo】二选一
    /// </summary>
    public string TradeNo { get; set; }
}
