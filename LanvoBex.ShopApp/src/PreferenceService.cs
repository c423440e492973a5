/*
 * Keeps the app's session and user settings in MAUI Preferences, and keeps the remembered password
 * in SecureStorage. The instance Get/Set overloads pass straight through to Preferences for
 * callers that use the interface. The static properties read and write fixed keys. SetToken stores
 * the tokens and the ids taken from the access token's claims, then broadcasts
 * AuthenticationChangedMessage. GrantAsync runs behind a semaphore and hands out a usable access
 * token, refreshing it through IAccountService or logging out if that fails. Coupon-popup counters
 * are kept per user under keys built from the current UserId.
 */
using CommunityToolkit.Mvvm.Messaging;
using LanvoBex.ShopApp.Data.Enums.Users;
using LanvoBex.ShopApp.Messages;
using LanvoBex.ShopApp.Services;
using LanvoBex.ShopApp.Data;
using LanvoBex.Mobile.Core;
using Microsoft.Extensions.DependencyInjection;
using System.Globalization;
using System.Security.Claims;

namespace LanvoBex.ShopApp;

public class PreferenceService : IPreferenceService
{
    /// <summary>
    /// nameof makes each key equal to its constant's own name, e.g. "PREFERENCE_USER_ID", so
    /// renaming a constant changes the stored key and leaves existing values unreachable.
    /// </summary>
    private const string PREFERENCE_ACCESS_TOKEN = nameof(PREFERENCE_ACCESS_TOKEN);
    private const string PREFERENCE_REFRESH_TOKEN = nameof(PREFERENCE_REFRESH_TOKEN);
    private const string PREFERENCE_USER_ID = nameof(PREFERENCE_USER_ID);
    private const string PREFERENCE_USER_NAME = nameof(PREFERENCE_USER_NAME);
    private const string PREFERENCE_PHONE_NUMBER = nameof(PREFERENCE_PHONE_NUMBER);
    private const string PREFERENCE_PASSWORD = nameof(PREFERENCE_PASSWORD);
    private const string PREFERENCE_REMEMBER_USERNAME = nameof(PREFERENCE_REMEMBER_USERNAME);
    private const string PREFERENCE_REMEMBER_PASSWORD = nameof(PREFERENCE_REMEMBER_PASSWORD);
    private const string PREFERENCE_CUSTOMER_ID = nameof(PREFERENCE_CUSTOMER_ID);
    private const string PREFERENCE_CUSTOMER_NAME = nameof(PREFERENCE_CUSTOMER_NAME);
    private const string PREFERENCE_CUSTOMER_CODE = nameof(PREFERENCE_CUSTOMER_CODE);
    private const string PREFERENCE_CUSTOMER_IMAGE = nameof(PREFERENCE_CUSTOMER_IMAGE);
    private const string PREFERENCE_COMPANY_ID = nameof(PREFERENCE_COMPANY_ID);
    private const string PREFERENCE_COMPANY_NAME = nameof(PREFERENCE_COMPANY_NAME);
    private const string PREFERENCE_DISTRIBUTOR_ID = nameof(PREFERENCE_DISTRIBUTOR_ID);
    private const string PREFERENCE_DISTRIBUTOR_NAME = nameof(PREFERENCE_DISTRIBUTOR_NAME);

    private const string PREFERENCE_BRANCH_ID = nameof(PREFERENCE_BRANCH_ID);
    private const string PREFERENCE_BRANCH_NAME = nameof(PREFERENCE_BRANCH_NAME);
    private const string PREFERENCE_LAST_LOGIN_TIME = nameof(PREFERENCE_LAST_LOGIN_TIME);
    private const string PREFERENCE_IS_SHOP_REVIEW = nameof(PREFERENCE_IS_SHOP_REVIEW);

    /// <summary>
    /// Static with a count of 1, so only one GrantAsync call runs at a time across all instances
    /// and an expired token is refreshed once while later callers wait.
    /// </summary>
    private static readonly SemaphoreSlim _semaphoreSlim = new SemaphoreSlim(1);

    public int Get(string key, int defaultValue) 
        => Preferences.Get(key, defaultValue);

    public long Get(string key, long defaultValue)
        => Preferences.Get(key, defaultValue);

    public bool Get(string key, bool defaultValue) 
        => Preferences.Get(key, defaultValue);

    public float Get(string key, float defaultValue)
        => Preferences.Get(key, defaultValue);

    public string Get(string key, string defaultValue) 
        => Preferences.Get(key, defaultValue);

    public double Get(string key, double defaultValue)
        => Preferences.Get(key, defaultValue);

    public DateTime Get(string key, DateTime defaultValue)
        => Preferences.Get(key, defaultValue);

    public void Set(string key, int value)
        => Preferences.Set(key, value);

    public void Set(string key, long value)
        => Preferences.Set(key, value);

    public void Set(string key, bool value)
        => Preferences.Set(key, value);

    public void Set(string key, float value)
        => Preferences.Set(key, value);

    public void Set(string key, string value)
        => Preferences.Set(key, value);

    public void Set(string key, double value)
        => Preferences.Set(key, value);

    public void Set(string key, DateTime value)
        => Preferences.Set(key, value);

    public void Remove(string key)
        => Preferences.Remove(key);

    public bool Contains(string key) 
        => Preferences.ContainsKey(key);

    public void Clear()
    {
        // Preferences.Clear empties only the default store, so the password in SecureStorage is
        // removed separately; the named store used by Persistent is untouched.
        Preferences.Clear();
        SecureStorage.Default.Remove(PREFERENCE_PASSWORD);
    }

    public static long UserId
    {
        get => Preferences.Get(PREFERENCE_USER_ID, 0L);
        private set => Preferences.Set(PREFERENCE_USER_ID, value);
    }

    public static string Username
    {
        get => Preferences.Get(PREFERENCE_USER_NAME, string.Empty);
        private set => Preferences.Set(PREFERENCE_USER_NAME, value);
    }

    public static string RememberedUsername
    {
        get => Preferences.Get(PREFERENCE_REMEMBER_USERNAME, string.Empty);
        private set => Preferences.Set(PREFERENCE_REMEMBER_USERNAME, value);
    }

    public static string RememberedPassword
    {
        get
        {
            // This blocks on the async SecureStorage call. A password still found in plain
            // Preferences is moved: StoreRememberedPassword deletes the plain copy and writes it
            // to SecureStorage, so the next read is served from secure storage.
            var password = SecureStorage.Default.GetAsync(PREFERENCE_PASSWORD).GetAwaiter().GetResult();
            if (password is null && Preferences.ContainsKey(PREFERENCE_PASSWORD))
            {
                password = Preferences.Get(PREFERENCE_PASSWORD, string.Empty);
                StoreRememberedPassword(password);
            }

            return password ?? string.Empty;
        }
        private set => StoreRememberedPassword(value);
    }

    /// <summary>
    /// The plain Preferences copy is always deleted first; a null or empty value removes the secure
    /// entry instead of storing an empty string.
    /// </summary>
    private static void StoreRememberedPassword(string value)
    {
        Preferences.Remove(PREFERENCE_PASSWORD);
        if (string.IsNullOrEmpty(value))
        {
            SecureStorage.Default.Remove(PREFERENCE_PASSWORD);
        }
        else
        {
            SecureStorage.Default.SetAsync(PREFERENCE_PASSWORD, value).GetAwaiter().GetResult();
        }
    }

    public static bool RemberPassword
    {
        // Reads as true when the key was never written.
        get => Preferences.Get(PREFERENCE_REMEMBER_PASSWORD, true);
        private set => Preferences.Set(PREFERENCE_REMEMBER_PASSWORD, value);
    }

    public static long CustomerId
    {
        get => Preferences.Get(PREFERENCE_CUSTOMER_ID, 0L);
        private set => Preferences.Set(PREFERENCE_CUSTOMER_ID, value);
    }

    public static string CustomerName
    {
        get => Preferences.Get(PREFERENCE_CUSTOMER_NAME, string.Empty);
        internal set => Preferences.Set(PREFERENCE_CUSTOMER_NAME, value);
    }

    public static string PhoneNumber
    {
        get => Preferences.Get(PREFERENCE_PHONE_NUMBER, string.Empty);
        internal set => Preferences.Set(PREFERENCE_PHONE_NUMBER, value);
    }

    public static string CustomerCode
    {
        get => Preferences.Get(PREFERENCE_CUSTOMER_CODE, string.Empty);
        internal set => Preferences.Set(PREFERENCE_CUSTOMER_CODE, value);
    }

    public static string CustomerImage
    {
        get => Preferences.Get(PREFERENCE_CUSTOMER_IMAGE, string.Empty);
        internal set => Preferences.Set(PREFERENCE_CUSTOMER_IMAGE, value);
    }

    public static long CompanyId
    {
        get => Preferences.Get(PREFERENCE_COMPANY_ID, 0L);
        private set => Preferences.Set(PREFERENCE_COMPANY_ID, value);
    }

    public static string CompanyName
    {
        get => Preferences.Get(PREFERENCE_COMPANY_NAME, string.Empty);
        internal set => Preferences.Set(PREFERENCE_COMPANY_NAME, value);
    }

    public static long BranchId
    {
        get => Preferences.Get(PREFERENCE_BRANCH_ID, 0L);
        internal set => Preferences.Set(PREFERENCE_BRANCH_ID, value);
    }

    public static string BranchName
    {
        get => Preferences.Get(PREFERENCE_BRANCH_NAME, string.Empty);
        internal set => Preferences.Set(PREFERENCE_BRANCH_NAME, value);
    }
    
    public static string AccessToken
    {
        get => Preferences.Get(PREFERENCE_ACCESS_TOKEN, string.Empty);
        private set => Preferences.Set(PREFERENCE_ACCESS_TOKEN, value);
    }

    public static string RefreshToken
    {
        get => Preferences.Get(PREFERENCE_REFRESH_TOKEN, string.Empty);
        private set => Preferences.Set(PREFERENCE_REFRESH_TOKEN, value);
    }

    public static DateTime LastLoginTime
    {
        // DateTime.MinValue when never set, which makes IsAuthenticated false.
        get => Preferences.Get(PREFERENCE_LAST_LOGIN_TIME, DateTime.MinValue);
        private set => Preferences.Set(PREFERENCE_LAST_LOGIN_TIME, value);
    }

    public static bool IsShopReview
    {
        get => Preferences.Get(PREFERENCE_IS_SHOP_REVIEW, false);
        set => Preferences.Set(PREFERENCE_IS_SHOP_REVIEW, value);
    }

    /// <summary>
    /// Held only in memory; it is not persisted and starts at the enum default in each process.
    /// </summary>
    public static UserType UserType { get; set; }

    /// <summary>
    /// Needs a non-blank refresh token and a login less than 28 days ago: a login 27 days ago
    /// passes and one 29 days ago fails. The access token's validity is not checked here.
    /// </summary>
    public static bool IsAuthenticated
        => string.IsNullOrWhiteSpace(RefreshToken) == false && LastLoginTime > DateTime.Now.AddDays(-28);

    /// <summary>
    /// Uses its own named store, so the Preferences.Clear calls in Clear and SetToken, which empty
    /// only the default store, keep the terms agreement.
    /// </summary>
    public class Persistent
    {
        private const string SharedPersistent = nameof(SharedPersistent);
        private const string IsAgreeTermKey = nameof(IsAgreeTermKey);

        public static bool IsAgreeTerm
        {
            get => Preferences.Get(IsAgreeTermKey, false, SharedPersistent);
            set => Preferences.Set(IsAgreeTermKey, value, SharedPersistent);
        }
    }

    public static void SetToken(TokenResultDto token, AuthenticationChangedType type = AuthenticationChangedType.Login)
    {
        // When the token's subject differs from the stored UserId, every default-store preference
        // and the secure password are wiped first, including the remembered username. After
        // RemoveToken, UserId reads 0, so the next login wipes them too unless the subject is 0.
        var userid = TokenHelper.GetSubject(token.AccessToken);
        if (userid != UserId)
        {
            Preferences.Clear();
            SecureStorage.Default.Remove(PREFERENCE_PASSWORD);
        }

        // These writes must come after the wipe above, or the wipe would erase the new session.
        AccessToken = token.AccessToken;
        RefreshToken = token.RefreshToken;

        UserId = userid;
        LastLoginTime = DateTime.Now;

        // The companyid and customer_id claims are optional; if one is missing or not numeric, the
        // stored id keeps its old value, or 0 after a wipe.
        var claims = TokenHelper.Resolve(token.AccessToken);
        if (long.TryParse(claims.FirstOrDefault(t => t.Type == "companyid")?.Value, out long companyId))
        {
            CompanyId = companyId;
        }

        if (long.TryParse(claims.FirstOrDefault(t => t.Type == "customer_id")?.Value, out long customerid))
        {
            CustomerId = customerid;
        }

        // Sent only after all values are stored, so recipients such as ViewmodelBase that read
        // IsAuthenticated see the new session.
        StrongReferenceMessenger.Default.Send(new AuthenticationChangedMessage(type) { UserId = UserId });
    }

    public static void SetRememberedPassword(string username, string password)
    {
        RememberedUsername = username;
        RememberedPassword = password;
        // RemberPassword becomes true only for a non-empty password; an empty one also removes the
        // secure entry through StoreRememberedPassword.
        RemberPassword = !string.IsNullOrEmpty(password);
    }

    public static void RemoveRememberedPassword()
    {
        Preferences.Remove(PREFERENCE_REMEMBER_USERNAME);
        Preferences.Remove(PREFERENCE_REMEMBER_PASSWORD);
        Preferences.Remove(PREFERENCE_PASSWORD);
        SecureStorage.Default.Remove(PREFERENCE_PASSWORD);
    }

    /// <summary>
    /// Clears only the session keys; company, branch and customer name/code/image stay stored.
    /// </summary>
    public static void RemoveToken()
    {
        Preferences.Remove(PREFERENCE_ACCESS_TOKEN);
        Preferences.Remove(PREFERENCE_REFRESH_TOKEN);
        Preferences.Remove(PREFERENCE_USER_ID);
        Preferences.Remove(PREFERENCE_CUSTOMER_ID);
        Preferences.Remove(PREFERENCE_USER_NAME);
        Preferences.Remove(PREFERENCE_LAST_LOGIN_TIME);
    }

    public static void Logout()
    {
        RemoveToken();
        StrongReferenceMessenger.Default.Send(new AuthenticationChangedMessage(AuthenticationChangedType.Logout));
    }

    /// <summary>
    /// Returns the stored access token if it validates, a refreshed one if it has expired, and an
    /// empty string when there is no access or refresh token.
    /// </summary>
    public static async Task<string> GrantAsync()
    {
        await _semaphoreSlim.WaitAsync();
        try
        {
            if (string.IsNullOrEmpty(AccessToken))
            {
                return string.Empty;
            }
            else if (TokenHelper.Validate(AccessToken))
            {
                return await Task.FromResult(AccessToken);
            }
            else
            {
                if (string.IsNullOrEmpty(RefreshToken))
                {
                    return string.Empty;
                }

                // A failed refresh throws into the catch below, which logs the user out.
                var token = await ServiceLocator.Current.GetService<IAccountService>().RefreshTokenAsync(RefreshToken);
                SetToken(token, AuthenticationChangedType.Refresh);
                return token.AccessToken;
            }
        }
        catch
        {
            // Any exception, including one from SetToken, ends in Logout and an empty string;
            // Logout's message is sent while the semaphore is still held.
            Logout();
            return string.Empty;
        }
        finally
        {
            _semaphoreSlim.Release();
        }
    }

    /// <summary>
    /// The key lower-cases the type and UserId, e.g. type "Daily" with UserId 42 gives
    /// "coupon_popup_daily_42". The value is "count|time", while the tuple returns time first.
    /// </summary>
    public static (DateTime time ,int count) GetLastCouponPopupInfo(string type)
    {
        var key = $"coupon_popup_{type}_{UserId}".ToLower(CultureInfo.CurrentCulture);
        var str = Preferences.Get(key, string.Empty);
        if (string.IsNullOrEmpty(str))
        {
            return (DateTime.MinValue, 0);
        }

        var strs = str.Split("|");
        if (strs.Length != 2)
        {
            return (DateTime.MinValue, 0);
        }

        // A part that fails to parse keeps its default: count 0, or DateTime.MinValue for the
        // time. The time is parsed with the current culture.
        int.TryParse(strs[0], out var count);
        DateTime.TryParse(strs[1], out var lastTime);
        return (lastTime, count);
    }

    public static void SetLastCouponPopupInfo(string type, DateTime time, int times)
    {
        var key = $"coupon_popup_{type}_{UserId}".ToLower(CultureInfo.CurrentCulture);
        // The format keeps whole seconds only, so milliseconds are lost when the value is read
        // back.
        var str = $"{times}|{time:yyyy-MM-dd HH:mm:ss}";
        Preferences.Set(key, str);
    }
}
