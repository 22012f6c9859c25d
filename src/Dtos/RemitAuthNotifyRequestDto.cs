namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// Raw remittance-authentication notification Content plus the certificate file name used to
    /// verify it.
    /// </summary>
    public class RemitAuthNotifyRequestDto
    {   
        /// <summary>
        /// 报文格式
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 验签证书文件包含巨盛支付公钥 
        /// cer 证书文件 ，一般为 . cer 后缀的文件
        /// 示例：SC_UAT.cer
        /// 默认相对路径 cert/FileName
        /// </summary>
        public string CerFileName { get; set; }
    }
}
