/*
 * Declares login from user credentials, optionally in pairing mode, returning dictionary rows; a
 * LoginModel can also be set as the current session.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PelleRix
{
    public interface ILoginService
    {
        Task<List<IDictionary<string, object>>> Login(UserLoginCredentials credentials, bool pairing = false);
        void SetCurrentSession(LoginModel loginModel);
    }
}
