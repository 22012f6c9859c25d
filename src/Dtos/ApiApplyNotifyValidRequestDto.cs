namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// Input for checking an onboarding notification: the raw body as received and the certificate
    /// used to verify it.
    /// </summary>
    public class ApiApplyNotifyValidRequestDto
    {
        /// <summary>
        /// 接收到的内容
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// 宝付Cer公钥
        /// </summary>
        public string CerFileName { get; set; }
    }
}
