/*
 * Wraps the payment gateway's unified-order API in static methods that return a ResponseData
 * envelope instead of throwing. The three outbound calls (order creation, order query and split
 * confirmation) all follow one path: serialize the business DTO to JSON, sign that exact string
 * with the key in a PFX file, and wrap it in a fixed envelope of merchant, terminal, method,
 * timestamp and serial numbers. They then post it and read returnCode, plus the nested JSON string
 * in dataContent. The two notify methods run the other way, checking a signature against a
 * certificate file before parsing the callback payload. Every exception is caught and turned into
 * a failed envelope.
 */
using Microsoft.Extensions.Logging;
using SecurityUtil;
using System.Collections.Generic;
using QuaviNia.BaoFu.Common;
using QuaviNia.BaoFu.Payment.Dtos;
using QuaviNia.XTime.Helper;
using HttpUtil;
using System;

namespace QuaviNia.BaoFu.Payment
{
    /// <summary>
    /// 聚合支付
    /// </summary>
    public class JuHePayment
    {
        /// <summary>
        /// Created once at type initialization from its own console-only factory rather than
        /// injected, so every method here logs through this console provider whatever logging the
        /// host configures.
        /// </summary>
        private static readonly ILogger<JuHePayment> Log = LoggerFactory.Create(builder => builder.AddConsole()).CreateLogger<JuHePayment>();
         

        /// <summary>
        /// 统一下单交易创建
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ResponseData<UnifiedOrderCreateResponseDto> UnifiedOrderCreate(UnifiedOrderCreateRequestDto input)
        {
            // Created before the try so that the success paths and the catch block fill and return
            // this same object.
            var responseData = new ResponseData<UnifiedOrderCreateResponseDto>();
            try
            {
                // Only the inner UnifiedOrderCreateDto is serialized, and this one string is both
                // signed and sent as bizContent; serializing it again between the two steps could
                // change its text so that signStr no longer matches what is sent.
                var bizContent = JsonHelper.SerializeObject(input.UnifiedOrderCreateDto);
                // Signs bizContent with the key in the PFX file named by PfxFileName, unlocked by
                // PrivatePw; the result travels as signStr.
                var signStr = SignatureUtils.encryptBy256RSA(bizContent, input.OptionDto.PfxFileName,  input.OptionDto.PrivatePw);
                // Every field except method is the same in the three outbound calls; timestamp is
                // local time as a 14-digit string with no separators, and signSn and ncrptnSn pass
                // straight through from the options.
                var requestDto = new Dictionary<string, string>
                {
                    { "merId", input.OptionDto.MerId },
                    { "terId", input.OptionDto.TerId },
                    { "method", "unified_order" },
                    { "charset", "UTF-8" },
                    { "version", "1.0" },
                    { "format", "json" },
                    { "timestamp", DateTime.Now.ToString("yyyyMMddHHmmss") },
                    { "signType", "RSA" },
                    { "signSn", input.OptionDto.SignSn },
                    { "ncrptnSn", input.OptionDto.NcrptnSn },
                    { "signStr", signStr },
                    { "bizContent", bizContent }
                };

                Log.LogInformation("宝付支付统一下单交易创建请求参数：{RequestDto}", JsonHelper.SerializeObject(requestDto));

                // GetParam flattens the dictionary before posting, and the third argument is false
                // here, while the JSON-body call in RealTimeIndependentAccountPayment passes true.
                var responseStr = HttpUtil.HttpsUtil.SendUrl(input.OptionDto.ApiUrl, HttpUtil.HttpsUtil.GetParam(requestDto), false);

                // A null, empty or whitespace-only reply becomes an exception, so the catch
                // reports it as a failed envelope with the exception text.
                if (string.IsNullOrWhiteSpace(responseStr))
                {
                    throw new Exception("返回数据为空！请检查网络是否正常");
                }

                // The top level is read as a flat string map; dataContent inside it is itself a
                // JSON string that is parsed in a second step.
                var responseDto = JsonHelper.DeserializeStringToDictionary<string, string>(responseStr);

                // Without returnCode neither branch below can decide the outcome, so the reply is
                // routed to the catch.
                if (!responseDto.ContainsKey("returnCode"))
                {
                    throw new Exception("Not Found Key [returnCode]!");
                }

                // There are two levels of outcome: returnCode says whether the gateway accepted
                // the request, and resultCode inside dataContent says whether the order was
                // created. This comparison is exact and case-sensitive, while resultCode below is
                // upper-cased first.
                if (responseDto["returnCode"] == "SUCCESS")
                {
                    Log.LogInformation("返回结果值:{ResponseStr}", responseDto["dataContent"].ToJsonStr());

                    // Values are typed object, so each field below goes through ToString(); any
                    // missing key makes the indexer throw KeyNotFoundException, which the catch
                    // turns into a failed envelope.
                    var resultDto = JsonHelper.DeserializeStringToDictionary<string, object>(responseDto["dataContent"] );

                    // Because of ToUpper, "success", "Success" and "SUCCESS" all count as a
                    // created order.
                    if (resultDto["resultCode"].ToString()?.ToUpper() == "SUCCESS")
                    {
                        // chlRetParam is a JSON string nested inside dataContent, and its
                        // order_id, prepay_id and wc_pay_data keys are all required; wc_pay_data
                        // is yet another nested JSON string that is deserialized into WcPayData.
                        var chlRetParam = JsonHelper.DeserializeStringToDictionary<string, object>(resultDto["chlRetParam"].ToString());

                        var param = new ChlRetParam
                        {
                            OrderId = chlRetParam["order_id"].ToString(),
                            PrepayId = chlRetParam["prepay_id"].ToString(),
                            WcPayData = JsonHelper.Deserialize<WcPayData>(chlRetParam["wc_pay_data"].ToString())
                        };

                        var result = new UnifiedOrderCreateResponseDto
                        {
                            MerId = resultDto["merId"].ToString(),
                            TerId = resultDto["terId"].ToString(),
                            OutTradeNo = resultDto["outTradeNo"].ToString(),
                            TxnState = resultDto["txnState"].ToString(),
                            TradeNo = resultDto["tradeNo"].ToString(),
                            ReqChlNo = resultDto["reqChlNo"].ToString(),
                            PayCode = resultDto["payCode"].ToString(),
                            ResultCode = resultDto["resultCode"].ToString(),
                            ChlRetParam = param,
                        };
                         
                        responseData.Success = true;
                        responseData.Result = result;
                    }
                    else
                    {
                        // The gateway accepted the call but the order was not created; errCode and
                        // errMsg must both exist in dataContent, or the indexer throws and the
                        // catch replaces this result.
                        responseData.Success = false;
                        responseData.ErrorCode = resultDto["errCode"].ToString();
                        responseData.ErrorMsg = resultDto["errMsg"].ToString();
                    }
                    return responseData;
                }
                else
                {
                    // The request was rejected: ErrorCode takes the returnCode value itself
                    // (anything other than SUCCESS), and returnMsg must be present or the indexer
                    // throws into the catch.
                    responseData.Success = false;
                    responseData.ErrorCode = responseDto["returnCode"];
                    responseData.ErrorMsg = responseDto["returnMsg"];
                    return responseData;
                }
            }
            catch (Exception e)
            {
                // ErrorCode is not assigned on this path, and ErrorMsg carries e.ToString() with
                // the stack trace, so callers see exception text rather than a gateway message.
                Log.LogError("宝付UnifiedOrderCreate Err,response:{Response}", e);
                responseData.Success = false;
                responseData.ErrorMsg = e.ToString();
                return responseData;
            }
        }

        /// <summary>
        /// 统一下单交易支付结果通知回调验签
        /// </summary>
        /// <returns></returns>
        public static ResponseData<UnifiedPayResultNotifyResponseDto> UnifiedPayResultNotifyVerify(UnifiedPayResultNotifyRequestDto input)
        {
            var responseData = new ResponseData<UnifiedPayResultNotifyResponseDto>();
            try
            {
                // The signature is checked against DataContent exactly as passed in, before any
                // parsing, using the certificate file rather than the PFX used for outbound
                // signing; reformatting the payload before this call would change the checked
                // text.
                if (SignatureUtils.verifySignature256(input.OptionDto.CerFileName, input.DataContent, input.SignStr))
                {
                    Log.LogInformation("验签成功");
                    // This is reached only after verification passes, so a payload that fails the
                    // check is never deserialized into Result.
                    var resultDto = JsonHelper.Deserialize<UnifiedPayResultNotifyResponseDto>(input.DataContent);
                    responseData.Success = true;
                    responseData.Result = resultDto;
                    return responseData;
                }
                else
                {
                    // A failed check returns a fixed message with no ErrorCode, and the payload is
                    // left unparsed.
                    Log.LogError("验签失败");
                    responseData.Success = false;
                    responseData.ErrorMsg = "验签失败";
                    return responseData;
                }
            }
            catch (Exception e)
            {
                Log.LogError("宝付UnifiedPayResultNotifyVerify Err,response:{Response}", e);
                responseData.Success = false;
                responseData.ErrorMsg = e.ToString();
                return responseData;
            }
        }


        /// <summary>
        /// 统一下单交易查询
        /// </summary>
        /// <returns></returns>
        public static ResponseData<UnifiedOrderQueryResponseDto> UnifiedOrderQuery(UnifiedOrderQueryRequestDto input)
        {
            // This uses the same envelope and signing steps as UnifiedOrderCreate, with method
            // order_query. Unlike creation, it does not check resultCode: dataContent goes
            // straight into the response DTO, so Success means only that the gateway returned
            // SUCCESS for the query request.
            var responseData = new ResponseData<UnifiedOrderQueryResponseDto>();
            try
            {
                var bizContent =JsonHelper.SerializeObject( input.UnifiedOrderQueryDto);
                var signStr = SignatureUtils.encryptBy256RSA(bizContent, input.OptionDto.PfxFileName, input.OptionDto.PrivatePw);
                var requestDto = new Dictionary<string, string>
                {
                    { "merId", input.OptionDto.MerId },
                    { "terId", input.OptionDto.TerId },
                    { "method", "order_query" },
                    { "charset", "UTF-8" },
                    { "version", "1.0" },
                    { "format", "json" },
                    { "timestamp", DateTime.Now.ToString("yyyyMMddHHmmss") },
                    { "signType", "RSA" },
                    { "signSn", input.OptionDto.SignSn },
                    { "ncrptnSn", input.OptionDto.NcrptnSn },
                    { "signStr", signStr },
                    { "bizContent", bizContent }
                };

                Log.LogInformation("宝付支付统一下单交易查询请求参数：{RequestDto}", JsonHelper.SerializeObject(requestDto));

                var responseStr = HttpUtil.HttpsUtil.SendUrl(input.OptionDto.ApiUrl, HttpUtil.HttpsUtil.GetParam(requestDto), false);

                if (string.IsNullOrWhiteSpace(responseStr))
                {
                    throw new Exception("返回数据为空！请检查网络是否正常");
                }

                var responseDto = JsonHelper.DeserializeStringToDictionary<string, string>(responseStr);

                if (!responseDto.ContainsKey("returnCode"))
                {
                    throw new Exception("Not Found Key [returnCode]!");
                }

                // Any other returnCode falls through to the shared failure assignment below.
                if (responseDto["returnCode"] == "SUCCESS")
                {
                    Log.LogInformation("返回结果值:{ResponseStr}", responseDto["dataContent"].ToJsonStr());
                    var resultDto = JsonHelper.Deserialize<UnifiedOrderQueryResponseDto>(responseDto["dataContent"]);
                    responseData.Success = true;
                    responseData.Result = resultDto;
                    return responseData;
                }
               
                responseData.Success = false;
                responseData.ErrorCode = responseDto["returnCode"];
                responseData.ErrorMsg = responseDto["returnMsg"];
                return responseData;
              
            }
            catch (Exception e)
            {
                Log.LogError("宝付UnifiedOrderQuery Err,response:{Response}", e);
                responseData.Success = false;
                responseData.ErrorMsg = e.ToString();
                return responseData;
            }
        }



      
        /// <summary>
        /// 确认分账
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ResponseData<ShareAfterPayResponseDto> ShareAfterPay(ShareAfterPayRequestDto input)
        {
            var responseData = new ResponseData<ShareAfterPayResponseDto>();
            try
            {
                // An empty split request is rejected locally before signing or any network call,
                // with no ErrorCode set. A null ShareAfterPayQueryDto would instead throw here and
                // end in the catch.
                if(input.ShareAfterPayQueryDto.SharingDetails==null|| input.ShareAfterPayQueryDto.SharingDetails.Count==0)
                {
                    responseData.Success = false;
                    responseData.ErrorMsg = "分账明细不能为空";
                    return responseData;
                }

                // The whole ShareAfterPayQueryDto, split details included, becomes bizContent and
                // is signed as one string.
                var bizContent = JsonHelper.SerializeObject(input.ShareAfterPayQueryDto);
                var signStr = SignatureUtils.encryptBy256RSA(bizContent, input.OptionDto.PfxFileName, input.OptionDto.PrivatePw);
                var requestDto = new Dictionary<string, string>
                {
                    { "merId", input.OptionDto.MerId },
                    { "terId", input.OptionDto.TerId },
                    { "method", "share_after_pay" },
                    { "charset", "UTF-8" },
                    { "version", "1.0" },
                    { "format", "json" },
                    { "timestamp", DateTime.Now.ToString("yyyyMMddHHmmss") },
                    { "signType", "RSA" },
                    { "signSn", input.OptionDto.SignSn },
                    { "ncrptnSn", input.OptionDto.NcrptnSn },
                    { "signStr", signStr },
                    { "bizContent", bizContent }
                };

                Log.LogInformation("确认分账请求参数：{RequestDto}", JsonHelper.SerializeObject(requestDto));

                var responseStr = HttpUtil.HttpsUtil.SendUrl(input.OptionDto.ApiUrl, HttpUtil.HttpsUtil.GetParam(requestDto), false);

                if (string.IsNullOrWhiteSpace(responseStr))
                {
                    throw new Exception("返回数据为空！请检查网络是否正常");
                }

                var responseDto = JsonHelper.DeserializeStringToDictionary<string, string>(responseStr);

                if (!responseDto.ContainsKey("returnCode"))
                {
                    throw new Exception("Not Found Key [returnCode]!");
                }

                // As with the query, a SUCCESS returnCode yields Success true with whatever
                // dataContent holds; no business-level result code is inspected.
                if (responseDto["returnCode"] == "SUCCESS")
                {
                    Log.LogInformation("返回结果值:{ResponseStr}", responseDto["dataContent"].ToJsonStr());
                    var resultDto = JsonHelper.Deserialize<ShareAfterPayResponseDto>(responseDto["dataContent"]);
                    responseData.Success = true;
                    responseData.Result = resultDto;
                    return responseData;
                }

                responseData.Success = false;
                responseData.ErrorCode = responseDto["returnCode"];
                responseData.ErrorMsg = responseDto["returnMsg"];
                return responseData;

            }
            catch (Exception e)
            {
                Log.LogError("ShareAfterPay Err,response:{Response}", e);
                responseData.Success = false;
                responseData.ErrorMsg = e.ToString();
                return responseData;
            }
        }





        /// <summary>
        /// 确认分账结果回调验签
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static ResponseData<ShareAfterPayResultNotifyResponseDto> ShareAfterPayResultNotifyVerify(ShareAfterPayResultNotifyRequestDto input)
        {
            var responseData = new ResponseData<ShareAfterPayResultNotifyResponseDto>();
            try
            {
                // Same flow as UnifiedPayResultNotifyVerify: verify the raw DataContent against
                // CerFileName first, then deserialize it into the split-result DTO only on
                // success.
                if (SignatureUtils.verifySignature256(input.OptionDto.CerFileName, input.DataContent, input.SignStr))
                {
                    Log.LogInformation("验签成功");
                    var resultDto = JsonHelper.Deserialize<ShareAfterPayResultNotifyResponseDto>(input.DataContent);
                    responseData.Success = true;
                    responseData.Result = resultDto;
                    return responseData;
                }
                else
                {
                    Log.LogError("验签失败");
                    responseData.Success = false;
                    responseData.ErrorMsg = "验签失败";
                    return responseData;
                }
            }
            catch (Exception e)
            {
                Log.LogError("宝付ShareAfterPayResultNotifyVerify Err,response:{Response}", e);
                responseData.Success = false;
                responseData.ErrorMsg = e.ToString();
                return responseData;
            }
        }
    }
}
