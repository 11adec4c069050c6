/*
 * Edits the signed-in user's profile on the my-page screen. CloneUser gives Model a prepared copy
 * with six birth-year rows, so the form has fixed fields. GetProfile and UpdateUser move data
 * between that copy, the server and the app-wide user. UpdateUser strips empty rows and sends an
 * update request. On success it switches the parent to view mode; on failure it keeps edit mode
 * and shows the error.
 */
using GarvaVia.DAL;
using GarvaVia.Model;
using System.Threading.Tasks;
using GarvaVia.Resources;
using System.Collections.Generic;

namespace GarvaVia.ViewModel.SubViewModels
{
    public class UserSubViewModel : BaseViewModel<User>
    {
        NewMyPageViewModel _parent;
        UserManager _userManager;

        public UserSubViewModel(NewMyPageViewModel parent)
        {
            _parent = parent;
            _userManager = new UserManager();
            // Model starts from the app-wide user; if that is null, CloneUser leaves Model as it
            // is.
            CloneUser(BaseApp<User>.Instance.User);
        }

        public async Task GetProfile()
        {
            _parent.Loading.Show();

            var response = await _userManager.GetUserProfile();

            if (IsSessionKeyNotCorrect(response))
            {
                return;
            }

            if (response.Success && response.Data != null)
            {
                // Model gets the prepared copy, while the app-wide user gets the server object as
                // received.
                CloneUser(response.Data);
                BaseApp<User>.Instance.User = response.Data;
            }

            _parent.Loading.Hide();
        }

        public async Task UpdateUser(User user)
        {
            _parent.Loading.Show();

            //remove empty birth year
            user.NewBirthYearResidents.RemoveAll(i => i.Year == 0);
            // Residents is sent as the count of remaining rows, so rows [1980,1985,0,0,0,0] give
            // "2". Unset optional flags are sent as false, and a negative car count is sent as
            // null.
            var request = new UpdateProfileRequest
            {
                UTBAccountForBonus = user.BankAccountCardNumber,
                BirthDate = user.DateOfBirth,
                Username = user.Email,
                FirstName = user.FirstName,
                LastName = user.LastName,
                Mobile = user.MobilePhone,
                Gender = user.Gender,
                House = user.House,
                LeisureHouse = user.LeisureHouse.GetValueOrDefault(false),
                IxvitoInsurance = user.IxvitoInsurance.GetValueOrDefault(false),
                Bbltelecomservices = user.Bbltelecomservices.GetValueOrDefault(false),
                Kraftinor = user.Kraftinor.GetValueOrDefault(false),
                SectorAlarm = user.SectorAlarm.GetValueOrDefault(false),
                Residents = user.NewBirthYearResidents == null ? "0" : user.NewBirthYearResidents.Count.ToString(),
                CarsInHousehold = user.CarsInHouseHold < 0 ? (int?)null : user.CarsInHouseHold,
                BbltelecomservicesContact = user.BbltelecomservicesContact.HasValue ? user.BbltelecomservicesContact.Value : false,
                KraftinorContact = user.KraftinorContact.GetValueOrDefault(false),
                SectorAlarmContact = user.SectorAlarmContact.GetValueOrDefault(false),
                IxvitoInsuranceContact = user.IxvitoInsuranceContact.HasValue ? user.IxvitoInsuranceContact.Value : false,
                BirthYearResidents = user.NewBirthYearResidents
            };
            var response = await _userManager.UpdateUserProfile(request);

            if (IsSessionKeyNotCorrect(response))
            {
                return;
            }

            if (response.Success)
            {
                // CloneUser pads the trimmed list back to six rows, and the app-wide user then
                // takes these padded rows in place of the server's list.
                CloneUser(user);
                response.Data.NewBirthYearResidents = this.Model.NewBirthYearResidents;
                BaseApp<User>.Instance.User = response.Data;
                _parent.FormMode = FormMode.View;
                _parent.Loading.Hide();
            }
            else
            {
                // Edit mode is kept and the indicator hidden before the error dialog is awaited.
                _parent.FormMode = FormMode.Edit;
                _parent.Loading.Hide();
                await _parent.Dialog.ShowError(response.Error.Message, AppResources.ErrorLabel, AppResources.ButtonOK, () => { });
            }
        }

        public void CloneUser(User user)
        {
            if (user != null)
            {
                var tmpUser = user.Clone();
                //always show 6 birth year fields (set default year = 0)
                var birthYearResidents = new List<BirthYearResident>();
                // Row i copies the user's i-th year if present, else 0, and IncreaseId numbers the
                // rows 1 to 6. Years past the sixth are dropped.
                for (int i = 0; i < 6; i++)
                {
                    birthYearResidents.Add(
                        new BirthYearResident()
                        {
                            Year = user.NewBirthYearResidents.Count > i ? user.NewBirthYearResidents[i].Year : 0,
                            IncreaseId = i + 1
                        });
                }

                // When no residents count is set and the first row is empty, a known birth date
                // fills it: a user born in 1985 with Residents "0" gets Residents "1" and 1985 as
                // the first year.
                if (string.IsNullOrEmpty(user.Residents) || user.Residents == "0")
                {
                    if (birthYearResidents[0] == null || birthYearResidents[0].Year == 0)
                    {
                        if (user.DateOfBirth.HasValue)
                        {
                            //default value
                            tmpUser.Residents = "1";
                            birthYearResidents[0].Year = user.DateOfBirth.Value.Year;
                        }
                    }
                }

                tmpUser.NewBirthYearResidents = birthYearResidents;

                // The card number is carried over from the previous Model, not taken from user, so
                // a refresh keeps the shown number; it is null when there is no previous Model.
                tmpUser.BankAccountCardNumber = this.Model?.BankAccountCardNumber;
                this.Model = tmpUser;
            }
        }
    }
}
