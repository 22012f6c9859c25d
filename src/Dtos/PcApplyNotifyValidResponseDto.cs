namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// Parsed notification identifying the member by OrgNo, MerchantNo, TerminalNo and LoginNo,
    /// with contract and contact details. Every field is a string.
    /// </summary>
    public class PcApplyNotifyValidResponseDto
    {
        /// <summary>
        ///机构号 
        /// </summary>
        public string OrgNo { get; set; }
        /// <summary>
        ///入驻后的会员号 
        /// </summary>
        public string MerchantNo { get; set; }
        /// <summary>
        ///终端号 
        /// </summary>
        public string TerminalNo { get; set; }
        /// <summary>
        ///会员登录号 
        /// </summary>
        public string LoginNo { get; set; }
        /// <summary>
        ///合同编号 
        /// </summary>
        public string ContractNo { get; set; }
        /// <summary>
        ///会员名称 
        /// </summary>
        public string CustomerName { get; set; }
        /// <summary>
        ///邮箱 
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        ///绑定的手机号 
        /// </summary>
        public string Mobile { get; set; }

    }
}
