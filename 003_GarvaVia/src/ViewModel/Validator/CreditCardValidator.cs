/*
 * Validates a credit-card list using two predicates from the view model, one on the card count and
 * one on the whole list.
 */
using FluentValidation;
using GarvaVia.Model;
using GarvaVia.Resources;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GarvaVia.ViewModel.Validator
{
    public class CreditCardValidator : AbstractValidator<List<CreditCard>>
    {
        /// <summary>
        /// The rules bind VM's methods as delegates, so each validation calls them on this VM
        /// instance.
        /// </summary>
        public CreditCardValidator(NewMyPageViewModel VM)
        {
            RuleFor(cards => cards.Count).Must(VM.HasValidCreditCards)
                .WithMessage(AppResources.CannotDeleteFirstItem);
            RuleFor(cards => cards).Must(VM.NotExistInCreditCards)
                .WithMessage(AppResources.ErrorSameBankAccountNumber);
        }
    }
}
