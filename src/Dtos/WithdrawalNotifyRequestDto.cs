namespace QuaviNia.BaoFu.Payment.Dtos;

public class WithdrawalNotifyRequestDto
{
    /// <summary>
    /// 报文格式
    /// </summary>
    public Dictionary<string, string> Content { get; set; }

    /// <summary>
    /// 宝付公钥
    /// cer 证书文件 ，一般为 . cer 后缀的文件
    /// </summary>
    public string CerFileName { get; set; }
}
