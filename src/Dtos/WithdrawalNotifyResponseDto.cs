namespace QuaviNia.BaoFu.Payment.Dtos
{
    public class WithdrawalNotifyResponseDto
    {
        /// <summary>
        /// 商户交易流水号
        /// </summary>
        public string TransSerialNo { get; set; }
        /// <summary>
        /// 宝付合同号
        /// </summary>
        public string ContractNo { get; set; }
        /// <summary>
        /// 提现金额
        /// </summary>
        public decimal DealAmount { get; set; }
        /// <summary>
        ///  取现状态 
        ///  0:处理中 
        ///  1:成功 
        ///  2:取消
        /// </summary>
        public int State { get; set; }
        /// <summary>
        /// 交易备注
        /// </summary>
        public string TransRemark { get; set; }
        /// <summary>
        /// 商户请求保留域（提现时上送，原样返回）
        /// </summary>
        public string ReqReserved { get; set; }
        /// <summary>
        /// 错误码
        /// </summary>
        public string ErrorCode { get; set; }
        /// <summary>
        /// 错误描述
        /// </summary>
        public string ErrorMsg { get; set; }
    }
}
