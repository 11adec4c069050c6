/*
 * Holds a member card's id, its user and company ids and a money amount, with each setter routed
 * through the inherited Set method.
 */
namespace GarvaVia
{
    public class MemberCard : BaseEntity
    {
        private string _memberCardId;
        private string _userId;
        private string _companyId;
        private double _money;

        public string MemberCardId
        {
            get{ return _memberCardId;}
            set{ Set(()=>MemberCardId, ref _memberCardId, value);}
        }

        /// <summary>
        /// Kept as a double, so amounts are binary floating-point values.
        /// </summary>
        public double Money
        {
            get{ return _money;}
            set{ Set(()=>Money, ref _money, value);}
        }

        public string UserId
        {
            get{ return _userId;}
            set{ Set(()=>UserId, ref _userId, value);}
        }

        public string CompanyId
        {
            get{ return _companyId;}
            set{ Set(()=>CompanyId, ref _companyId, value); }
        }
    }
}
