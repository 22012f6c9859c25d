namespace QuaviNia.BaoFu.Payment.Dtos
{
    /// <summary>
    /// Connection settings shared by the payment and refund requests. Every request that holds one
    /// creates it up front, so Option is not null on a new request.
    /// </summary>
    public class OptionDto
    {
        /// <summary>
        /// APIUrl
        /// </summary>
        public string  APIUrl { get; set; }
        /// <summary>
        /// 机构id
        /// </summary>
        public string MemberId { get; set; }
        /// <summary>
        /// 终端id
        /// </summary>
        public string TerminalId { get; set; }

        /// <summary>
        /// pfx文件名称（相对路径:cert/FileName)
        /// </summary>
        public string PfxFileName { get; set; }

        /// <summary>
        /// 加密pfx文件的密码
        /// </summary>
        public string PfxPwd { get; set; }
    }
}
