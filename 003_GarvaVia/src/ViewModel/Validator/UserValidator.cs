/*
 * Validates a user. The bank card number must be empty or pass the card-number check, and
 * birth-year rows are checked only up to the residents count read from VM.User.
 */
using FluentValidation;
using GarvaVia.Model;
using GarvaVia.ViewModel.SubViewModels;

namespace GarvaVia.ViewModel.Validator
{
    public class UserValidator : AbstractValidator<User>
    {
        public NewMyPageViewModel VM { get; set; }

        public UserValidator()
        {
            RuleFor(user => user.BankAccountCardNumber).Must(BeAValidBankAccountCardNumber).WithMessage(Resources.AppResources.ErrorInvalidCreditCard);
            // VM must be set before validating. A null or non-numeric Residents checks no rows,
            // while "3" checks the rows at indexes 0 to 2.
            RuleForEach(user => user.NewBirthYearResidents).Where(i => VM.User.Residents != null && int.TryParse(VM.User.Residents, out var residentsInt) ? VM.User.NewBirthYearResidents.IndexOf(i) < residentsInt : false).SetValidator(new BirthYearResidentValidator());
        }

        private bool BeAValidBankAccountCardNumber(string cardNumber)
        {
            return string.IsNullOrEmpty(cardNumber) || ValidateUtil.IsCardNumber(cardNumber);
        }
    }
}
