/*
 * Base view models for pick-list items. The first class holds an id, a name and a code, plus
 * validity and selection flags that notify bindings. The generic subclass adds a select command
 * that passes the item, typed as its concrete class, to a callback set by the owner.
 */
using System;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Controls;

namespace LanvoBex.Mobile.Framework.Control
{
    public abstract class DataPickItemModel<TId> : ObservableObject
    {
        private bool _selected;
        private bool _isValid = true;

        public DataPickItemModel()
        {
        }

        public DataPickItemModel(TId id, string name, string code, bool isValid)
        {
            Id = id;
            Name = name;
            Code = code;
            IsValid = isValid;
        }

        public TId Id { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }

        public bool IsValid
        {
            get => _isValid;
            // SetProperty raises PropertyChanged only when the value changes, so a bound view
            // updates.
            set => SetProperty(ref _isValid, value);
        }

        public bool Selected
        {
            get => _selected;
            set => SetProperty(ref _selected, value);
        }
    }

    public abstract class DataPickItemModel<TId, TItem> : DataPickItemModel<TId> where TItem : DataPickItemModel<TId>
    {
        public DataPickItemModel() : base()
        {
        }

        public DataPickItemModel(TId id, string name, string code, bool isValid) : base(id, name, code, isValid)
        {
        }

        public Action<TItem> SelectedCallback { get; set; }
        /// <summary>
        /// Each read builds a new Command. It does nothing while SelectedCallback is unset, and the
        /// callback receives null if this instance is not a TItem.
        /// </summary>
        public ICommand SelectCommand => new Command(() => SelectedCallback?.Invoke(this as TItem));
    }
}
