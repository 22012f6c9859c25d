namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// NoticeType ("01" to "03") and SuccessFlag ("01" or "02") are both two-digit strings. "01"
    /// means success only in SuccessFlag, not in NoticeType, so check the right field.
    /// </summary>
    public class RemitNotifyResponseDto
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
        ///通知类型 
        /// 01：企业延时入账 
        /// 02：个人延时入账 
        /// 03：结算账单审批 
        /// </summary>
        public string NoticeType { get; set; }
        /// <summary>
        ///描述 
        /// </summary>
        public string ActionDesc { get; set; }
        /// <summary>
        ///状态 
        /// 01:成功 
        /// 02:失败 
        /// </summary>
        public string SuccessFlag { get; set; }
        /// <summary>
        ///审批单号 
        /// </summary>
        public string ApplyNo { get; set; }


    }
}
