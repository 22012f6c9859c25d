/*
 * Refund request whose Parms repeats the aggregated payment fields and adds RefundMoney and
 * OldSubOutOrderNo. Option and Parms both start as new instances.
 */
using QuaviNia.BaoFu.Common.Enum;

namespace QuaviNia.BaoFu.Payment.Dtos
{
    public class RealTimeIndependentAccountRefundRequestDto
    {
        public OptionDto Option { get; set; } = new OptionDto();
        public RealTimeIndependentAccountRefundParams Parms { get; set; } = new RealTimeIndependentAccountRefundParams();
    }

    public class RealTimeIndependentAccountRefundParams
    {
        public string LoginNo { get; set; }
        /// <summary>
        /// RefundMoney and Amount are separate int fields, and nothing here links or checks them
        /// against each other.
        /// </summary>
        public int RefundMoney { get; set; }
        public string OldSubOutOrderNo { get; set; }
        public string CallType { get; set; }
        public string PaidType { get; set; }
        public int Amount { get; set; }
        public string NotifyUrl { get; set; }
        public string ValidDate { get; set; }
        public string ChanalId { get; set; }
        /// <summary>
        /// This is the only member using the enum namespace imported at the top of the file.
        /// </summary>
        public IsRawType IsRaw { get; set; }
        public string AppId { get; set; }
        public string SimId { get; set; }
        public string GoodsName { get; set; }
        public int MarketAmount { get; set; }
        public string SplitInfoList { get; set; }
    }
}
