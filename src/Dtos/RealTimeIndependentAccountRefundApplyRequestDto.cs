/*
 * Refund application request. Option holds the gateway and signing settings, Parms holds the
 * refund fields, and both start as new instances.
 */
using System.Collections.Generic;

namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// 退款-申请
    /// </summary>
    public class RealTimeIndependentAccountRefundApplyRequestDto
    {
        public OptionDto Option { get; set; } = new OptionDto();
        public RealTimeIndependentAccountRefundApplyParams Parms { get; set; } = new RealTimeIndependentAccountRefundApplyParams();
    }

    public class RealTimeIndependentAccountRefundApplyParams
    {
        public string LoginNo { get; set; }
        public string RefundTradeId { get; set; }
        public string OrgTradeId { get; set; }
        /// <summary>
        /// RefundAmount is an int here, while each RefundSplitInfoDto entry carries its amount as a
        /// string.
        /// </summary>
        public int RefundAmount { get; set; }
        public string RefundReason { get; set; }
        /// <summary>
        /// This list stays null unless the caller assigns one.
        /// </summary>
        public List<RefundSplitInfoDto> RefundSplitInfoList { get; set; }
        public string Remark { get; set; }
        public string SignData { get; set; }
    }
}
