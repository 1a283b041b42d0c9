using System.Threading.Tasks;
using Ixdalin.MessageBroker.Contracts.RequestResponse.Authorization;

namespace Ixdalin.Ace.Authorization.Services
{
    /// <summary>
    /// Provides access to authorization data for external modules, which want to verify the allowed actions.
    /// </summary>
    public interface IUserAuthorizationService
    {
        /// <summary>
        /// Answers whether the requester may perform the actions named in the request. Responses
        /// are produced for the token, workstation and application item in that request.
        /// </summary>
        Task<IUserAuthorizationResponse> HandleRequestAsync(IUserAuthorizationRequest request);
    }
}
