using System.ComponentModel.DataAnnotations;

namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// Only OrgNo, TerminalNo, LoginNo, Email, PfxFileName, PrivatePW and AORurl carry Required.
    /// The other fields are marked 必填 in their summaries, but no attribute checks them.
    /// </summary>
    public class ApiApplyRequestDto
    {

        /// <summary>
        /// 直客模式的服务方(宝付)机构号或平台特约机构号(必填)
        /// </summary>
        [Required]
        public string OrgNo { get; set; }
        /// <summary>
        /// 请查看入驻渠道的商户客户端号  将「商户号」+"0000" 作为 terminalNo 填入(必填)
        /// </summary>
        [Required]
        public string TerminalNo { get; set; }

        /// <summary>
        /// 商户系统请确保唯一(必填)
        /// </summary>
        [Required]
        public string LoginNo { get; set; }
        /// <summary>
        /// 用户在入驻过程中收到的申请单 Email(必填)
        /// </summary>
        [Required]
        public string Email { get; set; }

        /// <summary>
        /// 业务控制模式(必填)
        /// 0:未知 1:自主控制 2:非自主控制
        /// </summary>
        public int InControl { get; set; }

        /// <summary>
        /// 业务受益模式(必填) 
        /// 0:未知 1:自主受益 2:非自主受益
        /// </summary>
        public int InBenefit { get; set; }

        /// <summary>
        /// 申请人(必填)
        ///1商户企业
        ///2相关企业
        /// </summary>
        public int Proposer { get; set; }

        /// <summary>
        /// 工商注册名称(必填)
        /// </summary>
        public string MerchantName { get; set; }

        /// <summary>
        /// 注册地址(必填)
        /// </summary>
        public string MerchantAddress { get; set; }

        /// <summary>
        /// 营业执照统一社会信用代码/注册号(必填)
        /// </summary>
        public string RegNo { get; set; }

        /// <summary>
        /// 注册资金 ,单位为分(必填)
        /// </summary>
        public int RegCapital { get; set; }

        /// <summary>
        /// 法人姓名(必填)
        /// </summary>
        public string CorporateName { get; set; }
        /// <summary>
        /// 法人身份证号/统一社会信用代码/中国护照/军官证/士兵证(必填)
        /// </summary>
        public string CorporateIdCard { get; set; }
        /// <summary>
        /// 联系人手机号(必填)
        /// </summary>
        public string ContactMobile { get; set; }

        /// <summary>
        /// 银行卡对应账户名 (必填)
        /// </summary>
        public string CardName { get; set; }
        /// <summary>
        /// 结算账户所属银行名称,参考：https://cloud.browsehappy.com/im/blog/7fd23563-7357-4566-9283-6ae7ff00720e.html
        /// ：交通银行 (必填)
        /// </summary>
        public string BankName { get; set; }
        /// <summary>
        /// 银行名称对应省份名称
        /// ：河南省 (必填)
        /// </summary>
        public string ProvinceName { get; set; }
        /// <summary>
        /// 银行名称对应城市名称（必填）
        /// 公共  银行文档网点查询   http://www1.scbank.cn/yl/level/bankSearch.xpage?m_id=139283
        /// </summary>
        public string CityName { get; set; }
        /// <summary>
        /// 银行网点名称，也称支行名称（必填）
        /// 公共  银行文档网点查询   http://www1.scbank.cn/yl/level/bankSearch.xpage?m_id=139283
        /// </summary>
        public string BranchName { get; set; }
        /// <summary>
        /// 银行卡号（必填）
        /// </summary>
        public string CardNo { get; set; }
        /// <summary>
        ///经营范围（如小份卡）（必填）
        /// </summary>
        public string BusinessScope { get; set; }

        /// <summary>
        /// 代理人姓名(当申请人 = 1 企业时必填)
        /// </summary>
        public string AgentName { get; set; }

        /// <summary>
        ///  代理人身份证(当申请人 = 1 企业时必填)
        /// </summary>
        public string AgentIdCard { get; set; }

        /// <summary>
        ///  受益类型(当业务受益模式 = 2 非自主受益，必填)
        ///  0:未知
        ///  1:自然人
        ///  2:企业
        /// </summary>
        public int BeneficiaryType { get; set; }

        /// <summary>
        /// 受益人国家/地名(当业务受益模式 = 2 非自主受益，必填)
        /// </summary>

        public string BeneficiaryArea { get; set; }

        /// <summary>
        /// 受益类型（自然人）时受益人姓名(当业务受益模式 = 2 非自主受益，必填) 
        /// </summary>

        public string BeneficiaryName { get; set; }

        /// <summary>
        /// 受益类型（自然人）时受益人身份证号/统一社会信用代码/中国护照/军官证/士兵证(当业务受益模式 = 2 非自主受益，必填)
        /// </summary>

        public string BeneficiaryIdCard { get; set; }

        /// <summary>
        ///  受益类型（自然人）时身份证证件是否长期(当业务受益模式 = 2 非自主受益，必填)
        /// 0:未知 
        /// 1:有效 
        /// 2:无效
        /// </summary>
        public int BeneficiaryIdCardExtended { get; set; }

        /// <summary>
        /// 受益类型（自然人）受益人身份证证件长期失效才填(当业务受益模式 = 2 非自主受益，必填)
        /// 证件有效期限格式:yyyyMMdd
        /// </summary>
        public string BeneficiaryIdCardExpireDate { get; set; }

        /// <summary>
        /// 受益类型（企业）时受益人企业名称(当业务受益模式 = 2 非自主受益，必填) 
        /// </summary>
        public string BeneficiaryCompanyName { get; set; }

        /// <summary>
        /// 受益类型（企业）时受益人企业执照号(当业务受益模式 = 2 非自主受益，必填) 
        /// </summary>
        public string BeneficiaryRegNo { get; set; }

        /// <summary>
        /// 受益类型（企业）时营业执照是否长期(当业务受益模式 = 2 非自主受益，必填) 
        /// 0:未知 
        /// 1:有效 
        /// 2:无效
        /// </summary>
        public int BeneficiaryBusinessExtended { get; set; }

        /// <summary>
        /// 受益类型（企业）时营业执照证件长期失效才填(当业务受益模式 = 2 非自主受益，必填) 
        /// 证件有效期限格式:yyyyMMdd
        /// </summary>
        public string BeneficiaryBusinessExpireDate { get; set; }

        /// <summary>
        /// 技术服务控制方类型(当业务控制模式 = 2 非自主控制，必填)
        /// 0:未知 
        /// 1:自然人 
        /// 2:企业
        /// </summary>
        public int ControllerType { get; set; }

        /// <summary>
        /// 控制方国家/地名(当业务控制模式 = 2 非自主控制，必填)
        /// </summary>
        public string ControllerArea { get; set; }

        /// <summary>
        /// 受益类型（自然人）时控制人姓名(当业务控制模式 = 2 非自主控制，必填)
        /// </summary>
        public string ControllerName { get; set; }

        /// <summary>
        /// 受益类型（自然人）时控制人身份证号/统一社会信用代码/中国护照/军官证/士兵证(当业务控制模式 = 2 非自主控制，必填)
        /// </summary>
        public string ControllerIdCard { get; set; }

        /// <summary>
        ///  受益类型（自然人）时控制人身份证证件是否长期(当业务控制模式 = 2 非自主控制，必填)
        ///  0:未知 
        ///  1:有效 
        ///  2:无效
        /// </summary>
        public int ControllerIdCardExtended { get; set; }

        /// <summary>
        /// 受益类型（自然人）时控制人人身份证证件长期失效才填(当业务控制模式 = 2 非自主控制，必填)
        /// 证件有效期限格式:yyyyMMdd
        /// </summary>
        public string ControllerIdCardExpireDate { get; set; }

        /// <summary>
        /// 受益类型（企业）控制人企业名称(当业务控制模式 = 2 非自主控制，必填)
        /// </summary>
        public string ControllerCompanyName { get; set; }

        /// <summary>
        /// 受益类型（企业）时控制人企业执照号(当业务控制模式 = 2 非自主控制，必填)
        /// </summary>
        public string ControllerRegNo { get; set; }

        /// <summary>
        /// 受益类型（企业）时营业执照是否长期(当业务控制模式 = 2 非自主控制，必填) 
        /// 0:未知 
        /// 1:有效 
        /// 2:无效
        /// </summary>
        public int ControllerBusinessExtended { get; set; }

        /// <summary>
        /// 受益类型（企业）时营业执照证件长期失效才填(当业务控制模式 = 2 非自主控制，必填) 
        /// 证件有效期限格式:yyyyMMdd
        /// </summary>
        public string ControllerBusinessExpireDate { get; set; }

        /// <summary>
        /// 异步通知URL(必填)
        /// </summary>
        public string NotifyUrl { get; set; }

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
        /// 入驻申请接口地址(必填)  
        /// 真实访问地址：https://apipay.baofoo.com/bms/api/apply/enterApply
        /// 模拟访问地址：https://paytest.baofoo.com/bms/api/apply/enterApply
        /// </summary>
        [Required]
        public string AORurl { get; set; }
    }
}
