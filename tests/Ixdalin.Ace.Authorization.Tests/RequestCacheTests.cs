/*
 * Checks RequestCache through its public calls: how it clamps the expiry it is given, and how it
 * matches and expires stored responses.
 */
using System.Collections.Generic;
using System.Threading;
using Ixdalin.Ace.Authorization.Caching;
using Ixdalin.Ace.Authorization.Configuration;
using Ixdalin.MessageBroker.Contracts.Payloads;
using Ixdalin.MessageBroker.Contracts.RequestResponse.Authorization;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace Ixdalin.Ace.Authorization.Tests
{
    public class RequestCacheTests
    {
        /// <summary>
        /// These are shared across tests, but each test builds its own cache, so nothing stored
        /// carries over between them.
        /// </summary>
        private static readonly UserAuthorizationRequest _request = new UserAuthorizationRequest { AccessToken = "t", WorkstationName = "WS1", AppItemId = "A" };
        private static readonly UserAuthorizationResponse _response = new UserAuthorizationResponse(new List<Claim>());

        private static RequestCache Create(AuthorizationOptions options)
        {
            return new RequestCache(NullLogger<RequestCache>.Instance, options);
        }

        [Fact]
        public void ClampsExpiryAndZeroTurnsCachingOff()
        {
            var options = new AuthorizationOptions { CacheExpireTime = 600 };
            // Constructing the cache is enough to clamp: 600 is written back to the options as
            // 300.
            Create(options).Dispose();
            Assert.Equal(300, options.CacheExpireTime);
            options.CacheExpireTime = -5;
            using var cache = Create(options);
            // A negative expiry clamps to 0. After that, Update stores nothing retrievable, and a
            // null request is treated as a miss.
            Assert.Equal(0, options.CacheExpireTime);
            cache.Update(_request, _response);
            Assert.Null(cache.GetResponse(_request));
            Assert.Null(cache.GetResponse(null));
        }

        [Fact]
        public void ReturnsStoredResponseForSameKeyUntilExpired()
        {
            using var cache = Create(new AuthorizationOptions { CacheExpireTime = 1 });
            cache.Update(_request, _response);
            // A new request with the same field values is a hit, so matching goes by value rather
            // than by instance. A different AppItemId is a miss.
            Assert.Same(_response, cache.GetResponse(new UserAuthorizationRequest { AccessToken = "t", WorkstationName = "WS1", AppItemId = "A" }));
            Assert.Null(cache.GetResponse(new UserAuthorizationRequest { AccessToken = "t", WorkstationName = "WS1", AppItemId = "B" }));
            // 1100 ms outlasts the one-second expiry, so the next lookup misses.
            Thread.Sleep(1100);
            Assert.Null(cache.GetResponse(_request));
        }
    }
}
