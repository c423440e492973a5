/*
 * Carries one file name, set at construction, then read-only.
 */
namespace LanvoBex.ShopApp.Messages
{

    public class CheckAgreementMessage
    {
        public CheckAgreementMessage(string fileName) => FileName = fileName;

        public string FileName { get; }
    }
}
