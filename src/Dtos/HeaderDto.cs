using Newtonsoft.Json;

namespace QuaviNia.BaoFu.Payment.Dtos;

/// <summary>
/// Serialized in camelCase. VerifyType starts as "1", whose string is
/// memberId+serviceTp+terminalId+version with no separators. Example: "M1", "S", "T9" and "4.0.0"
/// give "M1ST94.0.0".
/// </summary>
[JsonObject(NamingStrategyType = typeof(Newtonsoft.Json.Serialization.CamelCaseNamingStrategy))]
public class HeaderDto
{
    /// <summary>
    /// 平台商户号
    /// </summary>
    public string MemberId { get; set; }
    /// <summary>
    /// 终端号
    /// </summary>
    public string TerminalId { get; set; }
    /// <summary>
    /// 业务类型
    /// </summary>
    public string ServiceTp { get; set; }
    /// <summary>
    /// 0 明文
    /// 1 验签串：memberId+serviceTp+terminalId+version【不需要分隔符】  
    /// 2 签名串：memberId+serviceTp+terminalId+version【不需要分隔符】  
    /// 3 签名验签串：memberId+childMemberId【不需要分隔符】  
    /// 4 加密验签：验签串：memberId+body字段字母排序【不需要分隔符】 
    /// 5 签名串加密：先做SH256运算（结果为16进制数）：body字段字母排序，再用结果拼成以下验签串：memberId+serviceTp+terminalId+version【不需要分隔符】 
    /// 验签之后，处理加密的业务Content串的body
    /// </summary>
    public string VerifyType { get; set; } = "1";
}
