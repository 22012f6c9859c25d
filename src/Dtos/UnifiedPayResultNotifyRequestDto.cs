namespace QuaviNia.BaoFu.Payment.Dtos;

/// <summary>
/// 请求
/// </summary>
public class UnifiedPayResultNotifyRequestDto
{
    /// <summary>
    /// 从配置中获取CerFileName的值
    /// </summary>
    public PaymentOptionDto OptionDto { get; set; }
    /// <summary>
    /// 签名，SHA256WithRSA 对 dataContent 的签名，Base64 编码
    /// </summary>
    public string SignStr { get; set; }
    /// <summary>
    /// 交易数据JSON
    /// </summary>
    public string DataContent { get; set; }
}
