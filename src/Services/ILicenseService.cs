/*
 * Declares an asynchronous source of license claims, returned as a list of message broker payload
 * Claim objects.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Ixdalin.MessageBroker.Contracts.Payloads;

namespace Ixdalin.Ace.Authorization.Services
{
    /// <summary>
    /// Retrieves license claims.
    /// </summary>
    public interface ILicenseService
    {
        Task<IList<Claim>> GetLicensesAsync();
    }
}
