using System.ComponentModel.DataAnnotations;

namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// Material upload for an existing application. Only the key file, password and AOUurl carry
    /// Required. The identity fields are marked 必填 in their summaries, but no attribute checks
    /// them.
    /// </summary>
    public class ApiApplyUploadRequestDto
    {
       /// <summary>
       /// 直客模式的服务方(宝付)机构号或平台特约机构号(必填)
       /// </summary>
        public string OrgNo { get; set; }


        /// <summary>
        /// 入驻商户平台下的客户端号(必填)
        /// </summary>
        public string TerminalNo { get; set; }
        /// <summary>
        /// 商户系统请确保唯一(必填)
        /// </summary>
        public string LoginNo { get; set; }

        /// <summary>
        /// 入驻申请时的邮箱(必填)
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// 营业执照Base64字符串：非必填 businessLicenseImg
        /// </summary>
        public string Base64ImgForLicense { get; set; }
        /// <summary>
        /// 身份证正面Base64字符串：非必填 agencyTransactorIdcardFrontImg
        /// </summary>
        public string Base64ImgFrontForCorporate { get; set; }
        /// <summary>
        /// 身份证反面Base64字符串 :非必填agencyTransactorIdcardBackImg
        /// </summary>
        public string Base64ImgBackForCorporate { get; set; }
        /// <summary>
        /// 代理商身份证正面Base64字符串 : 非必填 agencyTransactorIdcardFrontImg
        /// </summary>
        public string Base64ImgFrontForAgent { get; set; }
        /// <summary>
        /// 代理商身份证反面Base64字符串 :非必填 
        /// </summary>
        public string Base64ImgBackForAgent { get; set; }
        /// <summary>
        /// 代理商授权书Base64字符串 : 非必填 authWordPic
        /// </summary>
        public string Base64ImgForAgentPaper { get; set; }


        /// <summary>
        /// 商户的私钥文件名(宝付提供的私钥文件) (必填)
        /// </summary>
        [Required]
        public string PfxFileName { get; set; }

        /// <summary>
        /// 商户的私钥文件密码 (必填)
        /// </summary>
        [Required]
        public string PrivatePW { get; set; }

        /// <summary>
        /// 进件材料文件上传地址： (必填)
        /// 真实访问地址：https://apipay.baofoo.com/bms/api/merchant/materialUpdate
        /// 模拟访问地址：https://paytest.baofoo.com/bms/api/merchant/materialUpdate
        /// </summary>
        [Required]
        public string AOUurl { get; set; }
    }
}
