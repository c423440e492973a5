/*
 * Horizontal, scrollable tab strip: a Grid holding a ScrollView whose StackLayout is a bindable
 * layout filled from TabItemsSource using TabItemTemplate. Every child view gets a tap recognizer
 * that sends its index to Command, which writes SelectIndex; because that property is two-way by
 * default, a bound view model follows the taps. The source change callback, the template change
 * callback and the collection handler all re-run this binding, and the source callback moves the
 * collection subscription from the old source to the new one. XAML content sets TabItemsSource.
 */
using System.Collections;
using System.Reflection.Emit;
using System.Windows.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Platform;

namespace LanvoBex.Mobile.Framework.Control
{
    [ContentProperty(nameof(TabItemsSource))]
    public class EzTab : Grid
    {
        /// <summary>
        /// 选项布局
        /// </summary>
        private StackLayout _contentStackLayout;

        /// <summary>
        /// 选项间距
        /// </summary>
        public double Spacing
        {
            get => (double)GetValue(SpacingProperty);
            set => SetValue(SpacingProperty, value);
        }

        /// <summary>
        /// 选项列表
        /// </summary>
        public IEnumerable TabItemsSource
        {
            get => (IEnumerable)GetValue(TabItemsSourceProperty);
            set => SetValue(TabItemsSourceProperty, value);
        }

        /// <summary>
        /// 选项模板
        /// </summary>
        public DataTemplate TabItemTemplate
        {
            get => (DataTemplate)GetValue(TabItemTemplateProperty);
            set => SetValue(TabItemTemplateProperty, value);
        }

        /// <summary>
        /// 已选择选项索引
        /// </summary>
        public int SelectIndex
        {
            get => (int)GetValue(SelectIndexProperty);
            set => SetValue(SelectIndexProperty, value);
        }

        /// <summary>
        /// 选项点击命令
        /// </summary>
        public ICommand Command => new Command<int>((int Index) =>
        {
            // A tap on the tab already selected writes nothing, so no change is raised. For
            // example, with SelectIndex 2, tapping index 2 returns here.
            if (SelectIndex == Index)
                return;
            SelectIndex = Index;
        });

        #region Property

        public static readonly BindableProperty SpacingProperty =
        BindableProperty.Create(
            propertyName: nameof(Spacing),
            returnType: typeof(double),
            declaringType: typeof(EzTab));

        public static readonly BindableProperty TabItemsSourceProperty =
            BindableProperty.Create(
                propertyName: nameof(TabItemsSource),
                returnType: typeof(IEnumerable),
                declaringType: typeof(EzTab),
                propertyChanged: (bindable, old, neo) =>
                {
                    var ezTab = (EzTab)bindable;

                    // The old collection is unsubscribed first, so the strip stops reacting to a
                    // collection it no longer shows.
                    if (old is IEnumerable oldSources)
                    {
                        if (oldSources is System.Collections.Specialized.INotifyCollectionChanged collection)
                        {
                            collection.CollectionChanged -= ezTab.Source_CollectionChanged;
                        }
                    }

                    if (neo is IEnumerable newSources)
                    {
                        // Items are set before taps are bound, because the recognizers go on
                        // whatever children the layout holds at that moment.
                        BindableLayout.SetItemsSource(ezTab._contentStackLayout, newSources);
                        ezTab.BindTabItemClickCommand();
                        // Subscribes only if the new source raises collection changes.
                        ezTab.CheckItemsSourceEvent();
                    }
                });

        /// <summary>
        /// 检查数据源的集合事件
        /// </summary>
        private void CheckItemsSourceEvent()
        {
            if (TabItemsSource is System.Collections.Specialized.INotifyCollectionChanged collection)
            {
                collection.CollectionChanged += Source_CollectionChanged;
            }
        }

        /// <summary>
        /// 当数据源改变时
        /// </summary>
        private void Source_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Re-binds every child so each index is taken again from its current position.
            BindTabItemClickCommand();
        }

        /// <summary>
        /// 绑定布局内项目点击事件
        /// </summary>
        private void BindTabItemClickCommand()
        {
            // i counts every child, including skipped non-View ones, so CommandParameter is the
            // child's position in the layout.
            for (int i = 0; i < _contentStackLayout.Children.Count; i++)
            {
                if (_contentStackLayout.Children[i] is not View view)
                    continue;

                // Clearing first keeps exactly one tap recognizer per view across repeated binds.
                // It also removes any recognizer the item template defined.
                view.GestureRecognizers.Clear();
                view.GestureRecognizers.Add(new TapGestureRecognizer
                {
                    Command = Command,
                    CommandParameter = i,
                });
            }
        }

        /// <summary>
        /// -1 means no tab is selected.
        /// </summary>
        public static readonly BindableProperty SelectIndexProperty =
            BindableProperty.Create(
                propertyName: nameof(SelectIndex),
                returnType: typeof(int),
                declaringType: typeof(EzTab),
                defaultValue: -1,
                defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty TabItemTemplateProperty =
            BindableProperty.Create(
                propertyName: nameof(TabItemTemplate),
                returnType: typeof(DataTemplate),
                declaringType: typeof(EzTab),
                propertyChanged: (bindable, old, neo) =>
                {
                    var ezTab = (EzTab)bindable;
                    // A null template is ignored, so the layout keeps its previous template.
                    if (neo is DataTemplate dataTemplate)
                    {
                        BindableLayout.SetItemTemplate(ezTab._contentStackLayout, dataTemplate);
                        ezTab.BindTabItemClickCommand();
                    }
                });
        #endregion

        public EzTab()
        {
            // Built in the constructor because both change callbacks write to this layout.
            _contentStackLayout = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start
            };
            // Spacing reaches the layout through a binding whose source is this control, so later
            // changes flow through without a change callback.
            _contentStackLayout.SetBinding(StackLayout.SpacingProperty, new Binding(nameof(Spacing), source: this));
            BindableLayout.SetItemsSource(_contentStackLayout, TabItemsSource);
            BindableLayout.SetItemTemplate(_contentStackLayout, TabItemTemplate);

            Children.Add(new ScrollView
            {
                HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
                Orientation = ScrollOrientation.Horizontal,
                Content = _contentStackLayout,
                VerticalOptions = LayoutOptions.Start
            });

            // These calls cover only a source or template already present at construction; values
            // set later are handled by the change callbacks.
            CheckItemsSourceEvent();
            BindTabItemClickCommand();
        }
    }
}
