using Siemens.EvraVik.HR.API.Client.Common;

namespace Siemens.EvraVik.HR.API.Client.Model.Interfaces
{
    /// <summary>
    /// ILoginModel
    /// </summary>
    public interface ILoginModel
    {


        /// <summary>
        /// To Authenticate User using userName and password
        /// </summary>
        /// <param name="userName"> user name</param>
        /// <param name="password">its password</param>
        /// <returns>authentication unit</returns>
        bool Authenticate(string userName, string password);

        /// <summary>
        /// To set address of server to connect
        /// </summary>
        /// <param name="baseAddr">IP Address or name of server</param>
        void SetBaseAddress(string baseAddr);

        /// <summary>
        /// To Get Token
        /// </summary>
        string Token { get;  }
    }
}
