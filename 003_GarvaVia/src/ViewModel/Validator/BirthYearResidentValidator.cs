/*
 * Validates a resident's birth year, reporting zero as empty and otherwise requiring a positive
 * year that ValidateUtil accepts in string form.
 */
using FluentValidation;
using GarvaVia.Model;
using GarvaVia.Resources;

namespace GarvaVia.ViewModel.Validator
{
    public class BirthYearResidentValidator : AbstractValidator<BirthYearResident>
    {
        public BirthYearResidentValidator()
        {
            RuleFor(x => x.Year)
                .NotEmpty().WithMessage(AppResources.ErrorYearNumberEmpty)
                .Must(BeAValidBirthYearResident)
                .WithMessage(AppResources.ErrorInvalidYearNumber);
        }

        private bool BeAValidBirthYearResident(int residentYear)
        {
            // Accepting 0 here keeps the empty-year message as the only error for an unset year.
            return (residentYear == 0 || (residentYear > 0 && ValidateUtil.IsBirthYearCorrect(residentYear.ToString())));
        }
    }

}
