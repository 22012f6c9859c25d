/*
 * Refund cancel request. Option is created up front, but Parms starts null and must be set before
 * its fields are read.
 */
namespace QuaviNia.BaoFu.Payment.Dtos
{
    public class RealTimeIndependentAccountRefundCancelRequestDto
    {
        public RealTimeIndependentAccountRefundCancelParams Parms { get; set; }
        public OptionDto Option { get; set; } = new OptionDto();
    }

    public class RealTimeIndependentAccountRefundCancelParams
    {
        public string LoginNo { get; set; }
        public string RefundTradeId { get; set; }
    }
}
