namespace QuaviNia.BaoFu.Payment.Dtos;

/// <summary>
/// 统一下单查询响应
/// </summary>
public class UnifiedOrderQueryResponseDto
{
    /// <summary>
    /// 平台生成的唯一外部单号
    /// </summary>
    public string OutTradeNo { get; set; }
    /// <summary>
    /// 平台订单号
    /// </summary>
    public string TradeNo { get; set; }
    /// <summary>
    /// 交易金额，单位：分
    /// </summary>
    public int TxnAmt { get; set; }
    /// <summary>
    /// 交易状态：SUCCESS -交易成功；FAIL-交易失败；ANALYZING-交易状态不明确
    /// </summary>
    public string TxnState { get; set; }
    /// <summary>
    /// 支付方式编码
    /// </summary>
    public string PayCode { get; set; }
    /// <summary>
    /// 交易完成时间
    /// </summary>
    public string FinishTime { get; set; }
    /// <summary>
    /// 返回结果码
    /// </summary>
    public string ResultCode { get; set; }
    /// <summary>
    /// 返回错误码
    /// </summary>
    public string ErrCode { get; set; }
    /// <summary>
    /// 返回错误描述
    /// </summary>
    public string ErrMsg { get; set; }
}
