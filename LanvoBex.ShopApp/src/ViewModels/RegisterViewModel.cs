/*
 * Runs a four-step shop registration flow: basic info with storefront photos, SMS code check,
 * password, then a completed state. Step is a 1-based index into _steps, and NextStepCommand moves
 * forward only when Execute runs a validation or server task that returns true; Execute also turns
 * failures into toasts and manages IsBusy. SendVerifyCodeAsync sends the SMS code and runs a
 * 60-second countdown, while HandleModelPropertyChanged enables sending whenever PhoneNumber
 * matches the number pattern. Region, branch and employee pickers and a scanned shop code fill
 * Model, and the last step watermarks and uploads local photos before it submits the register
 * request.
 */
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Text.RegularExpressions;
using System.Windows.Input;
using Acr.UserDialogs;
using AutoMapper;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.Mobile.Framework.Control;
using LanvoBex.Mobile.Framework.Helpers;
using LanvoBex.Mobile.Shared.Components;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Common;
using LanvoBex.ShopApp.Data.Shops;
using LanvoBex.ShopApp.Models;
using LanvoBex.ShopApp.Models.Photo;
using LanvoBex.ShopApp.Rest;
using LanvoBex.ShopApp.Services;
using Microsoft.Maui.Dispatching;
using Mopups.Services;
using ZXing.Net.Maui;

namespace LanvoBex.ShopApp.ViewModels;

public class RegisterViewModel : RouterViewModel
{
    /// <summary>
    /// Picker pages keyed by the string passed to ShowDataPickPageCommand; each GetOrAdd call
    /// supplies a factory, an availability condition, a setup action run with the page, and a
    /// result callback.
    /// </summary>
    private readonly DataPickPageContainer _pickers = new();

    /// <summary>
    /// Services are resolved from ServiceLocator by the field initializers, so they are fixed when
    /// the view model is constructed.
    /// </summary>
    private readonly IBaseDataService _baseDataService = ServiceLocator.GetService<IBaseDataService>();
    private readonly IAccountService _service = ServiceLocator.GetService<IAccountService>();
    private readonly INotificationService _notification = ServiceLocator.GetService<INotificationService>();
    private readonly IFileService _fileService = ServiceLocator.GetService<IFileService>();
    private readonly IMapper _mapper = ServiceLocator.GetService<IMapper>();

    public UserRegisterDataModel Model { get; } = new();
    /// <summary>
    /// Step values 1 to 4 map to these names through Step - 1, so Step must stay within 1..4 or
    /// CurrentStep indexes outside the array; the initial Step of 1 gives "baseinfo".
    /// </summary>
    private readonly string[] _steps = ["baseinfo", "captcha", "password", "completed"];
    private int _step = 1;
    private bool _agreeTerms;
    private int _sendVerifyCodeRemainSeconds;
    private bool _sendVerifyCodeEnabled;
    private bool _isVerifyCodeSent;
    /// <summary>
    /// Cleared when a scanned code carries an employee id and set again when no employee can be
    /// matched; the employee picker checks it only while Model.IsBindingCustomer is true.
    /// </summary>
    private bool _enableChooseEmployee = true;

    public ObservableRangeCollection<PhotoModel> Photos { get; } = new();

    public RegisterViewModel()
    {
        // Keeps SendVerifyCodeEnabled in step with PhoneNumber; Dispose removes this handler.
        Model.PropertyChanged += HandleModelPropertyChanged;
    }

    public bool AgreeTerms
    {
        get => _agreeTerms;
        set => SetProperty(ref _agreeTerms, value);
    }

    public int Step
    {
        get => _step;
        private set
        {
            // CurrentTabIndex and CurrentStep are computed from Step, so they are raised here as
            // well to refresh their bindings.
            SetProperty(ref _step, value);
            RaisePropertyChanged(nameof(CurrentTabIndex), nameof(CurrentStep));
        }
    }

    /// <summary>
    /// Zero-based index for the tab control, e.g. Step 2 gives tab 1.
    /// </summary>
    public int CurrentTabIndex => Step - 1;

    public string CurrentStep => _steps[Step - 1];

    public ICommand NextStepCommand => new Command<object>(args =>
    {
        // The parameter may arrive as the string "2" or a boxed int 2, and each case accepts both
        // forms; any other value does nothing.
        switch (args as string ?? args)
        {
            case 2 or "2":
                // Step 1 to 2 needs at least one photo and no base-info validation messages; the
                // task itself always returns true, so the next action runs whenever nothing is
                // thrown.
                Execute(async () =>
                {
                    if (Photos is not { Count: >= 1 })
                    {
                        throw new GartedorA1Exception("请添加至少1张门头照");
                    }
                    var messages = Model.ValidateBaseInfo();
                    if (messages != null && messages.Any())
                    {
                        throw new GartedorA1Exception(messages.Splice());
                    }
                    return await Task.FromResult(true);
                }, () =>
                {
                    Step = 2;
                    // ReceivePhoneNumber records the number for which the code state is valid; if
                    // the number has changed, the code, countdown and sent flag are reset so a new
                    // code must be requested.
                    if (Model.ReceivePhoneNumber == Model.PhoneNumber)
                    {
                        return;
                    }
                    Model.ReceivePhoneNumber = Model.PhoneNumber;
                    Model.VerifyCode = string.Empty;
                    SendVerifyCodeRemainSeconds = 0;
                    IsVerifyCodeSent = false;
                });     
                break;
            case 3 or "3":
                // If the server reports the code as wrong (false), Execute skips the next action
                // and the user stays on step 2 with no toast; spaces are removed from the code
                // before it is checked.
                Execute(async () =>
                {
                    var messages = Model.ValidateCaptcha();
                    if (messages != null && messages.Any())
                    {
                        throw new GartedorA1Exception(messages.Splice());
                    }
                    return await _notification.CheckVerificationCodeAsync(Model.PhoneNumber, Model.VerifyCode.Replace(" ", ""));
                }, () =>
                {
                    Step = 3;
                    // Password fields are cleared each time step 3 is entered.
                    Model.Password = Model.Confirm = string.Empty;
                });
                break;
            case 4 or "4":
                Execute(async () =>
                {
                    var messages = Model.ValidatePassword();
                    if (messages != null && messages.Any())
                    {
                        throw new GartedorA1Exception(messages.Splice());
                    }
                    // The request is projected from Model, then the POI object and its id are
                    // attached; every whitespace run is removed from CaptchaCode, e.g. "12 34 56"
                    // becomes "123456".
                    var request = Model.ProjectedAs<RegisterRequestDto>();
                    request.AmapPoiCustomer = Model.AmapPoi;
                    request.AMapPoiId = Model.AmapPoi?.AmapId;
                    request.CaptchaCode = Regex.Replace(request.CaptchaCode, @"\s+", string.Empty);
                    
                    // Only photos with IsRemote false are processed: each gets a watermark written
                    // back over its own file, then its upload starts; watermarking is awaited
                    // photo by photo, while uploads overlap. Each continuation stores the returned
                    // relative path in RemoteKey and replaces FullPath with the URL.
                    if (Photos?.Any(t => !t.IsRemote) == true)
                    {
                        var tasks = new List<Task>();
                        foreach (var photo in Photos)
                        {
                            if (photo.IsRemote)
                            {
                                continue;
                            }

                            var imageBytes =
                                await ImageHelper.AddWatermarkAsync(photo.FullPath, "新增门店", Model.CustomerName);
                            await File.WriteAllBytesAsync(photo.FullPath, imageBytes);

                            var task = _fileService.UploadCustomerImagesAsync(photo.FullPath)
                                .ContinueWith(t =>
                                {
                                    photo.RemoteKey = t.Result.RelativePath;
                                    photo.FullPath = t.Result.FullUrl;
                                });
                            tasks.Add(task);
                        }

                        // All uploads must finish before Photos is projected so the DTOs carry the
                        // uploaded keys; a failed upload faults its continuation when t.Result is
                        // read, WhenAll rethrows, and Execute's general catch reports it.
                        await Task.WhenAll(tasks);
                    }

                    request.CustomerPhotos = Photos.ProjectedAs<ShopPhotoDto>();

                    return await _service.RegisterAsync(request);
                }, () =>
                {
                    // Step 4 is the completed state; the message argument makes Execute show a
                    // loading dialog for this step.
                    Step = 4;
                }, "请稍候...");
                break;
        }
    });

    /// <summary>
    /// From step 1 it navigates to "../", from the completed step 4 to "../../", and from steps 2
    /// and 3 it moves back one step without clearing entered data.
    /// </summary>
    public ICommand GobackCommand => new Command(() =>
    {
        switch (Step)
        {
            case 1:
                GotoCommand.Execute("../");
                break;
            case 4:
                GotoCommand.Execute("../../");
                break;
            default:
                Step--;
                break;
        }
    });

    public int SendVerifyCodeRemainSeconds
    {
        get => _sendVerifyCodeRemainSeconds;
        set => SetProperty(ref _sendVerifyCodeRemainSeconds, value);
    }

    public bool SendVerifyCodeEnabled
    {
        get => _sendVerifyCodeEnabled;
        set => SetProperty(ref _sendVerifyCodeEnabled, value);
    }

    public bool IsVerifyCodeSent
    {
        get => _isVerifyCodeSent;
        set => SetProperty(ref _isVerifyCodeSent, value);
    }

    public ICommand SendVerifyCodeCommand => new AsyncRelayCommand(SendVerifyCodeAsync);

    private async Task SendVerifyCodeAsync()
    {
        // Returns silently unless the number is non-blank and matches the same pattern
        // HandleModelPropertyChanged uses: a 1, one character from the class, then nine digits.
        if (string.IsNullOrWhiteSpace(Model.PhoneNumber) ||
            !Regex.IsMatch(Model.PhoneNumber, @"^1[3|4|5|6|7|8|9](\d{9})$"))
        {
            return;
        }

        UserDialogs.Instance.ShowLoading("请稍候");
        // The SMS task is wrapped as an observable and observed on the main thread's
        // synchronization context, so the callbacks can update bound properties, start the
        // dispatcher timer and show toasts; the method returns once subscribed, before the SMS
        // call finishes.
        _notification.SendSmsVerifyCodeAsync(Model.PhoneNumber)
            .ToObservable()
            .SubscribeOn(Scheduler.Default)
            .ObserveOn(await MainThread.GetMainThreadSynchronizationContextAsync())
            .Subscribe(result =>
            {
                UserDialogs.Instance.HideLoading();
                if (result)
                {
                    // Countdown starts at 60 and drops by one each second; the timer callback
                    // returns false when the value reaches 0, which stops it after 60 ticks.
                    SendVerifyCodeRemainSeconds = 60;
                    Dispatcher.GetForCurrentThread()?.StartTimer(TimeSpan.FromMilliseconds(1000), () =>
                    {
                        SendVerifyCodeRemainSeconds--;
                        return SendVerifyCodeRemainSeconds > 0;
                    });
                    IsVerifyCodeSent = true;
                }
                else
                {
                    Toast.Make("验证码发送失败，请重试", fontSize: 14).Show();
                }
            }, exception =>
            {
                // On an exception the error is tracked, the loading dialog is hidden, a failure
                // toast is shown and IsBusy is cleared.
                exception.Track();
                UserDialogs.Instance.HideLoading();
                Toast.Make("验证码发送失败，请重试", fontSize: 14).Show();
                IsBusy = false;
            });
    }

    public ICommand ToggleAgreeTermsCommand => new RelayCommand(() =>
    {
        AgreeTerms = !AgreeTerms;
    });

    public ICommand ShowDataPickPageCommand => new AsyncRelayCommand<string>(async (args) =>
    {
        // The args key selects the picker; any other key yields null and nothing is shown. Region
        // selection is allowed only when not binding an existing customer, and a new region clears
        // company, distributor, branch and employee because they depend on the region.
        DataPickPage? page = args switch
        {
            "region" => _pickers.GetOrAdd(args,
                () => new RegionPickPage
                {
                    AccentColor = Color.FromArgb("#ff5d01"),
                },
                () => !Model.IsBindingCustomer,
                (page) => page.SelectedId = Model.RegionId,
                async (result) =>
                {
                    Model.RegionFullName = result.Get<string>("FullName");
                    Model.RegionFullPath = result.Get<string>("FullPath");
                    Model.RegionId = result.Id;
                    Model.RegionLevel = result.Get<int>("Level");
                    Model.CompanyId = Model.DistributorId = Model.BranchId = 0;
                    Model.BranchName = string.Empty;
                    Model.EmployeeId = 0;
                    Model.EmployeeName = string.Empty;
                    await Task.CompletedTask;
                }),
            "branch" => _pickers.GetOrAdd(args,
                () => new GenericPickPage((keyword, pageNumber, pageSize, cancellationToken) =>
                        {
                            // Branches are looked up by the third segment of RegionFullPath, or
                            // the last segment when there are fewer than three, e.g.
                            // "1/20/300/4000" gives 300 and "1/20" gives 20; a non-numeric segment
                            // returns an empty list.
                            var arr = Model.RegionFullPath.Split("/");
                            var regionIdText = arr.Length >= 3 ? arr[2] : arr[^1];
                            if (!long.TryParse(regionIdText, out var regionId))
                            {
                                return Task.FromResult(new List<GenericPickDataModel>());
                            }
                            return _baseDataService.GetBranchesOfRegionAsync(regionId, keyword, cancellationToken)
                                .ContinueWith((task) => _mapper.Map<List<GenericPickDataModel>>(task.Result));
                        }, pageSize: 50)
                        {
                            Title = "选择供应商",
                            AccentColor = Color.FromArgb("#ff5d01"),
                        },
                    () => !Model.IsBindingCustomer && Model.RegionId > 0,
                    (page) => page.SelectedId = Model.BranchId,
                    async (result) =>
                    {
                        // Picking the same branch again keeps the chosen employee; a new branch
                        // copies company and distributor ids (0 when absent) and clears the
                        // employee.
                        if (Model.BranchId == result.Id)
                        {
                            return;
                        }
                        Model.CompanyId = result.Get<long?>("CompanyId") ?? 0;
                        Model.DistributorId = result.Get<long?>("DistributorId") ?? 0;
                        Model.BranchId = result.Id;
                        Model.BranchName = result.Name;
                        Model.EmployeeId = 0;
                        Model.EmployeeName = string.Empty;
                        await Task.CompletedTask;
                    }),
            "employee" => _pickers.GetOrAdd(args,
                () => new GenericPickPage((keyword, pageNumber, pageSize, cancellationToken) =>
                        _baseDataService.GetEmployeesOfDistributorAsync(Model.CompanyId, Model.DistributorId,
                            Model.BranchId, keyword, cancellationToken)
                            .ContinueWith((task) => _mapper.Map<List<GenericPickDataModel>>(task.Result)),
                        pageSize: 50)
                {
                    Title = "选择服务人员",
                    AccentColor = Color.FromArgb("#ff5d01"),
                },
                () =>
                {
                    if (Model.BranchId <= 0)
                    {
                        return false;
                    }
                    if (Model.IsBindingCustomer && !_enableChooseEmployee)
                    {
                        return false;
                    }
                    return true;
                },
                (page) => page.SelectedId = Model.EmployeeId,
                async (result) =>
                {
                    if (Model.EmployeeId == result.Id)
                    {
                        return;
                    }
                    Model.EmployeeId = result.Id;
                    Model.EmployeeName = result.Name;
                    await Task.CompletedTask;
                }),
            _ => null
        };
        if (page != null)
        {
            // The page from the cache is pushed as a popup.
            await MopupService.Instance.PushAsync(page);
        }
    });

    public ICommand ShowQrcodeScanPageCommand => new AsyncRelayCommand(async () =>
    {
        await NavigationHelper.PushModalAsync<BarcodeScanPage>(() => new()
        {
            Title = "请扫描业务员的门店码",
            Callback = async results =>
            {
                // Returns false with no result, without closing the scanner.
                if (results is not { Length: > 0 })
                {
                    return false;
                }
                // The scanner is closed on the main thread, then the callback waits 100 ms before
                // continuing.
                MainThread.BeginInvokeOnMainThread(() => NavigationHelper.PopModal());
                await Task.Delay(100);
                long shopId = 0, employeeId = 0;
                // The first run of digits is the shop id and digits after a comma the employee id,
                // e.g. "123,45" gives 123 and 45; "123" leaves group 2 empty so employeeId stays
                // 0, and text with no digits leaves shopId 0, which raises the error below.
                var ids = Regex.Match(results[0].Value, @"(\d+)(?:,(\d+))?");
                if (ids.Success)
                {
                    long.TryParse(ids.Groups[1].Value, out shopId);
                    long.TryParse(ids.Groups[2].Value, out employeeId);
                }

                try
                {
                    if (shopId <= 0)
                    {
                        throw new GartedorA1Exception("无法识别门店码");
                    }
                    // A code that names an employee locks the employee choice.
                    _enableChooseEmployee = employeeId <= 0;
                    var customer = await _baseDataService.GetCustomerAsync(shopId);
                    if (customer == null)
                    {
                        throw new GartedorA1Exception("客户信息不存在。");
                    }
                    // A customer whose Extend marks it as a shop is rejected to avoid registering
                    // it twice.
                    if (customer.Extend?.IsShop == true)
                    {
                        throw new GartedorA1Exception("当前门店已注册用户，不能重复注册。");
                    }
                    // Fields are cleared first so values from a previous entry do not survive
                    // where this customer has no data; Photos is replaced only when the customer
                    // has photos, otherwise existing photos stay. Setting PhoneNumber from the
                    // address also updates SendVerifyCodeEnabled.
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        Model.CustomerName = Model.Address = Model.BranchName = string.Empty;
                        Model.EmployeeId = 0;
                        Model.EmployeeName = string.Empty;
                        Model.AmapPoi = null;
                        Model.RegionId = Model.RegionLevel = 0;
                        Model.RegionFullName = Model.RegionFullPath = string.Empty;
                        if (customer.CustomerPhotos?.Count > 0)
                        {
                            var photoModels = customer.CustomerPhotos.ProjectedAs<PhotoModel>();
                            Photos.ReplaceRange(photoModels);
                        }
                        
                        Model.CustomerId = customer.Id;
                        Model.CustomerName = customer.Name;
                        Model.CompanyId = customer.CompanyId;
                        Model.DistributorId = customer.DistributorId;
                        Model.BranchId = customer.BranchId;
                        Model.BranchName = customer.BranchName;
                        if (customer.Extend != null)
                        {
                            Model.RegionId = customer.Extend.RegionId;
                            Model.RegionFullName = customer.Extend.RegionFullName;
                            Model.RegionFullPath = customer.Extend.RegionFullPath;
                        }
                        customer.Addresses?.FindOne(t => t.AddressType == 1, address =>
                        {
                            Model.Address = address.Address;
                            Model.Contact = address.Contactor;
                            Model.PhoneNumber = address.Telephone;
                        });
                        // With no matching employee the choice is reopened so the user can pick
                        // one.
                        var employee = SelectEmployee(customer.Employees, employeeId);  
                        if (employee != null)
                        {
                            Model.EmployeeId = employee.EmpId;
                            Model.EmployeeName = employee.EmpName;
                        }
                        else
                        {
                            _enableChooseEmployee = true;
                        }
                    });
                }
                catch (Exception exception)
                {
                    // Any failure is shown as a toast on the main thread; the callback still
                    // returns true because the scanner has already been closed.
                    await MainThread.InvokeOnMainThreadAsync(() =>
                    {
                        return Toast.Make(exception.GetPromptMessage(), fontSize: 14).Show();
                    });
                }
                return true;
            }
        });
    });

    /// <summary>
    /// Removes invalid entries from the list it is given, so the caller's list loses them too; null
    /// counts as empty. One valid employee is returned whatever the id; otherwise the id match
    /// wins, then the default, then the lowest Id, e.g. ids 5 (default) and 7 with requested 9 give
    /// 5.
    /// </summary>
    internal static CustomerEmployeeDto? SelectEmployee(List<CustomerEmployeeDto>? employees, long employeeId)
    {
        employees ??= [];
        employees.RemoveAll(t => !t.IsValid);
        if (employees.Count == 0)
        {
            return null;
        }
        if (employees.Count == 1)
        {
            return employees[0];
        }
        
        return employees.FirstOrDefault(t => t.EmpId == employeeId)
               ?? employees.FirstOrDefault(t => t.IsDefault)
               ?? employees.MinBy(t => t.Id);
    }

    /// <summary>
    /// Runs action and, only when it returns true, nextAction. RequestFailedException shows its
    /// detail message, GartedorA1Exception (used for validation) its own message, and other
    /// exceptions are tracked first. The finally block hides the loading dialog even when none was
    /// shown and clears IsBusy. Being async void, it returns to the command before the work
    /// completes.
    /// </summary>
    private async void Execute(Func<Task<bool>> action, Action? nextAction = null, string? message = null)
    {
        try
        {
            IsBusy = true;
            if (!string.IsNullOrWhiteSpace(message))
            {
                UserDialogs.Instance.ShowLoading(message);
            }
            if (await action.Invoke())
            {
                nextAction?.Invoke();
            }
        }
        catch (RequestFailedException exception)
        {
            await Toast.Make(exception.GetDetailMessage(), fontSize: 14).Show();
        }
        catch (GartedorA1Exception exception)
        {
            await Toast.Make(exception.Message, fontSize: 14).Show();
        }
        catch (Exception exception)
        {
            exception.Track();
            await Toast.Make(exception.GetPromptMessage(), fontSize: 14).Show();
        }
        finally
        {
            UserDialogs.Instance.HideLoading();
            IsBusy = false;
        }
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        // Detaches the handler attached in the constructor.
        if (Model != null)
        {
           Model.PropertyChanged -= HandleModelPropertyChanged;   
        }
    }

    private void HandleModelPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs args)
    {
        // Only PhoneNumber changes act here; the other listed names are no-ops.
        switch (args.PropertyName)
        {
            case nameof(Model.CustomerName):
                break;
            case nameof(Model.PhoneNumber):
                SendVerifyCodeEnabled = Regex.IsMatch(Model.PhoneNumber ?? string.Empty, @"^1[3|4|5|6|7|8|9](\d{9})$");
                break;
            case nameof(Model.VerifyCode):
            case nameof(Model.Password):
            case nameof(Model.Confirm):
                break;
        }
    }
    
    /// <summary>
    /// Null or empty paths are ignored; a new photo carries only its local path, and step 4 uploads
    /// photos whose IsRemote is false.
    /// </summary>
    public void AddPhoto(string path)
    {
        if (string.IsNullOrEmpty(path))
        {
            return;
        }
        
        var photo = new PhotoModel
        {
            FullPath = path
        };
        Photos.Add(photo);
    }
    
    /// <summary>
    /// Null is ignored; the photo is only removed from the collection, and its file is left on
    /// disk.
    /// </summary>
    public async Task DeletePhoto(PhotoModel photoModel)
    {
        if (photoModel == null)
        {
            return;
        }
        Photos.Remove(photoModel);
    }
}
