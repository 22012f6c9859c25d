// Stand-in for BaoFu's account gateway: sub-account opening, change, query, balance and withdrawal.
// The content is decrypted with the merchant's .cer; the answer is encrypted with the gateway's .pfx.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SecurityUtil;
using Util;

namespace Gateway
{
    public partial class StandInGateway
    {
        private string Account(string content)
        {
            JObject header, body;
            try
            {
                var message = JObject.Parse(RSAUtil.DecryptRSAByCer(content, _merchantCer));
                header = Part(message["header"]);
                body = Part(message["body"]);
            }
            catch (Exception e)
            {
                return AccountAnswer("S_1001", "报文解密失败：" + e.Message, null);
            }
            JObject result;
            try
            {
                result = AccountService((string)header["serviceTp"], body);
                result["retCode"] = 1;
            }
            catch (Refusal refusal)
            {
                result = new JObject { ["retCode"] = 0, ["errorCode"] = refusal.Code, ["errorMsg"] = refusal.Message };
            }
            return AccountAnswer("S_0000", "成功", result);
        }

        // The client sends header and body as JSON texts inside the JSON
        private static JObject Part(JToken token)
        {
            return token.Type == JTokenType.String ? JObject.Parse((string)token) : (JObject)token;
        }

        private string AccountAnswer(string sysRespCode, string sysRespDesc, JObject body)
        {
            var answer = new JObject { ["header"] = new JObject { ["sysRespCode"] = sysRespCode, ["sysRespDesc"] = sysRespDesc } };
            if (body != null)
            {
                answer["body"] = body;
            }
            return RSAUtil.EncryptRSAByPfx(answer.ToString(Formatting.None), _gatewayPfx, _gatewayPfxPassword);
        }

        private JObject AccountService(string serviceTp, JObject body)
        {
            switch (serviceTp)
            {
                case "T-1001-013-01":
                    return OpenAccount(body);
                case "T-1001-013-02":
                    return ModifyAccount(body);
                case "T-1001-013-03":
                    return QueryAccount(body);
                case "T-1001-013-06":
                    return BalanceQuery(body);
                case "T-1001-013-14":
                    return Withdraw(body);
                case "T-1001-013-15":
                    return new JObject(FindWithdrawal(body));
                default:
                    throw new Refusal("SERVICE_NOT_SUPPORTED", "不支持的业务类型：" + serviceTp);
            }
        }

        private JObject OpenAccount(JObject body)
        {
            var infos = (body["accInfo"] as JArray)?.Cast<JObject>().ToList();
            if (infos == null || infos.Count == 0)
            {
                throw new Refusal("PARAM_EMPTY", "accInfo不能为空");
            }
            infos.ForEach(info => Require(info, "transSerialNo", "loginNo", "customerName", "certificateNo"));
            var result = new JArray();
            foreach (var info in infos)
            {
                var contractNo = Tools.getId("CP");
                var account = (JObject)info.DeepClone();
                account["contractNo"] = contractNo;
                account["accType"] = body["accType"];
                _accounts[contractNo] = account;
                // A new account starts at a zero balance and is credited only by ShareAfterPay in
                // this stub.
                _balances[contractNo] = 0m;
                result.Add(new JObject
                {
                    ["state"] = "01",
                    ["transSerialNo"] = info["transSerialNo"],
                    ["loginNo"] = info["loginNo"],
                    ["customerName"] = info["customerName"],
                    ["contractNo"] = contractNo
                });
            }
            return new JObject { ["result"] = result };
        }

        private JObject ModifyAccount(JObject body)
        {
            var info = body["accInfo"] as JObject ?? throw new Refusal("PARAM_EMPTY", "accInfo不能为空");
            var account = FindAccount((string)info["contractNo"]);
            foreach (var field in info.Properties().Where(p => p.Value.Type != JTokenType.Null && p.Name != "transSerialNo"))
            {
                account[field.Name] = field.Value;
            }
            return new JObject { ["contractNo"] = account["contractNo"] };
        }

        private JObject QueryAccount(JObject body)
        {
            var keys = new[] { "loginNo", "contractNo", "certificateNo" }.Where(k => !string.IsNullOrEmpty((string)body[k])).ToList();
            if (keys.Count == 0)
            {
                throw new Refusal("PARAM_EMPTY", "loginNo、contractNo、certificateNo不能都为空");
            }
            var account = _accounts.Values.FirstOrDefault(a => keys.All(k => (string)a[k] == (string)body[k]))
                ?? throw new Refusal("ACCOUNT_NOT_EXIST", "账户不存在");
            return new JObject
            {
                ["result"] = new JObject
                {
                    ["contractNo"] = account["contractNo"],
                    ["customerName"] = account["customerName"],
                    ["customerType"] = (int?)account["accType"] == 1 ? "ZR" : "QY",
                    ["certificateType"] = account["certificateType"],
                    ["certificateNo"] = account["certificateNo"],
                    ["platformNo"] = account["platformNo"],
                    ["bindMobile"] = account["contactMobile"] ?? account["corporateMobile"],
                    ["email"] = account["email"]
                }
            };
        }

        private JObject BalanceQuery(JObject body)
        {
            var contractNo = (string)FindAccount((string)body["contractNo"])["contractNo"];
            // In this stub pendingBal is always 0 and currBal always equals availableBal, because
            // no amount is ever held back; the only thing that changes a balance is
            // share_after_pay adding to it or Withdraw taking from it.
            return new JObject { ["availableBal"] = _balances[contractNo], ["pendingBal"] = 0m, ["currBal"] = _balances[contractNo] };
        }

        private JObject Withdraw(JObject body)
        {
            Require(body, "transSerialNo");
            var contractNo = (string)FindAccount((string)body["contractNo"])["contractNo"];
            var transSerialNo = (string)body["transSerialNo"];
            var dealAmount = (decimal?)body["dealAmount"] ?? 0m;
            if (_withdrawals.ContainsKey(transSerialNo))
            {
                throw new Refusal("TRANS_SERIAL_NO_REPEAT", "商户交易流水号重复");
            }
            if (dealAmount <= 0m || dealAmount > _balances[contractNo])
            {
                throw new Refusal("BALANCE_NOT_ENOUGH", "提现金额须大于0且不超过可用余额");
            }
            // The withdrawal is taken from the balance and recorded as state 1 (success) at once,
            // so a query for it never shows state 0 (processing) or 2 (cancelled) in this stub.
            _balances[contractNo] -= dealAmount;
            var withdrawal = new JObject
            {
                ["transSerialNo"] = transSerialNo,
                ["contractNo"] = contractNo,
                ["dealAmount"] = dealAmount,
                ["state"] = 1,
                ["transRemark"] = "提现成功"
            };
            _withdrawals[transSerialNo] = withdrawal;
            return new JObject(withdrawal);
        }

        private JObject FindWithdrawal(JObject body)
        {
            Require(body, "transSerialNo");
            return _withdrawals.TryGetValue((string)body["transSerialNo"], out var withdrawal)
                ? withdrawal
                : throw new Refusal("TRANS_NOT_EXIST", "提现记录不存在");
        }

        private JObject FindAccount(string contractNo)
        {
            return contractNo != null && _accounts.TryGetValue(contractNo, out var account)
                ? account
                : throw new Refusal("CONTRACT_NOT_EXIST", "合同号不存在");
        }
    }
}
