/*
 * Holds the single string result returned by the application call.
 */
namespace QuaviNia.BaoFu.Payment.Dtos
{
    public class ApiApplyResponseDto
    {
        /// <summary>
        /// 申请单号
        /// </summary>
        public string Result { get; set; }

    }
}
