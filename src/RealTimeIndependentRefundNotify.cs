/*
 * Verifies an asynchronous refund-result notification. The JSON is parsed into a string
 * dictionary, the signing text is rebuilt from ten listed fields, and the received signature is
 * checked with the certificate file. Failures throw to the caller; a verified notice with any
 * status is returned as Success, with the content mapped to the response type.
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
    /// 宝付实时分账退款结果通知
    /// </summary>
    public class RealTimeIndependentRefundNotify
    {
        static readonly ILogger<RealTimeIndependentRefundNotify> Log = new LoggerFactory()
            .CreateLogger<RealTimeIndependentRefundNotify>();

        /// <summary>
        ///  退款结果异步通知验签
        /// </summary>
        [Obsolete]
        public static ResponseData<RefundNotifyValidResponseDto> ValidData(RefundNotifyValidRequestDto input)
        {
            ResponseData<RefundNotifyValidResponseDto> result = new ResponseData<RefundNotifyValidResponseDto>();
            Log.LogInformation("========================退款结果异步通知验签开始===========================");
            Dictionary<string, string> dic = JsonHelper.DeserializeStringToDictionary<string, string>(input.Content);
            Log.LogInformation("接收到的退款结果参数：{Name}", Util.ToXMLJSON.ObjectToXmlJson(dic, "JSON"));

            // Reordering or dropping a key here changes the rebuilt text, and a genuine notice
            // then fails verification.
            string needVerifyString =
                "orgNo|" +
                "merchantNo|" +
                "terminalNo|" +
                "refundOrderId|" +
                "refundTradeId|" +
                "refundMoney|" +
                "refundStatus|" +
                "refundSuccTime|"+
                "refundType|" +
                "errorMsg";
            bool pp = Util.Tools.ContainsKeyIsExists(needVerifyString + "|signature", dic);

            string strVerify = Util.Tools.VerifyString(needVerifyString, dic);
            Log.LogInformation("验签拼接值：{Data}", strVerify);
            // A blank signature stops processing before verification; a missing signature key
            // throws KeyNotFoundException instead of this message.
            if (string.IsNullOrWhiteSpace(dic["signature"]))
                throw new Exception("signature is Empty");
            if (SecurityUtil.SignatureUtils.verifySignature(input.CerFileName, strVerify, dic["signature"]))
            {
                Log.LogInformation("验签成功");
            }
            else
            {
                Log.LogError("验签失败");
                throw new Exception("验签失败");
            }


            // Only "S" logs the completion line; other statuses pass through unchanged.
            if (dic["refundStatus"].Equals("S"))
            {
                Log.LogInformation("验签[退款完成]通知");
            }
            Log.LogInformation("========================退款结果异步通知验签结束===========================");
            result.Success = true;
            // Mapped from the raw content rather than from the dictionary used for checking.
            result.Result = JsonHelper.Deserialize<RefundNotifyValidResponseDto>(input.Content);
            return result;
        }
    }
}
