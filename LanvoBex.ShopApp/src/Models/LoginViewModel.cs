/*
 * Drives the login page for phone-code and password sign-in, exposing enable flags and a 60-second
 * SMS resend countdown. Its submit command validates the input model, requests a token and checks
 * the account's review status. It then either stores the token and goes to the root page, or first
 * shows a review page. Model starts from remembered preferences, and its PropertyChanged events
 * are turned into change notifications for the computed enable flags, which have no backing
 * fields. IsBusy keeps submit from running twice at once.
 */
using System;
using System.Net.Http;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.Input;
using FluentValidation.Results;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Rest;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Utils;
using LanvoBex.ShopApp.ViewModels;
using LanvoBex.ShopApp.Views;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Dispatching;

namespace LanvoBex.ShopApp.Models;

public partial class LoginViewModel : RouterViewModel
{
	/// <summary>
	/// Requires a leading 1, one character from the bracketed set, then exactly nine digits,
	/// anchored at both ends. For example, 13812345678 matches, while a ten-digit number or one
	/// starting with 2 does not.
	/// </summary>
	private const string PhoneNumberPattern = "^1[3|4|5|6|7|8|9](\\d{9})$";

	private readonly IAccountService _service = ServiceLocator.GetService<IAccountService>();
	private readonly INotificationService _notification = ServiceLocator.GetService<INotificationService>();
	/// <summary>
	/// Initialized once from stored preferences, so a remembered username, password and remember
	/// flag prefill the form.
	/// </summary>
	public UserLoginInputModel Model { get; } = new()
	{
		Username = PreferenceService.RememberedUsername,
		Password = PreferenceService.RememberedPassword,
		RememberPassword = PreferenceService.RemberPassword
	};

	public LoginViewModel()
	{
		Model.PropertyChanged += HandleModelPropertyChanged;
	}

	public string Source { get; set; }
	private bool _agreeTerms;
	public bool AgreeTerms
	{
		get => _agreeTerms;
		set
		{
			SetProperty(ref _agreeTerms, value);
			// IsSubmitEnabled depends on AgreeTerms, so bindings are told to read it again.
			OnPropertyChanged("IsSubmitEnabled");
		}
	}

	public ICommand ToggleAgreeTermsCommand => new RelayCommand(() => AgreeTerms = !AgreeTerms);

	private bool _showPassword;
	public bool ShowPassword
	{
		get => _showPassword;
		set => SetProperty(ref _showPassword, value);
	}

	private int _sendVerifyCodeRemainSeconds;
	public int SendVerifyCodeRemainSeconds
	{
		get => _sendVerifyCodeRemainSeconds;
		private set => SetProperty(ref _sendVerifyCodeRemainSeconds, value);
	}

	public bool SendVerifyCodeEnabled => Model.Type == "phone"
		&& !string.IsNullOrWhiteSpace(Model.PhoneNumber)
		&& Regex.IsMatch(Model.PhoneNumber, PhoneNumberPattern);

	/// <summary>
	/// Phone login needs a number matching the pattern, password login needs a non-blank username,
	/// and any other Type passes. Every case also requires AgreeTerms.
	/// </summary>
	public bool IsSubmitEnabled => (Model.Type switch
	{
		"phone" => !string.IsNullOrWhiteSpace(Model.PhoneNumber) && Regex.IsMatch(Model.PhoneNumber, PhoneNumberPattern),
		"password" => !string.IsNullOrWhiteSpace(Model.Username),
		_ => true,
	}) && AgreeTerms;

	public ICommand ToggleShowPasswordCommand => new RelayCommand(() => ShowPassword = !ShowPassword);

	public ICommand SubmitCommand => new AsyncRelayCommand(async () =>
	{
		try
		{
			if (!AgreeTerms)
			{
				ToastUtil.Toast("请先阅读并同意《用户协议》及《隐私政策》");
				return;
			}

			// IsBusy is set only after the terms check and is cleared in finally, so a second tap
			// during a login returns here with no effect.
			if (IsBusy)
			{
				return;
			}

			IsBusy = true;
			ValidationResult result = await Model.ValidateAsync();
			if (!result.IsValid)
			{
				throw new GartedorA1Exception(result.GetErrorMessage());
			}

			UserDialogs.Instance.ShowLoading("请稍侯...");
			var request = Model.ProjectedAs<TokenRequestDto>();
			// One 3-second token source covers both the token request and the review-status check,
			// so together they must finish within that time.
			var cancellationTokenSource = new System.Threading.CancellationTokenSource(TimeSpan.FromMilliseconds(3000));
			TokenResultDto tokenResult = await _service.GrantTokenAsync(Model.Type, request, cancellationTokenSource.Token);
			// The user id comes from the access token's subject and is passed along with the
			// token, because the token has not been stored yet.
			long userId = TokenHelper.GetSubject(tokenResult.AccessToken);
			CustomerProfileDto? customerProfileDto = await _service.CheckReviewStatusAsync(userId, tokenResult.AccessToken, cancellationTokenSource.Token);
			UserDialogs.Instance.HideLoading();
			// A null profile or a shop account logs in at once. Otherwise the unreviewed page is
			// shown, and the token save, password remembering and root navigation run only when
			// that page invokes the callback.
			if (customerProfileDto == null || customerProfileDto.IsShop)
			{
				PreferenceService.SetToken(tokenResult, AuthenticationChangedType.Login);
				if (Model.Type.Equals("password"))
				{
					// When RememberPassword is off, an empty password is stored, so the password
					// field starts blank next time.
					PreferenceService.SetRememberedPassword(Model.Username, Model.RememberPassword ? Model.Password : string.Empty);
				}

				await RootAsync();
			}
			else
			{
				await NavigationHelper.PushModalAsync(new UserUnreviewPage(userId, tokenResult.AccessToken, customerProfileDto.BranchName, async delegate
				{
					await NavigationHelper.PopModalAsync();
					PreferenceService.SetToken(tokenResult, AuthenticationChangedType.Login);
					if (Model.Type.Equals("password"))
					{
						PreferenceService.SetRememberedPassword(Model.Username, Model.RememberPassword ? Model.Password : string.Empty);
					}

					await RootAsync();
				}));
			}
		}
		catch (Exception exception)
		{
			// Loading is hidden again here because the exception may occur after ShowLoading and
			// before the HideLoading in the try block.
			UserDialogs.Instance.HideLoading();
			await Task.Delay(200);
			await Toast.Make(GetMessage(exception), ToastDuration.Short, 14.0).Show();
		}
		finally
		{
			IsBusy = false;
		}
	});

	/// <summary>
	/// Coming back from registration goes up two route levels; otherwise it goes up one.
	/// </summary>
	public ICommand GobackCommand => new RelayCommand(() => GotoCommand.Execute(string.Equals(Source, "register", StringComparison.OrdinalIgnoreCase) ? "../../" : "../"));

	/// <summary>
	/// The generated command will not start a new run while one is still executing.
	/// </summary>
	[RelayCommand(AllowConcurrentExecutions = false)]
	private async Task SendVerifyCodeAsync()
	{
		string phoneNumber = Model.PhoneNumber;
		// Repeats the checks of SendVerifyCodeEnabled, except that Type is not checked.
		if (string.IsNullOrWhiteSpace(phoneNumber))
		{
			return;
		}

		if (!Regex.IsMatch(phoneNumber, PhoneNumberPattern))
		{
			return;
		}

		UserDialogs.Instance.ShowLoading("请稍候...");
		// The SMS task becomes an observable subscribed on the default scheduler. Its result is
		// then observed on the main thread's synchronization context, so the handlers below update
		// bound properties on the UI thread.
		IObservable<bool> observableResult = _notification.SendSmsVerifyCodeAsync(phoneNumber).ToObservable().SubscribeOn(System.Reactive.Concurrency.Scheduler.Default);
		System.Threading.SynchronizationContext synchronizationContext = await Microsoft.Maui.ApplicationModel.MainThread.GetMainThreadSynchronizationContextAsync();
		observableResult.ObserveOn(synchronizationContext).Subscribe(delegate (bool result)
		{
			UserDialogs.Instance.HideLoading();
			if (result)
			{
				SendVerifyCodeRemainSeconds = 60;
				IDispatcher? forCurrentThread = Dispatcher.GetForCurrentThread();
				if (forCurrentThread != null)
				{
					// The timer ticks every second, and the pre-decrement returns false once the
					// count reaches 0, which stops it; 60 thus counts down to 0 in 60 ticks.
					forCurrentThread.StartTimer(TimeSpan.FromMilliseconds(1000.0), () => --SendVerifyCodeRemainSeconds > 0);
				}
			}
			else
			{
				Toast.Make("验证码发送失败，请重试").Show();
			}
		}, delegate (Exception exception)
		{
			exception.Track();
			UserDialogs.Instance.HideLoading();
			Toast.Make(GetMessage(exception)).Show();
			IsBusy = false;
		});
	}

	private void HandleModelPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs args)
	{
		switch (args.PropertyName)
		{
			// Both flags read PhoneNumber and Type, while Username changes only affect
			// IsSubmitEnabled.
			case "PhoneNumber":
			case "Type":
				OnPropertyChanged("SendVerifyCodeEnabled");
				OnPropertyChanged("IsSubmitEnabled");
				break;
			case "Username":
			case "AgreeTerms":
				OnPropertyChanged("IsSubmitEnabled");
				break;
		}
	}

	private static string GetMessage(Exception exception)
	{
		// Validation errors and request failures show their own text; any other exception shows a
		// generic login failure message.
		return exception switch
		{
			GartedorA1Exception ex => ex.Message,
			RequestFailedException ex2 => ex2.GetDetailMessage(),
			_ => "登录失败，请重试",
		};
	}
}
