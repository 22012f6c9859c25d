using System.ComponentModel.DataAnnotations;

namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// Sub-merchant modify request. Unlike the create request, LoginNo is optional here, and SimId
    /// is required. BizContent is required and uses the separate BizContentModify shape. ReportType
    /// is a code string.
    /// </summary>
    public class MerchantModifyRequestDto
    {
        /// <summary>
        /// 机构编号
        /// </summary>
        [Required]
        public string OrgNo { get; set; }
        /// <summary>
        /// 子商户报备成功后，保宝返回子商户代码	
        /// </summary>
        [Required]
        public string MerchantNo { get; set; }
        /// <summary>
        /// 默认值：BM000001
        /// </summary>
        [Required]
        public string TerminalNo { get; set; }
        /// <summary>
        /// 调用以下接口必填： 1：欢迎邮件 
        /// 2：入住邮件 
        /// 3：审核审批 
        /// 4：子商户查询 
        /// 5：子商户修改 
        /// 6：个人开户 
        /// 11：快捷开户查询 
        /// 12：快捷开户修改 
        /// 17：商户资质上传 下面的 BizContent 检查到报备子商户登录号（loginNo）必须传
        /// </summary>
        public string LoginNo { get; set; }
        /// <summary>
        ///  	4：子商户查询 
        /// 5：子商户修改 
        /// 6：个人开户 
        /// 11：快捷开户查询 
        /// 12：快捷开户修改 
        /// 17：商户资质上传【修改统一传5】
        /// </summary>
        [Required]
        public string ReportType { get; set; }
        /// <summary>
        /// 保宝分配的子商户代码 	
        /// </summary>
        [Required]
        public string SimId { get; set; }
        /// <summary>
        /// 分配的平台代码	
        /// </summary>
        [Required]
        public BizContentModify BizContent { get; set; }

        /// <summary>
        ///加签文件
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
        public string MRMurl { get; set; }
    }

    /// <summary>
    /// Modification payload. Only ChannelId, ChannelName, Smid and MerchantShortName are
    /// [Required]; the rest may stay null. MerchantState takes "04" or "05", and PayCtrl takes
    /// "00", "01" or "02", each as a two-character string.
    /// </summary>
    public class BizContentModify
    {
        //综合修改信息如下
        [Required]
        public string ChannelId { get; set; }
        [Required]
        public string ChannelName { get; set; }
        [Required]
        public string Smid { get; set; }
        [Required]
        public string MerchantShortName { get; set; }
        public string ServicePhone { get; set; }
        public string Contact { get; set; }
        public string ServiceCodes { get; set; }
        /// <summary>
        /// Reuses the create-request address and bank-card types, but here neither is required.
        /// </summary>
        public AddressInfo AddressInfo { get; set; }
        public string BusinessLicense { get; set; }
        public string BusinessLicenseType { get; set; }
        public BankCardInfo BankCardInfo { get; set; }

        ///<summary>
        ///子商户状态
        ///参数：04 启用 	05 暂停
        ///</summary>
        public string MerchantState { get; set; }

        ///<summary>
        ///是否启动微信指静脉模式
        ///00-启用主扫
        ///01-启用被扫
        ///02-启用 JS 支付
        ///</summary>
        public string PayCtrl { get; set; }

    }
}
