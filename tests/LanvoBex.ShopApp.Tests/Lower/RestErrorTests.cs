/*
 * Drives the app's Refit API clients against a fake handler to pin how HTTP failures turn into
 * exceptions and how product search builds its query. Services builds a container the way the app
 * does, then swaps the named client's primary handler for an Answer. The Answer replies with a
 * fixed status and body and records every request URI. Each test makes a fresh handler and
 * container, so recorded requests never carry over between tests.
 */
using System.Net;
using System.Security.Authentication;
using System.Text;
using LanvoBex.Mobile.Core;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Rest;
using LanvoBex.ShopApp.Services;
using Microsoft.Extensions.DependencyInjection;

namespace LanvoBex.ShopApp.Tests.Lower;

/// <summary>
/// The named client of AddHttpClientApi, with its primary handler answering from the test.
/// </summary>
public class RestErrorTests
{
    /// <summary>
    /// Replies to every request with the same status and a UTF-8 JSON body, whatever was asked;
    /// RequestMessage is set so the response points back at its request.
    /// </summary>
    private sealed class Answer(HttpStatusCode status, string body) : HttpMessageHandler
    {
        /// <summary>
        /// Every URI sent through the handler, in order; the search test reads the query string
        /// from here.
        /// </summary>
        public List<Uri> Requests { get; } = new();

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Requests.Add(request.RequestUri);
            return Task.FromResult(new HttpResponseMessage(status)
            {
                Content = new StringContent(body, Encoding.UTF8, "application/json"),
                RequestMessage = request,
            });
        }
    }

    /// <summary>
    /// Both overloads ignore their input, so anything resolved here that takes an ITrackingService
    /// gets one and nothing is recorded.
    /// </summary>
    private sealed class NoTracking : ITrackingService
    {
        public void Track(Exception exception, Dictionary<string, string> properties = null) { }
        public void Track(string name, Dictionary<string, object> properties = null) { }
    }

    private static IServiceProvider Services(Answer answer)
    {
        var services = new ServiceCollection();
        services.AddSingleton<ITrackingService, NoTracking>();
        services.AddHttpClientApi(o =>
        {
            o.BaseUrl = "http://127.0.0.1:5080/";
            o.TokenFactory = () => Task.FromResult("token");
        });
        // Configuring the same client name again keeps what AddHttpClientApi set up and replaces
        // only the handler that would reach the network; it comes after AddHttpClientApi so that,
        // if both set a primary handler, the test's one is applied last.
        services.AddHttpClient("gartedor").ConfigurePrimaryHttpMessageHandler(() => answer);
        return services.BuildServiceProvider();
    }

    private static PromotionService Promotion(HttpStatusCode status, string body) =>
        new(Services(new Answer(status, body)).GetRequiredService<IPromotionApi>());

    [Fact]
    public async Task A_400_error_body_becomes_RequestFailedException_with_code_message_and_details()
    {
        var service = Promotion(HttpStatusCode.BadRequest,
            "{\"Error\":{\"Code\":\"COUPON_EMPTY\",\"Message\":\"优惠券已领完\",\"Details\":\"coupon 7\"}}");

        var e = await Assert.ThrowsAsync<RequestFailedException>(() => service.ReceiveCouponAsync(7));

        Assert.Equal("优惠券已领完", e.Message);
        Assert.Equal("COUPON_EMPTY", e.Error.Code?.ToString());
        Assert.Equal("coupon 7", e.Error.Details);
    }

    [Fact]
    public async Task A_400_without_error_object_stays_the_refit_exception()
    {
        // Without an Error object the body is not translated, so Refit's own ApiException reaches
        // the caller with its status intact.
        var service = Promotion(HttpStatusCode.BadRequest, "{\"message\":\"bad\"}");

        var e = await Assert.ThrowsAsync<Refit.ApiException>(() => service.ReceiveCouponAsync(7));

        Assert.Equal(HttpStatusCode.BadRequest, e.StatusCode);
    }

    [Fact]
    public async Task A_401_becomes_AuthenticationException()
    {
        // The plain-text body, though sent with a JSON content type, becomes the exception
        // message.
        var service = Promotion(HttpStatusCode.Unauthorized, "expired");

        var e = await Assert.ThrowsAsync<AuthenticationException>(() => service.ReceiveCouponAsync(7));

        Assert.Equal("expired", e.Message);
    }

    [Fact]
    public async Task A_502_gives_the_fixed_message_without_error()
    {
        var service = Promotion(HttpStatusCode.BadGateway, "<html>bad gateway</html>");

        var e = await Assert.ThrowsAsync<RequestFailedException>(() => service.ReceiveCouponAsync(7));

        // The HTML body is not used; a 502 gives a fixed message and no Error.
        Assert.Equal("服务器响应失败", e.Message);
        Assert.Null(e.Error);
    }

    [Theory]
    [InlineData(SortType.Asc, "price", "1")]
    [InlineData(SortType.Desc, "price", "0")]
    [InlineData(SortType.None, "", "0")]
    public async Task Product_search_sends_paging_and_sort_as_query_keys(SortType sortType, string sort, string order)
    {
        var answer = new Answer(HttpStatusCode.OK, "[]");
        // The second dependency is null, and the search still completes with IncludeInCartCount
        // off.
        var service = new ProductService(Services(answer).GetRequiredService<IProductApi>(), null);

        var result = await service.SearchProductAsync(new ProductQueryDto { IncludeInCartCount = false }, "price", sortType, 3, 20);

        Assert.Empty(result);
        // Assert.Single also checks that the search made exactly one request.
        var query = System.Web.HttpUtility.ParseQueryString(Assert.Single(answer.Requests).Query);
        Assert.Equal("3", query["PageNum"]);
        Assert.Equal("20", query["PageSize"]);
        // An absent Sort key and an empty one compare the same; None sends no sort field but still
        // Order 0, like Desc, while Asc is the only value giving 1.
        Assert.Equal(sort, query["Sort"] ?? "");
        Assert.Equal(order, query["Order"]);
    }
}
