using System.ComponentModel.DataAnnotations;

namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// Sub-merchant query request. Every field is [Required]. UniqueId selects the filing to look
    /// up, and MRQurl is the endpoint used for this query.
    /// </summary>
    public class MerchantQueryRequestDto
    {
        /// <summary>
        /// 机构编号	
        /// </summary>
        [Required]
        public string OrgNo { get; set; }
        /// <summary>
        /// 保宝分配的子商户代码
        /// </summary>
        [Required]
        public string MerchantNo { get; set; }
        /// <summary>
        /// 保宝默认值：001
        /// </summary>
        [Required]
        public string TerminalNo { get; set; }
        /// <summary>
        /// 报备成功后保宝返回：报备子商户代码
        /// </summary>
        [Required]
        public string UniqueId { get; set; }

        /// <summary>
        /// 密钥文件
        /// pfx 密钥文件 客户自己向保宝申请的会员号密钥文件，以 . pfx 后缀
        /// 示例 : TEST_MCH 1.pfx
        /// 默认相对路径 cert/FileName
        /// </summary>
        [Required]
        public string PfxFileName { get; set; }
        /// <summary>
        /// pfx 密钥文件密码	
        /// </summary>
        [Required]
        public string PrivatePW { get; set; }
        /// <summary>
        /// URL
        /// </summary>
        [Required]
        public string MRQurl { get; set; }
    }
}
