/*
 * Base view models for picker popups. The non-generic class holds the selected id as object and a
 * flag that allows clearing. The generic class adds a typed view of that id, an item list and
 * commands. Cancel pops the top popup. Clear passes control to ClearCallback only when CanClear is
 * true. Selection is left to derived classes through SelectCommand.
 */
using System;
using LanvoBex.Mobile.Core;
using System.Threading.Tasks;
using Mopups.Services;
using Microsoft.Maui.Controls;
using System.Windows.Input;

namespace LanvoBex.Mobile.Framework.Control
{
    public abstract class DataPickViewModel : ViewmodelBase
    {
        private object _selectedId;
        public object SelectedId
        {
            get => _selectedId;
            set => SetProperty(ref _selectedId, value);
        }

        private bool _canClear = false;
        /// <summary>
        /// 是否支持清空
        /// </summary>
        public bool CanClear
        {
            get => _canClear;
            set => SetProperty(ref _canClear, value);
        }

        public abstract Task InitializeAsync();
        protected DataPickViewModel()
        {
        }
    }

    public abstract class DataPickViewModel<TId, TItem> : DataPickViewModel where TItem : DataPickItemModel<TId>
    {
        /// <summary>
        /// 已选择Id泛型
        /// </summary>
        public new TId SelectedId
        {
            // Hides the object-typed base property and unboxes on read. With a value-type TId,
            // reading before any value is set unboxes null and throws. Setting an id of another
            // type through the base class makes this cast throw.
            get => (TId)base.SelectedId;
            set => base.SelectedId = value;
        }

        /// <summary>
        /// 选择命令
        /// </summary>
        public abstract ICommand SelectCommand { get; }
        /// <summary>
        /// 选择回调
        /// </summary>
        public Action<TItem> SelectCallback { get; set; }
        public Action ClearCallback { get; set; }

        /// <summary>
        /// 取消命令
        /// </summary>
        public virtual ICommand CancelCommand => new Command(async () =>
        {
            await MopupService.Instance.PopAsync(true);
        });

        public virtual ICommand ClearCommand => new Command(() =>
        {
            // The popup is not closed here; closing it is left to ClearCallback.
            if (!CanClear)
                return;
            ClearCallback?.Invoke();
        });

        /// <summary>
        /// 列表
        /// </summary>
        public virtual ObservableRangeCollection<TItem> Items { get; } = [];

    }

}
