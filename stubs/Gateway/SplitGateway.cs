// Stand-in for BaoFu's real-time split gateway: payments, and refund apply, confirm and cancel.
// signData (SHA1withRSA over the '|'-joined fields) is verified with the merchant's .cer;
// the answer's result is base64 of the UTF-8 JSON.
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SecurityUtil;
using Util;

namespace Gateway
{
    public partial class StandInGateway
    {
        private const string SignedHead = "orgNo|merchantNo|terminalNo|loginNo|requestDate|refundTradeId";

        private string Split(JObject request)
        {
            var fields = request.Properties().ToDictionary(p => p.Name, p => (string)p.Value);
            var refundTradeType = fields.GetValueOrDefault("refundTradeType");
            var signed = fields.ContainsKey("callType") ? "orgNo|merchantNo|terminalNo|callType|loginNo|requestDate|dataContent"
                : refundTradeType == "REFUND_APPLY" ? SignedHead + "|orgTradeId|refundAmount|refundSplitInfoList"
                : refundTradeType == "REFUND_CONFIRM" ? SignedHead + "|refundAmount"
                : SignedHead;
            if (!SignatureUtils.verifySignature(_merchantCer, Tools.VerifyString(signed, fields), fields.GetValueOrDefault("signData")))
            {
                return SplitFailure("SIGN_ERROR", "验签失败");
            }
            try
            {
                var result = fields.ContainsKey("callType") ? Pay(fields)
                    : refundTradeType == "REFUND_APPLY" ? RefundApply(fields)
                    : refundTradeType == "REFUND_CONFIRM" ? RefundConfirm(fields)
                    : refundTradeType == "REFUND_CANCEL" ? RefundCancel(fields)
                    : throw new Refusal("TRADE_TYPE_ERROR", "不支持的交易类型：" + refundTradeType);
                var json = Encoding.UTF8.GetBytes(result.ToString(Formatting.None));
                return new JObject { ["success"] = true, ["result"] = Convert.ToBase64String(json) }.ToString(Formatting.None);
            }
            catch (Refusal refusal)
            {
                return SplitFailure(refusal.Code, refusal.Message);
            }
        }

        private static string SplitFailure(string errorCode, string errorMsg)
        {
            return new JObject { ["success"] = false, ["errorCode"] = errorCode, ["errorMsg"] = errorMsg }.ToString(Formatting.None);
        }

        private JObject Pay(Dictionary<string, string> fields)
        {
            var content = JObject.Parse(fields["dataContent"]);
            var transactionId = Tools.getId("TX");
            _trades[transactionId] = new JObject
            {
                ["transactionId"] = transactionId,
                ["outOrderNo"] = content["outOrderNo"],
                ["amount"] = content["amount"],
                ["loginNo"] = fields["loginNo"],
                ["callType"] = fields["callType"]
            };
            var body = new JObject { ["outOrderNo"] = content["outOrderNo"], ["amount"] = content["amount"], ["paidType"] = content["paidType"] };
            return new JObject { ["transactionId"] = transactionId, ["body"] = body.ToString(Formatting.None) };
        }

        private JObject RefundApply(Dictionary<string, string> fields)
        {
            var orgTradeId = fields.GetValueOrDefault("orgTradeId");
            if (!_trades.Values.Any(t => (string)t["transactionId"] == orgTradeId || (string)t["outOrderNo"] == orgTradeId))
            {
                throw new Refusal("TRADE_NOT_EXIST", "原交易不存在");
            }
            var refundTradeId = fields.GetValueOrDefault("refundTradeId");
            if (string.IsNullOrEmpty(refundTradeId) || _refunds.ContainsKey(refundTradeId))
            {
                throw new Refusal("REFUND_TRADE_ID_ERROR", "退款单号为空或重复");
            }
            var refund = new JObject
            {
                ["refundOrderId"] = Tools.getId("RF"),
                ["refundTradeId"] = refundTradeId,
                ["refundAmount"] = fields["refundAmount"],
                ["refundStatus"] = "P"
            };
            _refunds[refundTradeId] = refund;
            var splits = string.IsNullOrEmpty(fields.GetValueOrDefault("refundSplitInfoList")) ? new JArray() : JArray.Parse(fields["refundSplitInfoList"]);
            var answer = new JObject(refund);
            answer.Remove("refundStatus");
            answer["refundSplitResultList"] = new JArray(splits.Cast<JObject>().Select(s => new JObject
            {
                ["orgSubOutOrderNo"] = s.GetValue("orgSubOutOrderNo", StringComparison.OrdinalIgnoreCase),
                ["status"] = "P",
                ["message"] = "退款受理成功"
            }));
            return answer;
        }

        private JObject RefundConfirm(Dictionary<string, string> fields)
        {
            var refund = FindRefund(fields);
            refund["refundStatus"] = "S";
            return new JObject
            {
                ["refundOrderId"] = refund["refundOrderId"],
                ["refundTradeId"] = refund["refundTradeId"],
                ["refundMoney"] = refund["refundAmount"],
                ["refundStatus"] = "S",
                ["refundType"] = "REFUND_CONFIRM",
                ["message"] = "退款成功"
            };
        }

        private JObject RefundCancel(Dictionary<string, string> fields)
        {
            _refunds.Remove((string)FindRefund(fields)["refundTradeId"]);
            return new JObject { ["result"] = true };
        }

        private JObject FindRefund(Dictionary<string, string> fields)
        {
            return _refunds.TryGetValue(fields.GetValueOrDefault("refundTradeId") ?? "", out var refund)
                ? refund
                : throw new Refusal("REFUND_NOT_EXIST", "退款申请不存在");
        }
    }
}
