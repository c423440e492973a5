/*
 * Drives a four-step password reset: step 1 checks the username and a captcha, step 2 checks an
 * SMS verification code, step 3 submits the new password, and step 4 shows completion.
 * NextStepCommand advances only when the current step's async check returns true through Execute.
 * RequestToken comes from the latest captcha fetch and is passed to every later service call, so a
 * captcha must be fetched before any step can succeed. Changes to the model's fields re-raise the
 * matching EnabledStepN flags that enable the buttons.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net.Http;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Rest;
using LanvoBex.ShopApp.Services;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using static Proxy;

namespace LanvoBex.ShopApp.ViewModels;

public class ResetPasswordViewModel : RouterViewModel
{
    private readonly IAccountService _service = ServiceLocator.GetService<IAccountService>();
    private readonly INotificationService _notification = ServiceLocator.GetService<INotificationService>();
    /// <summary>
    /// Starting at 1 through the field skips the Step setter, so no captcha is fetched on
    /// construction.
    /// </summary>
    private int _step = 1;
    public ResetPasswordDataModel Model { get; } = new ResetPasswordDataModel();

    public ResetPasswordViewModel()
    {
        Model.PropertyChanged += HandleModelPropertyChanged;
    }

    public int Step
    {
        get => _step;
        private set
        {
            SetProperty(ref _step, value);
            RaisePropertyChanged(nameof(CurrentTabIndex));
            // This runs on every assignment of 1, including when going back from step 2, so
            // returning to step 1 always shows a fresh captcha.
            if (Step is 1)
            {
                RefreshCaptchaCommand.Execute(default);
            }
        }
    }

    /// <summary>
    /// The tab index is zero-based, so step 3 shows tab 2.
    /// </summary>
    public int CurrentTabIndex => Step - 1;

    /// <summary>
    /// Takes the target step as a string or an int, since a binding may pass either. Any other
    /// value does nothing.
    /// </summary>
    public ICommand NextStepCommand => new Command<object>((args) => {
        switch (args)
        {
            case "2":
            case 2:
                Execute(() => CheckUsernameAsync(), () =>
                {
                    Step = 2;
                    // Sets the resend countdown to 0 so the send button starts enabled on step 2.
                    SendVerifyCodeRemainSeconds = 0;
                });
                break;
            case "3":
            case 3:
                Execute(() => CheckVerificationCodeAsync(), () =>
                {
                    Step = 3;
                    // Clears both password fields so values typed on an earlier visit are not
                    // kept.
                    Model.Password = Model.Confirm = string.Empty;
                });
                break;
            case "4":
            case 4:
                Execute(() => ChangePasswordAsync(), () =>
                {
                    Step = 4;
                });
                break;
            default:
                break;
        }
    });

    public ICommand GobackCommand => new Command(() =>
    {
        // Step 1 and step 4 leave the page. The middle steps go back one step.
        if (Step is 1 or 4)
        {
            GotoCommand.Execute("../");
        }
        else
        {
            Step -= 1;
        }
    });

    public bool EnabledStep2 => Model.Validate(nameof(Model.Username)).IsValid;

    public bool EnabledStep3 => Model.Validate(nameof(Model.Verification)).IsValid;

    public bool EnabledStep4 => Model.Validate(nameof(Model.Password)).IsValid;

    private int _sendVerifyCodeRemainSeconds;
    public int SendVerifyCodeRemainSeconds
    {
        get => _sendVerifyCodeRemainSeconds;
        set => SetProperty(ref _sendVerifyCodeRemainSeconds, value);
    }

    /// <summary>
    /// Each property read builds a new command instance.
    /// </summary>
    public ICommand SendVerifyCodeCommand => new AsyncRelayCommand(SendVerifyCodeAsync);

    private async Task SendVerifyCodeAsync()
    {
        UserDialogs.Instance.ShowLoading("请稍候...");

        // The token from the last captcha fetch goes with the send request.
        var source = _notification.SendVerificationCodeAsync(Model.Username, false, RequestToken)
                          .ToObservable()
                          .SubscribeOn(System.Reactive.Concurrency.Scheduler.Default);

        // Results are handled on the main thread's synchronization context, so the UI can be
        // updated and the timer can be started from here.
        source.ObserveOn(await MainThread.GetMainThreadSynchronizationContextAsync()).Subscribe(result =>
        {
            UserDialogs.Instance.HideLoading();
            if (result)
            {
                SendVerifyCodeRemainSeconds = 60;
                // The timer ticks once a second and stops when the callback returns false. From
                // 60, the 60th tick brings the value to 0 and stops it. If the thread has no
                // dispatcher, the countdown stays at 60.
                Microsoft.Maui.Dispatching.Dispatcher.GetForCurrentThread()?.StartTimer(TimeSpan.FromMilliseconds(1000), () =>
                {
                    SendVerifyCodeRemainSeconds--;
                    return SendVerifyCodeRemainSeconds > 0;
                });
            }
            else
            {
                Toast.Make("验证码发送失败，请重试").Show();
            }
        }, exception =>
        {
            exception.Track(method: "SendVerifyCodeAsync");
            UserDialogs.Instance.HideLoading();
            Toast.Make("验证码发送失败，请重试").Show();
            IsBusy = false;
        });
    }

    /// <summary>
    /// Set only by RefreshCaptchaCommand.
    /// </summary>
    string RequestToken { get; set; }

    private ImageSource _captchaImageSource;

    public ImageSource CaptchaImageSource
    {
        get => _captchaImageSource;
        set => SetProperty(ref _captchaImageSource, value);
    }

    public ICommand RefreshCaptchaCommand => new AsyncRelayCommand(async () =>
    {
        await GuardAsync(async () =>
        {
            // Each fetch sends a new GUID and gets back the image content and the token used by
            // later requests.
            var (content, token) = await _service.GetCaptchaImageAsync(System.Guid.NewGuid().ToString());
            // The whole image is read into a buffer so the stream factory can give a new
            // MemoryStream each time the image is loaded.
            var buffer = await content.ReadAsByteArrayAsync();
            RequestToken = token;
            CaptchaImageSource = ImageSource.FromStream(() => new MemoryStream(buffer));
            // Clears the typed captcha because it belonged to the old image.
            Model.Captcha = string.Empty;
        });
    });

    protected override void Dispose(bool disposing)
    {
        // Detaches the handler so the model no longer holds a reference to this view model.
        Model.PropertyChanged -= HandleModelPropertyChanged;
        base.Dispose(disposing);
    }

    /// <summary>
    /// Maps each changed model field to the enable flag of the step whose inputs it belongs to.
    /// </summary>
    private void HandleModelPropertyChanged(object sender, PropertyChangedEventArgs args)
    {
        switch (args.PropertyName)
        {
            case nameof(ResetPasswordDataModel.Username):
            case nameof(ResetPasswordDataModel.Captcha):
                RaisePropertyChanged(nameof(EnabledStep2));
                break;
            case nameof(ResetPasswordDataModel.PhoneNumber):
            case nameof(ResetPasswordDataModel.VerifyCode):
                RaisePropertyChanged(nameof(EnabledStep3));
                break;
            case nameof(ResetPasswordDataModel.Password):
            case nameof(ResetPasswordDataModel.Confirm):
                RaisePropertyChanged(nameof(EnabledStep4));
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Because this is async void, callers do not wait for it. IsBusy stays true for the whole
    /// check, and nextAction runs only when the check returns true.
    /// </summary>
    private async void Execute(Func<Task<bool>> action, Action nextAction = default)
    {
        try
        {
            IsBusy = true;

            if (await action.Invoke())
            {
                nextAction?.Invoke();
            }
        }
        catch (RequestFailedException ex)
        {
            ex.Track();
            await Toast.Make(ex.GetDetailMessage()).Show();
        }
        catch (GartedorA1Exception ex)
        {
            ex.Track();
            await Toast.Make(ex.Message).Show();
        }
        catch (Exception ex)
        {
            ex.Track();
        }
        finally
        {
            IsBusy = false;
        }
    }

    private async Task<bool> CheckUsernameAsync()
    {
        if (string.IsNullOrEmpty(Model.Username)) return false;
        // The captcha must be exactly four ASCII letters or digits. For example, "a7K2" passes,
        // while "a7K" and "a7K2!" return false without calling the service.
        if (string.IsNullOrEmpty(Model.Captcha) || !System.Text.RegularExpressions.Regex.IsMatch(Model.Captcha, "^[a-zA-Z0-9]{4}$"))
        {
            return false;
        }
        try
        {
            var result = await _service.CheckUsernameAsync(Model.Username, Model.Captcha, RequestToken);
            if (string.IsNullOrEmpty(result.PhoneNumber)) throw new GartedorA1Exception("当前用户没有绑定手机号");
            // The username returned by the server replaces the typed one and is used in later
            // steps.
            Model.Username = result.Username;
            Model.PhoneNumber = result.PhoneNumber;
        }
        catch
        {
            // Any failure, including a missing phone number, fetches a new captcha without waiting
            // for it and rethrows so Execute can show the error.
            RefreshCaptchaCommand.Execute(default);
            throw;
        }
        return true;
    }

    private async Task<bool> CheckVerificationCodeAsync()
    {
        if (string.IsNullOrEmpty(Model.VerifyCode)) return false;
        // Only an exception from the service keeps the user on step 2. Any normal return advances
        // to step 3.
        _ = await _notification.CheckVerificationCodeAsync(Model.Username, Model.VerifyCode, false, RequestToken);
        return true;
    }

    private async Task<bool> ChangePasswordAsync()
    {
        // Validates the whole model, including Password and Confirm, before anything is sent.
        if (!(await Model.ValidateAsync()).IsValid)
        {
            return false;
        }

        var input = new ResetPasswordRequestDto
        {
            Username = Model.Username,
            NewPassword = PasswordHelper.EncryptUserPassword(Model.Password),
        };

        await _service.ResetPasswordAsync(input, RequestToken);

        return true;
    }
}
