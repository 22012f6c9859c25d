namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// Parsed account-opening notification. State and NoticeType are two-digit string codes, so
    /// compare them as strings: "01" is not equal to "1". MemberType is an int (1, 2 or 3), so it
    /// has no leading zero.
    /// </summary>
    public class CreateAccountNotifyResponseDto
    {
        /// <summary>
        /// 会员类型
        /// 1：个人，2：企业，3：个体工商户
        /// </summary>
        public int MemberType { get; set; }
        /// <summary>
        /// 开户流水
        /// </summary>
        public string OpenSerialNo { get; set; }
        /// <summary>
        /// 开户状态
        /// 01：正常状态，05：处理中，06：异常状态
        /// </summary>
        public string State { get; set; }
        /// <summary>
        /// 错误码
        /// </summary>
        public string ErrorCode { get; set; }
        /// <summary>
        /// 错误描述
        /// </summary>
        public string ErrorMsg { get; set; }
        /// <summary>
        /// 商户自己开户流水
        /// </summary>
        public string TransSerialNo { get; set; }
        /// <summary>
        /// 账户登录号
        /// </summary>
        public string LoginNo { get; set; }
        /// <summary>
        /// 企业就是企业名，
        /// 个体工商户就是商户名，
        /// 个人就是和这个账户绑定的身份证名称
        /// </summary>
        public string CustomerName { get; set; }
        /// <summary>
        /// 合同编号：保宝分配的合同号，可用于查询开户信息
        /// </summary>
        public string ContractNo { get; set; }
        /// <summary>
        /// 通知类型：01对私卡互转，08：快捷开户，06：企业账户电子签章（第三方报备）
        /// 09：企业账户电子签章（普通）03：企业网银开
        /// </summary>
        public string NoticeType { get; set; }
    }
}
