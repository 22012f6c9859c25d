using System;
using System.ComponentModel.DataAnnotations;

namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// Sub-merchant filing request. All top-level fields are [Required], including BizContent, the
    /// key file, its password and MRCurl. The standard DataAnnotations Validator checks only this
    /// object's properties and does not descend into BizContent, AddressInfo or BankCardInfo, so
    /// their own [Required] marks need a separate validation pass. ReportType and LoginNo have no
    /// default value in code.
    /// </summary>
    public class MerchantCreateRequestDto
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
        ///  默认值：10000	
        /// 如果调用以下接口： 1：欢迎邮件 
        /// 2：入住邮件 
        /// 3：审核审批 
        /// 6：个人开户 下面的 BizContent 检查到报备子商户登录号（loginNo）必须传
        /// </summary>
        [Required]
        public string LoginNo { get; set; }
        /// <summary>
        ///  	1：欢迎邮件 
        /// 2：入住邮件 
        /// 3：审核审批 
        /// 4：子商户查询 
        /// 5：子商户修改 
        /// 6：个人开户 [统一传5]
        /// </summary>
        [Required]
        public string ReportType { get; set; }
        /// <summary>
        /// 平台代码	0000	
        /// 平台代码 0000是沉默平台，如果报错则修改0001
        /// 调用以下接口传入： 1：欢迎邮件 2：入住邮件 ，2：入住邮件不传 3：审核审批 6：个人开户传此字段
        /// </summary>
        [Required]
        public BizContent BizContent { get; set; }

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
        public string MRCurl { get; set; }
    }

    /// <summary>
    /// Filing details. Business ("1" merchant, "2" individual), BusinessLicenseType ("01" to "04")
    /// and ContactWechatIdType are code strings; send the digits as text so leading zeros are kept.
    /// AddressInfo and BankCardInfo are required nested objects and must not be null.
    /// </summary>
    public class BizContent
    {
        /// <summary>
        /// 报备子商户商户简称
        /// </summary>
        [Required]
        public string MerchantShortName { get; set; }
        /// <summary>
        /// 报备子商户服务电话
        /// </summary>
        [Required]
        public string ServicePhone { get; set; }
        /// <summary>
        /// 报备子商户联系人
        /// </summary>
        public string Contact { get; set; }
        /// <summary>
        /// 报备子商户联系人固定电话
        /// </summary>
        public string ContactPhone { get; set; }
        /// <summary>
        /// 公积金商户？要申请	
        /// </summary>
        public string ContactEmail { get; set; }
        /// <summary>
        /// 微信渠道号?要申请	
        /// </summary>
        [Required]
        public string ChannelId { get; set; }
        /// <summary>
        /// 渠道名称	
        /// </summary>
        [Required]
        public string ChannelName { get; set; }
        /// <summary>
        /// 1：商户，2：个人
        /// </summary>
        [Required]
        public string Business { get; set; }
        /// <summary>
        /// 报备子商户归属联系人 微信 ID 类型，默认值为 1（1：手机号；2：QQ 号 ；3：电子邮箱）
        /// </summary>
        public string ContactWechatIdType { get; set; }
        /// <summary>
        /// 报备子商户归属客服联系人 微信 ID 值
        /// </summary>
        public string ContactWechatId { get; set; }
        /// <summary>
        /// 必填开通服务(默认给001)(有可能经营场景码)
        /// </summary>
        [Required]
        public string ServiceCodes { get; set; }
        /// <summary>
        /// 必填子商户归属地区（注意详细地址一定要写）
        /// </summary>
        [Required]
        public AddressInfo AddressInfo { get; set; }
        /// <summary>
        /// 必填营业执照号/身份证号（"营业执照类型为“可配置营业执照无编码” 	
        /// </summary>
        [Required]
        public string BusinessLicense { get; set; }
        /// <summary>
        /// 必填营业执照类型
        /// 01：营业执照，02：统一信用代码证，03：机构代码证，04：组织机构代码
        /// </summary>
        [Required]
        public string BusinessLicenseType { get; set; }
        /// <summary>
        /// 必填子商户结算银行账号信息
        /// </summary>
        [Required]
        public BankCardInfo BankCardInfo { get; set; }
    }

    /// <summary>
    /// Province, city and district codes are required strings. Longitude and Latitude are text too,
    /// so a value such as "121.47" is kept exactly as given, with no numeric rounding.
    /// </summary>
    public class AddressInfo
    {
        /// <summary>
        /// 必填省编码地区配置文件
        /// </summary>
        [Required]
        public string ProvinceCode { get; set; }
        /// <summary>
        /// 必填市编码地区配置文件
        /// </summary>
        [Required]
        public string CityCode { get; set; }
        /// <summary>
        /// 必填区编码地区配置文件
        /// </summary>
        [Required]
        public string DistrictCode { get; set; }
        /// <summary>
        /// 详细地址（强化！！）
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 地理位置经度
        /// </summary>
        public string Longitude { get; set; }
        /// <summary>
        /// 地理位置纬度
        /// </summary>
        public string Latitude { get; set; }
        /// <summary>
        /// 地址类型
        /// </summary>
        public string Type { get; set; }
    }

    /// <summary>
    /// No field here is [Required]. Whether CardName or BankBranchName must be filled depends on
    /// whether the account is personal or corporate.
    /// </summary>
    public class BankCardInfo
    {
        /// <summary>
        /// 银行卡号
        /// </summary>
        public string CardNo { get; set; }
        /// <summary>
        /// 持卡人姓名（个人账户时必填）
        /// </summary>
        public string CardName { get; set; }
        /// <summary>
        /// 银行大行号(银行账户为对公时必填)
        /// </summary>
        public string BankBranchName { get; set; }
    }
}
