namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// Parsed delayed-split payment notification. OrderStatus is a one-letter code (R, P, S, F, Q,
    /// T). PaidType is a numeric code held as a string, so "1" and "01" differ. OrderMoney and
    /// FinishTime are strings as well; parse them before doing arithmetic or ordering.
    /// </summary>
    public class DelaySplitNotifyValidResponseDto
    {
        /// <summary>
        ///机构号 
        /// </summary>
        public string OrgNo { get; set; }
        /// <summary>
        /// 保宝平台会员号
        /// </summary>
        public string MerchantNo { get; set; }
        /// <summary>
        /// 保宝平台终端号
        /// </summary>
        public string TerminalNo { get; set; }
        /// <summary>
        /// 会员登录账户号
        /// </summary>
        public string LoginId { get; set; }
        /// <summary>
        /// 支付结果状态
        /// R-风控处理中，P-处理中，
        /// S-支付成功
        /// F-支付失败，
        /// Q-已关闭，
        /// T-已退款
        /// </summary>
        public string OrderStatus { get; set; }
        /// <summary>
        /// 保宝源交易订单号
        /// </summary>
        public string TradeId { get; set; }
        /// <summary>
        ///  交易方式
        /// 1:微信2:支付宝
        /// 3:百度4:京东
        /// 5:云闪付6:EBPay
        /// 7:易汇通8:快捷支付
        /// 10:微信小程序支付
        /// 11:飞凡支付
        /// 12:MPOS
        /// 13:快钱支付15:交通银行
        /// 16:云闪付H517:银联门店利楚
        /// 18:支付宝POS19:翼支付
        /// 21:微信H522:银联主扫
        /// 23:微信POS24:传化通
        /// 29:通商承兑521033:工行
        /// 网关31:微信刷卡
        /// 32:龙支付33:任分期
        /// 34:云闪付手机宝36:微信H5支付
        /// 37:微信刷卡蛋腾38:PC云闪付
        /// 39:微信聚合扫码40:银联二维码
        /// 41:快钱二维码
        /// 42:支付宝聚合扫码43:京东二维码
        /// 44:百度二维码45:银联H5
        /// 48:微信APP51:微信二维码-工银
        /// 52:支付宝二维码-工银53: 总行聚合扫码
        /// 54:中行二维码61:微信POS通道
        /// 62:台牌-聚合扫码63:支付宝反扫通道
        /// 65:银联刷卡意大利独有64:转账申请
        /// 67:银商POS非接68:企业账户
        /// 69:支付宝预授权70:支付宝预授权完结
        /// 71:支付宝花呗分期72:V 码
        /// 73:广发闪缴74:义乌银行
        /// 75:ApplePay76:银联云闪付银圈
        /// 77:银联云闪付米圈78:光大刷卡
        /// 79:翼支付聚合80:翼支付聚合反扫
        /// 81:微信红包随机数82:建行码立刷
        /// 83:银行重庆农商码立刷84:交行码立刷
        /// 85:工行码立刷86: 花旗码立刷
        /// 87:邮储码立刷88:浦发码立刷
        /// 89:宁波开太码立刷90:广发码立刷
        /// 91:南京 jd 码立刷92:京东分期
        /// 93:宁波银行码立刷94:银联标准云闪付（蚂蚁花呗分期）
        /// 95:支付宝程序支付97:快捷支付验
        /// 证98:银联境外支付99:深悦通
        /// 100:线上银行入账205:微信小额刷
        /// 208:招行代收
        /// </summary>
        public string PaidType { get; set; } 
        /// <summary>
        /// 交易金额
        /// </summary>
        public string OrderMoney { get; set; }
        /// <summary>
        /// Kept as text; no time format is enforced by this type.
        /// </summary>
        public string FinishTime { get; set; }
        /// <summary>
        /// 机构内部订单号
        /// </summary>
        public string OrderId { get; set; }
        
        public string ErrorMsg { get; set; }

        public string TransactionId { get; set; }

        public string OutTransactionId { get; set; }

        public string Remark { get; set; }

        /// <summary>
        /// 签名 
        /// </summary>
        public string Signature { get; set; }
    }
}
