using System.Collections.Generic;

namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// 退款-申请
    /// </summary>
    public class RealTimeIndependentAccountRefundApplyResponseDto
    {
        /// <summary>
        /// 退款操作订单号
        /// </summary>
        public string RefundOrderId { get; set; }
        /// <summary>
        /// 商户自定义订单编号
        /// </summary>
        public string RefundTradeId { get; set; }
        /// <summary>
        /// 退款成功金额
        /// </summary>
        public string RefundAmount { get; set; }
        /// <summary>
        /// 退款订单分账结果列表	
        /// </summary>
        public List<RealTimeIndependentAccountRefundApplyrefundSplitResultResponseDto> RefundSplitResultList { get; set; }
    }

    /// <summary>
    /// 退款订单分账结果列表	
    /// </summary>
    public class RealTimeIndependentAccountRefundApplyrefundSplitResultResponseDto
    {
        /// <summary>
        /// 商户分账退款子单编号
        /// </summary>
        public string OrgSubOutOrderNo { get; set; }
        /// <summary>
        /// 退款状态
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// 退款状态描述
        /// </summary>
        public string Message { get; set; }
    }
}
