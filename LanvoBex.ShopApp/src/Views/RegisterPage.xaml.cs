using CommunityToolkit.Maui.Core;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Utils;
using LanvoBex.ShopApp.ViewModels;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Platform;
using CommunityToolkit.Maui;
using Acr.UserDialogs;
using System.Reactive;
using Microsoft.Maui.Controls;

namespace LanvoBex.ShopApp.Views;

[ShellRoute("register")]
public partial class RegisterPage : ContentPage, IHasStatusBarBehavior, IQueryAttributable
{
    private readonly RegisterViewModel _viewmodel;

    public RegisterPage()
    {
        InitializeComponent();
        // The view model is taken from the BindingContext set in XAML, so it must be a
        // RegisterViewModel or this cast throws.
        _viewmodel = (RegisterViewModel)BindingContext;
    }

    public Color StatusBarColor => Colors.White;

    public StatusBarStyle StatusBarStyle => StatusBarStyle.DarkContent;

    /// <summary>
    /// On later steps, back moves to the previous step and returning true keeps the page open; only
    /// on step 1 does normal back navigation happen.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        if (_viewmodel.Step > 1)
        {
            _viewmodel.GobackCommand.Execute(null);
            return true;
        }
        return base.OnBackButtonPressed();
    }

    private async void PhotoGridView_OnAddPhotoClicked(object sender, EventArgs e)
    {
        var buttons = new[]
        {
            new Tuple<string, Func<Task>>("拍照", CapturePhotoAsync),
            new Tuple<string, Func<Task>>("图库", GalleryAsync)
        };
        // Keyed by button label, so each label must be unique or ToDictionary throws.
        var dic = buttons.ToDictionary(button => button.Item1);
        var act = await DisplayActionSheet("", "取消", null, buttons.Select(button => button.Item1).ToArray());

        // The chosen task is started without being awaited, so errors thrown in it do not reach
        // this handler.
        if (!string.IsNullOrEmpty(act) && !string.Equals("取消", act)) dic[act].Item2.Invoke();
    }

    private async Task CapturePhotoAsync()
    {
#if ANDROID || IOS
        if (Permissions.ShouldShowRationale<Permissions.Camera>()) UserDialogs.Instance.Alert("需要您开启摄像头权限以进行拍照");

        if ((await Permissions.RequestAsync<Permissions.Camera>()) != PermissionStatus.Granted)
        {
            ToastUtil.Toast("未能开启摄像头权限，请检查");
            return;
        }
#endif
        if (MediaPicker.Default.IsCaptureSupported)
        {
            var photo = await MediaPicker.Default.CapturePhotoAsync();
            if (photo == null) return;
            // The file is written to the cache directory under the picker's file name; a second
            // capture with the same name reuses that path.
            var localFile = Path.Combine(FileSystem.CacheDirectory, photo.FileName);
            using (var sourceStream = await photo.OpenReadAsync())
            {
                var image = Microsoft.Maui.Graphics.Platform.PlatformImage.FromStream(sourceStream);
                // Halves each side, so a 4000x3000 capture is stored as 2000x1500, a quarter of
                // the pixels.
                using (var smallSizeImage = image.Resize((float)(image.Width * 0.5), (float)(image.Height * 0.5),
                           ResizeMode.Stretch))
                using (var destStream = File.OpenWrite(localFile))
                {
                    await smallSizeImage.SaveAsync(destStream, quality: 1);

                    _viewmodel.AddPhoto(localFile);
                }
            }
        }
    }

    private async Task GalleryAsync()
    {
#if ANDROID || IOS
        if (Permissions.ShouldShowRationale<Permissions.StorageWrite>()) UserDialogs.Instance.Alert("需要您开启存储权限以访问你的相册");

        if ((await Permissions.RequestAsync<Permissions.StorageWrite>()) != PermissionStatus.Granted)
        {
            ToastUtil.Toast("未xx能开启存储权限，请检查");
            return;
        }
#endif

        var photo = await MediaPicker.PickPhotoAsync();
        if (photo == null) return;

        _viewmodel.AddPhoto(photo.FullPath);
    }

    private void PhotoGridView_OnDeleteClicked(object sender, EventArg<object> e)
    {
        _viewmodel.DeletePhoto(e.Data as Models.Photo.PhotoModel);
    }

    private void OnTermsTapped(object sender, TappedEventArgs args)
    {
    }

        public void ApplyQueryAttributes(IDictionary<string, object> query)
    {

        query.TryGetValue("amap", value =>
        {
            // Values of any other type under "amap" are ignored and the form stays as it was.
            if (value is not AmapPoiCustomerDto amap) return;
            _viewmodel.Model.AmapPoi = amap;
            _viewmodel.Model.CustomerName = amap.Name;
            _viewmodel.Model.Address = amap.Address;
            _viewmodel.Model.RegionFullName = amap.RegionFullName;
            // A place with no region id is stored as 0.
            _viewmodel.Model.RegionId = amap.RegionId ?? 0;
            _viewmodel.Model.RegionFullPath = amap.RegionFullPath;
            _viewmodel.Model.Latitude = amap.Latitude;
            _viewmodel.Model.Longitude = amap.Longitude;
            // Level is the number of '/'-separated segments, so "a/b/c" gives 3; an empty or blank
            // path leaves RegionLevel unchanged.
            if(!string.IsNullOrWhiteSpace(_viewmodel.Model.RegionFullPath)) _viewmodel.Model.RegionLevel = _viewmodel.Model.RegionFullPath.Split('/').Length;
        });
    }
}
