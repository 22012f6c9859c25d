/*
 * Carries the single boolean result of a refund cancel call.
 */
namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// 取消退款
    /// </summary>
    public class RealTimeIndependentAccountRefundCancelResponseDto
    {
        public bool Result { get; set; }
    }
}
