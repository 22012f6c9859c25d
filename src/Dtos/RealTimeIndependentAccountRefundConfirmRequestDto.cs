/*
 * Refund confirm request that pairs the gateway Option with Parms naming the refund and original
 * trade, an int amount and a notify URL.
 */
namespace QuaviNia.BaoFu.Payment.Dtos
{
    public class RealTimeIndependentAccountRefundConfirmRequestDto
    {
        public OptionDto Option { get; set; } = new OptionDto();
        /// <summary>
        /// Both properties are initialized, so a new instance never has a null Option or Parms.
        /// </summary>
        public  RealTimeIndependentAccountRefundConfirmParams Parms { get; set; } = new RealTimeIndependentAccountRefundConfirmParams();


    }

    public class RealTimeIndependentAccountRefundConfirmParams
    {
        public string LoginNo { get; set; }
        public string RefundTradeId { get; set; }
        public string OrgTradeId { get; set; }
        public int RefundAmount { get; set; }
        public string NotifyUrl { get; set; }
    }
}
