namespace QuaviNia.BaoFu.Payment.Dtos;

/// <summary>
/// Gateway settings. AgentMerId and AgentTerId start empty rather than null. SignSn and NcrptnSn
/// start at the fixed value "1". An instance built without configuration still carries these four
/// values.
/// </summary>
public class PaymentOptionDto
{
    /// <summary>
    /// 网关地址
    ///  测试网关：https://tgw.95516.com/gw/api/entry
    ///  生产网关：https://gw.95516.com/gw/api/entry
    /// </summary>
    public string ApiUrl {  get; set; }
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
    public string AgentMerId {  get; set; } = "";
    /// <summary>
    /// 代理商终端号-选填
    /// </summary>
    public string AgentTerId { get; set; } = "";
    /// <summary>
    /// 商户私钥证书. pfx 后缀
    /// </summary>
    public string PfxFileName {  get; set; }
    /// <summary>
    /// 商户密钥证书密码
    /// </summary>
    public string PrivatePw {  get; set; }
    /// <summary>
    /// 验签证书文件包含中金支付公钥 
    /// cer 证书文件 ，一般为 . cer 后缀的文件
    /// 示例：SC_UAT.cer
    /// 默认相对路径 cert/FileName
    /// </summary>
    public string CerFileName {  get; set; }

    /// <summary>
    /// 算法标记，
    /// 固定"1"	
    /// </summary>
    public string SignSn { get; set; } = "1";
    /// <summary>
    /// 敏感信息算法标记（敏感信息加密算法）
    /// 固定"1"
    /// </summary>
    public string NcrptnSn { get; set; } = "1";
}
