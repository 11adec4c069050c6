using System.Linq;
using GalaSoft.MvvmLight.Command;
using GarvaVia.Interface;
using GarvaVia.Resources;

namespace GarvaVia
{
    /// <summary>
    /// One bank account row. CardNumber is the text being edited and Model.CardNumber the stored
    /// value; setting Model copies its number into CardNumber.
    /// </summary>
    public class CreditCardItemViewModel : BaseViewModel<CreditCard>
    {
        private string _cardNumber;
        private string _error = string.Empty;
        private bool _isNew;
        private bool _clearFocus;
        private bool _isHidden;
        private FormMode _mode;
        private RelayCommand _cancelCommand;

        public ICreditCardParent ParentViewModel { get; set; }

        public override CreditCard Model
        {
            get { return base.Model; }
            set
            {
                base.Model = value;
                CardNumber = value?.CardNumber;
            }
        }

        public string CardNumber
        {
            get { return _cardNumber; }
            set { Set(() => CardNumber, ref _cardNumber, value); }
        }

        public string Error
        {
            get { return _error; }
            set { Set(() => Error, ref _error, value); }
        }

        public bool IsNew
        {
            get { return _isNew; }
            set { Set(() => IsNew, ref _isNew, value); }
        }

        public bool ClearFocus
        {
            get { return _clearFocus; }
            set { Set(() => ClearFocus, ref _clearFocus, value); }
        }

        public bool IsHidden
        {
            get { return _isHidden; }
            set { Set(() => IsHidden, ref _isHidden, value); }
        }

        public bool IsPayoutAccount
        {
            get { return Model.IsPayoutAccount; }
        }

        public FormMode Mode
        {
            get { return _mode; }
            set { Set(() => Mode, ref _mode, value); }
        }

        /// <summary>
        /// Puts the stored number back and clears the error. Mode is left as it is.
        /// </summary>
        public RelayCommand CancelCommand
        {
            get
            {
                return DoCommand(ref _cancelCommand, () =>
                {
                    CardNumber = Model.CardNumber;
                    Error = string.Empty;
                });
            }
        }

        public CreditCardItemViewModel()
        {
        }

        public CreditCardItemViewModel(CreditCard model, ICreditCardParent parent) : base(model)
        {
            ParentViewModel = parent;
        }

        /// <summary>
        /// An empty number passes here (the required check is the parent's). A filled number must be
        /// a bank account number; a valid one clears the error, an invalid one sets it.
        /// </summary>
        public bool IsValidCard()
        {
            if (string.IsNullOrEmpty(CardNumber))
            {
                return true;
            }
            if (ValidateUtil.IsCardNumber(CardNumber))
            {
                Error = string.Empty;
                return true;
            }
            Error = AppResources.ErrorInvalidCreditCard;
            return false;
        }

        /// <summary>
        /// False when another row of the parent's list has the same, non-empty number.
        /// </summary>
        public bool CheckDuplicate()
        {
            return string.IsNullOrEmpty(CardNumber)
                || !ParentViewModel.ListCreditCard.Any(card => card != this && card.CardNumber == CardNumber);
        }

        public bool IsChangedCard()
        {
            return (CardNumber ?? string.Empty) != (Model.CardNumber ?? string.Empty);
        }

        public void ResetIfChanged()
        {
            if (IsChangedCard())
            {
                CardNumber = Model.CardNumber;
            }
        }

        /// <summary>
        /// Stores the typed number in Model.
        /// </summary>
        public void SaveData()
        {
            Model.CardNumber = CardNumber;
        }

        /// <summary>
        /// Takes the saved number as the stored value and clears the error.
        /// </summary>
        public void ApplyNewValue()
        {
            SaveData();
            Error = string.Empty;
        }
    }
}
