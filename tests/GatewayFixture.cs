/*
 * Starts one test gateway for the whole test collection and hands tests ready-made requests aimed
 * at it. The constructor finds a free loopback port, starts StandInGateway there with the merchant
 * certificate and the gateway's pfx, and Dispose stops it. AccountRequest, PaymentOption and
 * SplitOption fill in the gateway URL, the key files and fixed merchant and terminal numbers.
 * OpenAccount, CreateOrder and Share chain library calls on top of these, so a test can set up an
 * account and funds in a line or two.
 */
using System.Net;
using System.Net.Sockets;
using Gateway;
using QuaviNia.BaoFu.Common;
using QuaviNia.BaoFu.Payment;
using QuaviNia.BaoFu.Payment.Dtos;
using Xunit;

namespace QuaviNia.BaoFu.Payment.Tests
{
    /// <summary>
    /// The "gateway" name ties this definition to the [Collection("gateway")] classes; xUnit
    /// creates one GatewayFixture for all of them and disposes it after their last test.
    /// </summary>
    [CollectionDefinition("gateway")]
    public class GatewayCollection : ICollectionFixture<GatewayFixture>
    {
    }

    /// <summary>
    /// The stand-in gateway on a free loopback port, with the stubs/certs test keys.
    /// </summary>
    public class GatewayFixture : IDisposable
    {
        /// <summary>
        /// Key files are read from a certs folder under the run's base directory. The merchant's
        /// pfx signs requests, and the gateway's pfx and cer play the gateway's side in
        /// notification tests.
        /// </summary>
        public static readonly string Certs = Path.Combine(AppContext.BaseDirectory, "certs");
        public static readonly string MerchantPfx = Path.Combine(Certs, "merchant.pfx");
        public static readonly string GatewayPfx = Path.Combine(Certs, "gateway.pfx");
        public static readonly string GatewayCer = Path.Combine(Certs, "gateway.cer");
        public const string Password = "123456";

        private readonly StandInGateway _gateway;

        public string Url { get; }

        public GatewayFixture()
        {
            // Port 0 lets the system pick a free port; the probe is stopped straight away so
            // HttpListener can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            _gateway = new StandInGateway(Url, Path.Combine(Certs, "merchant.cer"), GatewayPfx, Password);
            _gateway.Start();
        }

        public void Dispose()
        {
            _gateway.Stop();
        }

        /// <summary>
        /// An account request of type T, signed with the merchant's key, for the service type.
        /// </summary>
        public T AccountRequest<T>(string serviceTp) where T : new()
        {
            var request = new T();
            // The values are set by reflection, so T needs string properties with exactly these
            // names and a non-null HeaderDto Header after construction; otherwise GetProperty or
            // the header access fails when the test runs. ApiUrl is not an interpolated string, so
            // {ServiceTp} stays in it literally, and the test gateway ignores the path.
            var values = new Dictionary<string, string>
            {
                { "ApiUrl", Url + "account/{ServiceTp}" }, { "PfxFileName", MerchantPfx }, { "PrivatePw", Password }, { "CerFileName", GatewayCer }
            };
            foreach (var value in values)
            {
                typeof(T).GetProperty(value.Key).SetValue(request, value.Value);
            }
            var header = (HeaderDto)typeof(T).GetProperty("Header").GetValue(request);
            // These merchant and terminal numbers match the MemberId and TerminalId that
            // SplitOption sends.
            header.MemberId = "100000178";
            header.TerminalId = "100000859";
            header.ServiceTp = serviceTp;
            return request;
        }

        public PaymentOptionDto PaymentOption()
        {
            // M001 and T001 are the same ids that CreateOrder and Share put in their request
            // bodies.
            return new PaymentOptionDto
            {
                ApiUrl = Url + "gw/api/entry", MerId = "M001", TerId = "T001", PfxFileName = MerchantPfx, PrivatePw = Password, CerFileName = GatewayCer
            };
        }

        public OptionDto SplitOption()
        {
            return new OptionDto { APIUrl = Url + "split", MemberId = "100000178", TerminalId = "100000859", PfxFileName = MerchantPfx, PfxPwd = Password };
        }

        public static AccInfo AccInfo(string loginNo)
        {
            // Most fields derive from loginNo, so tests can predict the echoed values; for
            // "query1" the customer name is 客户query1 and the certificate number is CNquery1. The
            // remaining fields are fixed.
            return new AccInfo
            {
                TransSerialNo = "TS" + loginNo, LoginNo = loginNo, Email = loginNo + "@example.com", CustomerName = "客户" + loginNo,
                CertificateNo = "CN" + loginNo, CorporateName = "法人", CorporateCertId = "110101199001011234", IndustryId = "1",
                CardNo = "6222000011112222", BankName = "招商银行", DepositBankProvince = "上海", DepositBankCity = "上海", DepositBankName = "招商银行上海分行"
            };
        }

        /// <summary>
        /// Opens one account through the library and returns its contract number.
        /// </summary>
        public string OpenAccount(string loginNo)
        {
            var request = AccountRequest<CreateAccountRequestDto>("T-1001-013-01");
            request.Body.AccInfo = new List<AccInfo> { AccInfo(loginNo) };
            // Single() makes setup fail at once if the answer holds anything other than exactly
            // one account.
            return AccountInfoManager.OpenAccount(request).Result.Single().ContractNo;
        }

        /// <summary>
        /// Creates a unified order of the amount through the library and returns it.
        /// </summary>
        public UnifiedOrderCreateResponseDto CreateOrder(string outTradeNo, int txnAmt)
        {
            // TxnAmt is in fen, as the balance of fen / 100 after FundedAccount shows; the order's
            // TradeNo is what Share takes as the origin trade.
            return JuHePayment.UnifiedOrderCreate(new UnifiedOrderCreateRequestDto
            {
                OptionDto = PaymentOption(),
                UnifiedOrderCreateDto = new UnifiedOrderCreateDto
                {
                    MerId = "M001", TerId = "T001", OutTradeNo = outTradeNo, TxnAmt = txnAmt, PayCode = "WECHAT_JSAPI", SubAppId = "wxapp01", OpenId = "openid01"
                }
            }).Result;
        }

        public ResponseData<ShareAfterPayResponseDto> Share(string tradeNo, string contractNo, int sharingAmt)
        {
            // The share's own out-trade number is "SH" plus the order's trade number, so sharing
            // the same order twice reuses it. The whole ResponseData is returned so that callers
            // can check Success.
            return JuHePayment.ShareAfterPay(new ShareAfterPayRequestDto
            {
                OptionDto = PaymentOption(),
                ShareAfterPayQueryDto = new ShareAfterPayQueryDto
                {
                    MerId = "M001", TerId = "T001", OriginTradeNo = tradeNo, OutTradeNo = "SH" + tradeNo,
                    SharingDetails = new List<SharingDetails> { new SharingDetails { ContractNo = contractNo, SharingAmt = sharingAmt } }
                }
            });
        }
    }
}
