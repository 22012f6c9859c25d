/*
 * Plain string holder for the fields read back from an application notification: organization,
 * merchant, terminal and login numbers, name, application number, email and mobile.
 */
namespace QuaviNia.BaoFu.Payment.Dtos
{
    public class ApiApplyNotifyValidResponseDto
    {
        public string OrgNo { get; set; }

        public string MerchantNo { get; set; }

        public string TerminalNo { get; set; }

        public string LoginNo { get; set; }

        public string CustomerName { get; set; }

        public string ApplyNo { get; set; }

        public string Email { get; set; }

        public string Mobile { get; set; }
    }
}
