/*
 * Holds only the State result of a sub-merchant modify call.
 */
namespace QuaviNia.BaoFu.Payment.Dtos
{
    public class MerchantModifyResponseDto
    {
        /// <summary>
        /// 返回结果
        /// </summary>
        public string State { get; set; }
    }
}
