/*
 * Tests AccountInfoManager end to end against the shared test gateway. Each test builds a signed
 * request through the fixture, sends it, and checks the ResponseData it gets back. Tests that need
 * money first open an account, create an order and share all of it to that account, so the balance
 * starts from a known amount. Notification tests do not use the network: they encrypt a JSON
 * payload with the gateway's pfx and check that the decrypt methods, given the gateway
 * certificate, read it back. All classes in the collection share one gateway ledger, so each test
 * here uses its own login and serial numbers.
 */
using Newtonsoft.Json;
using QuaviNia.BaoFu.Payment.Dtos;
using SecurityUtil;
using Xunit;

namespace QuaviNia.BaoFu.Payment.Tests
{
    /// <summary>
    /// Puts this class in the "gateway" collection, so xUnit gives it the same GatewayFixture
    /// instance as the other classes there and does not run those classes in parallel with each
    /// other.
    /// </summary>
    [Collection("gateway")]
    public class AccountInfoManagerTests
    {
        private readonly GatewayFixture _gateway;

        public AccountInfoManagerTests(GatewayFixture gateway)
        {
            _gateway = gateway;
        }

        /// <summary>
        /// Reads the available balance through the library's balance query, in yuan, so a test can
        /// compare a contract's funds before and after a call; for example, 1234 fen shared gives
        /// 12.34.
        /// </summary>
        private decimal Balance(string contractNo)
        {
            var request = _gateway.AccountRequest<BalaceQueryRequestDto>("T-1001-013-06");
            request.Body.ContractNo = contractNo;
            return AccountInfoManager.BalaceQuery(request).Result.AvailableBal;
        }

        /// <summary>
        /// Opens an account, creates an order of fen whose out-trade number is "O" plus the login
        /// number, and shares the whole order to the new contract. The balance tests then expect
        /// fen / 100 on that contract, so 1000 becomes 10.00.
        /// </summary>
        private string FundedAccount(string loginNo, int fen)
        {
            var contractNo = _gateway.OpenAccount(loginNo);
            _gateway.Share(_gateway.CreateOrder("O" + loginNo, fen).TradeNo, contractNo, fen);
            return contractNo;
        }

        /// <summary>
        /// Builds a withdrawal of dealAmount, which is in yuan unlike FundedAccount's fen.
        /// WithdrawalQuery later finds the withdrawal by transSerialNo, so each test passes its own
        /// serial number.
        /// </summary>
        private AccWithdrawalRequestDto Withdrawal(string contractNo, string transSerialNo, decimal dealAmount)
        {
            var request = _gateway.AccountRequest<AccWithdrawalRequestDto>("T-1001-013-14");
            request.Body.ContractNo = contractNo;
            request.Body.TransSerialNo = transSerialNo;
            request.Body.DealAmount = dealAmount;
            request.Body.ReturnUrl = "http://127.0.0.1/return";
            return request;
        }

        /// <summary>
        /// Serialises the payload, encrypts it with the gateway's pfx and places it under the
        /// data_content key, which is the dictionary form the Notify*Decrypt methods take as
        /// Content.
        /// </summary>
        private static Dictionary<string, string> Notification(object data)
        {
            var content = RSAUtil.EncryptRSAByPfx(JsonConvert.SerializeObject(data), GatewayFixture.GatewayPfx, GatewayFixture.Password);
            return new Dictionary<string, string> { { "data_content", content } };
        }

        [Fact]
        public void OpenAccount_issues_a_contract_number_for_each_account_of_the_request()
        {
            var request = _gateway.AccountRequest<CreateAccountRequestDto>("T-1001-013-01");
            // Two accounts go in one request; the answer must keep their order and give each
            // account its own non-empty contract number.
            request.Body.AccInfo = new List<AccInfo> { GatewayFixture.AccInfo("open1"), GatewayFixture.AccInfo("open2") };

            var res = AccountInfoManager.OpenAccount(request);

            Assert.True(res.Success, res.ErrorMsg);
            Assert.Equal(new[] { "open1", "open2" }, res.Result.Select(r => r.LoginNo));
            Assert.Equal(new[] { "TSopen1", "TSopen2" }, res.Result.Select(r => r.TransSerialNo));
            Assert.Equal("客户open2", res.Result[1].CustomerName);
            Assert.All(res.Result, r => Assert.Equal("01", r.State));
            Assert.Equal(2, res.Result.Select(r => r.ContractNo).Where(c => !string.IsNullOrEmpty(c)).Distinct().Count());
        }

        [Fact]
        public void ModifyAccount_changes_the_contact_mobile_that_a_query_then_shows()
        {
            var contractNo = _gateway.OpenAccount("modify1");
            var request = _gateway.AccountRequest<AccountModifyRequestDto>("T-1001-013-02");
            // The change is sent as ContactMobile but read back as BindMobile through a separate
            // query by contract number. That second read shows the gateway stored the change
            // rather than just echoing the request.
            request.Body.AccInfo = new AccInfoModify { ContractNo = contractNo, TransSerialNo = "MOD1", ContactMobile = "13900000001" };

            var res = AccountInfoManager.ModifyAccount(request);

            Assert.True(res.Success, res.ErrorMsg);
            Assert.Equal(contractNo, res.Result.ContractNo);
            var query = _gateway.AccountRequest<CreateAccountQueryRequestDto>("T-1001-013-03");
            query.Body.ContractNo = contractNo;
            Assert.Equal("13900000001", AccountInfoManager.QueryAccount(query).Result.BindMobile);
        }

        [Fact]
        public void QueryAccount_finds_the_opened_account_by_its_login_number()
        {
            var contractNo = _gateway.OpenAccount("query1");
            var request = _gateway.AccountRequest<CreateAccountQueryRequestDto>("T-1001-013-03");
            // Looks the account up by login number, unlike the modify test, which queries by
            // contract number; the expected names and numbers follow from
            // GatewayFixture.AccInfo("query1").
            request.Body.LoginNo = "query1";
            request.Body.AccType = 2;

            var res = AccountInfoManager.QueryAccount(request);

            Assert.True(res.Success, res.ErrorMsg);
            Assert.Equal(contractNo, res.Result.ContractNo);
            Assert.Equal("客户query1", res.Result.CustomerName);
            Assert.Equal("CNquery1", res.Result.CertificateNo);
            Assert.Equal("query1@example.com", res.Result.Email);
            Assert.Equal("QY", res.Result.CustomerType);
        }

        [Fact]
        public void NotifyAccountDecrypt_reads_the_gateways_encrypted_notification()
        {
            // No gateway round trip: the expected fields come straight from the anonymous object,
            // and memberType goes in as a JSON number and must come back as the int 2.
            var res = AccountInfoManager.NotifyAccountDecrypt(new CreateAccountNotifyRequestDto
            {
                Content = Notification(new { memberType = 2, state = "01", loginNo = "notify1", contractNo = "CP001", noticeType = "08" }),
                CerFileName = GatewayFixture.GatewayCer
            });

            Assert.True(res.Success, res.ErrorMsg);
            Assert.Equal(2, res.Result.MemberType);
            Assert.Equal("notify1", res.Result.LoginNo);
            Assert.Equal("CP001", res.Result.ContractNo);
            Assert.Equal("08", res.Result.NoticeType);
        }

        [Fact]
        public void BalaceQuery_shows_the_amount_shared_to_the_account()
        {
            var contractNo = FundedAccount("balance1", 1234);

            Assert.Equal(12.34m, Balance(contractNo));
        }

        [Fact]
        public void AccWithdrawal_takes_the_amount_from_the_available_balance()
        {
            // 1000 fen gives 10.00. Withdrawing 3.5 must leave 6.5 when the balance is read
            // straight after the call.
            var contractNo = FundedAccount("withdraw1", 1000);

            var res = AccountInfoManager.AccWithdrawal(Withdrawal(contractNo, "WD0001", 3.5m));

            Assert.True(res.Success, res.ErrorMsg);
            Assert.Equal("WD0001", res.Result.TransSerialNo);
            Assert.Equal(contractNo, res.Result.ContractNo);
            Assert.Equal(1, res.Result.State);
            Assert.Equal(6.5m, Balance(contractNo));
        }

        [Fact]
        public void WithdrawalQuery_finds_the_recorded_withdrawal()
        {
            var contractNo = FundedAccount("withdraw2", 500);
            // The withdrawal's own answer is not checked here; the query below only needs it to be
            // recorded under WD0002.
            AccountInfoManager.AccWithdrawal(Withdrawal(contractNo, "WD0002", 2.25m));
            var request = _gateway.AccountRequest<WithdrawalQueryRequestDto>("T-1001-013-15");
            request.Body.TransSerialNo = "WD0002";

            var res = AccountInfoManager.WithdrawalQuery(request);

            Assert.True(res.Success, res.ErrorMsg);
            Assert.Equal(contractNo, res.Result.ContractNo);
            Assert.Equal(2.25m, res.Result.DealAmount);
            Assert.Equal(1, res.Result.State);
        }

        [Fact]
        public void NotifyWithdrawalDecrypt_reads_the_gateways_encrypted_notification()
        {
            var res = AccountInfoManager.NotifyWithdrawalDecrypt(new WithdrawalNotifyRequestDto
            {
                Content = Notification(new { transSerialNo = "WD0003", contractNo = "CP002", dealAmount = 8.8m, state = 1, reqReserved = "mine" }),
                CerFileName = GatewayFixture.GatewayCer
            });

            Assert.True(res.Success, res.ErrorMsg);
            Assert.Equal("WD0003", res.Result.TransSerialNo);
            Assert.Equal(8.8m, res.Result.DealAmount);
            Assert.Equal("mine", res.Result.ReqReserved);
        }

        [Fact]
        public void A_request_encrypted_with_an_untrusted_key_gives_the_headers_error()
        {
            var request = _gateway.AccountRequest<BalaceQueryRequestDto>("T-1001-013-06");
            // Encrypts the request with the gateway's pfx instead of the merchant's. The test
            // expects the rejection in the header (code S_1001) and not as a business error code.
            request.PfxFileName = GatewayFixture.GatewayPfx;
            request.Body.ContractNo = "CP003";

            var res = AccountInfoManager.BalaceQuery(request);

            Assert.False(res.Success);
            Assert.Equal("S_1001", res.ErrorCode);
            Assert.StartsWith("报文解密失败", res.ErrorMsg);
        }

        [Fact]
        public void Business_failures_give_the_bodys_error_code_and_message()
        {
            // Covers two business refusals: a contract number the gateway never issued, and a
            // withdrawal of 1.01 from a balance of 1.00 (100 fen).
            var modify = _gateway.AccountRequest<AccountModifyRequestDto>("T-1001-013-02");
            modify.Body.AccInfo = new AccInfoModify { ContractNo = "CP-UNKNOWN", TransSerialNo = "MOD2" };
            var unknown = AccountInfoManager.ModifyAccount(modify);
            Assert.False(unknown.Success);
            Assert.Equal("CONTRACT_NOT_EXIST", unknown.ErrorCode);
            Assert.Equal("合同号不存在", unknown.ErrorMsg);

            var contractNo = FundedAccount("withdraw3", 100);
            var tooMuch = AccountInfoManager.AccWithdrawal(Withdrawal(contractNo, "WD0004", 1.01m));
            Assert.False(tooMuch.Success);
            Assert.Equal("BALANCE_NOT_ENOUGH", tooMuch.ErrorCode);
            // The refused withdrawal must leave the balance untouched at 1.
            Assert.Equal(1m, Balance(contractNo));
        }

        [Fact]
        public void NotifyAccountDecrypt_without_data_content_says_the_ciphertext_is_missing()
        {
            // An empty dictionary has no data_content entry, which Notification would supply; the
            // result must be a failure with that exact message.
            var res = AccountInfoManager.NotifyAccountDecrypt(new CreateAccountNotifyRequestDto
            {
                Content = new Dictionary<string, string>(),
                CerFileName = GatewayFixture.GatewayCer
            });

            Assert.False(res.Success);
            Assert.Equal("密文不存在", res.ErrorMsg);
        }
    }
}
