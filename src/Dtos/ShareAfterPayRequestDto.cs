using Newtonsoft.Json;

namespace QuaviNia.BaoFu.Payment.Dtos;

/// <summary>
/// 请求
/// </summary>
[Serializable]
public class ShareAfterPayRequestDto
{
    /// <summary>
    /// 配置参数模型
    /// </summary>
    public PaymentOptionDto OptionDto { get; set; }
    /// <summary>
    /// 查询分账请求参数
    /// </summary>
    public ShareAfterPayQueryDto ShareAfterPayQueryDto { get; set; }
}

/// <summary>
/// Split query body, serialized in camelCase, so OriginTradeNo goes out as originTradeNo. Supply
/// OriginTradeNo or OriginOutTradeNo; when both are given, OriginTradeNo takes priority. AgentMerId
/// and AgentTerId start empty, and SharingDetails starts as an empty list, so none of them is null
/// on a new instance. TxnTime uses the eight-digit yyyyMMdd form, year first with no separators,
/// and must match the original entry date.
/// </summary>
[JsonObject(NamingStrategyType = typeof(Newtonsoft.Json.Serialization.CamelCaseNamingStrategy))]
public class ShareAfterPayQueryDto
{
    /// <summary>
    /// 机构平台号
    /// </summary>
    public string MerId {  get; set; }
    /// <summary>
    /// 平台终端号
    /// </summary>
    public string TerId {  get; set; }
    /// <summary>
    /// 代理商商户号-选填
    /// </summary>
    public string AgentMerId { get; set; } = "";
    /// <summary>
    /// 代理商终端号-选填
    /// </summary>
    public string AgentTerId { get; set; } = "";
    /// <summary>
    /// 中金平台订单号，优先使用, 【originTradeNo】和【originOutTradeNo】二选一
    /// </summary>
    public string OriginTradeNo {  get; set; }
    /// <summary>
    /// 调用分账接口支付/发起退款/取消退款的外部订单号
    /// originTradeNo与originOutTradeNo二选一，优先使用originTradeNo。
    /// 交易金额不变的情况下分账不成功方可使用原外部支付/退款交易订单号
    /// </summary>
    public string OriginOutTradeNo {  get; set; }
    /// <summary>
    /// 交易时间,yyyyMMdd
    /// 原交易的支付业务/退款业务/取消退款业务在网关系统的入账日期（原交易的 PMCY_DAT20 的值）
    /// </summary>
    public string TxnTime {  get; set; }
    /// <summary>
    /// 平台生成的唯一外部单号
    /// </summary>
    public string OutTradeNo {  get; set; }
    /// <summary>
    /// 重发交易通知地址(此参数只允许在测试环境下使用)
    /// </summary>
    public string NotifyUrl {  get; set; }
    /// <summary>
    /// 分账明细
    /// </summary>
    public List<SharingDetails> SharingDetails { get; set; } = new List<SharingDetails>();
}
#region 响应数据
/// <summary>
/// 响应接收
/// </summary>
[Serializable]
public class ShareAfterPayResponseDto
{
    /// <summary>
    /// 代理商编号
    /// </summary>
    public string AgentMerId {  get; set; }
    /// <summary>
    /// AGT_MCH_ID 为空时返回“0”
    /// </summary>
    public string AgentTerId { get; set; }
    /// <summary>
    /// 业务系统商户号
    /// </summary>
    public string MerId {  get; set; }
    /// <summary>
    /// 业务系统终端号
    /// </summary>
    public string TerId { get; set; }
    /// <summary>
    /// 返回结果码
    /// 00：操作成功
    /// 99：操作失败
    /// </summary>
    public string ResultCode { get; set; }
    /// <summary>
    /// 返回错误码
    /// </summary>
    public string ErrCode { get; set; }
    /// <summary>
    /// 返回错误描述
    /// </summary>
    public string ErrMsg {  get; set; }
    /// <summary>
    /// 中金平台订单号
    /// </summary>
    public string TradeNo {  get; set; }
    /// <summary>
    /// 交易状态：SUCCESS -交易成功；FAIL-交易失败；ANALYZING-交易状态不明确
    /// </summary>
    public string TxnState { get; set; }
    /// <summary>
    /// 交易完成时间
    /// </summary>
    public string FinishTime { get; set; }
    /// <summary>
    /// 总成功金额
    /// </summary>
    public int SuccAmt { get; set; }
    /// <summary>
    /// 业务清算日期
    /// </summary>
    public string ClearingDate {  get; set; }
}
#endregion
