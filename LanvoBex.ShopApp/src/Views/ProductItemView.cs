using Microsoft.Maui.Controls;

namespace LanvoBex.ShopApp.Views
{
    /// <summary>
    /// Product Item View 제상품 화면 아이템 ContentView 정의
    /// </summary>
    public abstract class ProductItemView : ContentView
    {
        #region Property

        /// <summary>
        /// BindableProperty ImageProperty 상품 이미지 사용할 BindableProperty
        /// </summary>
        public static readonly BindableProperty ImageProperty = BindableProperty.Create(
                "Image",
                typeof(string),
                typeof(ProductItemView),
                null,
                BindingMode.OneWay
            );

        /// <summary>
        /// BindableProperty DescriptionProperty 상품 아이템 설명으로 사용할 BindableProperty
        /// </summary>
        public static readonly BindableProperty DescriptionProperty = BindableProperty.Create(
                "Description",
                typeof(string),
                typeof(ProductItemView),
                null,
                BindingMode.OneWay
            );

        /// <summary>
        /// BindableProperty NameProperty 상품 아이템 이름에 사용하는 BindableProperty
        /// </summary>
        public static readonly BindableProperty NameProperty = BindableProperty.Create(
                "Name",
                typeof(string),
                typeof(ProductItemView),
                null,
                BindingMode.OneWay
            );

        /// <summary>
        /// BindableProperty TagsProperty 상품 아이템의 태그에 사용하는 BindableProperty
        /// </summary>
        public static readonly BindableProperty TagsProperty = BindableProperty.Create(
                "Tags",
                typeof(System.Collections.IEnumerable),
                typeof(ProductItemView),
                null,
                BindingMode.OneWay
            );

        /// <summary>
        /// BindableProperty MinimumPriceProperty 상품 화면 아이템 최저가 BindableProperty 
        /// </summary>
        public static readonly BindableProperty MinimumPriceProperty = BindableProperty.Create(
                "MinimumPrice",
                typeof(decimal),
                typeof(ProductItemView),
                null,
                BindingMode.OneWay
            );

        /// <summary>
        /// BindableProperty ShowOriginPriceProperty 원가 표시여부 BindableProperty 
        /// </summary>
        public static readonly BindableProperty ShowOriginPriceProperty = BindableProperty.Create(
                "ShowOriginPrice",
                typeof(bool),
                typeof(ProductItemView),
                null,
                BindingMode.OneWay
            );

        /// <summary>
        /// BindableProperty OriginPriceProperty 상품 화면 아이템 원가 BindableProperty 
        /// </summary>
        public static readonly BindableProperty OriginPriceProperty = BindableProperty.Create(
                "OriginPrice",
                typeof(decimal),
                typeof(ProductItemView),
                null,
                BindingMode.OneWay
            );

        /// <summary>
        /// BindableProperty GotoDetailCommandProperty 상세상품으로 이동할  Command 바인딩 하기 위한 BindableProperty
        /// </summary>
        public static readonly BindableProperty GotoDetailCommandProperty = BindableProperty.Create(
                "GotoDetailCommand",
                typeof(System.Windows.Input.ICommand),
                typeof(ProductItemView),
                null,
                BindingMode.OneWay
            );

        /// <summary>
        /// BindableProperty GotoDetailCommandParameterProperty 상세상품으로 이동할  Command에 사용할 파라미터 바인딩  
        /// </summary>
        public static readonly BindableProperty GotoDetailCommandParameterProperty = BindableProperty.Create(
                "GotoDetailCommandParameter",
                typeof(object),
                typeof(ProductItemView),
                null,
                BindingMode.OneWay
            );

        #endregion

        #region Property

        /// <summary>
        /// Image 상품화면 아이템 이미지
        /// </summary>
        public string Image
        {
            // Reads through the BindableProperty store, so values set from XAML bindings and from
            // code end up in the same place.
            get { return (string)GetValue(ImageProperty); }
            // Setting through SetValue raises property-change notifications, so templates bound to
            // Image refresh. Because the binding mode is OneWay, a value set here is not pushed
            // back to the source.
            set { SetValue(ImageProperty, value); }
        }

        /// <summary>
        /// Description 상품 화면 아이템 설명
        /// </summary>
        public string Description
        {
            // Null is the default until a binding supplies a value, so templates showing
            // Description should allow for no text.
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        /// <summary>
        /// Name 상품 화면 아이템 이름
        /// </summary>
        public string Name
        {
            // Null is the default until a binding supplies a value, so templates showing Name
            // should allow for no text.
            get { return (string)GetValue(NameProperty); }
            set { SetValue(NameProperty, value); }
        }

        /// <summary>
        /// Tags 상품 화면 아이템 태그(리스트)
        /// </summary>
        public System.Collections.IEnumerable Tags
        {
            // Typed as non-generic IEnumerable so any collection of tags can be bound. It is null
            // until a binding supplies one.
            get { return (System.Collections.IEnumerable)GetValue(TagsProperty); }
            // Replacing the whole collection raises a change notification. Whether items added to
            // the same collection refresh depends on the collection itself.
            set { SetValue(TagsProperty, value); }
        }

        /// <summary>
        /// MinimumPrice 상품 화면 아이템 최저가
        /// </summary>
        public decimal MinimumPrice
        {
            // Kept as decimal rather than double so prices keep their exact digits when shown or
            // compared.
            get { return (decimal)GetValue(MinimumPriceProperty); }
            set { SetValue(MinimumPriceProperty, value); }
        }

        /// <summary>
        /// ShowOriginPrice 원가 표시 여부
        /// </summary>
        public bool ShowOriginPrice
        {
            // Only signals whether the original price should be shown. Comparing OriginPrice with
            // MinimumPrice is left to whatever sets or binds this value.
            get { return (bool)GetValue(ShowOriginPriceProperty); }
            set { SetValue(ShowOriginPriceProperty, value); }
        }

        /// <summary>
        /// OriginPrice 상품화면 아이템 원가
        /// </summary>
        public decimal OriginPrice
        {
            // Kept as decimal like MinimumPrice so the two prices can be compared without rounding
            // differences.
            get { return (decimal)GetValue(OriginPriceProperty); }
            set { SetValue(OriginPriceProperty, value); }
        }

        /// <summary>
        /// GotoDetailCommand 상품 상세화면으로 이동
        /// </summary>
        public System.Windows.Input.ICommand GotoDetailCommand
        {
            // The command is supplied from outside, typically by the page's view model, so this
            // view carries no navigation logic of its own.
            get { return (System.Windows.Input.ICommand)GetValue(GotoDetailCommandProperty); }
            set { SetValue(GotoDetailCommandProperty, value); }
        }

        /// <summary>
        /// GotoDetailCommandParameter 상품화면으로 이동하기 위한 Parameter
        /// </summary>
        public object GotoDetailCommandParameter
        {
            // Typed as object so any identifying value can be handed to GotoDetailCommand
            // unchanged. It is null until a binding sets it.
            get { return GetValue(GotoDetailCommandParameterProperty); }
            set { SetValue(GotoDetailCommandParameterProperty, value); }
        }

        #endregion
    }
}
