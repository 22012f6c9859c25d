/*
 * Sends three signed refund requests for orders that have already been split: apply, confirm and
 * cancel, each a static method that follows the same path. Each method fills a dictionary of
 * request fields, builds the signing text from a fixed key list, signs it with the merchant
 * private key, adds the signature to the dictionary, posts the dictionary as JSON and parses the
 * reply. A reply whose success field reads "TRUE" has its Base64 result decoded to UTF-8 JSON and
 * mapped to the response type; any other reply copies errorMsg and errorCode. Exceptions inside
 * the request path are caught and returned as a failed ResponseData, so callers check Success
 * instead of catching. The three methods share only the logger.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Org.BouncyCastle.Utilities.Encoders;
using Org.BouncyCastle.Utilities.Zlib;
using System;
using System.Collections.Generic;
using System.Text;
using QuaviNia.BaoFu.Common;
using QuaviNia.BaoFu.Payment.Dtos;
using QuaviNia.XTime.Helper;

namespace QuaviNia.BaoFu.Payment
{
    /// <summary>
    /// 实时分账起退款全流程配置
    /// </summary>
    public class RealTimeIndependentAccountRefund
    {
        /// <summary>
        /// Created once for the class and writes to the console; all three methods log through it,
        /// including the signing text and the serialized result.
        /// </summary>
        static readonly ILogger<RealTimeIndependentAccountRefund> Log = LoggerFactory.Create(builder => builder.AddConsole()).CreateLogger<RealTimeIndependentAccountRefund>();

       
        /// <summary>
        /// 分账后发起退款
        /// 对分账后的订单进行退款，退款交易完成后，会自动退还相应的分账收款方账户里的金额，
        /// 退款市场服务费会根据配置项「是否允许市场服务方手动退回佣金」自动退回（默认不允许） ，
        /// 退款商户手续费会根据配置项「商户手续费收取模式」收取。退款成功后会将资金按照退款前分账比例退款到原分账收款方的账户，可在查看分账账户交易流水明细进行查看
        /// </summary>
        [Obsolete]
        public static ResponseData<RealTimeIndependentAccountRefundApplyResponseDto> RefundApply(RealTimeIndependentAccountRefundApplyRequestDto input)
        {
            Log.LogInformation("==========【分账后退款申请 API】============");
            ResponseData<RealTimeIndependentAccountRefundApplyResponseDto> result = new ResponseData<RealTimeIndependentAccountRefundApplyResponseDto>();
            try
            {

                // Keys must match the gateway's field names exactly, since the same dictionary
                // supplies both the signing values and the JSON body. Dictionary.Add throws on a
                // repeated key, and the catch turns that into a failed result.
                var dictVerify = new Dictionary<string, object>();
                dictVerify.Add("orgNo", input.Option.MemberId);
                dictVerify.Add("merchantNo", input.Option.MemberId);
                dictVerify.Add("terminalNo", input.Option.TerminalId);
                dictVerify.Add("loginNo", input.Parms.LoginNo);
                dictVerify.Add("refundTradeId", input.Parms.RefundTradeId);
                dictVerify.Add("orgTradeId", input.Parms.OrgTradeId);
                dictVerify.Add("refundAmount", input.Parms.RefundAmount);
                dictVerify.Add("refundReason", input.Parms.RefundReason);
                dictVerify.Add("refundTradeType", "REFUND_APPLY");
                // Local time to the second; a call at 14:05:09 gives a value ending in 140509. The
                // signature and the body both read this one entry, so they always carry the same
                // timestamp.
                dictVerify.Add("requestDate", DateTime.Now.ToString("yyyyMMddHHmmss"));
                // A null split list becomes an empty string rather than being left out, so the
                // later lookup on this key never fails and the signed text still gets its trailing
                // separator.
                if(input.Parms.RefundSplitInfoList !=null)
                {
                    dictVerify.Add("refundSplitInfoList", JsonHelper.SerializeObject(input.Parms.RefundSplitInfoList));
                }else
                {
                    dictVerify.Add("refundSplitInfoList", "");
                }
                
                // Fixed order of the signed fields; refundReason, refundTradeType and
                // refundSplitInfoList are sent but not listed here, so changing or reordering this
                // list changes the signature produced.
                string needVerifyString =
                    "orgNo|" +
                    "merchantNo|" +
                    "terminalNo|" +
                    "loginNo|" +
                    "requestDate|" +
                    "refundTradeId|" +
                    "orgTradeId|" +
                    "refundAmount";
                string strVerify = Util.Tools.VerifyString(needVerifyString, dictVerify);

                //签名：签名原文（宝付v加密原样返回money）；加签方式：RSA （sha1WithRSA）
                Log.LogInformation("签名拼接参数：" + strVerify);
                // The split list is appended after the key-list text rather than through it, so it
                // is always last; with no split list the text ends in a bare "|".
                strVerify = strVerify + "|" + dictVerify["refundSplitInfoList"];
                string signData = SecurityUtil.SignatureUtils.encryptByRSA(strVerify, input.Option.PfxFileName, input.Option.PfxPwd);

                // Added after signing so the signature is not part of its own input; it then
                // travels in the same JSON body.
                dictVerify.Add("signData", signData);
                //请求

                string responseResult = HttpUtil.HttpsUtil.SendUrl(input.Option.APIUrl, Util.ToXMLJSON.ObjectToXmlJson(dictVerify, "JSON"), true);
                // A blank reply is turned into an exception so it surfaces through the catch as a
                // failed result.
                if (string.IsNullOrWhiteSpace(responseResult))
                    throw new Exception("返回数据为空！请检查网络是否正常");
                var dictData = JsonHelper.DeserializeStringToDictionary<string, object>(responseResult);
                // The reply is read as a loose dictionary, so required keys are checked by hand
                // before indexing.
                if (!dictData.ContainsKey("success"))
                    throw new Exception("success Not Found Key [success]!");
               
                // The value is compared as text after upper-casing, so a JSON true (which becomes
                // "True") and a string "true" both count as success; anything else, including
                // "false", falls through to the error branch.
                if (dictData["success"].ToString().ToUpper().Equals("TRUE"))
                {
                   
                    if (!dictData.ContainsKey("result"))
                        throw new Exception("result Not Found Key [result]!");
                    //此处需要转换UTF-8，哪怕返回的是UTF-8，但 直接Deserialize 会乱码
                    //所以得先转码 进行比较
                    string utf8Str = Encoding.UTF8.GetString(Base64.Decode(Encoding.UTF8.GetBytes((dictData["result"].ToString()))));
                    
                    var objData = JsonHelper.Deserialize<RealTimeIndependentAccountRefundApplyResponseDto>(utf8Str);
                    result.Success = true;
                    result.Result = objData;
                    Log.LogInformation("宝付RefundApply success,response:{Response}", JsonHelper.SerializeObject(result));
                    return result;
                }
                // Failure branch: errorMsg and errorCode are read by indexer, so a reply missing
                // either key or holding null throws and is reported through the catch with the
                // exception text instead.
                result.Success = false;
                result.ErrorMsg = dictData["errorMsg"].ToString();
                result.ErrorCode = dictData["errorCode"].ToString();
                Log.LogInformation("宝付RefundApply Fail,response:{Response}", JsonHelper.SerializeObject(result));
                return result;
            }
            catch (Exception ex)
            {
               
                // ErrorCode is not assigned on this path; ErrorMsg gets ex.ToString(), which
                // includes the exception type and stack trace.
                Log.LogError("宝付RefundApply Err,response:{Response}", ex);
                result.Success = false;
                result.ErrorMsg = ex.ToString();
                return result;
            }
        }



        /// <summary>
        /// 分账后退款-退款确认
        /// </summary>
        /// <returns></returns>
        [Obsolete]
        public static ResponseData<RealTimeIndependentAccountRefundConfirmResponseDto> RefundConfirm(RealTimeIndependentAccountRefundConfirmRequestDto input)
        {
            Log.LogInformation("==========【分账后退款-退款确认 API】============");
            ResponseData<RealTimeIndependentAccountRefundConfirmResponseDto> result = new ResponseData<RealTimeIndependentAccountRefundConfirmResponseDto>();
            try
            {
                
                var dictVerify = new Dictionary<string, object>();
                dictVerify.Add("orgNo", input.Option.MemberId);
                dictVerify.Add("merchantNo", input.Option.MemberId);
                dictVerify.Add("terminalNo", input.Option.TerminalId);
                dictVerify.Add("loginNo", input.Parms.LoginNo);
                dictVerify.Add("requestDate", DateTime.Now.ToString("yyyyMMddHHmmss"));
                dictVerify.Add("refundTradeId", input.Parms.RefundTradeId);
                dictVerify.Add("refundTradeType", "REFUND_CONFIRM");
                dictVerify.Add("orgTradeId", input.Parms.OrgTradeId);
                dictVerify.Add("refundAmount", input.Parms.RefundAmount);
                dictVerify.Add("notifyUrl", input.Parms.NotifyUrl);
                // Unlike the apply request, orgTradeId, refundTradeType and notifyUrl are sent but
                // left out of the signed text, which ends at refundAmount; no split list is
                // appended.
                string needVerifyString =
                    "orgNo|" +
                    "merchantNo|" +
                    "terminalNo|" +
                    "loginNo|" +
                    "requestDate|" +
                    "refundTradeId|" +
                    "refundAmount"  ;
                string strVerify = Util.Tools.VerifyString(needVerifyString, dictVerify);

                //签名：签名原文（宝付v加密原样返回money）；加签方式：RSA （sha1WithRSA）
                Log.LogInformation("签名拼接参数：" + strVerify);
                // Signs the key-list text as it is, with no extra suffix.
                string signData = SecurityUtil.SignatureUtils.encryptByRSA(strVerify, input.Option.PfxFileName, input.Option.PfxPwd);

                dictVerify.Add("signData", signData);
                //请求

                string responseResult = HttpUtil.HttpsUtil.SendUrl(input.Option.APIUrl, Util.ToXMLJSON.ObjectToXmlJson(dictVerify, "JSON"), true);
                if (string.IsNullOrWhiteSpace(responseResult))
                    throw new Exception("返回数据为空！请检查网络是否正常");
                var dictData = JsonHelper.DeserializeStringToDictionary<string, object>(responseResult);
                if (!dictData.ContainsKey("success"))
                    throw new Exception("success Not Found Key [success]!");

                // Same success test and Base64 decoding as RefundApply; only the target response
                // type differs.
                if (dictData["success"].ToString().ToUpper().Equals("TRUE"))
                {

                    if (!dictData.ContainsKey("result"))
                        throw new Exception("result Not Found Key [result]!");
                    //此处需要转换UTF-8，哪怕返回的是UTF-8，但 直接Deserialize 会乱码
                    //所以得先转码 进行比较
                    string utf8Str = Encoding.UTF8.GetString(Base64.Decode(Encoding.UTF8.GetBytes((dictData["result"].ToString()))));

                    var objData = JsonHelper.Deserialize<RealTimeIndependentAccountRefundConfirmResponseDto>(utf8Str);
                    result.Success = true;
                    result.Result = objData;
                    Log.LogInformation("宝付RefundConfirm success,response:{Response}", JsonHelper.SerializeObject(result));
                    return result;
                }
                // Error fields are copied from the reply; a missing key throws into the catch
                // below.
                result.Success = false;
                result.ErrorMsg = dictData["errorMsg"].ToString();
                result.ErrorCode = dictData["errorCode"].ToString();
                Log.LogInformation("宝付RefundConfirm Fail,response:{Response}", JsonHelper.SerializeObject(result));
                return result;
            }
            catch (Exception ex)
            {

                // Logged and returned as text, so this method, like the other two here, does not
                // throw to its caller.
                Log.LogError("宝付RefundConfirm Err,response:{Response}", ex);
                result.Success = false;
                result.ErrorMsg = ex.ToString();
                return result;
            }
        }


        /// <summary>
        /// 分账后退款-退款撤销
        /// </summary>
        /// <returns></returns>
        [Obsolete]
        public static ResponseData<RealTimeIndependentAccountRefundCancelResponseDto> RefundCancel(RealTimeIndependentAccountRefundCancelRequestDto input)
        {

            Log.LogInformation("==========【分账后退款-退款撤销 API】============");
            ResponseData<RealTimeIndependentAccountRefundCancelResponseDto> result = new ResponseData<RealTimeIndependentAccountRefundCancelResponseDto>();
            try
            {
                // Carries only the identity fields, the date and the refund trade id; no amount or
                // original trade id is sent.
                var dictVerify = new Dictionary<string, object>();
                dictVerify.Add("orgNo", input.Option.MemberId);
                dictVerify.Add("merchantNo", input.Option.MemberId);
                dictVerify.Add("terminalNo", input.Option.TerminalId);
                dictVerify.Add("loginNo", input.Parms.LoginNo);
                dictVerify.Add("requestDate", DateTime.Now.ToString("yyyyMMddHHmmss"));
                dictVerify.Add("refundTradeId", input.Parms.RefundTradeId);
                dictVerify.Add("refundTradeType", "REFUND_CANCEL");
                // The signed text covers six fields and stops at refundTradeId.
                string needVerifyString =
                    "orgNo|" +
                    "merchantNo|" +
                    "terminalNo|" +
                    "loginNo|" +
                    "requestDate|" +
                    "refundTradeId" ;
                string strVerify = Util.Tools.VerifyString(needVerifyString, dictVerify);

                //签名：签名原文（宝付v加密原样返回money）；加签方式：RSA （sha1WithRSA）
                Log.LogInformation("签名拼接参数：" + strVerify);
                string signData = SecurityUtil.SignatureUtils.encryptByRSA(strVerify, input.Option.PfxFileName, input.Option.PfxPwd);

                // Added after signing, as in the other two methods.
                dictVerify.Add("signData", signData);
                //请求

                string responseResult = HttpUtil.HttpsUtil.SendUrl(input.Option.APIUrl, Util.ToXMLJSON.ObjectToXmlJson(dictVerify, "JSON"), true);
                if (string.IsNullOrWhiteSpace(responseResult))
                    throw new Exception("返回数据为空！请检查网络是否正常");
                var dictData = JsonHelper.DeserializeStringToDictionary<string, object>(responseResult);
                if (!dictData.ContainsKey("success"))
                    throw new Exception("success Not Found Key [success]!");

                // Same case-insensitive success test as the other two methods.
                if (dictData["success"].ToString().ToUpper().Equals("TRUE"))
                {

                    if (!dictData.ContainsKey("result"))
                        throw new Exception("result Not Found Key [result]!");
                    //此处需要转换UTF-8，哪怕返回的是UTF-8，但 直接Deserialize 会乱码
                    //所以得先转码 进行比较
                    string utf8Str = Encoding.UTF8.GetString(Base64.Decode(Encoding.UTF8.GetBytes((dictData["result"].ToString()))));

                    var objData = JsonHelper.Deserialize<RealTimeIndependentAccountRefundCancelResponseDto>(utf8Str);
                    result.Success = true;
                    result.Result = objData;
                    Log.LogInformation("宝付RefundCancel success,response:{Response}", JsonHelper.SerializeObject(result));
                    return result;
                }
                // As above, a failed reply missing errorMsg or errorCode ends in the catch.
                result.Success = false;
                result.ErrorMsg = dictData["errorMsg"].ToString();
                result.ErrorCode = dictData["errorCode"].ToString();
                Log.LogInformation("宝付RefundCancel Fail,response:{Response}", JsonHelper.SerializeObject(result));
                return result;
            }
            catch (Exception ex)
            {

                // The exception text goes to ErrorMsg, and Success is false on every failure path.
                Log.LogError("宝付RefundCancel Err,response:{Response}", ex);
                result.Success = false;
                result.ErrorMsg = ex.ToString();
                return result;
            }
        }
    }
}
