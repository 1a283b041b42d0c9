/*
 * Defines how authorization responses are cached per request: a lookup by request, and a store
 * that pairs a request with its response.
 */
using Ixdalin.MessageBroker.Contracts.RequestResponse.Authorization;

namespace Ixdalin.Ace.Authorization.Caching
{
    public interface IRequestCache
    {
        IUserAuthorizationResponse GetResponse(IUserAuthorizationRequest request);

        void Update(IUserAuthorizationRequest request, IUserAuthorizationResponse response);
    }
}
