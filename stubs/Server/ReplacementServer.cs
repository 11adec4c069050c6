// Small working replacement of the servers the app talks to, run on 127.0.0.1 (ASP.NET Core minimal
// API): the app's own API behind IXVITOServiceManager and PushManager (/api/...), the Storebox card
// API behind StoreboxServiceManager (/storebox/api/v1/cards/{id}) and a plain stand-in of the Is3
// sign-in service (/is3/core/connect/token|userinfo|roles|endsession). Its data is data.json; each
// server instance works on its own copy in memory, so changes last for the server's life.
// Start: dotnet run --project stubs/Server -- --urls http://127.0.0.1:5080
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using static GarvaVia.Server.ServerData;

namespace GarvaVia.Server
{
    /// <summary>
    /// Builds the replacement server: Create wires three route groups to one shared ServerData, and
    /// most handlers read or change that data inside lock (data.Sync) through WithMember or Locked,
    /// so a request sees and leaves the data whole.
    /// </summary>
    public static class ReplacementServer
    {
        public static void Main(string[] args)
        {
            // Run blocks until the host shuts down; a caller that needs the app without blocking
            // can call Create and start it itself.
            Create(args).Run();
        }

        /// <summary>
        /// The server with its own state, not started; args as on the command line (--urls ...).
        /// </summary>
        public static WebApplication Create(string[] args)
        {
            // The content root is the program's base directory, not the working directory, so it
            // stays the same wherever the process is started from.
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            // Only warnings and worse from ASP.NET Core's own log categories are written, which
            // keeps its per-request information lines out of the console.
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            var app = builder.Build();
            // The handlers mapped below capture this one instance, so two apps built in one
            // process keep separate state.
            var data = new ServerData();
            MapApi(app, data);
            MapStorebox(app, data);
            MapIs3(app, data);
            // Returned unstarted; routes are served only once the caller runs or starts the app.
            return app;
        }

        /// <summary>
        /// Runs work under the data lock with the member of the bearer token; without one, HTTP 401
        /// with error code 401.
        /// </summary>
        static IResult WithMember(HttpContext c, ServerData data, Func<JsonObject, IResult> work)
        {
            // The lock spans both the token lookup and the work, so a session cannot be ended by
            // another locked handler between finding the member and changing it. Because C# cannot
            // await inside a lock, work must be synchronous, which is why handlers await ReadBody
            // before calling this.
            lock (data.Sync)
            {
                var member = data.MemberOf(c);
                if (member == null)
                    return Fail(c, 401, "Økten er utløpt. Logg inn på nytt.", null, 401);
                return work(member);
            }
        }

        static IResult Locked(ServerData data, Func<IResult> work)
        {
            lock (data.Sync)
            {
                // Same lock as WithMember, for handlers that need no member or check the session
                // themselves.
                return work();
            }
        }

        #region The app's API
        static void MapApi(WebApplication app, ServerData data)
        {
            var api = app.MapGroup("/api");
            // Runs before each /api handler, WithMember ones included. A wrong auth-key gives 403
            // before bblid is compared with the company id (404), so a request wrong in both
            // reports only the key.
            api.AddEndpointFilter(async (context, next) =>
            {
                var headers = context.HttpContext.Request.Headers;
                if (headers["auth-key"] != Text(data.Root, "authkey"))
                    return Fail(context.HttpContext, 403, "Ugyldig auth-key.", null, 403);
                if (headers["bblid"] != Text(data.Company, "id"))
                    return Fail(context.HttpContext, 404, "Ukjent selskap.", null, 404);
                return await next(context);
            });

            #region Account
            api.MapPost("account/login", async (HttpContext c) =>
            {
                var body = await ReadBody(c);
                return Locked(data, () =>
                {
                    // The username matches without regard to case, while the password on the next
                    // line must match exactly; an unknown user and a wrong password both give the
                    // same 1001 error.
                    var member = data.Members.FirstOrDefault(m => string.Equals(Text(m["user"], "username"), Text(body, "Username"), StringComparison.OrdinalIgnoreCase));
                    // The password is kept on the member object, outside member["user"], so
                    // responses that send the user object do not carry it.
                    if (member == null || Text(member, "password") != Text(body, "Password"))
                        return Fail(c, 1001, "Feil brukernavn eller passord.");
                    // Set before the clone below, so the response already shows the new login
                    // time.
                    member["user"]["lastlogin"] = Now();
                    // The session the member's calls are then authorised by, as an Is3 sign-in's.
                    var session = data.StartSession(member);
                    var token = new JsonObject { ["idtoken"] = session.IdToken, ["token"] = session.AccessToken, ["refreshtoken"] = session.RefreshToken };
                    // DeepClone is needed because a JsonNode can have only one parent: putting
                    // member["user"] itself into the new object would throw
                    // InvalidOperationException.
                    return Ok(c, new JsonObject { ["user"] = member["user"].DeepClone(), ["token"] = token });
                });
            });

            api.MapPost("account/changepassword", async (HttpContext c) =>
            {
                var body = await ReadBody(c);
                return WithMember(c, data, m =>
                {
                    // Unlike account/password below, no old password is asked for, and the field
                    // name here is capitalised.
                    if (string.IsNullOrEmpty(Text(body, "NewPassword")))
                        return Fail(c, 1042, "Skriv inn et nytt passord.");
                    m["password"] = Text(body, "NewPassword");
                    return Ok(c, null);
                });
            });

            api.MapPost("account/password", async (HttpContext c) =>
            {
                var body = await ReadBody(c);
                return WithMember(c, data, m =>
                {
                    // An old password is checked when one is sent (an Is3 sign-in leaves the app none).
                    if (!string.IsNullOrEmpty(Text(body, "oldpassword")) && Text(body, "oldpassword") != Text(m, "password"))
                        return Fail(c, 1041, "Det gamle passordet er feil.");
                    // An empty or missing newpassword is refused even when the old password
                    // matched.
                    if (string.IsNullOrEmpty(Text(body, "newpassword")))
                        return Fail(c, 1042, "Skriv inn et nytt passord.");
                    m["password"] = Text(body, "newpassword");
                    return Ok(c, null);
                });
            });

            // Ends the session of the bearer token, if any.
            api.MapPost("account/logout", (HttpContext c) => Locked(data, () =>
            {
                // A missing or unknown bearer token is not an error here: logout answers OK either
                // way, and needs no member since it does not go through WithMember.
                var session = data.SessionOf(c);
                if (session != null)
                    data.EndSession(session);
                return Ok(c, null);
            }));

            api.MapPost("account/forgotpassword", async (HttpContext c) =>
            {
                var body = await ReadBody(c);
                return Locked(data, () =>
                {
                    // The Username field is compared with both username and email, ignoring case;
                    // the handler only reports whether such a member exists and changes nothing.
                    string email = Text(body, "Username");
                    bool known = data.Members.Any(m => string.Equals(Text(m["user"], "username"), email, StringComparison.OrdinalIgnoreCase)
                                                    || string.Equals(Text(m["user"], "email"), email, StringComparison.OrdinalIgnoreCase));
                    if (!known)
                        return Fail(c, 1040, string.Format("Vi finner ingen bruker med e-postadressen {0}.", email));
                    return Ok(c, null);
                });
            });
            #endregion

            #region Company, profile, contact
            // Needs only the /api headers, no bearer token.
            api.MapGet("company", (HttpContext c) => Locked(data, () => Ok(c, data.Company)));

            api.MapGet("profile", (HttpContext c) => WithMember(c, data, m => Ok(c, m["user"])));

            api.MapPost("profile", async (HttpContext c) =>
            {
                var body = await ReadBody(c);
                return WithMember(c, data, m =>
                {
                    var user = m["user"].AsObject();
                    // Only keys in ProfileKeys are copied, and only when present with a non-null
                    // value, so omitted fields keep their old values; carsinhousehold is the
                    // exception and is also copied when sent as null.
                    foreach (string key in ProfileKeys)
                    {
                        var value = Prop(body, key);
                        if (value != null || (key == "carsinhousehold" && body.AsObject().ContainsKey(key)))
                            user[key] = value?.DeepClone();
                    }
                    // A cleared carsinhousehold becomes -1: a body with "carsinhousehold": null
                    // stores -1, not null.
                    if (user["carsinhousehold"] == null)
                        user["carsinhousehold"] = -1;
                    // Each resident is stamped with the user's id; with no birthyearresidents list
                    // the loop runs over an empty array and does nothing.
                    foreach (var resident in user["birthyearresidents"]?.AsArray() ?? new JsonArray())
                        resident["userid"] = Text(user, "id");
                    return Ok(c, user);
                });
            });

            // Needs no bearer token, unlike the two contactinfo posts below.
            api.MapGet("contactinfo", (HttpContext c) => Ok(c, data.List("contactinfo")));

            // Only checks that the bearer token leads to a member; nothing is recorded.
            api.MapPost("contactinfo/callpartner", (HttpContext c) => WithMember(c, data, m => Ok(c, null)));

            api.MapPost("contactinfo/request", async (HttpContext c) =>
            {
                var body = await ReadBody(c);
                return WithMember(c, data, m =>
                {
                    // ChainId must equal the prilaza_chain_id of one of the contact entries; the
                    // request is then accepted without being stored.
                    if (!data.List("contactinfo").Any(i => Text(i, "prilaza_chain_id") == Text(body, "ChainId")))
                        return Fail(c, 1060, "Ukjent samarbeidspartner.");
                    return Ok(c, null);
                });
            });

            api.MapGet("counties", (HttpContext c) => Locked(data, () => Ok(c, data.Root["counties"])));
            #endregion

            #region Is3 member data, cards
            // Finds the members with the Is3 login's mobile number and birth date.
            api.MapPost("is3/checkuserdata", async (HttpContext c) =>
            {
                var body = await ReadBody(c);
                return Locked(data, () =>
                {
                    // A session is enough here: unlike WithMember, this does not require the token
                    // to lead to a member.
                    if (data.SessionOf(c) == null)
                        return Fail(c, 401, "Økten er utløpt. Logg inn på nytt.", null, 401);
                    // The mobile number is read from the field mobile here but from phone in
                    // is3/activatecard.
                    var found = data.MembersByMobileAndBirthdate(Text(body, "mobile"), Text(body, "birthdate"));
                    if (found.Count == 0)
                        return Fail(c, 4000, "Vi fant ikke noe medlemskap med mobilnummer {0} og fødselsdato {1}. Ta kontakt med {2}.");
                    // Two or more matches are refused with their count in the message, for example
                    // 2 gives "2 medlemskap har samme mobilnummer og fødselsdato.", and no member
                    // is returned.
                    if (found.Count > 1)
                        return Fail(c, 4001, string.Format("{0} medlemskap har samme mobilnummer og fødselsdato.", found.Count));
                    return Ok(c, new JsonObject { ["user"] = found[0]["user"].DeepClone() });
                });
            });

            // Activates the member with the Is3 login's mobile number and birth date and links the login.
            api.MapPost("is3/activatecard", async (HttpContext c) =>
            {
                var body = await ReadBody(c);
                return Locked(data, () =>
                {
                    var session = data.SessionOf(c);
                    if (session == null)
                        return Fail(c, 401, "Økten er utløpt. Logg inn på nytt.", null, 401);
                    var found = data.MembersByMobileAndBirthdate(Text(body, "phone"), Text(body, "birthdate"));
                    if (found.Count == 0)
                        return Fail(c, 4000, "Vi fant ikke noe medlemskap med mobilnummer {0} og fødselsdato {1}. Ta kontakt med {2}.");
                    if (found.Count > 1)
                        return Fail(c, 4001, string.Format("{0} medlemskap har samme mobilnummer og fødselsdato.", found.Count));
                    var member = found[0];
                    // An is3id in the body wins; only when the body has none is the session's Sub
                    // stored on the member.
                    member["is3id"] = Text(body, "is3id") ?? session.Sub;
                    // The email is replaced only when a non-empty one is sent.
                    if (!string.IsNullOrEmpty(Text(body, "email")))
                        member["user"]["email"] = Text(body, "email");
                    member["user"]["isactivated"] = true;
                    return Ok(c, member["user"]);
                });
            });

            api.MapPost("card/activate", async (HttpContext c) =>
            {
                var body = await ReadBody(c);
                return WithMember(c, data, m =>
                {
                    // CardMatches compares all three values exactly, case included; any mismatch
                    // gives 1020.
                    if (!CardMatches(m, Text(body, "CardNumber"), Text(body, "MemberNumber"), Text(body, "PostalCode")))
                        return Fail(c, 1020, "Medlemskortnummer, medlemsnummer eller postnummer stemmer ikke.");
                    m["user"]["isactivated"] = true;
                    return Ok(c, m["user"]);
                });
            });

            // Registers the card on the member's account: its username, password and phone.
            api.MapPost("card/register", async (HttpContext c) =>
            {
                var body = await ReadBody(c);
                return WithMember(c, data, m =>
                {
                    if (!CardMatches(m, Text(body, "membershipcardnumber"), Text(body, "membernumber"), Text(body, "postcode")))
                        return Fail(c, 1020, "Medlemskortnummer, medlemsnummer eller postnummer stemmer ikke.");
                    var user = m["user"];
                    // A sent email becomes both username and email, so the member then signs in at
                    // account/login with that address.
                    if (!string.IsNullOrEmpty(Text(body, "email")))
                    {
                        user["username"] = Text(body, "email");
                        user["email"] = Text(body, "email");
                    }
                    // Password and phone change only when sent non-empty; otherwise the saved
                    // values stay.
                    if (!string.IsNullOrEmpty(Text(body, "password")))
                        m["password"] = Text(body, "password");
                    if (!string.IsNullOrEmpty(Text(body, "phone")))
                        user["mobile"] = Text(body, "phone");
                    user["isactivated"] = true;
                    return Ok(c, user);
                });
            });

            #endregion

            #region Bonus
            // Transactions are sorted newest first before paging, with page 1 and 10 per page when
            // not given; total counts all of them, not just the page returned.
            api.MapGet("bonus/transactions", (HttpContext c, int? page, int? pageSize) => WithMember(c, data, m =>
            {
                var all = m["bonustransactions"].AsArray().OrderByDescending(t => Date(t, "date")).ToList();
                return Ok(c, new JsonObject
                {
                    ["total"] = all.Count,
                    ["bonustransactions"] = new JsonArray(Page(all, page ?? 1, pageSize ?? 10).Select(t => t.DeepClone()).ToArray())
                });
            }));

            // Answers with the same problems list that bonus/payout checks before paying.
            api.MapGet("bonus/payout/check", (HttpContext c) => WithMember(c, data, m => Ok(c, PayoutProblems(m))));

            // Pays the amount to the payout account: the bonus goes down and a transaction is added.
            api.MapPost("bonus/payout", async (HttpContext c) =>
            {
                var body = await ReadBody(c);
                return WithMember(c, data, m =>
                {
                    // Any payout problem stops the payout, and the first one's code and message
                    // become the error.
                    var problems = PayoutProblems(m);
                    if (problems.Count > 0)
                        return Fail(c, (int)Number(problems[0], "code"), Text(problems[0], "message"));
                    var user = m["user"];
                    double amount = Number(body, "amount");
                    double bonus = Number(user, "bonus");
                    // The amount must be above zero and at most the bonus: with 150.50 in bonus,
                    // 150.50 is allowed and 150.51 gives 1035.
                    if (amount <= 0 || amount > bonus)
                        return Fail(c, 1035, "Du har ikke nok bonus til denne utbetalingen.");
                    // Rounded to two decimals so double arithmetic leaves no residue: 0.3 - 0.1
                    // gives 0.19999999999999998, stored as 0.2.
                    user["bonus"] = Math.Round(bonus - amount, 2);
                    var account = m["creditcards"].AsArray().First(card => Flag(card, "ispayoutaccount"));
                    // Appended at the end of the array; bonus/transactions sorts by date, so the
                    // array order does not matter there.
                    m["bonustransactions"].AsArray().Add(new JsonObject
                    {
                        ["title"] = "Utbetaling til konto " + Text(account, "cardnumber"),
                        ["bonus"] = "kr -" + Amount(amount),
                        ["date"] = Now(),
                        ["amount"] = "kr " + Amount(amount)
                    });
                    return Ok(c, user);
                });
            });
            #endregion

            #region Credit cards
            api.MapGet("creditcards", (HttpContext c) => WithMember(c, data, m => Ok(c, CreditCards(m))));

            // The body is the member's full set of accounts: it replaces the saved one.
            api.MapPost("creditcards", async (HttpContext c) =>
            {
                var body = await ReadBody(c);
                return WithMember(c, data, m =>
                {
                    // A body that is not an array counts as an empty set, which passes validation
                    // and clears the member's accounts and accnr.
                    var cards = (body as JsonArray ?? new JsonArray()).ToList();
                    var errors = new JsonArray();
                    bool taken = false;
                    // This first pass only validates, so nothing is saved unless every card
                    // passes.
                    foreach (var card in cards)
                    {
                        // Spaces and dots are removed before the check: "1234.56.78901" becomes
                        // "12345678901", 11 digits, and is accepted.
                        string number = new string((Text(card, "cardnumber") ?? string.Empty).Where(ch => !char.IsWhiteSpace(ch) && ch != '.').ToArray());
                        string error = null;
                        if (number.Length != 11 || !number.All(char.IsDigit))
                            error = "Ugyldig kontonummer.";
                        else if (data.Members.Any(other => other != m && other["creditcards"].AsArray().Any(o => Text(o, "cardnumber") == number)))
                        {
                            // Taken means another member already has a saved card with this
                            // number; the member's own cards are skipped, so sending them again
                            // does not clash.
                            error = Text(data.Root, "accountalreadytaken");
                            taken = true;
                        }
                        if (error != null)
                            errors.Add(new JsonObject { ["cardnumber"] = Text(card, "cardnumber"), ["id"] = (int)Number(card, "id"), ["errormessage"] = error });
                    }
                    // When any card is taken, the whole answer is 1032 with the
                    // accountalreadytaken text, even if other cards only had a bad format; errors
                    // still lists each failing card with the number as sent.
                    if (errors.Count > 0)
                        return taken ? Fail(c, 1032, Text(data.Root, "accountalreadytaken"), errors) : Fail(c, 1030, "Ugyldig kontonummer.", errors);

                    var own = m["creditcards"].AsArray();
                    // Cards that need an id get ones counting up from the value NextCreditCardId
                    // gives.
                    int nextId = data.NextCreditCardId();
                    var saved = new JsonArray();
                    foreach (var card in cards)
                    {
                        int id = (int)Number(card, "id");
                        // A sent id is kept only when positive and already one of this member's
                        // cards; anything else, such as 0 for a new card, gets the next new id.
                        if (id <= 0 || !own.Any(o => Number(o, "id") == id))
                            id = nextId++;
                        // Only digits are kept, which after the checks above gives the same 11
                        // digits.
                        string number = new string(Text(card, "cardnumber").Where(char.IsDigit).ToArray());
                        // Only the first card sent as payout account keeps the flag, since saved
                        // already holds the earlier ones: flags false, true, true leave only the
                        // second card as payout.
                        saved.Add(new JsonObject
                        {
                            ["id"] = id,
                            ["cardnumber"] = number,
                            ["accountnumber"] = number,
                            ["ispayoutaccount"] = Flag(card, "ispayoutaccount") && !saved.Any(s => Flag(s, "ispayoutaccount")),
                            ["errormessage"] = null
                        });
                    }
                    // With none flagged, the first card becomes the payout account; an empty set
                    // stays empty.
                    if (saved.Count > 0 && !saved.Any(s => Flag(s, "ispayoutaccount")))
                        saved[0]["ispayoutaccount"] = true;
                    // The sent set replaces the old one, so cards left out are removed.
                    m["creditcards"] = saved;
                    // accnr follows the payout card's number, and becomes null when no cards
                    // remain.
                    m["user"]["accnr"] = saved.Where(s => Flag(s, "ispayoutaccount")).Select(s => Text(s, "cardnumber")).FirstOrDefault();
                    return Ok(c, CreditCards(m));
                });
            });
            #endregion

            #region Push
            api.MapPost("device/register", async (HttpContext c) =>
            {
                var body = await ReadBody(c);
                return Locked(data, () =>
                {
                    // Registering needs no member: the device is found or made by DeviceId, then
                    // given the new registration id and date.
                    var device = Device(data, Text(body, "DeviceId"));
                    device["registrationid"] = Text(body, "RegistrationId");
                    device["registrationdate"] = Now();
                    return Ok(c, device);
                });
            });

            api.MapPost("device/push", async (HttpContext c) =>
            {
                var body = await ReadBody(c);
                return WithMember(c, data, m =>
                {
                    // Push settings link the device to the signed-in member's email, overwriting
                    // any earlier one.
                    var device = Device(data, Text(body, "deviceid"));
                    device["pushmsgallowed"] = Flag(body, "pushmsgallowed");
                    device["email"] = Text(m["user"], "email");
                    return Ok(c, device);
                });
            });
            #endregion

            #region Menu items, products, categories, stores, chains, campaigns
            // The type number is the key into menuitems, so 2 looks up "2"; an unknown type gives
            // an empty array rather than 404.
            api.MapGet("menuitems/{type:int}", (HttpContext c, int type) => Locked(data, () =>
                Ok(c, data.Root["menuitems"][type.ToString(CultureInfo.InvariantCulture)] ?? new JsonArray())));

            // Newest first (orderBy 0) or by title (1); one page of those in the category.
            api.MapGet("products", (HttpContext c, int? page, int? size, string categoryId, int? orderBy) => Locked(data, () =>
            {
                var products = data.List("products").Where(p => InCategory(p, "relatedcategories", categoryId));
                // orderBy 1 sorts by title with the current culture, ignoring case; any other
                // value, or none, gives the most recently updated first.
                products = orderBy == 1
                    ? products.OrderBy(p => Text(p, "title"), StringComparer.CurrentCultureIgnoreCase)
                    : products.OrderByDescending(p => Date(p, "updated"));
                var all = products.ToList();
                // latestdate is the newest update among all matching products, not just the page;
                // with no products it is DateTime.MinValue, written as 0001-01-01T00:00:00.
                return Ok(c, new JsonObject
                {
                    ["products"] = new JsonArray(Page(all, page ?? 1, size ?? 0).Select(p => p.DeepClone()).ToArray()),
                    ["latestdate"] = new JsonObject { ["date"] = all.Select(p => Date(p, "updated")).DefaultIfEmpty().Max().ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) }
                });
            }));

            api.MapGet("products/{id:int}", (HttpContext c, int id) => Locked(data, () =>
            {
                var product = data.List("products").FirstOrDefault(p => Number(p, "id") == id);
                return product == null ? Fail(c, 404, "Fant ikke tilbudet.", null, 404) : Ok(c, product);
            }));

            api.MapGet("categories", (HttpContext c, int? orderBy, int? pageIndex, int? size) => Locked(data, () =>
            {
                var categories = data.List("categories").Select(category =>
                {
                    var copy = category.DeepClone();
                    // Counts are set on copies, so the stored categories do not change; each
                    // counts the products InCategory places in its CategoryId.
                    copy["NumberOfProducts"] = data.List("products").Count(p => InCategory(p, "relatedcategories", Text(category, "CategoryId")));
                    return copy;
                });
                // Only orderBy 1 sorts, by Name; otherwise the stored order is kept.
                if (orderBy == 1)
                    categories = categories.OrderBy(k => Text(k, "Name"), StringComparer.CurrentCultureIgnoreCase);
                return Ok(c, new JsonArray(Page(categories.ToList(), pageIndex ?? 1, size ?? 0).Select(k => k.DeepClone()).ToArray()));
            }));

            // Sorted by distance from lat/long; stores without coordinates come last.
            api.MapGet("stores/around", (HttpContext c, string lat, string @long, string categoryId) => Locked(data, () =>
            {
                // A missing or unreadable coordinate is left at 0 by TryParse, so distances are
                // then measured from 0, 0.
                double.TryParse(lat, NumberStyles.Float, CultureInfo.InvariantCulture, out double latitude);
                double.TryParse(@long, NumberStyles.Float, CultureInfo.InvariantCulture, out double longitude);
                // A store whose lat and lon are both 0 counts as having no coordinates and sorts
                // last with double.MaxValue.
                var stores = data.List("stores").Where(s => InCategory(s, "relatedCategories", categoryId))
                    .OrderBy(s => Number(s, "lat") == 0 && Number(s, "lon") == 0 ? double.MaxValue : Distance(latitude, longitude, Number(s, "lat"), Number(s, "lon")));
                return Ok(c, new JsonArray(stores.Select(s => s.DeepClone()).ToArray()));
            }));

            api.MapGet("stores/{id:int}", (HttpContext c, int id) => Locked(data, () =>
            {
                var store = data.List("stores").FirstOrDefault(s => Number(s, "id") == id);
                return store == null ? Fail(c, 404, "Fant ikke butikken.", null, 404) : Ok(c, store);
            }));

            api.MapGet("chains", (HttpContext c, string categoryId) => Locked(data, () =>
                Ok(c, new JsonArray(data.List("chains").Where(ch => InCategory(ch, "relatedCategories", categoryId)).Select(ch => ch.DeepClone()).ToArray()))));

            // Each store whose chainid equals the route value; an unknown chain gives an empty
            // array, not 404.
            api.MapGet("chains/{chainId:int}/stores", (HttpContext c, int chainId) => Locked(data, () =>
                Ok(c, new JsonArray(data.List("stores").Where(s => Number(s, "chainid") == chainId).Select(s => s.DeepClone()).ToArray()))));

            // Only campaigns that have not ended.
            api.MapGet("campaigns/{type:int}", (HttpContext c, int type) => Locked(data, () =>
            {
                var campaigns = data.Root["campaigns"][type.ToString(CultureInfo.InvariantCulture)]?.AsArray() ?? new JsonArray();
                // A campaign with no endtime is kept; otherwise it stays while endtime is at or
                // after the server's local time, so one ending at 10:00 is gone at 10:01.
                return Ok(c, new JsonArray(campaigns.Where(k => Prop(k, "endtime") == null || Date(k, "endtime") >= DateTime.Now).Select(k => k.DeepClone()).ToArray()));
            }));
            #endregion
        }

        /// <summary>
        /// The profile fields UpdateProfileRequest sends.
        /// </summary>
        static readonly string[] ProfileKeys =
        {
            "email", "mobile", "firstname", "lastname", "birthdate", "regaccnr", "accnr", "gender", "housingtype", "carsinhousehold",
            "leisurehouse", "bblinsurance", "bbltelecomservices", "kraftinor", "sectoralarm", "residents", "birthyearresidents",
            "bbltelecomservicescontact", "kraftinorcontact", "sectoralarmcontact", "bblinsurancecontact"
        };

        static bool CardMatches(JsonObject member, string cardNumber, string memberNumber, string postCode)
        {
            // Plain string equality, case-sensitive, on all three values.
            var user = member["user"];
            return cardNumber == Text(user, "membershipcardnumber") && memberNumber == Text(user, "membernumber") && postCode == Text(user, "postcode");
        }

        /// <summary>
        /// The push registration of the device, made when new.
        /// </summary>
        static JsonObject Device(ServerData data, string deviceId)
        {
            var devices = data.List("devices");
            // Looked up by exact deviceid; a new entry is made only when none matches.
            var device = devices.FirstOrDefault(d => Text(d, "deviceid") == deviceId) as JsonObject;
            if (device == null)
            {
                // A new device's id is one past the list length, so with 3 devices it gets 4; both
                // callers hold the data lock, so two requests cannot take the same count at once.
                device = new JsonObject
                {
                    ["id"] = devices.Count + 1,
                    ["registrationid"] = null,
                    ["os"] = "android",
                    ["deviceid"] = deviceId,
                    ["registrationdate"] = Now(),
                    ["email"] = null,
                    ["pushmsgallowed"] = true
                };
                devices.Add(device);
            }
            return device;
        }
        #endregion

        #region Storebox card API
        static void MapStorebox(WebApplication app, ServerData data)
        {
            var storebox = app.MapGroup("/storebox/api/v1");
            storebox.AddEndpointFilter(async (context, next) =>
            {
                var login = data.Root["storebox"];
                // The header must equal "Basic " plus the Base64 of username:password in UTF-8
                // exactly, scheme case included: for user and pw that is "Basic dXNlcjpwdw==".
                string expected = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(Text(login, "username") + ":" + Text(login, "password")));
                // A mismatch gives a bare 401 with no body.
                if (context.HttpContext.Request.Headers.Authorization != expected)
                    return Results.StatusCode(401);
                return await next(context);
            });

            // The cards of a membership card number, as a bare array.
            storebox.MapGet("cards/{id}", (HttpContext c, string id) => Locked(data, () =>
                Send(c, data.Root["storeboxcards"][id]?.DeepClone() ?? new JsonArray())));

            // Deletes the card with this ExternalCardId.
            storebox.MapDelete("cards/{id}", (string id) => Locked(data, () =>
            {
                // Searches the card lists of all membership card numbers and removes only the
                // first card with this ExternalCardId, returning at once; 404 when none has it.
                foreach (var cards in data.Root["storeboxcards"].AsObject().Select(p => p.Value.AsArray()))
                {
                    var card = cards.FirstOrDefault(k => Text(k, "ExternalCardId") == id);
                    if (card != null)
                    {
                        cards.Remove(card);
                        return Results.Ok();
                    }
                }
                return Results.NotFound();
            }));
        }
        #endregion

        #region Is3 sign-in service
        static void MapIs3(WebApplication app, ServerData data)
        {
            var is3 = app.MapGroup("/is3/core/connect");

            // Password grant for an account's username and password, or refresh_token grant (the
            // refresh token may be used again until the session ends).
            is3.MapPost("token", async (HttpContext c) =>
            {
                // A body that is not form data is refused with invalid_request before anything is
                // read.
                if (!c.Request.HasFormContentType)
                    return Send(c, new JsonObject { ["error"] = "invalid_request" }, 400);
                // The form is read before taking the lock, since nothing can be awaited inside it.
                var form = await c.Request.ReadFormAsync();
                return Locked(data, () =>
                {
                    Session session;
                    string grant = form["grant_type"];
                    if (grant == "password")
                    {
                        // An unknown username and a wrong password both give invalid_grant.
                        var account = data.AccountByUsername(form["username"]);
                        if (account == null || Text(account, "password") != form["password"])
                            return Send(c, new JsonObject { ["error"] = "invalid_grant" }, 400);
                        session = data.StartSession(account);
                    }
                    else if (grant == "refresh_token")
                    {
                        // The session found by refresh token is renewed rather than replaced, so
                        // no new session is started.
                        session = data.SessionByRefreshToken(form["refresh_token"]);
                        if (session == null)
                            return Send(c, new JsonObject { ["error"] = "invalid_grant" }, 400);
                        data.Renew(session);
                    }
                    else
                        return Send(c, new JsonObject { ["error"] = "unsupported_grant_type" }, 400);
                    // Both grants answer with the session's three tokens and expires_in set to
                    // TokenLifetime.
                    return Send(c, new JsonObject
                    {
                        ["id_token"] = session.IdToken,
                        ["access_token"] = session.AccessToken,
                        ["refresh_token"] = session.RefreshToken,
                        ["expires_in"] = TokenLifetime,
                        ["token_type"] = "Bearer"
                    });
                });
            });

            is3.MapGet("userinfo", (HttpContext c) => Locked(data, () =>
            {
                var session = data.SessionOf(c);
                // Without a session the answer is a bare 401; otherwise the user info of the
                // account behind the session's Sub.
                return session == null ? Results.StatusCode(401) : Send(c, UserInfo(data.AccountBySub(session.Sub)));
            }));

            is3.MapGet("roles", (HttpContext c) => Locked(data, () =>
            {
                var session = data.SessionOf(c);
                return session == null ? Results.StatusCode(401) : Send(c, new JsonObject { ["success"] = true, ["roles"] = data.AccountBySub(session.Sub)["roles"].DeepClone() });
            }));

            // Forgets the session of the id token (else of the bearer token).
            is3.MapGet("endsession", (HttpContext c, string id_token_hint) => Locked(data, () =>
            {
                // id_token_hint is tried first, and the bearer token only when the hint matches no
                // session.
                var session = data.SessionByIdToken(id_token_hint) ?? data.SessionOf(c);
                if (session != null)
                    data.EndSession(session);
                // Answers 200 whether or not a session was found.
                return Results.Ok();
            }));
        }
        #endregion
    }
}
