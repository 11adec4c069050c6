using System;

namespace GarvaVia.DAL
{
	/// <summary>
	/// A plain holder: nothing here checks the URIs or fills defaults, so null values pass through
	/// unchanged.
	/// </summary>
	public class Is3LoginRequest
	{
        /// <summary>
        /// client_id at IS3
        /// </summary>
        public string ClientId { get; set; }
        /// <summary>
        /// client_secret at IS3
        /// </summary>
        public string ClientSecret { get; set; }
        /// <summary>
        /// scope at IS3 defined for OpenID and AccessToken together
        /// </summary>
        public string Scope { get; set; }
        /// <summary>
        /// authorized url to request access_token IS3 server
        /// </summary>
        public Uri AuthorizeUrl { get; set; }
        /// <summary>
        /// redirect url used when authentication succeed, defined at IS3
        /// </summary>
        public Uri RedirectUrl { get; set; }
        /// <summary>
        /// Used in CodeFlow, url to get tokens after success authentication
        /// </summary>
        public Uri AccessTokenUrl { get; set; }

 
	}
}
