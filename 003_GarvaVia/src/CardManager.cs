/*
 * Wraps the card-related server calls: card image and card info for the current user, payouts,
 * card activation, card registration and IS3 activation. Each call builds a request object and
 * runs the blocking ServiceManager method inside Task.Run, so callers can await it without
 * blocking their thread. Registration also sorts the returned residents. When the app has no
 * coordinates yet, it takes the position from the response and sets LocationService to NoGPS.
 * ValidateCardNumber is a local check on the member number and postal code, made without any
 * server call.
 */
using GarvaVia.DAL;
using System;
using System.Threading.Tasks;

namespace GarvaVia
{
    public class CardManager : BaseManager
    {
        public CardManager()
        {

        }

        /// <summary>
        /// Lấy hình ảnh của thẻ
        /// </summary>
        /// <returns></returns>
        public Task<GetCardImageResponse> GetCardImage()
        {
            return Task.Run(() =>
            {
                // The UserId is read from App.Instance.User when the task runs, so a signed-in
                // user must exist at that moment.
                GetCardImageRequest request = new GetCardImageRequest()
                {
                    UserId = App.Instance.User.UserId
                };

                return ServiceManager.GetCardImage(request);
            });
        }

        /// <summary>
        /// Lấy card info của 1 user xác định
        /// </summary>
        public Task<GetCardInfoResponse> GetCardInfoOfUser()
        {
            return Task.Run(() =>
            {
                GetCardInfoRequest request = new GetCardInfoRequest()
                {
                    UserId = App.Instance.User.UserId
                };

                return ServiceManager.GetCardInfo(request);
            });
        }

        /// <summary>
        /// Chức năng đổi thưởng
        /// </summary>
        /// <param name="username"></param>
        /// <param name="money"></param>
        /// <returns></returns>
        public Task<PayoutResponse> PayoutMoney(string username, double money)
        {
            // The amount is passed on as given; no range check is made here.
            return Task.Run(() =>
            {
                PayoutRequest request = new PayoutRequest() { Username = username, Amount = money };

                return ServiceManager.PayoutMoney(request);
            });
        }

        /// <summary>
        /// Sends a request with no fields set.
        /// </summary>
        public Task<CheckPayoutBonusResponse> CheckPayoutBonus()
        {
            return Task.Run(() =>
            {
                CheckPayoutBonusRequest request = new CheckPayoutBonusRequest();

                return ServiceManager.CheckPayoutMoney(request);
            });
        }


        /// <summary>
        /// Kích vọt thẻ lên server, input card number (số thẻ) và post code (mã bưu điện)
        /// </summary>
        public Task<ActivateCardResponse> ActivateCard(string cardNumber, string memberNumber, string postalCode)
        {
            return Task.Run(() =>
            {
                ActivateCardRequest request = new ActivateCardRequest()
                {
                    CardNumber = cardNumber,
                    MemberNumber = memberNumber,
                    PostalCode = postalCode
                };

                return ServiceManager.ActivateCard(request);
            });
        }

        /// <summary>
        /// Đăng ký thẻ
        /// </summary>
        /// <returns></returns>
        public Task<RegisterCardResponse> RegisterCard(string cardNumber, 
                                                                    string memberGUID,
                                                                    string memberId,
                                                                    string username,
                                                                    string password,
                                                                    string phone,
                                                                    string postalCode)
        {
            return Task.Run(() =>
            {
                // memberGUID is sent as MemberId and memberId as MemberNumber.
                RegisterCardRequest request = new RegisterCardRequest()
                {
                    MemberId = memberGUID,
                    MembershipCardNumber = cardNumber,
                    Username = username,
                    Password = password,
                    Phone = phone,
                    PostCode = postalCode,
                    MemberNumber = memberId
                };

                var response = ServiceManager.RegisterCard(request);

                if (response.Success && response.Data != null && response.Data.NewBirthYearResidents != null)
                {
                    // Orders residents by ascending IncreaseId; for example ids 3, 1, 2 come back
                    // as 1, 2, 3.
                    response.Data.NewBirthYearResidents.Sort((card1, card2) => { return card1.IncreaseId > card2.IncreaseId ? 1 : -1; });

                    // App.Lat and App.Long are read through their getters, which already fall back
                    // to the user or company position. The response position is applied only when
                    // all of those also give 0.
                    if (response.Data.Position != null && App.Lat == 0 && App.Long == 0)
                    {
                        App.Lat = response.Data.Position.Latitute;
                        App.Long = response.Data.Position.Longtitute;
                        App.LocationService = LocationService.NoGPS;
                    }
                }

                return response;
            });
        }

        /// <summary>
        /// Same handling of the response as the other RegisterCard overload, but the caller builds
        /// the whole request.
        /// </summary>
        public Task<RegisterCardResponse> RegisterCard(RegisterCardRequest request)
        {
            return Task.Run(() =>
            {
                var response = ServiceManager.RegisterCard(request);

                if (response.Success && response.Data != null && response.Data.NewBirthYearResidents != null)
                {
                    response.Data.NewBirthYearResidents.Sort((card1, card2) => { return card1.IncreaseId > card2.IncreaseId ? 1 : -1; });
                    if (response.Data.Position != null && App.Lat == 0 && App.Long == 0)
                    {
                        App.Lat = response.Data.Position.Latitute;
                        App.Long = response.Data.Position.Longtitute;
                        App.LocationService = LocationService.NoGPS;
                    }
                }

                return response;
            });
        }

        /// <summary>
        /// Kích hoạt thẻ IS3, kích hoạt bằng ISID
        /// </summary>
        /// <param name="is3Id"></param>
        /// <param name="email"></param>
        /// <param name="mobile"></param>
        /// <param name="birthday"></param>
        /// <returns></returns>
        public Task<Is3ActivateCardResponse> Is3ActivateCard(string is3Id, string email, string mobile, string birthday)
        {
            return Task.Run(() =>
            {
                Is3ActivateCardRequest request = new Is3ActivateCardRequest()
                {
                    Is3Id = is3Id,
                    Email = email,
                    Mobile = mobile,
                    Birthdate = birthday
                };
                return ServiceManager.Is3ActivateCard(request);
            });
        }

        /// <summary>
        /// Accepts a member number that, with spaces removed, parses as a non-zero decimal whose
        /// printed form has 1 to 6 or exactly 9 characters. The postal code must be exactly four
        /// characters and must also parse as a number. On failure, error holds the localized
        /// message; otherwise it is an empty string.
        /// </summary>
        public bool ValidateCardNumber(string membershipId,
                                       string postalCode, out string error)
        {
            bool prepareRegister = true;
            decimal number;

            // Parsing drops leading zeros before the length checks. For example "0012 345" becomes
            // 12345, length 5, and passes, while "1234567" has length 7 and fails.
            if (string.IsNullOrEmpty(membershipId) ||
                !decimal.TryParse(membershipId.Replace(" ", ""), out number))
            {
                prepareRegister = false;
            }
            else if (number == decimal.Zero ||
                number.ToString().Length > 9 ||
                number.ToString().Length <= 0 ||
                number.ToString().Length == 7 ||
                number.ToString().Length == 8 ||
                string.IsNullOrEmpty(postalCode) ||
                postalCode.Length != 4 ||
                !decimal.TryParse(postalCode, out number)
                )
            {
                prepareRegister = false;
            }

            if (!prepareRegister)
            {
                error = Resources.AppResources.LabelMemberCardAndPostCodeNotCorrect;
            }
            else { error = string.Empty; }

            return prepareRegister;
        }
    }
}
