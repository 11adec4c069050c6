// Part of the small working replacement of the app's servers (see ReplacementServer.cs): the data of
// data.json held in memory for one server instance, the Is3 sessions, and the rules the calls share.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace GarvaVia.Server
{
    /// <summary>
    /// One state per server instance: a fresh copy of data.json, changed by the calls. Handlers work
    /// under <see cref="Sync"/>.
    /// </summary>
    public class ServerData
    {
        /// <summary>
        /// An Is3 sign-in: the account (by its is3id), its id and refresh tokens (kept for the
        /// session's life) and the access tokens given out, each valid until its expiry.
        /// </summary>
        public class Session
        {
            public string Sub;
            public string IdToken;
            public string RefreshToken;
            public string AccessToken;
            public readonly Dictionary<string, DateTime> AccessTokens = new Dictionary<string, DateTime>();
        }

        public const int TokenLifetime = 3600;

        static readonly JsonSerializerOptions Options = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        public readonly object Sync = new object();
        public readonly JsonObject Root;
        readonly List<Session> _sessions = new List<Session>();

        public ServerData()
        {
            using (var stream = typeof(ServerData).Assembly.GetManifestResourceStream("data.json"))
            {
                Root = JsonNode.Parse(stream).AsObject();
            }
            Root["devices"] ??= new JsonArray();
            // Each product's rank by title and by end time, which the app's Alpha and Recent orders sort on.
            var products = List("products");
            int rank = 1;
            foreach (var product in products.OrderBy(p => Text(p, "title"), StringComparer.CurrentCultureIgnoreCase).ToList())
                product["titleorder"] = rank++;
            rank = 1;
            foreach (var product in products.OrderBy(p => Date(p, "endtime")).ToList())
                product["endtimeorder"] = rank++;
        }

        public JsonObject Company => Root["company"].AsObject();
        public JsonArray Members => Root["members"].AsArray();
        public JsonArray List(string name) => Root[name].AsArray();

        #region JSON helpers
        /// <summary>
        /// The property of that name, else the first whose name differs only in case (Json.NET
        /// writes the request classes' C# names).
        /// </summary>
        public static JsonNode Prop(JsonNode node, string name)
        {
            if (!(node is JsonObject obj))
                return null;
            if (obj.TryGetPropertyValue(name, out var value))
                return value;
            return obj.FirstOrDefault(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase)).Value;
        }

        public static string Text(JsonNode node, string name)
        {
            var value = Prop(node, name);
            if (value == null)
                return null;
            return value.GetValueKind() == JsonValueKind.String ? value.GetValue<string>() : value.ToJsonString();
        }

        public static double Number(JsonNode node, string name)
        {
            double.TryParse(Text(node, name), NumberStyles.Float, CultureInfo.InvariantCulture, out double result);
            return result;
        }

        public static bool Flag(JsonNode node, string name)
        {
            var value = Prop(node, name);
            return value != null && value.GetValueKind() == JsonValueKind.True;
        }

        public static DateTime Date(JsonNode node, string name)
        {
            DateTime.TryParse(Text(node, name), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime result);
            return result;
        }

        public static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
        }

        public static string Amount(double value)
        {
            return value.ToString("0.##", CultureInfo.InvariantCulture);
        }

        public static async System.Threading.Tasks.Task<JsonNode> ReadBody(HttpContext context)
        {
            using (var reader = new StreamReader(context.Request.Body, Encoding.UTF8))
            {
                string text = await reader.ReadToEndAsync();
                return string.IsNullOrWhiteSpace(text) ? new JsonObject() : JsonNode.Parse(text);
            }
        }
        #endregion

        #region Replies
        /// <summary>
        /// Writes the node with every "{base}" of data.json replaced by this request's
        /// scheme://host:port.
        /// </summary>
        public static IResult Send(HttpContext context, JsonNode body, int status = 200)
        {
            string json = body == null ? string.Empty : body.ToJsonString(Options);
            json = json.Replace("{base}", context.Request.Scheme + "://" + context.Request.Host);
            return Results.Content(json, "application/json", Encoding.UTF8, status);
        }

        public static IResult Ok(HttpContext context, JsonNode data)
        {
            return Send(context, new JsonObject { ["success"] = true, ["error"] = null, ["data"] = data?.DeepClone() });
        }

        public static IResult Fail(HttpContext context, int code, string message, JsonNode data = null, int status = 200)
        {
            return Send(context, new JsonObject
            {
                ["success"] = false,
                ["error"] = new JsonObject { ["code"] = code, ["message"] = message },
                ["data"] = data?.DeepClone()
            }, status);
        }
        #endregion

        #region Accounts and sessions
        /// <summary>
        /// Everyone who can sign in at Is3: the members, then the Is3 logins that are no member.
        /// </summary>
        IEnumerable<JsonNode> Accounts => Members.Concat(List("is3accounts"));

        public JsonNode AccountByUsername(string username)
        {
            return Accounts.FirstOrDefault(a => string.Equals(Text(a["user"], "username"), username, StringComparison.OrdinalIgnoreCase));
        }

        public JsonNode AccountBySub(string sub)
        {
            return Accounts.FirstOrDefault(a => Text(a, "is3id") == sub);
        }

        public Session StartSession(JsonNode account)
        {
            var session = new Session { Sub = Text(account, "is3id"), IdToken = NewToken(), RefreshToken = NewToken() };
            Renew(session);
            _sessions.Add(session);
            return session;
        }

        /// <summary>
        /// A new access token; those given out before stay valid until they expire.
        /// </summary>
        public void Renew(Session session)
        {
            session.AccessToken = NewToken();
            session.AccessTokens[session.AccessToken] = DateTime.UtcNow.AddSeconds(TokenLifetime);
        }

        public Session SessionByRefreshToken(string refreshToken)
        {
            return _sessions.FirstOrDefault(s => !string.IsNullOrEmpty(refreshToken) && s.RefreshToken == refreshToken);
        }

        public void EndSession(Session session)
        {
            _sessions.Remove(session);
        }

        public Session SessionByIdToken(string idToken)
        {
            return _sessions.FirstOrDefault(s => !string.IsNullOrEmpty(idToken) && s.IdToken == idToken);
        }

        /// <summary>
        /// The session of the request's bearer token, while the token has not expired.
        /// </summary>
        public Session SessionOf(HttpContext context)
        {
            string header = context.Request.Headers.Authorization.ToString();
            if (!header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
                return null;
            string token = header.Substring(7).Trim();
            return _sessions.FirstOrDefault(s => s.AccessTokens.TryGetValue(token, out DateTime expires) && expires > DateTime.UtcNow);
        }

        /// <summary>
        /// The member signed in with the request's bearer token; null without a valid token or for
        /// an Is3 login that is no member.
        /// </summary>
        public JsonObject MemberOf(HttpContext context)
        {
            var session = SessionOf(context);
            if (session == null)
                return null;
            return Members.FirstOrDefault(m => Text(m, "is3id") == session.Sub) as JsonObject;
        }

        static string NewToken()
        {
            return Convert.ToHexString(RandomNumberGenerator.GetBytes(24)).ToLowerInvariant();
        }

        /// <summary>
        /// What Is3's userinfo tells of an account, from its user data.
        /// </summary>
        public static JsonObject UserInfo(JsonNode account)
        {
            var user = account["user"];
            return new JsonObject
            {
                ["sub"] = Text(account, "is3id"),
                ["given_name"] = Text(user, "firstname"),
                ["family_name"] = Text(user, "lastname"),
                ["email"] = Text(user, "email"),
                ["email_verified"] = true,
                ["phone_number"] = Text(user, "mobile"),
                ["phone_number_verified"] = true,
                ["birthdate"] = DateTime.ParseExact(Birthdate(Text(user, "birthdate")), "yyyy-MM-dd", CultureInfo.InvariantCulture).ToString("dd.MM.yyyy", CultureInfo.InvariantCulture),
                ["role"] = account["roles"]?[0]?.GetValue<string>()
            };
        }
        #endregion

        #region Members
        /// <summary>
        /// Members whose mobile number and birth date are these (mobile by its digits, without a
        /// leading 47 country code; birth date as dd.MM.yyyy or yyyy-MM-dd).
        /// </summary>
        public List<JsonObject> MembersByMobileAndBirthdate(string mobile, string birthdate)
        {
            string wantedMobile = Mobile(mobile);
            string wantedDate = Birthdate(birthdate);
            return Members.Select(m => m.AsObject())
                .Where(m => Mobile(Text(m["user"], "mobile")) == wantedMobile && Birthdate(Text(m["user"], "birthdate")) == wantedDate)
                .ToList();
        }

        static string Mobile(string value)
        {
            string digits = new string((value ?? string.Empty).Where(char.IsDigit).ToArray());
            return digits.Length == 10 && digits.StartsWith("47") ? digits.Substring(2) : digits;
        }

        static string Birthdate(string value)
        {
            if (DateTime.TryParseExact(value, new[] { "dd.MM.yyyy", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date))
                return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            return value;
        }

        /// <summary>
        /// The reasons a payout is refused: 1031 no payout account; 1033 housing type or residents
        /// missing; 1034 fewer birth years than residents. Empty when a payout may go ahead.
        /// </summary>
        public static JsonArray PayoutProblems(JsonObject member)
        {
            var problems = new JsonArray();
            var user = member["user"];
            if (!member["creditcards"].AsArray().Any(c => Flag(c, "ispayoutaccount")))
                problems.Add(new JsonObject { ["code"] = 1031, ["message"] = "Du har ikke registrert et kontonummer for utbetaling." });
            string residents = Text(user, "residents");
            if (string.IsNullOrEmpty(Text(user, "housingtype")) || string.IsNullOrEmpty(residents))
                problems.Add(new JsonObject { ["code"] = 1033, ["message"] = "Du mangler tilleggsinformasjon om boligen din." });
            else if (int.TryParse(residents, out int count) && (user["birthyearresidents"]?.AsArray().Count ?? 0) < count)
                problems.Add(new JsonObject { ["code"] = 1034, ["message"] = "Du mangler fødselsår for beboerne i husstanden." });
            return problems;
        }

        /// <summary>
        /// The member's cards, the payout account first, then by id.
        /// </summary>
        public static JsonArray CreditCards(JsonObject member)
        {
            return new JsonArray(member["creditcards"].AsArray()
                .OrderBy(c => Flag(c, "ispayoutaccount") ? 0 : 1).ThenBy(c => Number(c, "id"))
                .Select(c => c.DeepClone()).ToArray());
        }

        public int NextCreditCardId()
        {
            return (int)Members.SelectMany(m => m["creditcards"].AsArray()).Select(c => Number(c, "id")).DefaultIfEmpty(0).Max() + 1;
        }
        #endregion

        #region Places
        /// <summary>
        /// Great-circle distance in kilometres.
        /// </summary>
        public static double Distance(double lat1, double lon1, double lat2, double lon2)
        {
            double dLat = (lat2 - lat1) * Math.PI / 180;
            double dLon = (lon2 - lon1) * Math.PI / 180;
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                       Math.Cos(lat1 * Math.PI / 180) * Math.Cos(lat2 * Math.PI / 180) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return 6371 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        /// <summary>
        /// True when categoryId is empty or the item's id list (of that name) holds it.
        /// </summary>
        public static bool InCategory(JsonNode item, string listName, string categoryId)
        {
            if (string.IsNullOrEmpty(categoryId))
                return true;
            var ids = Prop(item, listName) as JsonArray;
            return ids != null && ids.Any(i => i.ToJsonString() == categoryId.Trim());
        }

        /// <summary>
        /// One page (1-based; 0 is taken as 1) of the items; a size of 0 or less gives them all.
        /// </summary>
        public static IEnumerable<JsonNode> Page(IEnumerable<JsonNode> items, int page, int size)
        {
            if (size <= 0)
                return items;
            return items.Skip((Math.Max(page, 1) - 1) * size).Take(size);
        }
        #endregion
    }
}
