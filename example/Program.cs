// The library used as a merchant's program would, against the stand-in gateway whose URL is the first argument.
using Newtonsoft.Json;
using QuaviNia.BaoFu.Payment;
using QuaviNia.BaoFu.Payment.Dtos;

// Paths below are appended directly, so a URL given as the first argument must end with a slash.
var url = args.Length > 0 ? args[0] : "http://127.0.0.1:5080/";
var certs = Path.Combine(AppContext.BaseDirectory, "certs");
var pfx = Path.Combine(certs, "merchant.pfx");
var cer = Path.Combine(certs, "gateway.cer");
const string password = "123456";
// The {ServiceTp} segment stays literal; account calls differ only in the header's service type.
var accountUrl = url + "account/{ServiceTp}";
// A six-digit time stamp, e.g. 140509 at 14:05:09, makes login and serial numbers differ between
// runs started in different seconds.
var run = DateTime.Now.ToString("HHmmss");

void Print(string job, object res) => Console.WriteLine(job + ": " + JsonConvert.SerializeObject(res));
// Member and terminal IDs are fixed; only the service type code changes per call.
HeaderDto Header(string serviceTp) => new HeaderDto { MemberId = "100000178", TerminalId = "100000859", ServiceTp = serviceTp };
// Serial number, email and certificate number all derive from loginNo, e.g. shop140509 gives
// TSshop140509 and 91310000shop140509.
AccInfo Account(string loginNo, string name) => new AccInfo
{
    TransSerialNo = "TS" + loginNo, LoginNo = loginNo, Email = loginNo + "@example.com", CustomerName = name, CertificateNo = "91310000" + loginNo,
    CorporateName = "张三", CorporateCertId = "110101199001011234", IndustryId = "1", CardNo = "6222000011112222", BankName = "招商银行",
    DepositBankProvince = "上海", DepositBankCity = "上海", DepositBankName = "招商银行上海分行"
};

var opened = AccountInfoManager.OpenAccount(new CreateAccountRequestDto
{
    ApiUrl = accountUrl, PfxFileName = pfx, PrivatePw = password, CerFileName = cer, Header = Header("T-1001-013-01"),
    Body = { NoticeUrl = "http://127.0.0.1/notice", AccInfo = new List<AccInfo> { Account("shop" + run, "上海甲商贸有限公司"), Account("studio" + run, "上海乙设计工作室") } }
});
Print("OpenAccount", opened);
// The first returned contract number is reused by every later query, share, balance and withdrawal
// call.
var contractNo = opened.Result[0].ContractNo;

Print("QueryAccount", AccountInfoManager.QueryAccount(new CreateAccountQueryRequestDto
{
    ApiUrl = accountUrl, PfxFileName = pfx, PrivatePw = password, CerFileName = cer, Header = Header("T-1001-013-03"),
    Body = { ContractNo = contractNo, AccType = 2 }
}));

// The order and share calls use this option and the gateway entry URL instead of the account URL.
var option = new PaymentOptionDto { ApiUrl = url + "gw/api/entry", MerId = "M001", TerId = "T001", PfxFileName = pfx, PrivatePw = password, CerFileName = cer };
// TxnAmt is in fen, so 10000 is 100.00 yuan.
var order = JuHePayment.UnifiedOrderCreate(new UnifiedOrderCreateRequestDto
{
    OptionDto = option,
    UnifiedOrderCreateDto = new UnifiedOrderCreateDto
    {
        MerId = "M001", TerId = "T001", OutTradeNo = "ORD" + run, TxnAmt = 10000, PayCode = "WECHAT_JSAPI", SubAppId = "wx0123456789", OpenId = "o-payer-01"
    }
});
Print("UnifiedOrderCreate", order);

// Must follow the order call, since it names that order's TradeNo; 2500 fen, a quarter of the
// order, goes to the contract.
Print("ShareAfterPay", JuHePayment.ShareAfterPay(new ShareAfterPayRequestDto
{
    OptionDto = option,
    ShareAfterPayQueryDto = new ShareAfterPayQueryDto
    {
        MerId = "M001", TerId = "T001", OriginTradeNo = order.Result.TradeNo, OutTradeNo = "SH" + run,
        SharingDetails = new List<SharingDetails> { new SharingDetails { ContractNo = contractNo, SharingAmt = 2500 } }
    }
}));

// Built once and sent before and after the withdrawal so the two printed balances can be compared.
var balance = new BalaceQueryRequestDto
{
    ApiUrl = accountUrl, PfxFileName = pfx, PrivatePw = password, CerFileName = cer, Header = Header("T-1001-013-06"), Body = { ContractNo = contractNo }
};
Print("BalaceQuery", AccountInfoManager.BalaceQuery(balance));

var withdrawal = new AccWithdrawalRequestDto { ApiUrl = accountUrl, PfxFileName = pfx, PrivatePw = password, CerFileName = cer, Header = Header("T-1001-013-14") };
withdrawal.Body.ContractNo = contractNo;
withdrawal.Body.TransSerialNo = "WD" + run;
withdrawal.Body.DealAmount = 10.00m;
withdrawal.Body.ReturnUrl = "http://127.0.0.1/return";
Print("AccWithdrawal", AccountInfoManager.AccWithdrawal(withdrawal));
Print("BalaceQuery", AccountInfoManager.BalaceQuery(balance));
