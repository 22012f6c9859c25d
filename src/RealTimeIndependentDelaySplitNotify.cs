/*
 * Checks an asynchronous split-payment notification. The raw JSON is read into a string
 * dictionary, a signing text is rebuilt from a fixed key list, and the received signature is
 * verified against the certificate file. Nothing is caught here, so an empty signature, a failed
 * check or a malformed body throws to the caller. On success the original content is mapped to the
 * response type.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Org.BouncyCastle.Utilities.Encoders;
using Org.BouncyCastle.Utilities.Zlib;
using System;
using System.Collections.Generic;
using QuaviNia.BaoFu.Common;
using QuaviNia.BaoFu.Payment.Dtos;
using QuaviNia.XTime.Helper;

namespace QuaviNia.BaoFu.Payment
{
    /// <summary>
    /// 宝付实时分账资金分账接口
    /// </summary>
    public class RealTimeIndependentDelaySplitNotify
    {
        static readonly ILogger<RealTimeIndependentDelaySplitNotify> Log = new LoggerFactory()
            .CreateLogger<RealTimeIndependentDelaySplitNotify>();

        /// <summary>
        ///  延迟分账支付结果异步通知
        /// </summary>
        [Obsolete]
        public static ResponseData<DelaySplitNotifyValidResponseDto> ValidData(DelaySplitNotifyValidRequestDto input)
        {
            ResponseData<DelaySplitNotifyValidResponseDto> result = new ResponseData<DelaySplitNotifyValidResponseDto>();
            Log.LogInformation("========================分账支付结果异步通知验签开始===========================");
            // Indexing this dictionary by a key the notice lacks throws KeyNotFoundException,
            // which this method does not catch.
            Dictionary<string, string> dic = JsonHelper.DeserializeStringToDictionary<string, string>(input.Content);
            Log.LogInformation("接收到的分账参数：{Name}", Util.ToXMLJSON.ObjectToXmlJson(dic, "JSON"));

            // Names and order must match the fields the sender signed; the signature itself is
            // excluded because it is checked against this text.
            string needVerifyString =
                  "orgNo|" +
                  "merchantNo|" +
                  "terminalNo|" +
                 "orderStatus|" +
                 "tradeId|" +
                 "paidType|" +
                 "orderMoney|" +
                 "loginId|" +
                 "finishTime|" +
                 "orderId|" +
                 "errorMsg";

            bool pp = Util.Tools.ContainsKeyIsExists(needVerifyString + "|signature", dic);

            string strVerify = Util.Tools.VerifyString(needVerifyString, dic);

            Log.LogInformation("验签拼接值：{Data}", strVerify);
            if (string.IsNullOrWhiteSpace(dic["signature"]))
                throw new Exception("signature is Empty");
            // Verification uses the certificate named in the input; a false result logs and
            // throws, so the method never returns a result for an unverified notice.
            if (SecurityUtil.SignatureUtils.verifySignature(input.CerFileName, strVerify, dic["signature"]))
            {
                Log.LogInformation("验签成功");
            }
            else
            {
                Log.LogError("验签失败");
                throw new Exception("验签失败");
            }
            // Ordinal, case-sensitive comparison that only logs, so a notice with any other status
            // still returns Success true.
            if (dic["orderStatus"].Equals("FINISH"))
            {
                Log.LogInformation("验签[分账完成]通知");
            }
            Log.LogInformation("========================分账支付结果异步通知验签结束===========================");

            result.Success = true;
            result.Result = JsonHelper.Deserialize<DelaySplitNotifyValidResponseDto>(input.Content);
            return result;
        }
    }
}
