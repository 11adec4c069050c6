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
            // checks indexes 0 and 1. Residents must parse as an integer.
            RuleForEach(user => user.NewBirthYearResidents).Where(i => VM.Model.NewBirthYearResidents.IndexOf(i) < int.Parse(VM.Model.Residents)).SetValidator(new BirthYearResidentValidator());
        }

        private bool BeValidateResidents(string residents)
        {
            // Residents is required only when the view model asks for validation.
            return !this.VM.ShouldValidateData || !string.IsNullOrEmpty(residents);
        }
    }
}
