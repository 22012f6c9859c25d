namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// 确认退款
    /// </summary>
    public class RealTimeIndependentAccountRefundConfirmResponseDto
    {
        /// <summary>
        /// 退款操作订单号
        /// </summary>
        public string RefundOrderId { get; set; }
        /// <summary>
        /// 商户自定义退款订单编号
        /// </summary>
        public string RefundTradeId { get; set; }
        /// <summary>
        /// 退款成功金额
        /// </summary>
        public string RefundMoney { get; set; }
        /// <summary>
        /// 退款状态
        /// </summary>
        public string RefundStatus { get; set; }
        /// <summary>
        /// 退款类型
        /// </summary>
        public string RefundType { get; set; }
        /// <summary>
        /// 退款状态描述
        /// </summary>
        public string Message { get; set; }
    }
}
