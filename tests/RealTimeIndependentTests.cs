/*
 * Tests the real-time split calls (payment, and refund apply, confirm and cancel) against the
 * split part of the test gateway, plus ValidData for refund and delayed-split notifications.
 * Payments and refunds use the fixture's SplitOption and the payer login payer1. Each refund test
 * first makes a payment so the refund has a trade to point at. Each also uses its own refund trade
 * number, because the gateway refuses a repeated one. Notification tests build the JSON locally,
 * add a signature over listed keys made with the gateway's pfx, and check that ValidData accepts
 * it or throws once a value is altered.
 */
using Newtonsoft.Json;
using QuaviNia.BaoFu.Common;
using QuaviNia.BaoFu.Common.Enum;
using QuaviNia.BaoFu.Payment.Dtos;
using SecurityUtil;
using Util;
using Xunit;

namespace QuaviNia.BaoFu.Payment.Tests
{
    [Collection("gateway")]
    public class RealTimeIndependentTests
    {
        /// <summary>
        /// The keys whose values Tools.VerifyString joins into the text that Notification signs, in
        /// this order; the dictionaries below need not hold every listed key.
        /// </summary>
        private const string RefundSigned = "orgNo|merchantNo|terminalNo|refundOrderId|refundTradeId|refundMoney|refundStatus|refundSuccTime|refundType|errorMsg";
        private const string SplitSigned = "orgNo|merchantNo|terminalNo|orderStatus|tradeId|paidType|orderMoney|loginId|finishTime|orderId|errorMsg";

        private readonly GatewayFixture _gateway;

        public RealTimeIndependentTests(GatewayFixture gateway)
        {
            _gateway = gateway;
        }

        /// <summary>
        /// Pays 1000 for payer1, with splitInfoList passed as raw JSON text. The test gateway
        /// treats any request carrying callType as a payment and records it as a trade under a new
        /// "TX" transaction id.
        /// </summary>
        private ResponseData<JuHePaymentResponseDto> Pay(string splitInfoList, string callType = "PAYMENT_SPLIT")
        {
            return RealTimeIndependentAccountPayment.JuHePayment(new JuHePaymentRequestDto
            {
                Option = _gateway.SplitOption(),
                Parms = new JuHePaymentParms
                {
                    LoginNo = "payer1", CallType = callType, PaidType = "10", Amount = 1000, GoodsName = "商品",
                    NotifyUrl = "http://127.0.0.1/notify", IsRaw = IsRawType.Yes, SplitInfoList = splitInfoList
                }
            });
        }

        /// <summary>
        /// Applies for a refund of 100 against orgTradeId under refundTradeId. With withSplits, one
        /// split is sent whose sub-order number is "SUB" plus the refund number (RA0001 gives
        /// SUBRA0001); without it, the list is null.
        /// </summary>
        private ResponseData<RealTimeIndependentAccountRefundApplyResponseDto> Apply(string orgTradeId, string refundTradeId, bool withSplits = true)
        {
            return RealTimeIndependentAccountRefund.RefundApply(new RealTimeIndependentAccountRefundApplyRequestDto
            {
                Option = _gateway.SplitOption(),
                Parms = new RealTimeIndependentAccountRefundApplyParams
                {
                    LoginNo = "payer1", OrgTradeId = orgTradeId, RefundTradeId = refundTradeId, RefundAmount = 100, RefundReason = "退货",
                    RefundSplitInfoList = withSplits ? new List<RefundSplitInfoDto> { new RefundSplitInfoDto { OrgSubOutOrderNo = "SUB" + refundTradeId, RefundAmount = "100" } } : null
                }
            });
        }

        /// <summary>
        /// Only builds the request, so the cancel test can send a confirm for a refund that has
        /// already been removed.
        /// </summary>
        private RealTimeIndependentAccountRefundConfirmRequestDto Confirm(string refundTradeId)
        {
            return new RealTimeIndependentAccountRefundConfirmRequestDto
            {
                Option = _gateway.SplitOption(),
                Parms = new RealTimeIndependentAccountRefundConfirmParams { LoginNo = "payer1", RefundTradeId = refundTradeId, RefundAmount = 100 }
            };
        }

        /// <summary>
        /// Signs the listed fields, then adds the signature under "signature" and serialises
        /// everything. The caller's dictionary is changed, since it gains that key.
        /// </summary>
        private static string Notification(string signedKeys, Dictionary<string, string> fields)
        {
            fields["signature"] = SignatureUtils.encryptByRSA(Tools.VerifyString(signedKeys, fields), GatewayFixture.GatewayPfx, GatewayFixture.Password);
            return JsonConvert.SerializeObject(fields);
        }

        [Fact]
        public void JuHePayment_records_the_split_payment_and_returns_its_transaction_id()
        {
            // A single split takes the whole 1000.
            var res = Pay("[{\"loginNo\":\"acc1\",\"splitAmount\":1000}]");

            Assert.True(res.Success, res.ErrorMsg);
            Assert.StartsWith("TX", res.Result.TransactionId);
            Assert.StartsWith("OON", res.Result.OutOrderNo);
            // The test gateway's body is a JSON string that includes outOrderNo, so the returned
            // out-order number must appear inside Body.
            Assert.Contains(res.Result.OutOrderNo, res.Result.Body);
        }

        [Fact]
        public void RefundApply_returns_the_refund_with_a_result_for_each_split()
        {
            var trade = Pay("[{\"loginNo\":\"acc1\",\"splitAmount\":1000}]").Result;

            // Refers to the trade by transaction id; the test gateway would also accept the
            // out-order number here.
            var res = Apply(trade.TransactionId, "RA0001");

            Assert.True(res.Success, res.ErrorMsg);
            Assert.Equal("RA0001", res.Result.RefundTradeId);
            // The amount comes back as the string "100" because the gateway stores the signed
            // request field as text.
            Assert.Equal("100", res.Result.RefundAmount);
            Assert.Equal("SUBRA0001", res.Result.RefundSplitResultList.Single().OrgSubOutOrderNo);
        }

        [Fact]
        public void RefundApply_without_a_split_list_is_signed_as_it_is_sent()
        {
            // Without splits the gateway still signs refundSplitInfoList as part of the apply
            // fields. The call passes only if the library and the gateway put the absent list into
            // the signed text the same way, and the gateway then answers with an empty result
            // list.
            var res = Apply(Pay("[]").Result.TransactionId, "RA0007", withSplits: false);

            Assert.True(res.Success, res.ErrorMsg);
            Assert.Equal("RA0007", res.Result.RefundTradeId);
            Assert.Empty(res.Result.RefundSplitResultList);
        }

        [Fact]
        public void RefundConfirm_confirms_the_applied_refund()
        {
            var applied = Apply(Pay("[]").Result.TransactionId, "RA0002").Result;

            // Confirm finds the refund by RA0002 and returns its recorded order id and amount with
            // status S.
            var res = RealTimeIndependentAccountRefund.RefundConfirm(Confirm("RA0002"));

            Assert.True(res.Success, res.ErrorMsg);
            Assert.Equal(applied.RefundOrderId, res.Result.RefundOrderId);
            Assert.Equal("100", res.Result.RefundMoney);
            Assert.Equal("S", res.Result.RefundStatus);
        }

        [Fact]
        public void RefundCancel_cancels_the_applied_refund_so_it_can_no_longer_be_confirmed()
        {
            Apply(Pay("[]").Result.TransactionId, "RA0003");

            var res = RealTimeIndependentAccountRefund.RefundCancel(new RealTimeIndependentAccountRefundCancelRequestDto
            {
                Option = _gateway.SplitOption(),
                Parms = new RealTimeIndependentAccountRefundCancelParams { LoginNo = "payer1", RefundTradeId = "RA0003" }
            });

            Assert.True(res.Success, res.ErrorMsg);
            Assert.True(res.Result.Result);
            // Cancel removed the refund entry, so confirming RA0003 now finds nothing and gets
            // REFUND_NOT_EXIST.
            Assert.Equal("REFUND_NOT_EXIST", RealTimeIndependentAccountRefund.RefundConfirm(Confirm("RA0003")).ErrorCode);
        }

        [Fact]
        public void RefundNotify_ValidData_reads_a_notification_signed_by_the_gateway()
        {
            // errorMsg is listed in RefundSigned but not supplied here; the other listed keys are
            // all present.
            var content = Notification(RefundSigned, new Dictionary<string, string>
            {
                { "orgNo", "100000178" }, { "merchantNo", "100000178" }, { "terminalNo", "100000859" }, { "refundOrderId", "RF001" },
                { "refundTradeId", "RA0004" }, { "refundMoney", "100" }, { "refundStatus", "S" }, { "refundSuccTime", "20261211120000" }, { "refundType", "REFUND_CONFIRM" }
            });

            var res = RealTimeIndependentRefundNotify.ValidData(new RefundNotifyValidRequestDto { Content = content, CerFileName = GatewayFixture.GatewayCer });

            Assert.True(res.Success);
            Assert.Equal("RA0004", res.Result.RefundTradeId);
            Assert.Equal("100", res.Result.RefundMoney);
            Assert.Equal("S", res.Result.RefundStatus);
        }

        [Fact]
        public void DelaySplitNotify_ValidData_reads_a_notification_signed_by_the_gateway()
        {
            var content = Notification(SplitSigned, new Dictionary<string, string>
            {
                { "orgNo", "100000178" }, { "merchantNo", "100000178" }, { "terminalNo", "100000859" }, { "orderStatus", "FINISH" }, { "tradeId", "TX001" },
                { "paidType", "10" }, { "orderMoney", "1000" }, { "loginId", "payer1" }, { "finishTime", "20261211120000" }, { "orderId", "OON001" }
            });

            var res = RealTimeIndependentDelaySplitNotify.ValidData(new DelaySplitNotifyValidRequestDto { Content = content, CerFileName = GatewayFixture.GatewayCer });

            Assert.True(res.Success);
            Assert.Equal("TX001", res.Result.TradeId);
            Assert.Equal("1000", res.Result.OrderMoney);
            Assert.Equal("payer1", res.Result.LoginId);
        }

        [Fact]
        public void ValidData_throws_when_the_signature_does_not_match()
        {
            // Each dictionary holds the value "100", so the Replace calls below change it to "900"
            // after signing and the JSON no longer matches its signature.
            var refund = Notification(RefundSigned, new Dictionary<string, string> { { "refundTradeId", "RA0005" }, { "refundMoney", "100" }, { "refundStatus", "S" } });
            var split = Notification(SplitSigned, new Dictionary<string, string> { { "tradeId", "TX002" }, { "orderMoney", "100" }, { "orderStatus", "FINISH" } });

            // Assert.Throws<Exception> passes only when exactly System.Exception is thrown, not a
            // subclass.
            var refundError = Assert.Throws<Exception>(() => RealTimeIndependentRefundNotify.ValidData(new RefundNotifyValidRequestDto
            {
                Content = refund.Replace("\"100\"", "\"900\""), CerFileName = GatewayFixture.GatewayCer
            }));
            var splitError = Assert.Throws<Exception>(() => RealTimeIndependentDelaySplitNotify.ValidData(new DelaySplitNotifyValidRequestDto
            {
                Content = split.Replace("\"100\"", "\"900\""), CerFileName = GatewayFixture.GatewayCer
            }));

            Assert.Equal("验签失败", refundError.Message);
            Assert.Equal("验签失败", splitError.Message);
        }

        [Fact]
        public void A_split_payment_without_split_information_and_a_refund_of_an_unknown_trade_fail()
        {
            // A null SplitInfoList must be refused for both PAYMENT_SPLIT and
            // ASSURE_PORTFOLIO_PAY; Contains lets the message carry other text around the reason.
            var noSplit = Pay(null);
            Assert.False(noSplit.Success);
            Assert.Contains("分账信息不能为空", noSplit.ErrorMsg);

            var portfolioNoSplit = Pay(null, "ASSURE_PORTFOLIO_PAY");
            Assert.False(portfolioNoSplit.Success);
            Assert.Contains("分账信息不能为空", portfolioNoSplit.ErrorMsg);

            // TX-UNKNOWN is neither a transaction id nor an out-order number of any recorded
            // trade, so the gateway refuses the apply. The test expects that refusal's code and
            // message to reach the caller as ErrorCode and ErrorMsg.
            var unknown = Apply("TX-UNKNOWN", "RA0006");
            Assert.False(unknown.Success);
            Assert.Equal("TRADE_NOT_EXIST", unknown.ErrorCode);
            Assert.Equal("原交易不存在", unknown.ErrorMsg);
        }
    }
}
