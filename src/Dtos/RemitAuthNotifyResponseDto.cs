namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// Parsed remittance-authentication notification. AuthFlag is a string: "0" means failed and
    /// "1" means succeeded. Compare against those strings rather than converting to bool.
    /// </summary>
    public class RemitAuthNotifyResponseDto
    {
        /// <summary>
        ///机构号 
        /// </summary>
        public string OrgNo { get; set; }
        /// <summary>
        ///保宝平台商户号 
        /// </summary>
        public string MerchantNo { get; set; }
        /// <summary>
        ///保宝平台终端号 
        /// </summary>
        public string TerminalNo { get; set; }
        /// <summary>
        ///登录账户 
        /// </summary>
        public string LoginNo { get; set; }
        /// <summary>
        ///合同编码 
        /// </summary>
        public string ContractNo { get; set; }
        /// <summary>
        ///客户姓名 
        /// </summary>
        public string CustomerName { get; set; }
        /// <summary>
        ///注册邮箱 
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        ///注册手机号 
        /// </summary>
        public string Mobile { get; set; }
        /// <summary>
        ///账户认证状态： 
        ///0：打款认证失败 
        ///1：打款认证成功 
        /// </summary>
        public string AuthFlag { get; set; }
    }
}
