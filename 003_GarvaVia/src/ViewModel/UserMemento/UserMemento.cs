/*
 * Plain snapshot of selected user profile fields, with ProspectMemory holding at most one
 * snapshot. Nothing here copies data in or out; callers fill and read the properties.
 */
using GarvaVia.Model;
using System.Collections.Generic;

namespace GarvaVia.ViewModel.UserMemento
{
    public class ProspectMemory
    {
        private UserMemento _memento;
        public UserMemento UserMemento
        {
            get { return _memento; }
            set { _memento = value; }
        }
    }
    public class UserMemento
    {
        public string Residents { get; set; }
        public string BankAccountCardNumber { get; set; }
        public int CarsInHouseHold { get; set; }
        public List<BirthYearResident> NewBirthYearResidents { get; set; }
        public string PostCode { get; set; }
        public string City { get; set; }
        public string MemberNumber { get; set; }
        public string MemberShipCardNumber { get; set; }
        public string House { get; set; }
        public bool? LeisureHouse { get; set; }
    }
}
