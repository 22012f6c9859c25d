// Stand-in for BaoFu's aggregate gateway: unified orders, order queries and sharing after pay.
// signStr (SHA256withRSA over bizContent) is verified with the merchant's .cer.
using System.Collections.Specialized;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SecurityUtil;
using Util;

namespace Gateway
{
    public partial class StandInGateway
    {
        private string Aggregate(NameValueCollection form)
        {
            var bizContent = form["bizContent"] ?? "";
            if (!SignatureUtils.verifySignature256(_merchantCer, bizContent, form["signStr"]))
            {
                return new JObject { ["returnCode"] = "FAIL", ["returnMsg"] = "验签失败" }.ToString(Formatting.None);
            }
            var biz = JObject.Parse(bizContent);
            JObject data;
            switch (form["method"])
            {
                case "unified_order":
                    data = Answer(() => UnifiedOrder(biz), "FAIL");
                    break;
                case "order_query":
                    data = Answer(() => new JObject(FindOrder((string)biz["tradeNo"], (string)biz["outTradeNo"])), "FAIL");
                    break;
                case "share_after_pay":
                    data = Answer(() => ShareAfterPay(biz), "99");
                    break;
                default:
                    return new JObject { ["returnCode"] = "FAIL", ["returnMsg"] = "不支持的接口：" + form["method"] }.ToString(Formatting.None);
            }
            return new JObject { ["returnCode"] = "SUCCESS", ["returnMsg"] = "OK", ["dataContent"] = data.ToString(Formatting.None) }.ToString(Formatting.None);
        }

        private static JObject Answer(Func<JObject> serve, string failCode)
        {
            try
            {
                return serve();
            }
            catch (Refusal refusal)
            {
                return new JObject { ["resultCode"] = failCode, ["errCode"] = refusal.Code, ["errMsg"] = refusal.Message };
            }
        }

        // The stand-in has no payer: an order is taken as paid when it is created
        private JObject UnifiedOrder(JObject biz)
        {
            Require(biz, "outTradeNo", "payCode");
            var tradeNo = Tools.getId("T");
            var order = new JObject
            {
                ["merId"] = biz["merId"],
                ["terId"] = biz["terId"],
                ["outTradeNo"] = biz["outTradeNo"],
                ["tradeNo"] = tradeNo,
                ["txnAmt"] = biz["txnAmt"],
                ["payCode"] = biz["payCode"],
                ["txnState"] = "SUCCESS",
                ["finishTime"] = Now(),
                ["resultCode"] = "SUCCESS"
            };
            _orders[tradeNo] = order;
            var prepayId = Tools.getId("wx");
            var payData = new JObject
            {
                ["appId"] = biz["subAppId"],
                ["timeStamp"] = DateTimeOffset.Now.ToUnixTimeSeconds().ToString(),
                ["nonceStr"] = Guid.NewGuid().ToString("N"),
                ["package"] = "prepay_id=" + prepayId,
                ["signType"] = "RSA"
            };
            // The string follows WeChat's JSAPI layout of appId, timeStamp, nonceStr and package,
            // each followed by a newline. It is signed with the gateway's .pfx rather than the
            // merchant's WeChat key, so the paySign cannot launch a WeChat payment.
            payData["paySign"] = SignatureUtils.encryptBy256RSA(
                $"{payData["appId"]}\n{payData["timeStamp"]}\n{payData["nonceStr"]}\n{payData["package"]}\n", _gatewayPfx, _gatewayPfxPassword);
            var answer = new JObject(order);
            answer["reqChlNo"] = Tools.getId("C");
            answer["chlRetParam"] = new JObject
            {
                ["order_id"] = answer["reqChlNo"],
                ["prepay_id"] = prepayId,
                ["wc_pay_data"] = payData.ToString(Formatting.None)
            }.ToString(Formatting.None);
            return answer;
        }

        private JObject ShareAfterPay(JObject biz)
        {
            FindOrder((string)biz["originTradeNo"], (string)biz["originOutTradeNo"]);
            var details = (biz["sharingDetails"] as JArray)?.Cast<JObject>().ToList();
            if (details == null || details.Count == 0)
            {
                throw new Refusal("PARAM_EMPTY", "sharingDetails不能为空");
            }
            details.ForEach(d => FindAccount((string)d["contractNo"]));
            foreach (var detail in details)
            {
                // Shares are credited to the balance at once, converted from fen to yuan: a
                // sharingAmt of 1050 adds 10.50.
                _balances[(string)detail["contractNo"]] += (int)detail["sharingAmt"] / 100m;
            }
            return new JObject
            {
                ["merId"] = biz["merId"],
                ["terId"] = biz["terId"],
                ["agentMerId"] = biz["agentMerId"],
                ["agentTerId"] = biz["agentTerId"],
                ["resultCode"] = "00",
                ["tradeNo"] = Tools.getId("S"),
                ["txnState"] = "SUCCESS",
                ["finishTime"] = Now(),
                ["succAmt"] = details.Sum(d => (int)d["sharingAmt"]),
                ["clearingDate"] = DateTime.Now.ToString("yyyyMMdd")
            };
        }

        private JObject FindOrder(string tradeNo, string outTradeNo)
        {
            return _orders.Values.FirstOrDefault(o => !string.IsNullOrEmpty(tradeNo) ? (string)o["tradeNo"] == tradeNo : (string)o["outTradeNo"] == outTradeNo && outTradeNo != null)
                ?? throw new Refusal("ORDER_NOT_EXIST", "原订单不存在");
        }
    }
}
