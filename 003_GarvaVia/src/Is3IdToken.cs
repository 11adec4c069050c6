using System;

namespace GarvaVia
{
    /// <summary>
    /// The tokens of the Is3 sign-in: the id token, the access token (Token) sent as bearer, and
    /// the refresh token. TokenExpirationTime is UTC.
    /// </summary>
    public class Is3IdToken : BaseEntity
    {
        private string _idToken;
        private string _token;
        private string _refreshToken;
        private DateTime? _tokenExpirationTime;

        public string IdToken
        {
            get { return _idToken; }
            set { Set(() => IdToken, ref _idToken, value); }
        }

        public string Token
        {
            get { return _token; }
            set { Set(() => Token, ref _token, value); }
        }

        public string RefreshToken
        {
            get { return _refreshToken; }
            set { Set(() => RefreshToken, ref _refreshToken, value); }
        }

        public DateTime? TokenExpirationTime
        {
            get { return _tokenExpirationTime; }
            set { Set(() => TokenExpirationTime, ref _tokenExpirationTime, value); }
        }
    }
}
