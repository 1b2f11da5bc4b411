/*
 * Carries a user's login details together with identifying information about the signing-in
 * device, plus a first-login flag.
 */
namespace PelleRix
{
    public class UserLoginCredentials
    {
        public string CompanyCode { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }

        public string Serialno { get; set; }
        public string DeviceModel { get; set; }
        public string Productname { get; set; }
        public string DeviceId { get; set; }
        public bool FirstLogin { get; set; }
    }
}
