/*
 * A reusable quantity control that keeps an integer Value in a bindable property and passes each
 * change back to its binding source. Every change runs through HandleValueChanged, which raises
 * ValueChanged with the old and new numbers. The increase and decrease commands and their
 * parameters are only stored for bindings; this code never runs them.
 */
using System.Windows.Input;

namespace LanvoBex.ShopApp.Views;

public partial class ProductQuantityStepper : ContentView
{
	/// <summary>
	/// The default is 0, and TwoWay lets a change made inside the control update the bound source.
	/// </summary>
	public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(int), typeof(ProductQuantityStepper), 0, BindingMode.TwoWay, propertyChanged: HandleValueChanged);

	/// <summary>
	/// OneWay because the command comes from the bound source and is never written back.
	/// </summary>
	public static readonly BindableProperty IncreaseCommandProperty = BindableProperty.Create(nameof(IncreaseCommand), typeof(ICommand), typeof(ProductQuantityStepper), null, BindingMode.OneWay);

	public static readonly BindableProperty IncreaseCommandParameterProperty = BindableProperty.Create(nameof(IncreaseCommandParameter), typeof(object), typeof(ProductQuantityStepper), null, BindingMode.OneWay);

	public static readonly BindableProperty DecreaseCommandProperty = BindableProperty.Create(nameof(DecreaseCommand), typeof(ICommand), typeof(ProductQuantityStepper), null, BindingMode.OneWay);

	public static readonly BindableProperty DecreaseCommandParameterProperty = BindableProperty.Create(nameof(DecreaseCommandParameter), typeof(object), typeof(ProductQuantityStepper), null, BindingMode.OneWay);

	public event EventHandler<ValueChangedEventArgs> ValueChanged;

	public ProductQuantityStepper()
	{
		InitializeComponent();
	}

	public int Value
	{
		// The unboxing cast holds because the property is registered as int with an int default.
		get => (int)GetValue(ValueProperty);
		set => SetValue(ValueProperty, value);
	}

	/// <summary>
	/// This is static, so the instance arrives as bindable and is checked before use.
	/// </summary>
	private static void HandleValueChanged(BindableObject bindable, object oldValue, object newValue)
	{
		if (bindable is not ProductQuantityStepper stepper)
		{
			return;
		}

		if (oldValue == newValue)
		{
			return;
		}

		stepper.RaisupValueChangedEvent((int)oldValue, (int)newValue);
	}

	private void RaisupValueChangedEvent(int oldValue, int newValue)
	{
		// With no subscribers this does nothing; otherwise, a change from 2 to 3 reports OldValue
		// 2 and NewValue 3.
		ValueChanged?.Invoke(this, new ValueChangedEventArgs(oldValue, newValue));
	}

	public ICommand IncreaseCommand
	{
		get => (ICommand)GetValue(IncreaseCommandProperty);
		set => SetValue(IncreaseCommandProperty, value);
	}

	public object IncreaseCommandParameter
	{
		get => GetValue(IncreaseCommandParameterProperty);
		set => SetValue(IncreaseCommandParameterProperty, value);
	}

	public ICommand DecreaseCommand
	{
		get => (ICommand)GetValue(DecreaseCommandProperty);
		set => SetValue(DecreaseCommandProperty, value);
	}

	public object DecreaseCommandParameter
	{
		get => GetValue(DecreaseCommandParameterProperty);
		set => SetValue(DecreaseCommandParameterProperty, value);
	}
}
