// Stand-in for BaoFu's gateways: listens on the loopback URL given as the first argument.
// Arguments: URL [merchant .cer] [gateway .pfx] [gateway .pfx password]; the stubs/certs test keys by default.
using Gateway;

var url = args.Length > 0 ? args[0] : "http://127.0.0.1:5080/";
var certs = Path.Combine(AppContext.BaseDirectory, "certs");
var gateway = new StandInGateway(url,
    args.Length > 1 ? args[1] : Path.Combine(certs, "merchant.cer"),
    args.Length > 2 ? args[2] : Path.Combine(certs, "gateway.pfx"),
    args.Length > 3 ? args[3] : "123456");
gateway.Start();
Console.WriteLine("BaoFu stand-in gateway listening on " + url);
Thread.Sleep(Timeout.Infinite);
