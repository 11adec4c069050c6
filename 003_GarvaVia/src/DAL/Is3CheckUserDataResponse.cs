/*
 * Classifies a user-data check result as activated, not activated, not found (error code 4000),
 * multiple (error code 4001) or any failure.
 */
using Newtonsoft.Json;

namespace GarvaVia.DAL
{
    public class Is3CheckUserDataResponse : BaseResponse<CheckUserDataModel>
    {
        public bool IsActivatedUser
        {
            get
            {
                return Success && Data?.User != null && Data.User.IsActivated;
            }
        }

        public bool IsNotActivatedUser
        {
            get
            {
                return Success && Data?.User != null && !Data.User.IsActivated;
            }
        }

        public bool IsNotFoundUser
        {
            get
            {
                return !Success && Error.Code == 4000;
            }
        }

        public bool IsMultipleUser
        {
            get
            {
                return !Success && Error.Code == 4001;
            }
        }

        /// <summary>
        /// True for every failure, including codes 4000 and 4001, so it overlaps those properties;
        /// test them first to tell the cases apart.
        /// </summary>
        public bool IsOtherCase
        {
            get
            {
                return !Success;
            }

        }
	}

}
