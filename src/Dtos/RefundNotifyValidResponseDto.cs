namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// Parsed refund notification. RefundStatus is a one-letter code (P, S or F). RefundMoney and
    /// RefundSuccTime are strings, so parse them before doing arithmetic or ordering. Signature
    /// holds the signature that came with the notification.
    /// </summary>
    public class RefundNotifyValidResponseDto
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
        ///退款操作订单号 
        /// </summary>
        public string RefundOrderId { get; set; }
        /// <summary>
        ///商户自定义退款单编号 
        /// </summary>
        public string RefundTradeId { get; set; }
        /// <summary>
        ///退款成功金额 
        /// </summary>
        public string RefundMoney { get; set; }
        /// <summary>
        ///退款状态 
        /// P：处理中， 
        /// S：已确认 
        /// F：失败 
        /// </summary>
        public string RefundStatus { get; set; }
        /// <summary>
        ///退款成功时间 
        /// </summary>
        public string RefundSuccTime { get; set; }
        /// <summary>
        ///退款类型  (申请、确认)
        /// </summary>
        public string RefundType { get; set; }
        /// <summary>
        ///错误消息  取消、退款状态、退款原因
        /// </summary>
        public string ErrorMsg { get; set; }
        /// <summary>
        /// 辅商户号（商户自定义）
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 签名数据
        /// </summary>
        public string Signature { get; set; }
    }
}
