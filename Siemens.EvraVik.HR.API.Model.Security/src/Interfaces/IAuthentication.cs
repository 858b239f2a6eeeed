/*
 * Contract for a holder of a settable token string that Cleanup clears.
 */
namespace Siemens.EvraVik.HR.API.Model.Security.Interfaces
{
    public interface IAuthentication
    {
        string Token { get; set; }    

        void Cleanup();
    }
}
