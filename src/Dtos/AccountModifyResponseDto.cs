/*
 * Holds the contract number returned after a split-fund account change.
 */
namespace QuaviNia.BaoFu.Payment.Dtos
{
    public class AccountModifyResponseDto
    {
        /// <summary>
        /// 宝付合同号 用于进行余额查询、取现等操作的参数
        /// </summary>
        public string ContractNo { get; set; }
    }
}
