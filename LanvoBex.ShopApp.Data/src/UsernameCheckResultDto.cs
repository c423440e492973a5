/*
 * Email, phone number and username returned for a username check.
 */
namespace LanvoBex.ShopApp.Data
{
    public class UsernameCheckResultDto
    {
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public string Username { get; set; }
    }
}
