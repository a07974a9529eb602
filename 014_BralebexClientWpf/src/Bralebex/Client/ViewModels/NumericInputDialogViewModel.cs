using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;

namespace Bralebex.Client.ViewModels
{
	/// <summary>
	/// Asks for one number between Min and Max (no upper limit when Max is null); the keypad buttons
	/// step it by one and Confirm closes with the value.
	/// </summary>
	public partial class NumericInputDialogViewModel : ObservableObject
	{
		/// <summary>
		/// Invoked with (true, value) on confirm and (false, null) on cancel.
		/// </summary>
		public event Action<bool, decimal?>? RequestClose;

		public string Title { get; }

		public string Label { get; }

		public decimal Min { get; }

		public decimal? Max { get; }

		[ObservableProperty]
		[NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
		[NotifyCanExecuteChangedFor(nameof(IncrementCommand))]
		[NotifyCanExecuteChangedFor(nameof(DecrementCommand))]
		private decimal _value;

		public NumericInputDialogViewModel(string title = "", string label = "", decimal initialValue = 1, decimal min = 1, decimal? max = null)
		{
			Title = title;
			Label = label;
			Min = min;
			Max = max;
			Value = initialValue;
		}

		private bool IsInRange(decimal value) => value >= Min && (Max == null || value <= Max);

		[RelayCommand(CanExecute = nameof(CanIncrement))]
		private void Increment() => Value++;

		private bool CanIncrement() => Max == null || Value + 1 <= Max;

		[RelayCommand(CanExecute = nameof(CanDecrement))]
		private void Decrement() => Value--;

		private bool CanDecrement() => Value - 1 >= Min;

		[RelayCommand(CanExecute = nameof(CanConfirm))]
		private void Confirm()
		{
			if (!IsInRange(Value))
			{
				return;
			}

			RequestClose?.Invoke(true, Value);
		}

		private bool CanConfirm() => IsInRange(Value);

		[RelayCommand]
		private void Cancel()
		{
			RequestClose?.Invoke(false, null);
		}
	}
}
