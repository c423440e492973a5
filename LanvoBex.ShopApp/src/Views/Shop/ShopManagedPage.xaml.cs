using Acr.UserDialogs;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Utils;
using LanvoBex.ShopApp.ViewModels.Shop;
using LanvoBex.ShopApp.Views.Base;

namespace LanvoBex.ShopApp.Views.Shop;

[ShellRoute("shopManage")]
public partial class ShopManagedPage : ToolbarPage
{
    public ShopManagedPage()
    {
        InitializeComponent();
        // Model.BusinessLine is read only after the view model reports init complete.
        // SelfObjectCardId shows FbInfoView; every other business line shows CpInfoView. Both
        // views share this view model.
        ViewModel.InitCompleted = () =>
        {
            LayoutShopInfo.Content = ViewModel.Model.BusinessLine == Constants.ProjectAcquisition.BusinessLine.SelfObjectCardId ? new FbInfoView {BindingContext = ViewModel} : new CpInfoView {BindingContext = ViewModel};
        };
    }
    
    private async void PhotoGridView_OnAddPhotoClicked(object sender, EventArgs e)
    {
        var buttons = new Tuple<string, Func<Task>>[]
        {
            new ("拍照", CapturePhotoAsync),
            new ("图库", GalleryAsync),
        };
        // The dictionary is keyed by caption, so captions must stay unique or ToDictionary throws.
        var dic = buttons.ToDictionary(button => button.Item1);
        var clickButton = await DisplayActionSheet("", "取消", null, buttons.Select(button => button.Item1).ToArray());
        // The sheet returns null when dismissed and "取消" for its cancel button, so only a listed
        // caption reaches the lookup.
        if(!string.IsNullOrEmpty(clickButton) && !string.Equals("取消", clickButton))
            dic[clickButton].Item2();
    }

    private async Task CapturePhotoAsync()
    {
#if ANDROID || IOS
        if (Permissions.ShouldShowRationale<Permissions.Camera>())
        {
            UserDialogs.Instance.Alert("需要您开启摄像头权限以进行拍照");
        }

        var status = await Permissions.RequestAsync<Permissions.Camera>();

        if (status != PermissionStatus.Granted)
        {
            ToastUtil.Toast("未能开启摄像头权限，请检查");
            return;
        }
#endif

        if (MediaPicker.Default.IsCaptureSupported)
        {
            var photo = await MediaPicker.Default.CapturePhotoAsync();
            // The photo is null when the user backs out of the camera.
            if (photo == null)
                return;
            // save the file into local storage
            string localFile = Path.Combine(FileSystem.CacheDirectory, photo.FileName);
            using Stream sourceStream = await photo.OpenReadAsync();
            using FileStream destStream = File.OpenWrite(localFile);
            await sourceStream.CopyToAsync(destStream);

            ViewModel.AddPhoto(localFile);
        }
    }

    private async Task GalleryAsync()
    {
#if ANDROID || IOS
        if (Permissions.ShouldShowRationale<Permissions.StorageWrite>())
        {
            DialogService.Alert("需要您开启存储权限以访问你的相册");
        }

        var status = await Permissions.RequestAsync<Permissions.StorageWrite>();

        if (status != PermissionStatus.Granted)
        {
            ToastUtil.Toast("未能开启存储权限，请检查");
            return;
        }
#endif

        var photo = await MediaPicker.Default.PickPhotoAsync();
        
        // A cancelled pick leaves photo null, so AddPhoto then gets a null path.
        ViewModel.AddPhoto(photo?.FullPath);
    }

    private void PhotoGridView_OnDeleteClicked(object sender, Microsoft.Maui.Controls.Internals.EventArg<object> e)
    {
        ViewModel.DeletePhoto(e.Data as Models.Photo.PhotoModel);
    }
}
