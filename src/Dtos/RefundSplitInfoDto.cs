/*
 * One refund split entry: a sub-order number and its refund amount, both kept as strings.
 */
using Newtonsoft.Json;

namespace QuaviNia.BaoFu.Payment.Dtos
{
    public class RefundSplitInfoDto
    {
            /// <summary>
            /// 分账交易子订单号
            /// </summary>
            public string OrgSubOutOrderNo { get; set; }
            /// <summary>
            /// 退款金额
            /// </summary>
            public string RefundAmount { get; set; }
    }
}
