namespace LanvoBex.ShopApp.Blazor.User
{
    using LanvoBex.ShopApp.Messages;
    using CommunityToolkit.Mvvm.Messaging;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Web;

    /// <summary>
    /// Text of the first-run agreement popup (TermPopup). The two document links send
    /// CheckAgreementMessage with the document name ("agreement" or "privacy"), on which the popup
    /// opens that document; agreeing or declining is done by the popup's own buttons.
    /// </summary>
    public class Term : ComponentBase
    {
        private static void CheckAgreement(string fileName)
        {
            StrongReferenceMessenger.Default.Send(new CheckAgreementMessage(fileName));
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "term");
            builder.AddAttribute(2, "style", "padding:16px 0; font-size:14px; color:#333; line-height:1.6;");
            builder.AddMarkupContent(3, "<h5 class=\"text-center\" style=\"font-weight:700;\">用户协议及隐私政策</h5>");
            builder.OpenElement(4, "p");
            builder.AddContent(5, "请您在使用前仔细阅读并同意");
            builder.OpenElement(6, "a");
            builder.AddAttribute(7, "style", "color:#ff5d01;");
            builder.AddAttribute(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => CheckAgreement("agreement")));
            builder.AddContent(9, "《用户协议》");
            builder.CloseElement();
            builder.AddContent(10, "及");
            builder.OpenElement(11, "a");
            builder.AddAttribute(12, "style", "color:#ff5d01;");
            builder.AddAttribute(13, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => CheckAgreement("privacy")));
            builder.AddContent(14, "《隐私政策》");
            builder.CloseElement();
            builder.AddContent(15, "。");
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
