using FluentValidation;
using GarvaVia.Model;

namespace GarvaVia.ViewModel.Validator
{
    public class UserResidentsValidator : AbstractValidator<User>
    {
        public NewActivateCardAdditionInfoViewModel VM { get; set; }

        public UserResidentsValidator(NewActivateCardAdditionInfoViewModel vm)
        {
            VM = vm;

            RuleFor(r => r.Residents).Must(BeValidateResidents).WithMessage(Resources.AppResources.ErrorInvalidResidents);
            // Only the first N birth-year entries are checked, where N is Residents. Residents "2"
            // checks indexes 0 and 1. Residents that is not an integer checks none.
            RuleForEach(user => user.NewBirthYearResidents).Where(i => int.TryParse(VM.Model.Residents, out var residents) && VM.Model.NewBirthYearResidents.IndexOf(i) < residents).SetValidator(new BirthYearResidentValidator());
        }

        private bool BeValidateResidents(string residents)
        {
            // Residents is required only when the view model asks for validation.
            return !this.VM.ShouldValidateData || !string.IsNullOrEmpty(residents);
        }
    }
}
