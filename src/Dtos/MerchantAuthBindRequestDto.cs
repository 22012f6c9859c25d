using System.ComponentModel.DataAnnotations;

namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// Authorization-binding request. Every field except Remark is [Required], including the key
    /// file, its password and the RABurl endpoint. DataAnnotations validation therefore rejects a
    /// request missing any of them. AuthType and AuthContent are code strings.
    /// </summary>
    public class MerchantAuthBindRequestDto
    {
        /// <summary>
        /// 机构编号
        /// </summary>
        [Required]
        public string OrgNo { get; set; }
        /// <summary>
        /// 保宝平台会员号
        /// </summary>
        [Required]
        public string MerchantNo { get; set; }
        /// <summary>
        /// 保宝平台终端号
        /// </summary>
        [Required]
        public string TerminalNo { get; set; }
        /// <summary>
        /// 保宝子商户编号
        /// </summary>
        [Required]
        public string SimId { get; set; }
        /// <summary>
        /// 授权类型
        /// ALIPAYACCOUNT、WEIXIN、ALIPAYSELLERUID、ALIPAYPID
        /// </summary>
        [Required]
        public string AuthType { get; set; }
        /// <summary>
        /// 授权内容 例如：
        /// 当 AuthType = PCTYPE，
        /// 该参数传 100500001（普通无积分型pc）、100500002（pc非接）、100500003（pc积分型） pc 刷卡支架
        /// </summary>
        [Required]
        public string AuthContent { get; set; }
        public string Remark { get; set; }

        /// <summary>
        /// 加签文件
        /// pfx 密钥文件 客户自己向保宝申请的会员号密钥文件，以 . pfx 后缀
        /// 示例 : TEST_MCH 1.pfx
        /// 默认相对路径 cert/FileName
        /// </summary>
        [Required]
        public string PfxFileName { get; set; }
        /// <summary>
        /// pfx 密钥文件密码 会员密钥密码		TEST_MCH 1_password
        /// </summary>
        [Required]
        public string PrivatePW { get; set; }
        /// <summary>
        /// URL
        /// </summary>
        [Required]
        public string RABurl { get; set; }
    }
}
