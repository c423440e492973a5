namespace LanvoBex.Mobile.Framework.Security;

/// <summary>
/// Route names used by the boot page (which imports this namespace); each names a registered
/// [ShellRoute].
/// </summary>
public static class ShellRoutes
{
    public const string boot = nameof(boot);

    public const string register = nameof(register);

    public const string login = nameof(login);
}
