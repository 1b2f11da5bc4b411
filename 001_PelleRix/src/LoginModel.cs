using System.Collections.Generic;

namespace PelleRix
{
    /// <summary>
    /// The login answer of the backend: the session id, the company, user and profile, and the
    /// selected employee. Kept in CurrentSession.LoginSettings and in BxLoginModel.json.
    /// </summary>
    public class LoginModel
    {
        public string BxSID { get; set; }
        public string CompanyCode { get; set; }
        public string CompanyId { get; set; }
        public string CompanyName { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string FullName { get; set; }
        public string ProfileId { get; set; }
        public string Profilename { get; set; }
        public string Employee { get; set; }
        public string Employeename { get; set; }
        public IDictionary<string, object> EmployeeProperties { get; set; }
        public string Warehouse { get; set; }
        public string Serialno { get; set; }
    }
}
