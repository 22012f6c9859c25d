/*
 * Tests JuHePayment's aggregate payment calls against the test gateway: creating and querying a
 * unified order, sharing a paid order to an account, and verifying signed result notifications.
 * Notification tests skip the gateway. They run a JSON string through SignatureUtils with the
 * gateway's pfx and hand data and signature to the library with PaymentOption's gateway
 * certificate. The last two tests cover failures: a tampered notification, a request signed with
 * the wrong key, and a share with no sharing details.
 */
using QuaviNia.BaoFu.Payment.Dtos;
using SecurityUtil;
using Xunit;

namespace QuaviNia.BaoFu.Payment.Tests
{
    [Collection("gateway")]
    public class JuHePaymentTests
    {
        private readonly GatewayFixture _gateway;

        public JuHePaymentTests(GatewayFixture gateway)
        {
            _gateway = gateway;
        }

        /// <summary>
        /// Runs the exact data string through SignatureUtils.encryptBy256RSA with the gateway's
        /// pfx, which gives the SignStr the verify methods check; any later change to the data must
        /// make verification fail.
        /// </summary>
        private static string SignedByGateway(string dataContent)
        {
            return SignatureUtils.encryptBy256RSA(dataContent, GatewayFixture.GatewayPfx, GatewayFixture.Password);
        }

        [Fact]
        public void UnifiedOrderCreate_returns_the_order_and_its_wechat_pay_data()
        {
            // TxnAmt is 990 fen; the test checks the echoed ids and the channel data, not the
            // amount.
            var res = JuHePayment.UnifiedOrderCreate(new UnifiedOrderCreateRequestDto
            {
                OptionDto = _gateway.PaymentOption(),
                UnifiedOrderCreateDto = new UnifiedOrderCreateDto
                {
                    MerId = "M001", TerId = "T001", OutTradeNo = "UO0001", TxnAmt = 990, PayCode = "WECHAT_JSAPI", SubAppId = "wxapp01", OpenId = "openid01"
                }
            });

            Assert.True(res.Success, res.ErrorMsg);
            Assert.Equal("UO0001", res.Result.OutTradeNo);
            Assert.Equal("M001", res.Result.MerId);
            Assert.Equal("WECHAT_JSAPI", res.Result.PayCode);
            Assert.False(string.IsNullOrEmpty(res.Result.TradeNo));
            Assert.Equal("wxapp01", res.Result.ChlRetParam.WcPayData.AppId);
            // Package must be the prepay id with "prepay_id=" in front, which ties the two fields
            // of the channel answer together.
            Assert.Equal("prepay_id=" + res.Result.ChlRetParam.PrepayId, res.Result.ChlRetParam.WcPayData.Package);
        }

        [Fact]
        public void UnifiedOrderQuery_finds_the_created_order_by_its_out_trade_number()
        {
            var order = _gateway.CreateOrder("UO0002", 1500);

            // The query carries only the out-trade number, so the match with creation's TradeNo
            // and 1500 shows the gateway found the order by that number alone.
            var res = JuHePayment.UnifiedOrderQuery(new UnifiedOrderQueryRequestDto
            {
                OptionDto = _gateway.PaymentOption(),
                UnifiedOrderQueryDto = new UnifiedOrderQueryDto { MerId = "M001", TerId = "T001", OutTradeNo = "UO0002" }
            });

            Assert.True(res.Success, res.ErrorMsg);
            Assert.Equal(order.TradeNo, res.Result.TradeNo);
            Assert.Equal(1500, res.Result.TxnAmt);
            Assert.Equal("SUCCESS", res.Result.ResultCode);
        }

        [Fact]
        public void UnifiedPayResultNotifyVerify_reads_a_notification_signed_by_the_gateway()
        {
            // The verifier reads these fields back from the same string that was signed, so txnAmt
            // 700 must come out unchanged.
            var data = "{\"tradeNo\":\"T001\",\"outTradeNo\":\"UO0003\",\"txnAmt\":700,\"txnState\":\"SUCCESS\",\"resultCode\":\"SUCCESS\"}";

            var res = JuHePayment.UnifiedPayResultNotifyVerify(new UnifiedPayResultNotifyRequestDto
            {
                OptionDto = _gateway.PaymentOption(), DataContent = data, SignStr = SignedByGateway(data)
            });

            Assert.True(res.Success, res.ErrorMsg);
            Assert.Equal("UO0003", res.Result.OutTradeNo);
            Assert.Equal(700, res.Result.TxnAmt);
            Assert.Equal("SUCCESS", res.Result.TxnState);
        }

        [Fact]
        public void ShareAfterPay_shares_the_order_to_the_receiving_account()
        {
            var order = _gateway.CreateOrder("UO0004", 2000);
            var contractNo = _gateway.OpenAccount("share1");

            // Shares 300 of a 2000 order; SuccAmt must report only the 300 shared, not the order
            // amount.
            var res = _gateway.Share(order.TradeNo, contractNo, 300);

            Assert.True(res.Success, res.ErrorMsg);
            Assert.Equal("00", res.Result.ResultCode);
            Assert.Equal(300, res.Result.SuccAmt);
            Assert.Equal("SUCCESS", res.Result.TxnState);
        }

        [Fact]
        public void ShareAfterPayResultNotifyVerify_reads_a_notification_signed_by_the_gateway()
        {
            var data = "{\"tradeNo\":\"S001\",\"outTradeNo\":\"SH0001\",\"txnState\":\"SUCCESS\",\"succAmt\":300,\"resultCode\":\"00\"}";

            var res = JuHePayment.ShareAfterPayResultNotifyVerify(new ShareAfterPayResultNotifyRequestDto
            {
                OptionDto = _gateway.PaymentOption(), DataContent = data, SignStr = SignedByGateway(data)
            });

            Assert.True(res.Success, res.ErrorMsg);
            Assert.Equal("SH0001", res.Result.OutTradeNo);
            Assert.Equal(300, res.Result.SuccAmt);
        }

        [Fact]
        public void Notifications_whose_signature_does_not_match_fail_verification()
        {
            // The two strings differ only in txnAmt. The signature is made over signed but sent
            // with forged, so both verifiers must reject it with the same message.
            var signed = "{\"outTradeNo\":\"UO0005\",\"txnAmt\":100}";
            var forged = "{\"outTradeNo\":\"UO0005\",\"txnAmt\":100000}";

            var pay = JuHePayment.UnifiedPayResultNotifyVerify(new UnifiedPayResultNotifyRequestDto
            {
                OptionDto = _gateway.PaymentOption(), DataContent = forged, SignStr = SignedByGateway(signed)
            });
            var share = JuHePayment.ShareAfterPayResultNotifyVerify(new ShareAfterPayResultNotifyRequestDto
            {
                OptionDto = _gateway.PaymentOption(), DataContent = forged, SignStr = SignedByGateway(signed)
            });

            Assert.False(pay.Success);
            Assert.Equal("验签失败", pay.ErrorMsg);
            Assert.False(share.Success);
            Assert.Equal("验签失败", share.ErrorMsg);
        }

        [Fact]
        public void Refused_requests_give_success_false_with_the_reason()
        {
            var untrusted = _gateway.PaymentOption();
            // Signing with the gateway's pfx instead of the merchant's; the test expects code FAIL
            // and the signature-failure message.
            untrusted.PfxFileName = GatewayFixture.GatewayPfx;
            var badSign = JuHePayment.UnifiedOrderQuery(new UnifiedOrderQueryRequestDto
            {
                OptionDto = untrusted, UnifiedOrderQueryDto = new UnifiedOrderQueryDto { OutTradeNo = "UO0002" }
            });
            Assert.False(badSign.Success);
            Assert.Equal("FAIL", badSign.ErrorCode);
            Assert.Equal("验签失败", badSign.ErrorMsg);

            // No SharingDetails at all; only the refusal message is checked, not whether the
            // library or the gateway raised it.
            var empty = JuHePayment.ShareAfterPay(new ShareAfterPayRequestDto
            {
                OptionDto = _gateway.PaymentOption(), ShareAfterPayQueryDto = new ShareAfterPayQueryDto { OriginTradeNo = "T-ANY" }
            });
            Assert.False(empty.Success);
            Assert.Equal("分账明细不能为空", empty.ErrorMsg);
        }
    }
}
