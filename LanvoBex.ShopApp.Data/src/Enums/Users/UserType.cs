namespace LanvoBex.ShopApp.Data.Enums.Users
{
    /// <summary>
    /// 用户类型
    /// </summary>
    public enum UserType
    {
        Manager = 1
    }
}
