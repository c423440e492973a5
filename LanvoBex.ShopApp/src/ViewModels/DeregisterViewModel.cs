/*
 * Runs a three-step account deregistration flow whose current step is held in CurrentStep, one of
 * the names in _steps. NextStepCommand moves forward only after a check succeeds: step2 after the
 * account service's deregistration check, and step3 after the SMS code passes local validation and
 * the server check. Both forward moves go through ExecuteAsync, which manages IsBusy and the
 * toasts. SendVerifyCodeCommand sends the SMS code and starts a 60 second resend countdown.
 * SubmitCommand deregisters on the server, then clears stored login data and returns to the root
 * page.
 */
using System.Windows.Input;
using Acr.UserDialogs;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Rest;
using LanvoBex.ShopApp.Services;

namespace LanvoBex.ShopApp.ViewModels;

public class DeregisterViewModel : RouterViewModel
{
    #region Fields
    private readonly INotificationService _notificationService = ServiceLocator.GetService<INotificationService>();
    private readonly IAccountService _accountService = ServiceLocator.GetService<IAccountService>();

    /// <summary>
    /// Order matters: GobackCommand steps back by index in this array, and NextStepCommand accepts
    /// only names found here.
    /// </summary>
    private static readonly string[] _steps = { "step1", "step2", "step3" };

    private string _currentStep = _steps[0];

    #endregion

    #region Properties

    public DeregisterDataModel Model { get; } = new()
    {
        PhoneNumber = PreferenceService.PhoneNumber
    };

    public string CurrentStep
    {
        get => _currentStep;
        set => SetProperty(ref _currentStep, value);
    }

    /// <summary>
    /// A new command is built on every read of the property. From step1 it leaves the page through
    /// the relative "../" route; from a later step it moves back one entry in _steps without any
    /// server call.
    /// </summary>
    public ICommand GobackCommand => new Command(() =>
    {
        if (CurrentStep == "step1")
        {
            GotoCommand.Execute("../");
            return;
        }
        var index = Array.IndexOf(_steps, CurrentStep);
        CurrentStep = _steps[index - 1];
    });

    public ICommand NextStepCommand => new AsyncRelayCommand<string>(async args =>
    {
        // Unknown step names are ignored. "step1" passes this check but has no case below, so it
        // does nothing.
        if (!_steps.Contains(args))
        {
            return;
        }

        switch (args)
        {
            case "step2":
                // CurrentStep changes only when the service returns true; a false result or an
                // exception leaves the user on the current step.
                await ExecuteAsync(() => _accountService.CheckDeregisterAsync(), () =>
                {
                    CurrentStep = args;
                });
                break;
            case "step3":
                await ExecuteAsync(CheckVerifyCodeAsync, () =>
                {
                    CurrentStep = args;
                });
                break;
        }
    });

    private AsyncRelayCommand _submitCommand;

    public IAsyncRelayCommand SubmitCommand => _submitCommand ??= new AsyncRelayCommand(SubmitAsync);

    private async Task SubmitAsync()
    {
        try
        {
            UserDialogs.Instance.ShowLoading("请稍候...");
            // Stored credentials are cleared and the user logged out only after the server call
            // succeeds; on failure the catch shows a toast and leaves preferences as they were.
            await _accountService.DeregisterAsync();
            PreferenceService.RemoveRememberedPassword();
            PreferenceService.Logout();
            await RootAsync();
        }
        catch (Exception exception)
        {
            exception.Track();
            await Toast.Make(exception.GetMessage()).Show();
        }
        finally
        {
            UserDialogs.Instance.HideLoading();
        }
    }

    private int _sendVerifyCodeRemainSeconds;
    public int SendVerifyCodeRemainSeconds
    {
        get => _sendVerifyCodeRemainSeconds;
        set => SetProperty(ref _sendVerifyCodeRemainSeconds, value);
    }

    private AsyncRelayCommand _sendVerifyCodeCommand;
    public IAsyncRelayCommand SendVerifyCodeCommand => _sendVerifyCodeCommand ??= new AsyncRelayCommand(SendVerifyCodeAsync);

    private async Task SendVerifyCodeAsync()
    {
        UserDialogs.Instance.ShowLoading("请稍候...");
        await _notificationService.SendSmsVerifyCodeAsync(Model.PhoneNumber).Subscribe(result =>
        {
            UserDialogs.Instance.HideLoading();

            if (result)
            {
                // Each successful send clears the previously typed code.
                Model.VerifyCode = string.Empty;

                // The countdown starts at 60. The dispatcher timer ticks every 1000 ms and repeats
                // while its callback returns true, so it stops on the tick that brings the value
                // to 0.
                SendVerifyCodeRemainSeconds = 60;
                Dispatcher.GetForCurrentThread()?.StartTimer(TimeSpan.FromMilliseconds(1000), () =>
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
            exception.Track();
            UserDialogs.Instance.HideLoading();
            Toast.Make("验证码发送失败，请重试").Show();
            IsBusy = false;
        });
    }

    #endregion

    #region Methods
    /// <summary>
    /// Shared guard for step changes. IsBusy is set to true while the action runs and reset in
    /// finally on every path, and nextAction runs only when the action returns true.
    /// RequestFailedException and GartedorA1Exception produce a toast; any other exception is only
    /// tracked.
    /// </summary>
    private async Task ExecuteAsync(Func<Task<bool>> action, Action nextAction = null)
    {
        try
        {
            IsBusy = true;
            if (await action())
            {
                nextAction?.Invoke();
            }
        }
        catch (RequestFailedException exception)
        {
            exception.Track();
            await Toast.Make(exception.GetMessage()).Show();
        }
        catch (GartedorA1Exception exception)
        {
            exception.Track();
            await Toast.Make(exception.Message).Show();
        }
        catch (Exception exception)
        {
            exception.Track();
        }
        finally
        {
            IsBusy = false;
        }
    }

    private async Task<bool> CheckVerifyCodeAsync()
    {
        // Local validation runs first, and an invalid code becomes a GartedorA1Exception listing the
        // errors, one per line. Spaces are removed before the code is checked on the server, so
        // "12 34" is sent as "1234".
        var result = await await Model.ValidateAsync("verify").ContinueWith(async antecedent =>
        {
            var validationResult = antecedent.Result;

            if (!validationResult.IsValid)
            {
                throw new GartedorA1Exception(validationResult.Errors.Select(t => t.ErrorMessage).Splice("\r\n"));
            }

            return await _notificationService.CheckVerificationCodeAsync(Model.PhoneNumber, Model.VerifyCode.Replace(" ", ""));
        });

        return result;
    }
    #endregion
}
