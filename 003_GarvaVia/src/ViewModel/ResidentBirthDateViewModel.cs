/*
 * Represents one resident birth-year row. The text in Year is edited apart from Model.Year:
 * SaveData commits it and ResetData restores it, and CancelCommand and SaveCommand also return
 * Mode to View. IsDisabled locks the row in View mode, and DeleteCommand hands the row to its
 * parent's delete command.
 */
using System;
using GalaSoft.MvvmLight.Command;
using GarvaVia.Interface;
using GarvaVia.Resources;
using GarvaVia.Model;

namespace GarvaVia.ViewModel
{
	public class ResidentBirthDateViewModel : BaseViewModel<BirthYearResident>
	{
		private string _error = string.Empty;
		private string _year;
		private bool _isNew;
		private bool _isDisabled;
		private RelayCommand _clearErrorCommand;
		private RelayCommand _deleteCommand;
		private RelayCommand _initCommand;
		private RelayCommand _cancelCommand;
		private RelayCommand _saveCommand;
		private int _index;
		private FormMode _mode;

		public IBirthYearResidentParent ParentViewModel { get; set; }

		public int Index {
			get {
				return _index;
			}
			set {
				Set (() => Index, ref _index, value);
			}
		}

		public string Year
		{
			get
			{
				return this._year;
			}
			set
			{
				base.Set<string>(()=>Year, ref this._year, value);
			}
		}
		public string Error
		{
			get
			{
				return this._error;
			}
			set
			{
				base.Set<string>(()=>Error, ref this._error, value);
			}
		}
		public FormMode Mode
		{
			get
			{
				return this._mode;
			}
			set
			{
				// While the row is disabled, every mode change is ignored.
				if (IsDisabled) {
					return;
				}
				base.Set<FormMode>(()=>Mode, ref this._mode, value);
			}
		}
		public bool IsNew
		{
			get
			{
				return this._isNew;
			}
			set
			{
				base.Set<bool>(()=>IsNew, ref this._isNew, value);
			}
		}
		public bool IsDisabled
		{
			get
			{
				return this._isDisabled;
			}
			set
			{
				// On the change to disabled, Mode is set to View before _isDisabled is stored,
				// because the Mode setter refuses changes once the flag is true.
				if (!IsDisabled && value) {
					Mode = FormMode.View;
				}

				base.Set<bool>(()=>IsDisabled, ref this._isDisabled, value);
			}
		}
		public bool Removable
		{
			get
			{
				// Rows with an index below Configs.AntallListCount cannot be removed.
				return Index >= Configs.AntallListCount;
			}
		}
		public RelayCommand ClearErrorCommand
		{
			get
			{
				return base.DoCommand(ref this._clearErrorCommand, delegate()
				{
					this.Error = string.Empty;
				});
			}
		}
		public RelayCommand CancelCommand
		{
			get
			{
				return base.DoCommand(ref this._cancelCommand, delegate()
				{
					this.ResetData();
					this.Mode = FormMode.View;
				});
			}
		}
		public RelayCommand SaveCommand
		{
			get
			{
				return base.DoCommand(ref this._saveCommand, delegate()
				{
					this.SaveData();
					this.Mode = FormMode.View;
				});
			}
		}
		public RelayCommand InitCommand
		{
			get
			{
				return base.DoCommand(ref this._initCommand, delegate()
				{
					this.ResetData();
				});
			}
		}
		public RelayCommand DeleteCommand
		{
			get
			{
				return base.DoCommand(ref this._deleteCommand, delegate()
				{
                    this.ParentViewModel.DeleteBirthYearCommand.Execute(this);
				});
			}
		}

		public ResidentBirthDateViewModel(BirthYearResident item)
		{
			Model = item;
		}

		public ResidentBirthDateViewModel (BirthYearResident model, IBirthYearResidentParent parent): base(model)
		{
            ParentViewModel = parent;
		}

		/// <summary>
		/// A Year that does not parse leaves both the model and the text unchanged; one that parses
		/// is written back in normalised form. Example: "01985" stores 1985 and shows "1985".
		/// </summary>
		public void SaveData()
		{
            int year = 0;
            if (int.TryParse(this.Year, out year))
            {
                this.Model.Year = year;
                this.Year = year.ToString();
            }
		}

		public bool IsValidYear()
		{
			// The error is cleared first so that a passing check leaves no stale message; an empty
			// Year gets its own message before the general year check runs.
			this.Error = string.Empty;
			if (string.IsNullOrEmpty(this.Year))
			{
				this.Error = AppResources.ErrorYearNumberEmpty;
				return false;
			}
			
			if (ValidateUtil.IsBirthYearCorrect(Year))
			{
				return true;
			}
			
			this.Error  = AppResources.ErrorInvalidYearNumber;
			return false;
		}
        
        private void ResetData()
        {
            // A model year of 0 or below shows as an empty field rather than as "0".
            this.Year = (Model.Year > 0) ? Model.Year.ToString() : string.Empty;
            this.Error = string.Empty;
        }
	}
}
