/*
 * Holds a balance query result: an int return code, an error code and message, and three decimal
 * balance figures.
 */
namespace QuaviNia.BaoFu.Payment.Dtos
{
    public class BalaceQueryResponseDto
    {
        public int RetCode { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMsg { get; set; }
        public decimal AvailableBal { get; set; }
        public decimal PendingBal { get; set; }
        public decimal CurrBal { get; set; }
    }
}
