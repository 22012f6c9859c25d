namespace QuaviNia.BaoFu.Payment.Dtos;

/// <summary>
/// 统一下单响应
/// </summary>
public class UnifiedOrderCreateResponseDto
{
    /// <summary>
    /// 业务系统商户号
    /// </summary>
    public string MerId { get; set; }
    /// <summary>
    /// 业务系统终端号
    /// </summary>
    public string TerId { get; set; }
    /// <summary>
    /// 平台生成的唯一外部单号
    /// </summary>
    public string OutTradeNo { get; set; }
    /// <summary>
    /// 交易状态：SUCCESS -交易成功；FAIL-交易失败；ANALYZING-交易状态不明确
    /// </summary>
    public string TxnState { get; set; }
    /// <summary>
    /// 平台订单号
    /// </summary>
    public string TradeNo { get; set; }
    /// <summary>
    /// 渠道请求流水号
    /// </summary>
    public string ReqChlNo { get; set; }
    /// <summary>
    /// 支付方式编码
    /// </summary>
    public string PayCode { get; set; }
    /// <summary>
    /// 返回结果码
    /// </summary>
    public string ResultCode { get; set; }
    /// <summary>
    /// 渠道返回参数
    /// </summary>
    public ChlRetParam ChlRetParam { get; set; }
}

/// <summary>
/// 渠道返回参数
/// </summary>
public class ChlRetParam
{
    /// <summary>
    /// 渠道订单号
    /// </summary>
    public string OrderId { get; set; }
    /// <summary>
    /// 微信预支付交易会话标识
    /// </summary>
    public string PrepayId { get; set; }
    /// <summary>
    /// 微信JSAPI调起支付参数
    /// </summary>
    public WcPayData WcPayData { get; set; }
}

/// <summary>
/// 微信JSAPI调起支付参数
/// </summary>
public class WcPayData
{
    /// <summary>
    /// 公众号/小程序AppId
    /// </summary>
    public string AppId { get; set; }
    /// <summary>
    /// 时间戳
    /// </summary>
    public string TimeStamp { get; set; }
    /// <summary>
    /// 随机字符串
    /// </summary>
    public string NonceStr { get; set; }
    /// <summary>
    /// 订单详情扩展字符串：prepay_id=***
    /// </summary>
    public string Package { get; set; }
    /// <summary>
    /// 签名方式
    /// </summary>
    public string SignType { get; set; }
    /// <summary>
    /// 签名
    /// </summary>
    public string PaySign { get; set; }
}
