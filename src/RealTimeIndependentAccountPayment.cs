/*
 * Sends one aggregated-payment request through an older JSON protocol, separate from the
 * bizContent envelope in JuHePayment, and the method is marked Obsolete. Header fields go into a
 * string map, and the order details go into an object map that is serialized into dataContent. A
 * fixed list of header fields plus dataContent is joined by Tools.VerifyString, RSA-signed and
 * added as signData. On success the reply carries Base64-encoded JSON, which is decoded into the
 * response DTO.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Org.BouncyCastle.Utilities.Encoders;
using SecurityUtil;
using System.Collections.Generic;
using System.Text;
using Util;
using QuaviNia.BaoFu.Common;
using QuaviNia.BaoFu.Payment.Dtos;
using QuaviNia.XTime.Helper;
using HttpUtil;
using System;

namespace QuaviNia.BaoFu.Payment
{
    /// <summary>
    /// 实时独立账户支付
    /// </summary>
    public class RealTimeIndependentAccountPayment
    {
        private static readonly ILogger<RealTimeIndependentAccountPayment> Log = LoggerFactory.Create(builder => builder.AddConsole()).CreateLogger<RealTimeIndependentAccountPayment>();

        /// <summary>
        /// 宝付聚合支付接口
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [Obsolete]
        public static ResponseData<JuHePaymentResponseDto> JuHePayment(JuHePaymentRequestDto input)
        {

            var responseData = new ResponseData<JuHePaymentResponseDto>();
            try
            {

                Dictionary<string, string> data = new Dictionary<string, string>();

                // orgNo and merchantNo both take Option.MemberId.
                data.Add("orgNo", input. Option.MemberId);
                data.Add("merchantNo", input.Option.MemberId);
                data.Add("terminalNo", input.Option.TerminalId);
                data.Add("loginNo", input.Parms.LoginNo);
                data.Add("callType", input.Parms.CallType);
                data.Add("requestDate", DateTime.Now.ToString("yyyyMMddHHmmss"));
                data.Add("notifyUrl", input.Parms.NotifyUrl);
                data.Add("chanalId", input.Parms.ChanalId);
                data.Add("simId", input.Parms.SimId);
                data.Add("appId", input.Parms.AppId);
                // IsRaw is sent as its integer value as text, so a member whose value is 1 is sent
                // as "1".
                data.Add("isRaw", ((int)input.Parms.IsRaw).ToString());

                Dictionary<string, object> content = new Dictionary<string, object>();

                content.Add("goodsName", input.Parms.GoodsName);
                content.Add("amount", input.Parms.Amount);
                // A new order number with the OON prefix is generated on every call, so a retry
                // sends a different number; the same value is copied into the result on success.
                content.Add("outOrderNo", Tools.getId("OON"));
                content.Add("notifyUrl", input.Parms.NotifyUrl);
                content.Add("paidType", input.Parms.PaidType);
                content.Add("expireDate", "");
                content.Add("validDate", input.Parms.ValidDate);
                // Call types are compared after ToUpper, so their case in the input does not
                // matter; only ASSURE_PORTFOLIO_PAY adds marketInfo, holding MarketAmount as text
                // and a fixed remark.
                if (input.Parms.CallType.ToUpper().Equals("ASSURE_PORTFOLIO_PAY"))
                {
                    var marketInfoDic = new Dictionary<string, string>();
                    marketInfoDic.Add("marketAmount", input.Parms.MarketAmount.ToString());
                    marketInfoDic.Add("remark", "营销");
                    content.Add("marketInfo", marketInfoDic);
                }
                // These four call types require split information. SplitInfoList arrives as a JSON
                // array string and is parsed into objects, so it is embedded as a nested array
                // rather than a quoted string; a null or empty value aborts before signing.
                if (input.Parms.CallType.ToUpper().Equals("ASSURE_PAY") || input.Parms.CallType.ToUpper().Equals("ASSURE_PAYMENT") || input.Parms.CallType.ToUpper().Equals("ASSURE_PORTFOLIO_PAY") || input.Parms.CallType.ToUpper().Equals("PAYMENT_SPLIT"))
                {
                    if (string.IsNullOrEmpty(input.Parms.SplitInfoList))
                    {
                        throw new Exception("分账信息不能为空");
                    }
                    Log.LogInformation("[splitInfoList]:" + input.Parms.SplitInfoList);

                    var splitInfoList = JXDConvert.JSONToObject<object[]>(input.Parms.SplitInfoList);
                    content.Add("splitInfoList", splitInfoList);
                }
                // dataContent is serialized only after every content field has been added, because
                // the signature below covers this exact string.
                data.Add("dataContent", ToXMLJSON.ObjectToXmlJson(content, "JSON"));

                // The pipe-separated names tell VerifyString which entries of data to join and in
                // what order; notifyUrl, chanalId, simId, appId and isRaw are sent but not named
                // here.
                string strPara = "orgNo|merchantNo|terminalNo|callType|loginNo|requestDate|dataContent";
                String signValue = Tools.VerifyString<string>(strPara, data);

                Log.LogInformation("签名拼接参数：" + signValue);
                // 签名请求参数
                String signData = SignatureUtils.encryptByRSA(signValue, input.Option.PfxFileName, input.Option.PfxPwd);
                // signData is added after the signing string is built, so it is not part of what
                // it signs.
                data.Add("signData", signData);

                Log.LogInformation("Data:{Data}", JsonHelper.SerializeObject(data));

                // The whole map, signData included, is sent as one JSON body, with true as the
                // third argument where JuHePayment passes false.
                var result = HttpUtil.HttpsUtil.SendUrl(input.Option.APIUrl,Util. ToXMLJSON.ObjectToXmlJson(data, "JSON"), true);
                if (string.IsNullOrWhiteSpace(result))
                {
                    throw new Exception("返回数据为空！请检查网络是否正常");
                }
                Log.LogInformation("返回结果值：" + result);
                var strDic = JsonHelper.DeserializeStringToDictionary<string, object>(result);

                if (!strDic.ContainsKey("success"))
                {
                    throw new Exception("success Not Found Key [success]!");
                }


                // success is compared as upper-cased text, so a JSON boolean true and the string
                // "true" both pass.
                if (strDic["success"].ToString().ToUpper().Equals("TRUE"))
                {
                    if (!strDic.ContainsKey("result"))
                    {
                        throw new Exception("result Not Found Key [result]!");
                    }
                    // result is Base64 text: its UTF-8 bytes are decoded with Bouncy Castle's
                    // Base64, and the decoded bytes are read back as UTF-8 JSON.
                    string strresult = Encoding.UTF8.GetString(Base64.Decode(Encoding.UTF8.GetBytes((strDic["result"].ToString()))));
                    var resultDto = JsonHelper.Deserialize<JuHePaymentResponseDto>(strresult);
                    // Copies the locally generated order number into the result so the caller
                    // receives the number that was sent.
                    content.TryGetValue("outOrderNo",out object outOrderNo);
                    resultDto.OutOrderNo = outOrderNo.ToString()??"";
                    responseData.Success = true;
                    responseData.Result = resultDto;
                    Log.LogInformation("宝付valid success,response:{Response}", JsonHelper.SerializeObject(responseData));
                    return responseData; 
                }
                // When the reply reports failure, errorMsg and errorCode must both be present; a
                // missing key throws into the catch, which returns the exception text instead.
                responseData.Success= false;
                responseData.ErrorMsg= strDic["errorMsg"].ToString() ?? "";
                responseData.ErrorCode= strDic["errorCode"].ToString() ?? "";
                Log.LogInformation("宝付valid Fail,response:{Response}", JsonHelper.SerializeObject(responseData));
                return responseData;
            }
            catch (Exception e)
            {
                Log.LogError("宝付valid Err,response:{Response}", e);
                responseData.Success = false;
                responseData.ErrorMsg = e.ToString();
                return responseData;
            }


        }


    }
}
