/*
 * Request model for an aggregated payment call. Option carries the gateway URL, member and
 * terminal ids and the pfx signing file, and Parms carries the order fields. Both start as new
 * instances, so callers can set nested values without null checks.
 */
using Newtonsoft.Json;
using QuaviNia.BaoFu.Common.Enum;

namespace QuaviNia.BaoFu.Payment.Dtos
{
    public class JuHePaymentRequestDto
    {
        public OptionDto Option { get; set; } = new OptionDto();
        public JuHePaymentParms Parms { get; set; } = new JuHePaymentParms();
    }

    public class JuHePaymentParms
    {
        public string LoginNo { get; set; }
        public string CallType { get; set; }
        public string PaidType { get; set; }
        public int Amount { get; set; }
        public string NotifyUrl { get; set; }
        public string ValidDate { get; set; }
        public string ChanalId { get; set; }
        public IsRawType IsRaw { get; set; }
        public string AppId { get; set; }
        public string SimId { get; set; }
        public string GoodsName { get; set; }
        public int MarketAmount { get; set; }
        /// <summary>
        /// SplitInfoList is a single string rather than a list, so any split details arrive already
        /// as text.
        /// </summary>
        public string SplitInfoList { get; set; }
    }
}
