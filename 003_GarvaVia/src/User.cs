/*
 * Holds one member's profile and account values and moves them between objects in three ways.
 * CopyPropertiesTo copies every property onto another User, and Clone is a shorthand for it.
 * SaveMemento snapshots ten profile values into a UserMemento, and RestoreMemento writes those ten
 * back. CopyResidents backs all three, so no two users or mementos share a residents list or its
 * items. Every copy assigns through the public setters, so views bound to the receiving object
 * hear of each value that changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using SQLite;
using GarvaVia.Model;
using GarvaVia.ViewModel.UserMemento;

namespace GarvaVia
{
    /// <summary>
    /// The signed-in member, read from JSON by the JsonProperty names and stored with SQLite-net.
    /// Residents and position are not columns: BaseApp keeps them in their own tables. Setters go
    /// through Set so bound views hear of changes.
    /// </summary>
    public class User : BaseEntity
    {
        /// <summary>
        /// Each backing field pairs with one property below and is read or written only through it;
        /// writing a field directly would skip the change notice. Reference and nullable fields
        /// start as null, _carsInHouseHold starts at 0 and _isActivated starts as false.
        /// </summary>
        private string _userId;
        private string _username;
        private string _email;
        private string _password;
        private string _confirmPassword;
        private string _firstName;
        private string _lastName;
        private string _mobilePhone;
        private DateTime? _dateOfBirth;
        private string _gender;
        private string _house;
        /// <summary>
        /// Starts at 0 rather than a negative value, so a new User reads as zero cars, not as
        /// unset.
        /// </summary>
        private int _carsInHouseHold;
        private string _residents;
        private bool? _leisureHouse;
        private bool? _ixvitoInsurance;
        private bool? _bbltelecomservices;
        private bool? _kraftinor;
        private bool? _sectorAlarm;
        private bool? _ixvitoInsuranceContact;
        private bool? _bbltelecomservicesContact;
        private bool? _kraftinorContact;
        private bool? _sectorAlarmContact;
        /// <summary>
        /// Stays null until JSON or a setter supplies a list, and CopyResidents keeps that null
        /// rather than turning it into an empty list.
        /// </summary>
        private List<BirthYearResident> _newBirthYearResidents;
        private Position _position;
        private string _bankAccountCardNumber;
        private string _bankAccountForBonus;
        private double _bonus;
        private string _barCode;
        private string _memberShipCardNumber;
        private string _memberGuid;
        private DateTime? _lastLogin;
        private DateTime? _seniorityDate;
        private bool _isActivated;
        private string _postCode;
        private string _city;
        private string _memberNumber;

        /// <summary>
        /// The JSON key id fills UserId. Id, which is copied first in CopyPropertiesTo, comes from
        /// BaseEntity, so the two are separate values.
        /// </summary>
        [JsonProperty("id")]
        public string UserId
        {
            get { return _userId; }
            set { Set(() => UserId, ref _userId, value); }
        }

        [JsonProperty("username")]
        public string Username
        {
            get { return _username; }
            set { Set(() => Username, ref _username, value); }
        }

        [JsonProperty("email")]
        public string Email
        {
            get { return _email; }
            set { Set(() => Email, ref _email, value); }
        }

        /// <summary>
        /// Unlike ConfirmPassword, this has neither Ignore nor JsonIgnore, so it is both a column
        /// and a JSON key.
        /// </summary>
        [JsonProperty("password")]
        public string Password
        {
            get { return _password; }
            set { Set(() => Password, ref _password, value); }
        }

        /// <summary>
        /// Only the form's second entry of the password; never sent or stored.
        /// </summary>
        [Ignore]
        [JsonIgnore]
        public string ConfirmPassword
        {
            get { return _confirmPassword; }
            set { Set(() => ConfirmPassword, ref _confirmPassword, value); }
        }

        [JsonProperty("firstname")]
        public string FirstName
        {
            get { return _firstName; }
            set { Set(() => FirstName, ref _firstName, value); }
        }

        [JsonProperty("lastname")]
        public string LastName
        {
            get { return _lastName; }
            set { Set(() => LastName, ref _lastName, value); }
        }

        [JsonProperty("mobile")]
        public string MobilePhone
        {
            get { return _mobilePhone; }
            set { Set(() => MobilePhone, ref _mobilePhone, value); }
        }

        /// <summary>
        /// Only this date goes through CustomDateTimeConverter. LastLogin and SeniorityDate use
        /// Json.NET's own date handling, so changing the converter affects birthdate alone.
        /// </summary>
        [JsonProperty("birthdate")]
        [JsonConverter(typeof(CustomDateTimeConverter))]
        public DateTime? DateOfBirth
        {
            get { return _dateOfBirth; }
            set { Set(() => DateOfBirth, ref _dateOfBirth, value); }
        }

        [JsonProperty("gender")]
        public string Gender
        {
            get { return _gender; }
            set { Set(() => Gender, ref _gender, value); }
        }

        /// <summary>
        /// The JSON key housingtype differs from the property name. Renaming the property leaves
        /// the key unchanged, while changing the attribute string changes what is read and written.
        /// </summary>
        [JsonProperty("housingtype")]
        public string House
        {
            get { return _house; }
            set { Set(() => House, ref _house, value); }
        }

        /// <summary>
        /// A negative count means not set.
        /// </summary>
        [JsonProperty("carsinhousehold")]
        public int CarsInHouseHold
        {
            get { return _carsInHouseHold; }
            set { Set(() => CarsInHouseHold, ref _carsInHouseHold, value); }
        }

        /// <summary>
        /// The number of residents as text, such as "2".
        /// </summary>
        [JsonProperty("residents")]
        public string Residents
        {
            get { return _residents; }
            set { Set(() => Residents, ref _residents, value); }
        }

        /// <summary>
        /// Nullable, so null, false and true stay three distinct values through JSON, storage,
        /// copying and the memento.
        /// </summary>
        [JsonProperty("leisurehouse")]
        public bool? LeisureHouse
        {
            get { return _leisureHouse; }
            set { Set(() => LeisureHouse, ref _leisureHouse, value); }
        }

        /// <summary>
        /// The JSON keys, not the property names, decide what is read and written. Each of the four
        /// service flags has a matching flag further down whose key adds contact to the same key.
        /// </summary>
        [JsonProperty("bblinsurance")]
        public bool? IxvitoInsurance
        {
            get { return _ixvitoInsurance; }
            set { Set(() => IxvitoInsurance, ref _ixvitoInsurance, value); }
        }

        [JsonProperty("bbltelecomservices")]
        public bool? Bbltelecomservices
        {
            get { return _bbltelecomservices; }
            set { Set(() => Bbltelecomservices, ref _bbltelecomservices, value); }
        }

        [JsonProperty("kraftinor")]
        public bool? Kraftinor
        {
            get { return _kraftinor; }
            set { Set(() => Kraftinor, ref _kraftinor, value); }
        }

        [JsonProperty("sectoralarm")]
        public bool? SectorAlarm
        {
            get { return _sectorAlarm; }
            set { Set(() => SectorAlarm, ref _sectorAlarm, value); }
        }

        [JsonProperty("bblinsurancecontact")]
        public bool? IxvitoInsuranceContact
        {
            get { return _ixvitoInsuranceContact; }
            set { Set(() => IxvitoInsuranceContact, ref _ixvitoInsuranceContact, value); }
        }

        [JsonProperty("bbltelecomservicescontact")]
        public bool? BbltelecomservicesContact
        {
            get { return _bbltelecomservicesContact; }
            set { Set(() => BbltelecomservicesContact, ref _bbltelecomservicesContact, value); }
        }

        [JsonProperty("kraftinorcontact")]
        public bool? KraftinorContact
        {
            get { return _kraftinorContact; }
            set { Set(() => KraftinorContact, ref _kraftinorContact, value); }
        }

        [JsonProperty("sectoralarmcontact")]
        public bool? SectorAlarmContact
        {
            get { return _sectorAlarmContact; }
            set { Set(() => SectorAlarmContact, ref _sectorAlarmContact, value); }
        }

        /// <summary>
        /// Ignored as a column but still a JSON key, so the list travels with the server data while
        /// locally it is kept outside this row.
        /// </summary>
        [Ignore]
        [JsonProperty("birthyearresidents")]
        public List<BirthYearResident> NewBirthYearResidents
        {
            get { return _newBirthYearResidents; }
            set { Set(() => NewBirthYearResidents, ref _newBirthYearResidents, value); }
        }

        /// <summary>
        /// Same split as the residents list: sent under position and kept out of the row.
        /// CopyPropertiesTo copies its Latitute and Longtitute into a new Position.
        /// </summary>
        [Ignore]
        [JsonProperty("position")]
        public Position Position
        {
            get { return _position; }
            set { Set(() => Position, ref _position, value); }
        }

        /// <summary>
        /// The keys accnr and regaccnr feed these two strings. BankAccountCardNumber is part of the
        /// memento, but BankAccountForBonus is not.
        /// </summary>
        [JsonProperty("accnr")]
        public string BankAccountCardNumber
        {
            get { return _bankAccountCardNumber; }
            set { Set(() => BankAccountCardNumber, ref _bankAccountCardNumber, value); }
        }

        [JsonProperty("regaccnr")]
        public string BankAccountForBonus
        {
            get { return _bankAccountForBonus; }
            set { Set(() => BankAccountForBonus, ref _bankAccountForBonus, value); }
        }

        /// <summary>
        /// A double, so the bonus can hold fractions. CopyPropertiesTo copies it, but the memento
        /// does not save it.
        /// </summary>
        [JsonProperty("bonus")]
        public double Bonus
        {
            get { return _bonus; }
            set { Set(() => Bonus, ref _bonus, value); }
        }

        [JsonProperty("barcode")]
        public string BarCode
        {
            get { return _barCode; }
            set { Set(() => BarCode, ref _barCode, value); }
        }

        [JsonProperty("membershipcardnumber")]
        public string MemberShipCardNumber
        {
            get { return _memberShipCardNumber; }
            set { Set(() => MemberShipCardNumber, ref _memberShipCardNumber, value); }
        }

        [JsonProperty("memberguid")]
        public string MemberGuid
        {
            get { return _memberGuid; }
            set { Set(() => MemberGuid, ref _memberGuid, value); }
        }

        [JsonProperty("lastlogin")]
        public DateTime? LastLogin
        {
            get { return _lastLogin; }
            set { Set(() => LastLogin, ref _lastLogin, value); }
        }

        [JsonProperty("senioritydate")]
        public DateTime? SeniorityDate
        {
            get { return _seniorityDate; }
            set { Set(() => SeniorityDate, ref _seniorityDate, value); }
        }

        /// <summary>
        /// Not nullable: a missing isactivated key leaves it false, and a copy always carries true
        /// or false.
        /// </summary>
        [JsonProperty("isactivated")]
        public bool IsActivated
        {
            get { return _isActivated; }
            set { Set(() => IsActivated, ref _isActivated, value); }
        }

        [JsonProperty("postcode")]
        public string PostCode
        {
            get { return _postCode; }
            set { Set(() => PostCode, ref _postCode, value); }
        }

        [JsonProperty("city")]
        public string City
        {
            get { return _city; }
            set { Set(() => City, ref _city, value); }
        }

        [JsonProperty("membernumber")]
        public string MemberNumber
        {
            get { return _memberNumber; }
            set { Set(() => MemberNumber, ref _memberNumber, value); }
        }

        #region Methods
        /// <summary>
        /// Gives the same result as CopyPropertiesTo(): a new, separate User with every value
        /// copied.
        /// </summary>
        public User Clone()
        {
            return CopyPropertiesTo();
        }

        /// <summary>
        /// A new user holding copies of every value.
        /// </summary>
        public User CopyPropertiesTo()
        {
            // Starting from null makes the ref overload create the User, so the result never is
            // this same object.
            User user = null;
            CopyPropertiesTo(ref user);
            return user;
        }

        /// <summary>
        /// Writes every value onto target, creating it when null. Residents and position are copied
        /// as new objects, so later edits of one user do not reach the other.
        /// </summary>
        public void CopyPropertiesTo(ref User target)
        {
            // A non-null target is overwritten in place and keeps its identity, so views bound to
            // it see the new values. A null target is replaced through the ref.
            if (target == null)
                target = new User();
            // Id from BaseEntity is copied along with UserId, so both identities match the source.
            target.Id = Id;
            target.UserId = UserId;
            target.Username = Username;
            target.Email = Email;
            target.Password = Password;
            // ConfirmPassword is copied too, although it is neither stored nor sent, so a form
            // reopened on the copy shows the same second entry.
            target.ConfirmPassword = ConfirmPassword;
            target.FirstName = FirstName;
            target.LastName = LastName;
            target.MobilePhone = MobilePhone;
            target.DateOfBirth = DateOfBirth;
            target.Gender = Gender;
            target.House = House;
            target.CarsInHouseHold = CarsInHouseHold;
            target.Residents = Residents;
            target.LeisureHouse = LeisureHouse;
            target.IxvitoInsurance = IxvitoInsurance;
            target.Bbltelecomservices = Bbltelecomservices;
            target.Kraftinor = Kraftinor;
            target.SectorAlarm = SectorAlarm;
            target.IxvitoInsuranceContact = IxvitoInsuranceContact;
            target.BbltelecomservicesContact = BbltelecomservicesContact;
            target.KraftinorContact = KraftinorContact;
            target.SectorAlarmContact = SectorAlarmContact;
            target.BankAccountCardNumber = BankAccountCardNumber;
            target.BankAccountForBonus = BankAccountForBonus;
            target.Bonus = Bonus;
            target.BarCode = BarCode;
            target.MemberShipCardNumber = MemberShipCardNumber;
            target.MemberGuid = MemberGuid;
            target.LastLogin = LastLogin;
            target.SeniorityDate = SeniorityDate;
            target.IsActivated = IsActivated;
            target.PostCode = PostCode;
            target.City = City;
            target.MemberNumber = MemberNumber;
            // A fresh list of fresh residents, so editing a resident on either user leaves the
            // other unchanged; null stays null.
            target.NewBirthYearResidents = CopyResidents(NewBirthYearResidents);
            // Position likewise becomes a new object with the two coordinates, or null when the
            // source has none. Assigning Position directly would leave both users sharing one
            // instance.
            target.Position = Position == null ? null : new Position() { Latitute = Position.Latitute, Longtitute = Position.Longtitute };
        }

        /// <summary>
        /// Snapshots ten values: residents count, bank card number, cars, resident list, post code,
        /// city, member number, card number, house and leisure house. Names, contact data, service
        /// flags and bonus are not saved, so RestoreMemento leaves them as they are.
        /// </summary>
        public UserMemento SaveMemento()
        {
            return new UserMemento()
            {
                Residents = Residents,
                BankAccountCardNumber = BankAccountCardNumber,
                CarsInHouseHold = CarsInHouseHold,
                NewBirthYearResidents = CopyResidents(NewBirthYearResidents),
                PostCode = PostCode,
                City = City,
                MemberNumber = MemberNumber,
                MemberShipCardNumber = MemberShipCardNumber,
                House = House,
                LeisureHouse = LeisureHouse
            };
        }

        /// <summary>
        /// Writes the same ten values back through the setters; any other change made since
        /// SaveMemento stays. The list is copied again, so one memento can be restored more than
        /// once without the user sharing its list. A null memento throws.
        /// </summary>
        public void RestoreMemento(UserMemento memento)
        {
            Residents = memento.Residents;
            BankAccountCardNumber = memento.BankAccountCardNumber;
            CarsInHouseHold = memento.CarsInHouseHold;
            NewBirthYearResidents = CopyResidents(memento.NewBirthYearResidents);
            PostCode = memento.PostCode;
            City = memento.City;
            MemberNumber = memento.MemberNumber;
            MemberShipCardNumber = memento.MemberShipCardNumber;
            House = memento.House;
            LeisureHouse = memento.LeisureHouse;
        }

        /// <summary>
        /// Copies each resident field by field (Id, Year, IncreaseId, UserId) into a new list in
        /// the same order. Null gives null and an empty list gives an empty list; two residents
        /// give a new list of two new objects with equal values. A null item inside the list
        /// throws.
        /// </summary>
        private static List<BirthYearResident> CopyResidents(List<BirthYearResident> residents)
        {
            return residents?.Select(r => new BirthYearResident()
            {
                Id = r.Id,
                Year = r.Year,
                IncreaseId = r.IncreaseId,
                UserId = r.UserId
            }).ToList();
        }
        #endregion
    }
}
