using System.ComponentModel.DataAnnotations;

namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// Application request in which every field is [Required]: the key file, its password and
    /// ApplyUrl are validated along with the member and notification fields. A missing field fails
    /// DataAnnotations validation.
    /// </summary>
    public class PcApplyRequestDto
    {
        /// <summary>
        /// 机构编号
        /// </summary>
        [Required]
        public string OrgNo { get; set; }
        /// <summary>
        /// 保宝平台终端号
        /// </summary>
        [Required]
        public string TerminalNo { get; set; }
        /// <summary>
        /// 登录号
        /// </summary>
        [Required]
        public string LoginNo { get; set; }
        /// <summary>
        /// 接收开户审批结果信息和入驻结果及账户信息的平台邮箱
        /// </summary>
        [Required]
        public string Email { get; set; }
        /// <summary>
        /// 入驻结果通知路由，接入方必须保证该路由可公网访问	
        /// </summary>
        [Required]
        public string NotifyUrl { get; set; }
        /// <summary>
        /// pfx 密钥文件完整路径
        /// 如果是相对项目绝对路径则为 cert/SC_UAT.pfx
        /// 示例 : TEST_MCH 1.pfx  ，统一放在 cert 文件夹下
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
        public string ApplyUrl { get; set; }
    }
}
