using Newtonsoft.Json;

namespace QuaviNia.BaoFu.Payment.Dtos;

/// <summary>
/// 分账明细
/// </summary>
[JsonObject(NamingStrategyType = typeof(Newtonsoft.Json.Serialization.CamelCaseNamingStrategy))]
public class SharingDetails
{
    /// <summary>
    /// 分账收款方账户（开户返回的宝付合同号）
    /// </summary>
    public string ContractNo { get; set; }
    /// <summary>
    /// 分账金额，单位：分
    /// </summary>
    public int SharingAmt { get; set; }
}
