/*
 * Tests the birth-year, residents and bank-account checks with view models built from nulls,
 * without the app container. The residents checks show that only the first Residents entries of
 * NewBirthYearResidents are validated, and only once the page sets ShouldValidateData. The
 * bank-account test fills the rows of ActivateCardBankAccountViewModel and reruns CheckAllAccounts
 * after each change. After every run it reads the Error text that the check writes on each row.
 */
using System;
using System.Collections.Generic;
using GarvaVia.Model;
using GarvaVia.Resources;
using GarvaVia.ViewModel;
using GarvaVia.ViewModel.Validator;
using Xunit;

namespace GarvaVia.Tests.Core
{
    /// <summary>
    /// The validators and bank account row checks that need no app container.
    /// </summary>
    public class ValidatorTests
    {
        static List<BirthYearResident> Years(params int[] years)
        {
            var list = new List<BirthYearResident>();
            foreach (var year in years)
            {
                list.Add(new BirthYearResident { Year = year });
            }
            return list;
        }

        [Fact]
        public void Birth_year_must_be_given_and_lie_between_1900_and_this_year()
        {
            var validator = new GarvaVia.ViewModel.Validator.BirthYearResidentValidator();

            Assert.True(validator.Validate(new BirthYearResident { Year = 1980 }).IsValid);
            // A year of 0 counts as not given, and 1899 is below the allowed range; each case
            // yields its own single message.
            Assert.Equal(AppResources.ErrorYearNumberEmpty, Assert.Single(validator.Validate(new BirthYearResident { Year = 0 }).Errors).ErrorMessage);
            Assert.Equal(AppResources.ErrorInvalidYearNumber, Assert.Single(validator.Validate(new BirthYearResident { Year = 1899 }).Errors).ErrorMessage);
            // Next year is rejected, so the upper bound depends on the current clock year.
            Assert.False(validator.Validate(new BirthYearResident { Year = DateTime.Now.Year + 1 }).IsValid);
        }

        [Fact]
        public void Residents_validator_checks_only_the_first_Residents_years()
        {
            var vm = new NewActivateCardAdditionInfoViewModel(null, null, null);
            // Residents is "2": 1850 at index 1 fails and 1700 at index 2 is never checked. The
            // error's PropertyName uses the indexed path.
            vm.Model = new User { Residents = "2", NewBirthYearResidents = Years(1980, 1850, 1700) };

            var result = new UserResidentsValidator(vm).Validate(vm.Model);

            Assert.Equal("NewBirthYearResidents[1].Year", Assert.Single(result.Errors).PropertyName);
        }

        [Fact]
        public void Residents_are_required_only_when_the_page_asks_for_validation()
        {
            var vm = new NewActivateCardAdditionInfoViewModel(null, null, null);
            vm.Model = new User { Residents = "", NewBirthYearResidents = Years() };

            Assert.True(new UserResidentsValidator(vm).Validate(vm.Model).IsValid);
            vm.Model.NewBirthYearResidents = Years(1850);
            Assert.True(new UserResidentsValidator(vm).Validate(vm.Model).IsValid);
            vm.Model.NewBirthYearResidents = Years();
            vm.ShouldValidateData = true;
            // Once validation is asked for, an empty Residents with no years gives
            // ErrorInvalidResidents.
            Assert.Equal(AppResources.ErrorInvalidResidents, Assert.Single(new UserResidentsValidator(vm).Validate(vm.Model).Errors).ErrorMessage);
        }

        [Fact]
        public void Bank_account_rows_must_hold_11_digits_and_differ_while_empty_rows_pass()
        {
            var vm = new ActivateCardBankAccountViewModel(null, null, null);
            vm.ApplyDefaultValue();
            // Together with ApplyDefaultValue, the two adds leave three rows; rows[2] below relies
            // on that. All-empty rows pass.
            vm.AddMoreBankAccount.Execute(null);
            vm.AddMoreBankAccount.Execute(null);
            var rows = vm.ListCreditCard;
            Assert.True(vm.CheckAllAccounts());

            rows[0].CardNumber = "12345678903";
            // Ten digits is one short, so this row gets ErrorInvalidCreditCard.
            rows[1].CardNumber = "1234567890";
            Assert.False(vm.CheckAllAccounts());
            Assert.Equal(AppResources.ErrorInvalidCreditCard, rows[1].Error);

            rows[1].CardNumber = "12345678903";
            Assert.False(vm.CheckAllAccounts());
            // When two rows hold the same number, the error lands on the first of them, rows[0].
            // The empty row keeps an empty Error.
            Assert.Equal(AppResources.ErrorMessageCardLocalAlreadyTaken, rows[0].Error);
            Assert.Equal(string.Empty, rows[2].Error);

            rows[1].CardNumber = "98765432109";
            Assert.True(vm.CheckAllAccounts());
            // Each run rewrites the errors, so distinct numbers clear the earlier duplicate error.
            Assert.Equal(string.Empty, rows[0].Error);
        }
    }
}
