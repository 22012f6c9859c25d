/*
 * Holds the single string result returned after uploading application materials.
 */
namespace QuaviNia.BaoFu.Payment.Dtos
{
    public class ApiApplyUploadResponseDto
    {
        /// <summary>
        /// 申请单号
        /// </summary>
        public string Result { get; set; }

    }
}
