// Stand-in for the outside package Thinktecture.IdentityModel.WebApi (not served here), written
// from its callers: only the attribute that the controllers use.
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Claims;
using System.Web.Http;
using System.Web.Http.Controllers;

namespace Thinktecture.IdentityModel.WebApi
{
    /// <summary>
    /// Lets a request through only when its principal is authenticated and holds a "scope" claim
    /// for each required scope: an anonymous request gets 401, an authenticated one without the
    /// scope 403.
    /// </summary>
    public class ScopeAuthorizeAttribute : AuthorizeAttribute
    {
        private readonly string[] scopes;

        public ScopeAuthorizeAttribute(params string[] scopes)
        {
            this.scopes = scopes;
        }

        protected override bool IsAuthorized(HttpActionContext actionContext)
        {
            ClaimsPrincipal principal = actionContext.ControllerContext.RequestContext.Principal as ClaimsPrincipal;
            return base.IsAuthorized(actionContext) && principal != null && scopes.All(s => principal.HasClaim("scope", s));
        }

        protected override void HandleUnauthorizedRequest(HttpActionContext actionContext)
        {
            if (actionContext.ControllerContext.RequestContext.Principal?.Identity?.IsAuthenticated == true)
            {
                actionContext.Response = actionContext.Request.CreateResponse(HttpStatusCode.Forbidden);
                return;
            }
            base.HandleUnauthorizedRequest(actionContext);
        }
    }
}
