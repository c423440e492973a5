/*
 * Extends ProductItemView with a quantity and two commands for lowering and raising it, each
 * exposed as a bindable property so XAML can bind to them. Each CLR property only reads or writes
 * its static backing store through GetValue and SetValue and keeps no state of its own. Quantity
 * binds two-way, so a change made on the view flows back to the bound source. The commands and
 * their parameters bind one-way, from the source into the view.
 */
using System.Windows.Input;

namespace LanvoBex.ShopApp.Views;

/// <summary>
/// Represents a product item view.
/// </summary>
public partial class ProductSingleItemView : ProductItemView
{
    #region Fields

    /// <summary>
    /// Represents backing store for property Quantity.
    /// </summary>
    public static readonly BindableProperty QuantityProperty = BindableProperty.Create(
        nameof(ProductSingleItemView.Quantity),
        typeof(int),
        typeof(ProductSingleItemView),
        null,
        BindingMode.TwoWay);

    /// <summary>
    /// Represents backing store for property DecreaseQuantityCommand.
    /// </summary>
    public static readonly BindableProperty DecreaseQuantityCommandProperty = BindableProperty.Create(
        nameof(ProductSingleItemView.DecreaseQuantityCommand),
        typeof(ICommand),
        typeof(ProductSingleItemView),
        null,
        BindingMode.OneWay);

    /// <summary>
    /// Represents backing store for property DecreaseQuantityCommandParameter.
    /// </summary>
    public static readonly BindableProperty DecreaseQuantityCommandParameterProperty = BindableProperty.Create(
        nameof(ProductSingleItemView.DecreaseQuantityCommandParameter),
        typeof(object),
        typeof(ProductSingleItemView),
        null,
        BindingMode.OneWay);

    /// <summary>
    /// Represents backing store for property IncreaseQuantityCommand.
    /// </summary>
    public static readonly BindableProperty IncreaseQuantityCommandProperty = BindableProperty.Create(
        nameof(ProductSingleItemView.IncreaseQuantityCommand),
        typeof(ICommand),
        typeof(ProductSingleItemView),
        null,
        BindingMode.OneWay);

    /// <summary>
    /// Represents backing store for property IncreaseQuantityCommandParameter.
    /// </summary>
    public static readonly BindableProperty IncreaseQuantityCommandParameterProperty = BindableProperty.Create(
        nameof(ProductSingleItemView.IncreaseQuantityCommandParameter),
        typeof(object),
        typeof(ProductSingleItemView),
        null,
        BindingMode.OneWay);

    #endregion Fields

    #region Constructors

    /// <summary>
    /// Init instance.
    /// </summary>
    public ProductSingleItemView() => this.InitializeComponent();

    #endregion Constructors

    #region Properties

    /// <summary>
    /// Quantity property.
    /// </summary>
    public int Quantity
    {
        // The cast unboxes whatever the store holds, so this getter only works while that value is
        // an int.
        get => (int)this.GetValue(ProductSingleItemView.QuantityProperty);
        // Because the property binds two-way, a value set here also updates the bound source;
        // writing 3 on the view makes the source property 3.
        set => this.SetValue(ProductSingleItemView.QuantityProperty, value);
    }
    #region DecreaseQuantityCommand
    /// <summary>
    /// DecreaseQuantityCommand property.
    /// </summary>
    public ICommand DecreaseQuantityCommand
    {
        // Returns the bound command, or null when nothing is bound, since the registered default
        // is null.
        get => (ICommand)this.GetValue(ProductSingleItemView.DecreaseQuantityCommandProperty);
        // The binding is one-way, so a value set here is never written back, and a later change on
        // the source replaces it.
        set => this.SetValue(ProductSingleItemView.DecreaseQuantityCommandProperty, value);
    }

    /// <summary>
    /// DecreaseQuantityCommandParameter property.
    /// </summary>
    public object DecreaseQuantityCommandParameter
    {
        // The store is typed as object, so any value, including the null default, comes back
        // without a cast.
        get => this.GetValue(ProductSingleItemView.DecreaseQuantityCommandParameterProperty);
        // Stores the value as given, with no conversion or check.
        set => this.SetValue(ProductSingleItemView.DecreaseQuantityCommandParameterProperty, value);
    }
    #endregion

    #region IncreaseQuantityCommand
    /// <summary>
    /// IncreaseQuantityCommand property.
    /// </summary>
    public ICommand IncreaseQuantityCommand
    {
        // Gives null until a command is bound, so callers must allow for a missing command.
        get => (ICommand)this.GetValue(ProductSingleItemView.IncreaseQuantityCommandProperty);
        // As with the decrease command, a local value is overwritten by the next source change.
        set => this.SetValue(ProductSingleItemView.IncreaseQuantityCommandProperty, value);
    }

    /// <summary>
    /// IncreaseQuantityCommandParameter property.
    /// </summary>
    public object IncreaseQuantityCommandParameter
    {
        // Defaults to null, like its decrease counterpart.
        get => this.GetValue(ProductSingleItemView.IncreaseQuantityCommandParameterProperty);
        // Stores any object unchanged.
        set => this.SetValue(ProductSingleItemView.IncreaseQuantityCommandParameterProperty, value);
    }
    #endregion
    #endregion Properties
}
