/*
 * Wraps calls to a remote sub-account service: opening accounts, changing account details,
 * querying accounts and balances, and making and querying withdrawals, plus decrypting two kinds
 * of inbound callback. Each of the six outbound methods runs the same pipeline. It wraps Header
 * and Body into one JSON envelope, enciphers it with the .pfx key, and sends it as query-string
 * parameters. It then deciphers the reply with the .cer file and checks the header code before the
 * body code. The two callback methods skip the HTTP step and only decipher and deserialize. The
 * only shared state is one static console logger, so the methods are independent and need no call
 * order.
 */
using Microsoft.Extensions.Logging;

using System;
using System.Collections.Generic;

using QuaviNia.BaoFu.Common;
using QuaviNia.XTime.Helper;

using QuaviNia.BaoFu.Payment.Dtos;

using SecurityUtil;

using HttpUtil;

namespace QuaviNia.BaoFu.Payment
{
    /// <summary>
    /// Stateless static facade: every method takes all URLs, key paths and the password in its
    /// input DTO. It returns a ResponseData wrapper instead of throwing, so callers must check
    /// Success rather than catch.
    /// </summary>
    public class AccountInfoManager
    {
        /// <summary>
        /// 业务接口：506开户 --宝付合作模式创建子账户接口
        /// </summary>
        /// <returns></returns>
        public static ResponseData<List<CreateAccountResponseDto>> OpenAccount(CreateAccountRequestDto input)
        {
            // Created before the try so the catch block can fill in and return this same instance;
            // any exception inside the try becomes a Success = false result instead of escaping to
            // the caller.
            ResponseData<List<CreateAccountResponseDto>> res = new ResponseData<List<CreateAccountResponseDto>>();
            try
            {
                // Only ApiUrl, Header and Body go into this log line; PfxFileName, PrivatePw and
                // CerFileName are left out of it.
                Log.LogInformation("OpenAccount请求参数：{Input}", new { input.ApiUrl, input.Header, input.Body }.ToJsonStr());

                #region 获取DataContent数据封包
                //data_content
                Dictionary<string, string> dataContentDict = new Dictionary<string, string>
                {
                    {"body", input.Body.ToJsonStr() },
                    {"header", input.Header.ToJsonStr() },
                };
                // Body and Header are serialized to strings first, so the envelope holds JSON text
                // as string values. For example, a body {"a":1} becomes
                // {"body":"{\"a\":1}","header":"{...}"}, and the whole envelope is what gets
                // enciphered.
                var dataContent = JsonHelper.SerializeObject(dataContentDict);
                Log.LogInformation("OpenAccount DataContentStr：{DataContentStr}", dataContent);
                #endregion

                #region 请求接口
                //私钥路径
                var pfxFilePath = input.PfxFileName;
                //私钥密码
                var pfxFilePass = input.PrivatePw;
                //加密生成密文--上送公钥要加的密文（请求方）
                var jiami = RSAUtil.EncryptRSAByPfx(dataContent, pfxFilePath, pfxFilePass);
                //get请求url拼接 
                Dictionary<string, string> urlParamDict = new Dictionary<string, string>{
                    { "memberId", input.Header.MemberId },//商户在宝付的唯一标识
                    { "terminalId", input.Header.TerminalId },//终端标识
                    { "serviceTp", input.Header.ServiceTp },//请求业务类型
                    { "verifyType", input.Header.VerifyType },//验签类型
                    { "content", jiami }                        //业务请求参数
                };
                var apiUrl = input.ApiUrl.Replace("{ServiceTp}", input.Header.ServiceTp) + "?" + HttpsUtil.GetParam(urlParamDict);                

                // The logged URL carries the member, terminal and service identifiers and the full
                // ciphertext in the content parameter.
                Log.LogInformation("OpenAccount apiUrl：{ApiUrl}", apiUrl);

                //远程请求
                var ret = HttpsUtil.SendUrl(apiUrl, string.Empty, true);
                #endregion

                // A null, empty or whitespace-only reply is turned into an exception. It lands in
                // the catch below, so the caller sees Success = false with this message inside the
                // exception text and no ErrorCode.
                if (string.IsNullOrWhiteSpace(ret))
                {
                    throw new Exception("返回数据为空！请检查网络是否正常");
                }

                //收到返回值解密 --返回数据仍然是json格式 (收到的报文进行解密（对方公钥解密）)
                //公钥路径
                var cerFilePath = input.CerFileName;
                //收到解密结果
                var strDecrypt = SecurityUtil.RSAUtil.DecryptRSAByCer(ret, cerFilePath);
                // The deciphered text is logged before any parsing, so a reply that later fails
                // the key checks can still be read in the log.
                Log.LogInformation("返回结果值：{DecryptStr}", strDecrypt);
                //直接对数据进行解封
                var responseDict = JsonHelper.DeserializeStringToDictionary<string, object>(strDecrypt);
                // The header check comes first because the header's sysRespCode decides whether
                // the body is looked at at all.
                if (!responseDict.ContainsKey("header"))
                {
                    throw new Exception("Not Found Key [header]!");
                }
                //获取返回码---0000表示验签通过
                var headerDict = JsonHelper.DeserializeStringToDictionary<string, object>(responseDict["header"].ToString());
                // Only the exact string "S_0000" passes; "S_0001" or "s_0000" return its
                // sysRespDesc and sysRespCode. A header without sysRespCode or sysRespDesc throws
                // KeyNotFoundException from the indexer, which the catch converts into a failure.
                if (headerDict["sysRespCode"].ToString() != "S_0000")
                {
                    res.Success = false;
                    res.ErrorMsg = headerDict["sysRespDesc"].ToString();
                    res.ErrorCode = headerDict["sysRespCode"].ToString();
                    return res;
                }

                // The body is required only after the header passed, so a header-level rejection
                // with no body still returns the header's own code and description.
                if (!responseDict.ContainsKey("body"))
                {
                    throw new Exception(" Not Found Key [body]!");
                }
                //获取 body data
                var bodyDict = JsonHelper.DeserializeStringToDictionary<string, object>(responseDict["body"].ToString());

                //业务返回码，0和-1按失败处理
                if (bodyDict["retCode"].ToString() == "0" || bodyDict["retCode"].ToString() == "-1")
                {
                    //处理错误信息 返回普通错误信息
                    res.Success = false;
                    // In this method only retCode "0" and "-1" count as failure. Any other value,
                    // such as "1" or "2", falls through to the result parsing. If errorMsg or
                    // errorCode is missing, the indexer throws, and the catch replaces this
                    // message with the exception text.
                    res.ErrorMsg = bodyDict["errorMsg"].ToString();
                    res.ErrorCode = bodyDict["errorCode"].ToString();
                    return res;
                }

                // The result key is checked explicitly here; the query methods below read their
                // result without such a check.
                if (!bodyDict.ContainsKey("result"))
                {
                    throw new Exception(" Not Found Key [result]!");
                }
                //获取回调结果列表
                var resultList = JsonHelper.Deserialize<List<CreateAccountResponseDto>>(bodyDict["result"].ToString());

                // The result is parsed as a JSON list. An empty array "[]" still yields Success =
                // true with an empty list.
                res.Success = true;
                res.Result = resultList;

                // Serializes the whole wrapper, including every returned account entry, into the
                // success log.
                Log.LogInformation("宝付OpenAccount success,response:{Response}", JsonHelper.SerializeObject(res));

                return res;
            }
            catch (Exception ex)
            {
                // The exception is passed as a format argument, not through the exception-first
                // LogError overload, so its text fills the {Response} placeholder.
                Log.LogError("宝付OpenAccount Err,response:{Response}", ex);
                res.Success = false;
                // ErrorMsg receives ex.ToString(), which includes the exception type and stack
                // trace. ErrorCode is not set on this path.
                res.ErrorMsg = ex.ToString();
                return res;
            }
        }

        /// <summary>
        /// //400进件查询(银行卡信息、鉴权信息修改)
        /// </summary>
        /// <returns></returns>
        public static ResponseData<AccountModifyResponseDto> ModifyAccount(AccountModifyRequestDto input)
        {
            // Same request and reply pipeline as OpenAccount; only the final result extraction
            // differs.
            ResponseData<AccountModifyResponseDto> res = new ResponseData<AccountModifyResponseDto>();
            try
            {
                // Key-file fields are again excluded from the logged input.
                Log.LogInformation("ModifyAccount请求参数：{Input}", new { input.ApiUrl, input.Header, input.Body }.ToJsonStr());

                #region 获取DataContent数据封包
                //data_content
                Dictionary<string, string> dataContentDict = new Dictionary<string, string>
                {
                    {"body", input.Body.ToJsonStr() },
                    {"header", input.Header.ToJsonStr() },
                };
                // Same double-encoded envelope: body and header JSON text stored as string values.
                var dataContent = JsonHelper.SerializeObject(dataContentDict);
                Log.LogInformation("ModifyAccount DataContentStr：{DataContentStr}", dataContent);
                #endregion

                #region 请求接口
                //私钥路径
                var pfxFilePath = input.PfxFileName;
                //私钥密码
                var pfxFilePass = input.PrivatePw;
                //加密生成密文--上送公钥要加的密文（请求方）
                var jiami = RSAUtil.EncryptRSAByPfx(dataContent, pfxFilePath, pfxFilePass);
                //get请求url拼接 
                Dictionary<string, string> urlParamDict = new Dictionary<string, string>{
                    { "memberId", input.Header.MemberId },//商户在宝付的唯一标识
                    { "terminalId", input.Header.TerminalId },//终端标识
                    { "serviceTp", input.Header.ServiceTp },//请求业务类型
                    { "verifyType", input.Header.VerifyType },//验签类型
                    { "content", jiami }                        //业务请求参数
                };
                // Same placeholder substitution and query-string layout as OpenAccount.
                var apiUrl = input.ApiUrl.Replace("{ServiceTp}", input.Header.ServiceTp) + "?" + HttpsUtil.GetParam(urlParamDict);

                // The logged URL includes the enciphered content parameter.
                Log.LogInformation("ModifyAccount apiUrl：{ApiUrl}", apiUrl);

                //远程请求
                var ret = HttpsUtil.SendUrl(apiUrl, string.Empty, true);
                #endregion

                // An empty or whitespace reply becomes an exception and ends in the catch as a
                // failure.
                if (string.IsNullOrWhiteSpace(ret))
                {
                    throw new Exception("返回数据为空！请检查网络是否正常");
                }

                //收到返回值解密 --返回数据仍然是json格式 (收到的报文进行解密（对方公钥解密）)
                //公钥路径
                var cerFilePath = input.CerFileName;
                //收到解密结果
                var strDecrypt = SecurityUtil.RSAUtil.DecryptRSAByCer(ret, cerFilePath);
                // The plaintext reply is logged before the header and body keys are checked.
                Log.LogInformation("返回结果值：{DecryptStr}", strDecrypt);
                //直接对数据进行解封
                var responseDict = JsonHelper.DeserializeStringToDictionary<string, object>(strDecrypt);
                // A reply that deciphers to JSON without a header key throws and is reported
                // through the catch.
                if (!responseDict.ContainsKey("header"))
                {
                    throw new Exception("Not Found Key [header]!");
                }
                //获取返回码---0000表示验签通过
                var headerDict = JsonHelper.DeserializeStringToDictionary<string, object>(responseDict["header"].ToString());
                // Same exact "S_0000" gate; any other code returns the header's description and
                // code.
                if (headerDict["sysRespCode"].ToString() != "S_0000")
                {
                    res.Success = false;
                    res.ErrorMsg = headerDict["sysRespDesc"].ToString();
                    res.ErrorCode = headerDict["sysRespCode"].ToString();
                    return res;
                }

                // The body key is only required once the header gate has passed.
                if (!responseDict.ContainsKey("body"))
                {
                    throw new Exception(" Not Found Key [body]!");
                }
                //获取 body data
                var bodyDict = JsonHelper.DeserializeStringToDictionary<string, object>(responseDict["body"].ToString());

                //业务返回码，0和-1按失败处理
                if (bodyDict["retCode"].ToString() == "0" || bodyDict["retCode"].ToString() == "-1")
                {
                    //处理错误信息 返回普通错误信息
                    res.Success = false;
                    // Uses the same "0"/"-1" failure rule as OpenAccount, unlike the three
                    // query-style methods, which demand retCode "1".
                    res.ErrorMsg = bodyDict["errorMsg"].ToString();
                    res.ErrorCode = bodyDict["errorCode"].ToString();
                    return res;
                }

                //获取返回结果
                var resultData = new AccountModifyResponseDto
                {
                    ContractNo = bodyDict["contractNo"].ToString()
                };

                // ContractNo was read straight from the body by the indexer. A body without
                // contractNo throws KeyNotFoundException before this point, and the call ends as a
                // failure in the catch.
                res.Success = true;
                res.Result = resultData;

                // The success log holds only the wrapper with the contract number.
                Log.LogInformation("宝付ModifyAccount success,response:{Response}", JsonHelper.SerializeObject(res));

                return res;
            }
            catch (Exception ex)
            {
                // Same format-argument logging of the exception as the other methods.
                Log.LogError("宝付ModifyAccount Err,response:{Response}", ex);
                res.Success = false;
                res.ErrorMsg = ex.ToString();
                // ErrorMsg holds the full exception text; ErrorCode stays unassigned on this path.
                return res;
            }
        }

        /// <summary>
        /// 查询子账户信息
        /// </summary>
        /// <returns></returns>
        public static ResponseData<CreateAccountQueryResponseDto> QueryAccount(CreateAccountQueryRequestDto input)
        {
            // Same pipeline again; this method differs in its stricter retCode rule and in reading
            // the result without a key check.
            ResponseData<CreateAccountQueryResponseDto> res = new ResponseData<CreateAccountQueryResponseDto>();
            try
            {
                // Logs the API URL, header and body but not the key paths or password.
                Log.LogInformation("QueryAccount请求参数：{Input}", new { input.ApiUrl, input.Header, input.Body }.ToJsonStr());

                #region 获取DataContent数据封包
                //data_content
                Dictionary<string, string> dataContentDict = new Dictionary<string, string>
                {
                    {"body", input.Body.ToJsonStr() },
                    {"header", input.Header.ToJsonStr() },
                };
                // Envelope with body and header as JSON strings, then enciphered below.
                var dataContent = JsonHelper.SerializeObject(dataContentDict);
                Log.LogInformation("QueryAccount DataContentStr：{DataContentStr}", dataContent);
                #endregion

                #region 请求接口
                //私钥路径
                var pfxFilePath = input.PfxFileName;
                //私钥密码
                var pfxFilePass = input.PrivatePw;
                //加密生成密文--上送公钥要加的密文（请求方）
                var jiami = RSAUtil.EncryptRSAByPfx(dataContent, pfxFilePath, pfxFilePass);
                //get请求url拼接 
                Dictionary<string, string> urlParamDict = new Dictionary<string, string>{
                    { "memberId", input.Header.MemberId },//商户在宝付的唯一标识
                    { "terminalId", input.Header.TerminalId },//终端标识
                    { "serviceTp", input.Header.ServiceTp },//请求业务类型
                    { "verifyType", input.Header.VerifyType },//验签类型
                    { "content", jiami }                        //业务请求参数
                };
                // URL built from ApiUrl with {ServiceTp} substituted, followed by the five query
                // parameters.
                var apiUrl = input.ApiUrl.Replace("{ServiceTp}", input.Header.ServiceTp) + "?" + HttpsUtil.GetParam(urlParamDict);

                // The full request URL with ciphertext is written to the log.
                Log.LogInformation("QueryAccount apiUrl：{ApiUrl}", apiUrl);

                //远程请求
                var ret = HttpsUtil.SendUrl(apiUrl, string.Empty, true);
                #endregion

                // A blank reply raises an exception that the catch turns into a failed result.
                if (string.IsNullOrWhiteSpace(ret))
                {
                    throw new Exception("返回数据为空！请检查网络是否正常");
                }

                //收到返回值解密 --返回数据仍然是json格式 (收到的报文进行解密（对方公钥解密）)
                //公钥路径
                var cerFilePath = input.CerFileName;
                //收到解密结果
                var strDecrypt = SecurityUtil.RSAUtil.DecryptRSAByCer(ret, cerFilePath);
                // The reply is logged in plaintext right after deciphering.
                Log.LogInformation("返回结果值：{DecryptStr}", strDecrypt);
                //直接对数据进行解封
                var responseDict = JsonHelper.DeserializeStringToDictionary<string, object>(strDecrypt);
                // A missing header key is treated as a malformed reply and thrown.
                if (!responseDict.ContainsKey("header"))
                {
                    throw new Exception("Not Found Key [header]!");
                }
                //获取返回码---0000表示验签通过
                var headerDict = JsonHelper.DeserializeStringToDictionary<string, object>(responseDict["header"].ToString());
                // Anything but "S_0000" returns early with the header's code and description.
                if (headerDict["sysRespCode"].ToString() != "S_0000")
                {
                    res.Success = false;
                    res.ErrorMsg = headerDict["sysRespDesc"].ToString();
                    res.ErrorCode = headerDict["sysRespCode"].ToString();
                    return res;
                }

                // The body is needed only for replies that passed the header gate.
                if (!responseDict.ContainsKey("body"))
                {
                    throw new Exception(" Not Found Key [body]!");
                }
                //获取 body data
                var bodyDict = JsonHelper.DeserializeStringToDictionary<string, object>(responseDict["body"].ToString());

                //业务返回码
                if (bodyDict["retCode"].ToString() != "1")
                {
                    //处理错误信息 返回普通错误信息
                    res.Success = false;
                    // Here retCode must equal "1" exactly. "0", "-1", "2" or "01" all take this
                    // failure branch and return the body's errorMsg and errorCode.
                    res.ErrorMsg = bodyDict["errorMsg"].ToString();
                    res.ErrorCode = bodyDict["errorCode"].ToString();
                    return res;
                }

                //获取返回结果
                var resultData = JsonHelper.Deserialize<CreateAccountQueryResponseDto>(bodyDict["result"].ToString());

                // The result was deserialized from body["result"] without a ContainsKey check. A
                // missing key throws in the indexer and reaches the catch instead of returning a
                // null Result.
                res.Success = true;
                res.Result = resultData;

                // The success log serializes the deserialized account data.
                Log.LogInformation("宝付QueryAccount success,response:{Response}", JsonHelper.SerializeObject(res));

                return res;
            }
            catch (Exception ex)
            {
                // Exception text goes into the {Response} slot of the message.
                Log.LogError("宝付QueryAccount Err,response:{Response}", ex);
                res.Success = false;
                res.ErrorMsg = ex.ToString();
                // A thrown failure carries no ErrorCode, only the full exception text.
                return res;
            }
        }

        /// <summary>
        /// 开户结果异步回调解密
        /// </summary>
        /// <returns></returns>
        public static ResponseData<CreateAccountNotifyResponseDto> NotifyAccountDecrypt(CreateAccountNotifyRequestDto input)
        {
            // Handles a callback pushed by the remote side. Nothing is sent; the ciphertext
            // arrives in input.Content and is only deciphered and deserialized.
            ResponseData<CreateAccountNotifyResponseDto> res = new ResponseData<CreateAccountNotifyResponseDto>();
            try
            {
                // Unlike the outbound methods, the whole input is serialized here, so CerFileName
                // and the raw ciphertext appear in the log.
                Log.LogInformation("NotifyAccountDecrypt请求参数：{Input}", input.ToJsonStr());

                //得到Dictionary对象 -- 开户(提现)通知异步返回  //入参读取异步请求数据
                if (!input.Content.ContainsKey("data_content"))
                {
                    // A payload without data_content returns a failure directly, with no
                    // exception, no ErrorCode and no error log. A null Content instead throws at
                    // ContainsKey and ends in the catch.
                    res.Success = false;
                    res.ErrorMsg = "密文不存在";
                    return res;
                }
                //密文
                var cipherText = input.Content["data_content"].ToString();
                //解密
                var strDecrypt = SecurityUtil.RSAUtil.DecryptRSAByCer(cipherText, input.CerFileName);
                // The deciphered callback is logged before deserialization.
                Log.LogInformation("返回结果值：{DecryptStr}", strDecrypt);
                //获取返回结果
                var notifyData = JsonHelper.Deserialize<CreateAccountNotifyResponseDto>(strDecrypt);
                
                // No header, sysRespCode or retCode checks apply here. Any text that deserializes
                // into the DTO is returned as success, and the caller must judge the callback's
                // own status fields.
                res.Success = true;
                res.Result = notifyData;
                return res;
            }
            catch (Exception ex)
            {
                // Decipher or deserialization errors are logged through the format-argument
                // overload.
                Log.LogError("宝付NotifyAccountDecrypt Err,response:{Response}", ex);
                res.Success = false;
                res.ErrorMsg = ex.ToString();
                // The full exception text becomes ErrorMsg; ErrorCode is left unassigned.
                return res;
            }
        }

        /// <summary>
        ///  504业务接口：506查询子账户信息 --余额查询
        /// </summary>
        /// <returns></returns>
        public static ResponseData<BalaceQueryResponseDto> BalaceQuery(BalaceQueryRequestDto input)
        {
            // Same outbound pipeline with the "1"-only retCode rule; the result comes from the
            // entire body.
            ResponseData<BalaceQueryResponseDto> res = new ResponseData<BalaceQueryResponseDto>();
            try
            {
                // Key paths and password are omitted from this request log.
                Log.LogInformation("BalaceQuery请求参数：{Input}", new { input.ApiUrl, input.Header, input.Body }.ToJsonStr());

                #region 获取DataContent数据封包
                //data_content
                Dictionary<string, string> dataContentDict = new Dictionary<string, string>
                {
                    {"body", input.Body.ToJsonStr() },
                    {"header", input.Header.ToJsonStr() },
                };
                // Body and header are wrapped as JSON strings before encryption.
                var dataContent = JsonHelper.SerializeObject(dataContentDict);
                Log.LogInformation("BalaceQuery DataContentStr：{DataContentStr}", dataContent);
                #endregion

                #region 请求接口
                //私钥路径
                var pfxFilePath = input.PfxFileName;
                //私钥密码
                var pfxFilePass = input.PrivatePw;
                //加密生成密文--上送公钥要加的密文（请求方）
                var jiami = RSAUtil.EncryptRSAByPfx(dataContent, pfxFilePath, pfxFilePass);
                //get请求url拼接 
                Dictionary<string, string> urlParamDict = new Dictionary<string, string>{
                    { "memberId", input.Header.MemberId },//商户在宝付的唯一标识
                    { "terminalId", input.Header.TerminalId },//终端标识
                    { "serviceTp", input.Header.ServiceTp },//请求业务类型
                    { "verifyType", input.Header.VerifyType },//验签类型
                    { "content", jiami }                        //业务请求参数
                };
                // Placeholder replacement and query-string assembly as in the methods above.
                var apiUrl = input.ApiUrl.Replace("{ServiceTp}", input.Header.ServiceTp) + "?" + HttpsUtil.GetParam(urlParamDict);

                Log.LogInformation("BalaceQuery apiUrl：{ApiUrl}", apiUrl);

                //远程请求
                var ret = HttpsUtil.SendUrl(apiUrl, string.Empty, true);
                #endregion

                // A blank reply becomes an exception and then a failed result.
                if (string.IsNullOrWhiteSpace(ret))
                {
                    throw new Exception("返回数据为空！请检查网络是否正常");
                }

                //收到返回值解密 --返回数据仍然是json格式 (收到的报文进行解密（对方公钥解密）)
                //公钥路径
                var cerFilePath = input.CerFileName;
                //收到解密结果
                var strDecrypt = SecurityUtil.RSAUtil.DecryptRSAByCer(ret, cerFilePath);
                // The plaintext reply is logged before parsing.
                Log.LogInformation("返回结果值：{DecryptStr}", strDecrypt);
                //直接对数据进行解封
                var responseDict = JsonHelper.DeserializeStringToDictionary<string, object>(strDecrypt);
                // Without a header key the reply is rejected by exception.
                if (!responseDict.ContainsKey("header"))
                {
                    throw new Exception("Not Found Key [header]!");
                }
                //获取返回码---0000表示验签通过
                var headerDict = JsonHelper.DeserializeStringToDictionary<string, object>(responseDict["header"].ToString());
                // Only "S_0000" lets processing continue to the body.
                if (headerDict["sysRespCode"].ToString() != "S_0000")
                {
                    res.Success = false;
                    res.ErrorMsg = headerDict["sysRespDesc"].ToString();
                    res.ErrorCode = headerDict["sysRespCode"].ToString();
                    return res;
                }

                // The body key is checked only after a passing header.
                if (!responseDict.ContainsKey("body"))
                {
                    throw new Exception(" Not Found Key [body]!");
                }
                //获取 body data
                var bodyDict = JsonHelper.DeserializeStringToDictionary<string, object>(responseDict["body"].ToString());

                //业务返回码
                if (bodyDict["retCode"].ToString() != "1")
                {
                    //处理错误信息 返回普通错误信息
                    res.Success = false;
                    // Any retCode other than exactly "1" returns the body's errorMsg and
                    // errorCode.
                    res.ErrorMsg = bodyDict["errorMsg"].ToString();
                    res.ErrorCode = bodyDict["errorCode"].ToString();
                    return res;
                }

                //获取返回结果
                var resultData = JsonHelper.Deserialize<BalaceQueryResponseDto>(responseDict["body"].ToString());

                // The DTO was deserialized from the whole body, not from a result field, so its
                // properties map to the body's top-level keys, which also hold retCode and the
                // error fields.
                res.Success = true;
                res.Result = resultData;

                // The logged wrapper includes the balance data taken from the body.
                Log.LogInformation("宝付BalaceQuery success,response:{Response}", JsonHelper.SerializeObject(res));

                return res;
            }
            catch (Exception ex)
            {
                // Exception text fills the {Response} placeholder.
                Log.LogError("宝付BalaceQuery Err,response:{Response}", ex);
                res.Success = false;
                res.ErrorMsg = ex.ToString();
                // On exceptions, ErrorMsg holds ex.ToString() and ErrorCode is not assigned.
                return res;
            }
        }

        /// <summary>
        ///508 --子账户提现接口
        /// </summary>
        /// <returns></returns>
        public static ResponseData<AccWithdrawalResponseDto> AccWithdrawal(AccWithdrawalRequestDto input)
        {
            // Same pipeline and "1"-only rule as BalaceQuery, also deserializing the whole body.
            ResponseData<AccWithdrawalResponseDto> res = new ResponseData<AccWithdrawalResponseDto>();
            try
            {
                // The logged input excludes the key-file paths and the password.
                Log.LogInformation("AccWithdrawal请求参数：{Input}", new { input.ApiUrl, input.Header, input.Body }.ToJsonStr());

                #region 获取DataContent数据封包
                //data_content
                Dictionary<string, string> dataContentDict = new Dictionary<string, string>
                {
                    {"body", input.Body.ToJsonStr() },
                    {"header", input.Header.ToJsonStr() },
                };
                // Same double-encoded envelope of body and header strings.
                var dataContent = JsonHelper.SerializeObject(dataContentDict);
                Log.LogInformation("AccWithdrawal DataContentStr：{DataContentStr}", dataContent);
                #endregion

                #region 请求接口
                //私钥路径
                var pfxFilePath = input.PfxFileName;
                //私钥密码
                var pfxFilePass = input.PrivatePw;
                //加密生成密文--上送公钥要加的密文（请求方）
                var jiami = RSAUtil.EncryptRSAByPfx(dataContent, pfxFilePath, pfxFilePass);
                //get请求url拼接 
                Dictionary<string, string> urlParamDict = new Dictionary<string, string>{
                    { "memberId", input.Header.MemberId },//商户在宝付的唯一标识
                    { "terminalId", input.Header.TerminalId },//终端标识
                    { "serviceTp", input.Header.ServiceTp },//请求业务类型
                    { "verifyType", input.Header.VerifyType },//验签类型
                    { "content", jiami }                        //业务请求参数
                };
                // {ServiceTp} in ApiUrl is replaced by the header's service type, then the query
                // string is appended.
                var apiUrl = input.ApiUrl.Replace("{ServiceTp}", input.Header.ServiceTp) + "?" + HttpsUtil.GetParam(urlParamDict);

                Log.LogInformation("AccWithdrawal apiUrl：{ApiUrl}", apiUrl);

                //远程请求
                var ret = HttpsUtil.SendUrl(apiUrl, string.Empty, true);
                #endregion

                // An empty reply throws and is reported by the catch.
                if (string.IsNullOrWhiteSpace(ret))
                {
                    throw new Exception("返回数据为空！请检查网络是否正常");
                }

                //收到返回值解密 --返回数据仍然是json格式 (收到的报文进行解密（对方公钥解密）)
                //公钥路径
                var cerFilePath = input.CerFileName;
                //收到解密结果
                var strDecrypt = SecurityUtil.RSAUtil.DecryptRSAByCer(ret, cerFilePath);
                // The deciphered reply is logged before any key check.
                Log.LogInformation("返回结果值：{DecryptStr}", strDecrypt);
                //直接对数据进行解封
                var responseDict = JsonHelper.DeserializeStringToDictionary<string, object>(strDecrypt);
                // A missing header key throws.
                if (!responseDict.ContainsKey("header"))
                {
                    throw new Exception("Not Found Key [header]!");
                }
                //获取返回码---0000表示验签通过
                var headerDict = JsonHelper.DeserializeStringToDictionary<string, object>(responseDict["header"].ToString());
                // Non-"S_0000" header codes return early with no body parsing.
                if (headerDict["sysRespCode"].ToString() != "S_0000")
                {
                    res.Success = false;
                    res.ErrorMsg = headerDict["sysRespDesc"].ToString();
                    res.ErrorCode = headerDict["sysRespCode"].ToString();
                    return res;
                }

                // The body must exist once the header has passed.
                if (!responseDict.ContainsKey("body"))
                {
                    throw new Exception(" Not Found Key [body]!");
                }
                //获取 body data
                var bodyDict = JsonHelper.DeserializeStringToDictionary<string, object>(responseDict["body"].ToString());

                //业务返回码
                if (bodyDict["retCode"].ToString() != "1")
                {
                    //处理错误信息 返回普通错误信息
                    res.Success = false;
                    // A retCode other than "1" is a business failure, reported with the body's own
                    // error fields.
                    res.ErrorMsg = bodyDict["errorMsg"].ToString();
                    res.ErrorCode = bodyDict["errorCode"].ToString();
                    return res;
                }

                //获取返回结果
                var resultData = JsonHelper.Deserialize<AccWithdrawalResponseDto>(responseDict["body"].ToString());

                // The result DTO comes from the whole body, as in BalaceQuery, not from a result
                // key.
                res.Success = true;
                res.Result = resultData;

                // Serializes the withdrawal result into the success log.
                Log.LogInformation("宝付AccWithdrawal success,response:{Response}", JsonHelper.SerializeObject(res));

                return res;
            }
            catch (Exception ex)
            {
                // Exception text is logged as the {Response} argument.
                Log.LogError("宝付AccWithdrawal Err,response:{Response}", ex);
                res.Success = false;
                res.ErrorMsg = ex.ToString();
                // A thrown failure leaves ErrorCode unassigned, with the full exception text in
                // ErrorMsg.
                return res;
            }
        }

        /// <summary>
        /// 508查询子账户信息 --提现请求结果查询接口
        /// </summary>
        /// <returns></returns>
        public static ResponseData<WithdrawalQueryResponseDto> WithdrawalQuery(WithdrawalQueryRequestDto input)
        {
            // Same outbound pipeline as AccWithdrawal, used to ask for the state of an earlier
            // withdrawal.
            ResponseData<WithdrawalQueryResponseDto> res = new ResponseData<WithdrawalQueryResponseDto>();
            try
            {
                // Only ApiUrl, Header and Body are logged.
                Log.LogInformation("WithdrawalQuery请求参数：{Input}", new { input.ApiUrl, input.Header, input.Body }.ToJsonStr());

                #region 获取DataContent数据封包
                //data_content
                Dictionary<string, string> dataContentDict = new Dictionary<string, string>
                {
                    {"body", input.Body.ToJsonStr() },
                    {"header", input.Header.ToJsonStr() },
                };
                // The enciphered envelope again holds body and header as JSON strings.
                var dataContent = JsonHelper.SerializeObject(dataContentDict);
                Log.LogInformation("WithdrawalQuery DataContentStr：{DataContentStr}", dataContent);
                #endregion

                #region 请求接口
                //私钥路径
                var pfxFilePath = input.PfxFileName;
                //私钥密码
                var pfxFilePass = input.PrivatePw;
                //加密生成密文--上送公钥要加的密文（请求方）
                var jiami = RSAUtil.EncryptRSAByPfx(dataContent, pfxFilePath, pfxFilePass);
                //get请求url拼接 
                Dictionary<string, string> urlParamDict = new Dictionary<string, string>{
                    { "memberId", input.Header.MemberId },//商户在宝付的唯一标识
                    { "terminalId", input.Header.TerminalId },//终端标识
                    { "serviceTp", input.Header.ServiceTp },//请求业务类型
                    { "verifyType", input.Header.VerifyType },//验签类型
                    { "content", jiami }                        //业务请求参数
                };
                // Same URL assembly; an ApiUrl without {ServiceTp} is used as is.
                var apiUrl = input.ApiUrl.Replace("{ServiceTp}", input.Header.ServiceTp) + "?" + HttpsUtil.GetParam(urlParamDict);

                // The full URL, including ciphertext, is logged.
                Log.LogInformation("WithdrawalQuery apiUrl：{ApiUrl}", apiUrl);

                //远程请求
                var ret = HttpsUtil.SendUrl(apiUrl, string.Empty, true);
                #endregion

                // A null or whitespace reply throws into the catch.
                if (string.IsNullOrWhiteSpace(ret))
                {
                    throw new Exception("返回数据为空！请检查网络是否正常");
                }

                //收到返回值解密 --返回数据仍然是json格式 (收到的报文进行解密（对方公钥解密）)
                //公钥路径
                var cerFilePath = input.CerFileName;
                //收到解密结果
                var strDecrypt = SecurityUtil.RSAUtil.DecryptRSAByCer(ret, cerFilePath);
                // The plaintext reply is logged before parsing.
                Log.LogInformation("返回结果值：{DecryptStr}", strDecrypt);
                //直接对数据进行解封
                var responseDict = JsonHelper.DeserializeStringToDictionary<string, object>(strDecrypt);
                // A reply without a header key is rejected by exception.
                if (!responseDict.ContainsKey("header"))
                {
                    throw new Exception("Not Found Key [header]!");
                }
                //获取返回码---0000表示验签通过
                var headerDict = JsonHelper.DeserializeStringToDictionary<string, object>(responseDict["header"].ToString());
                // The early return carries the header's sysRespCode and sysRespDesc.
                if (headerDict["sysRespCode"].ToString() != "S_0000")
                {
                    res.Success = false;
                    res.ErrorMsg = headerDict["sysRespDesc"].ToString();
                    res.ErrorCode = headerDict["sysRespCode"].ToString();
                    return res;
                }

                // The body key is required after the header passes.
                if (!responseDict.ContainsKey("body"))
                {
                    throw new Exception(" Not Found Key [body]!");
                }
                //获取 body data
                var bodyDict = JsonHelper.DeserializeStringToDictionary<string, object>(responseDict["body"].ToString());

                //业务返回码
                if (bodyDict["retCode"].ToString() != "1")
                {
                    //处理错误信息 返回普通错误信息
                    res.Success = false;
                    // Failure for any retCode but "1", returning the body's errorMsg and
                    // errorCode.
                    res.ErrorMsg = bodyDict["errorMsg"].ToString();
                    res.ErrorCode = bodyDict["errorCode"].ToString();
                    return res;
                }

                //获取返回结果
                var resultData = JsonHelper.Deserialize<WithdrawalQueryResponseDto>(responseDict["body"].ToString());

                // The result is deserialized from the entire body, matching BalaceQuery and
                // AccWithdrawal.
                res.Success = true;
                res.Result = resultData;

                // The success log serializes the query result.
                Log.LogInformation("宝付WithdrawalQuery success,response:{Response}", JsonHelper.SerializeObject(res));

                return res;
            }
            catch (Exception ex)
            {
                // The exception is written as a message argument.
                Log.LogError("宝付WithdrawalQuery Err,response:{Response}", ex);
                res.Success = false;
                res.ErrorMsg = ex.ToString();
                // ErrorMsg gets the full exception text; ErrorCode is not set.
                return res;
            }
        }

       /// <summary>
        /// 提现结果异步回调解密
        /// </summary>
        /// <returns></returns>
        public static ResponseData<WithdrawalNotifyResponseDto> NotifyWithdrawalDecrypt(WithdrawalNotifyRequestDto input)
        {
            // Mirrors NotifyAccountDecrypt for withdrawal callbacks: a data_content lookup,
            // decipher with CerFileName, then deserialize.
            ResponseData<WithdrawalNotifyResponseDto> res = new ResponseData<WithdrawalNotifyResponseDto>();
            try
            {
                // The whole input, ciphertext and CerFileName included, is logged.
                Log.LogInformation("NotifyWithdrawalDecrypt请求参数：{Input}", input.ToJsonStr());

                //得到Dictionary对象 -- 开户(提现)通知异步返回  //入参读取异步请求数据
                if (!input.Content.ContainsKey("data_content"))
                {
                    // A missing data_content key returns a failure without throwing or logging.
                    res.Success = false;
                    res.ErrorMsg = "密文不存在";
                    return res;
                }
                //密文
                var cipherText = input.Content["data_content"].ToString();
                //解密
                var strDecrypt = SecurityUtil.RSAUtil.DecryptRSAByCer(cipherText, input.CerFileName);
                // The deciphered callback text is logged before deserialization.
                Log.LogInformation("返回结果值：{DecryptStr}", strDecrypt);
                //获取返回结果
                var notifyData = JsonHelper.Deserialize<WithdrawalNotifyResponseDto>(strDecrypt);
                
                // No status field is checked, so success here means only that decipher and
                // deserialization worked.
                res.Success = true;
                res.Result = notifyData;
                return res;
            }
            catch (Exception ex)
            {
                // Decipher or parse errors are logged with the exception as a format argument.
                Log.LogError("宝付NotifyWithdrawalDecrypt Err,response:{Response}", ex);
                res.Success = false;
                res.ErrorMsg = ex.ToString();
                // Exception text becomes ErrorMsg, and ErrorCode is left unassigned.
                return res;
            }
        }

        //设置日志服务
        private static readonly ILogger<AccountInfoManager>
            Log = LoggerFactory.Create(builder => builder.AddConsole()).CreateLogger<AccountInfoManager>();  //为控制台应用程序配置一些消耗资源的服务
    }
}
