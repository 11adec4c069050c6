/*
 * Describes a member as the Is3 sign-in service returns them. The JsonProperty attributes map each
 * claim of the userinfo answer onto a property, so deserialising that answer fills the object in
 * one step. Clone gives a separate copy that can be edited without touching the original.
 */
using Newtonsoft.Json;

namespace GarvaVia
{
    /// <summary>
    /// The member as the Is3 sign-in service knows it. The JsonProperty names are the claim names
    /// of its userinfo answer, so that answer reads straight into this class. Birthdate is the text
    /// "dd.MM.yyyy".
    /// </summary>
    public class Is3User : BaseEntity
    {
        /// <summary>
        /// One backing field per property; each setter passes its field by ref to the inherited Set
        /// together with the property's name.
        /// </summary>
        private string _is3Id;
        private string _firstName;
        private string _lastName;
        private string _email;
        private bool _emailVerified;
        private string _mobile;
        private bool _mobileVerified;
        private string _birthdate;
        private string _role;

        /// <summary>
        /// The "sub" claim is the member's id at Is3. It is stored apart from the inherited Id, and
        /// the two are never linked here.
        /// </summary>
        [JsonProperty("sub")]
        public string Is3Id
        {
            get { return _is3Id; }
            set { Set(() => Is3Id, ref _is3Id, value); }
        }

        [JsonProperty("given_name")]
        public string FirstName
        {
            get { return _firstName; }
            set { Set(() => FirstName, ref _firstName, value); }
        }

        [JsonProperty("family_name")]
        public string LastName
        {
            get { return _lastName; }
            set { Set(() => LastName, ref _lastName, value); }
        }

        [JsonProperty("email")]
        public string Email
        {
            get { return _email; }
            set { Set(() => Email, ref _email, value); }
        }

        /// <summary>
        /// The verified flags are plain bools, so a claim missing from the answer leaves them
        /// false.
        /// </summary>
        [JsonProperty("email_verified")]
        public bool EmailVerified
        {
            get { return _emailVerified; }
            set { Set(() => EmailVerified, ref _emailVerified, value); }
        }

        [JsonProperty("phone_number")]
        public string Mobile
        {
            get { return _mobile; }
            set { Set(() => Mobile, ref _mobile, value); }
        }

        [JsonProperty("phone_number_verified")]
        public bool MobileVerified
        {
            get { return _mobileVerified; }
            set { Set(() => MobileVerified, ref _mobileVerified, value); }
        }

        /// <summary>
        /// The birthdate is kept as the raw claim text and is never parsed into a date here.
        /// </summary>
        [JsonProperty("birthdate")]
        public string Birthdate
        {
            get { return _birthdate; }
            set { Set(() => Birthdate, ref _birthdate, value); }
        }

        [JsonProperty("role")]
        public string Role
        {
            get { return _role; }
            set { Set(() => Role, ref _role, value); }
        }

        /// <summary>
        /// Builds a new instance from the inherited Id and every property declared here. Strings
        /// are immutable, so sharing them is enough to make later edits on the copy stay off the
        /// original.
        /// </summary>
        public Is3User Clone()
        {
            return new Is3User()
            {
                Id = Id,
                Is3Id = Is3Id,
                FirstName = FirstName,
                LastName = LastName,
                Email = Email,
                EmailVerified = EmailVerified,
                Mobile = Mobile,
                MobileVerified = MobileVerified,
                Birthdate = Birthdate,
                Role = Role
            };
        }
    }
}
