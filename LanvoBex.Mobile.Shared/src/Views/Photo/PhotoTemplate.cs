/*
 * Chooses the add-button template or the photo template for each item by its layout kind. Items
 * that lack IPhotoExtension are rejected with an ArgumentException.
 */
using System;

namespace LanvoBex.Mobile.Shared.Views.Photo
{
    public class PhotoTemplate : DataTemplateSelector
    {
        public DataTemplate AddPhotoTemplate { get; set; }
        public DataTemplate ShowPhotoTemplate { get; set; }
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is IPhotoExtension photoItem)
            {
                switch (photoItem.ItemType)
                {
                    case LayoutItemType.AddPhoto:
                        return AddPhotoTemplate;
                    case LayoutItemType.ShowPhoto:
                    // Any unrecognised kind falls back to the photo template.
                    default:
                        return ShowPhotoTemplate;
                }
            }

            throw new ArgumentException("Unsupported item type.", nameof(item));
        }
    }
}
