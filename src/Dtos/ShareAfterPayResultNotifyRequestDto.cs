namespace QuaviNia.BaoFu.Payment.Dtos;

/// <summary>
/// 请求
/// </summary>
public class ShareAfterPayResultNotifyRequestDto
{
    /// <summary>
    /// 从配置中获取PrivatePw/CerFileName的值
    /// </summary>
    public PaymentOptionDto OptionDto { get; set; }
    /// <summary>
    /// 签名，使用业务系统 SHA256WithRSA 的签名私钥对 sign_data 参数的值做签名后，Base64 编码
    /// </summary>
    public string SignStr { get; set; }
    /// <summary>
    /// 交易数据JSON
    /// </summary>
    public string DataContent { get; set; }
}
#region 返回数据
/// <summary>
/// 业务系统接收的返回数据模型
/// </summary>
[Serializable]
public class ShareAfterPayResultNotifyResponseDto
{
    /// <summary>
    /// 中金平台订单号
    /// </summary>
    public string TradeNo {  get; set; }
    /// <summary>
    /// 调用分账接口支付/发起退款/取消退款的外部订单号
    /// </summary>
    public string OutTradeNo {  get; set; }
    /// <summary>
    /// 交易状态：SUCCESS -交易成功；FAIL-交易失败；ANALYZING-交易状态不明确
    /// </summary>
    public string TxnState { get; set; }
    /// <summary>
    /// 交易完成时间
    /// </summary>
    public string FinishTime {  get; set; }
    /// <summary>
    /// 总成功金额
    /// </summary>
    public int SuccAmt { get; set; }
    /// <summary>
    /// 返回结果码
    /// 00：操作成功
    /// 99：操作失败
    /// </summary>
    public string ResultCode {  get; set; }
    /// <summary>
    /// 业务清算日期
    /// </summary>
    public string ClearingDate { get; set; }
}
#endregion
