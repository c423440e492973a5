/*
 * Checks TokenHelper against hand-built JWTs made of a header and a JSON payload, both base64url
 * encoded, plus a fixed third segment. Readable tokens yield subject, expiry and claims, and
 * unreadable ones give defaults instead of throwing.
 */
using System.Text;
using LanvoBex.Mobile.Core;
using Newtonsoft.Json;

namespace LanvoBex.ShopApp.Tests.Lower;

public class TokenHelperTests
{
    /// <summary>
    /// Base64url as JWT segments use it: padding dropped, '+' to '-', '/' to '_'; for example "ab"
    /// encodes to "YWI=" and leaves as "YWI".
    /// </summary>
    private static string Base64Url(string text) =>
        Convert.ToBase64String(Encoding.UTF8.GetBytes(text)).TrimEnd('=').Replace('+', '-').Replace('/', '_');

    private static string Jwt(object payload) =>
        $"{Base64Url("{\"alg\":\"HS256\",\"typ\":\"JWT\"}")}.{Base64Url(JsonConvert.SerializeObject(payload))}.c2lnbmF0dXJl";

    [Fact]
    public void Reads_subject_expiration_and_the_company_and_customer_claims()
    {
        var exp = DateTimeOffset.UtcNow.AddHours(2).ToUnixTimeSeconds();
        var token = Jwt(new { sub = "1024", exp, companyid = "7", customer_id = "9001", role = new[] { "a", "b" } });

        Assert.True(TokenHelper.Validate(token));
        Assert.Equal(1024L, TokenHelper.GetSubject(token));
        Assert.Equal(DateTimeOffset.FromUnixTimeSeconds(exp).UtcDateTime, TokenHelper.GetExpiration(token));
        var claims = TokenHelper.Resolve(token).ToList();
        Assert.Equal("7", claims.Single(t => t.Type == "companyid").Value);
        Assert.Equal("9001", claims.Single(t => t.Type == "customer_id").Value);
        // An array claim turns into one claim per element, so the two roles give two "role"
        // claims.
        Assert.Equal(2, claims.Count(t => t.Type == "role"));
    }

    [Theory]
    [InlineData(null)]
    [InlineData("")]
    [InlineData("not-a-token")]
    [InlineData("a.!!!.c")]
    public void An_unreadable_token_is_invalid_and_has_no_claims(string token)
    {
        Assert.False(TokenHelper.Validate(token));
        Assert.Equal(0L, TokenHelper.GetSubject(token));
        Assert.Equal(DateTime.MinValue, TokenHelper.GetExpiration(token));
        Assert.Empty(TokenHelper.Resolve(token));
    }

    [Fact]
    public void An_expired_token_is_invalid_but_still_names_its_user()
    {
        var token = Jwt(new { sub = "5", exp = DateTimeOffset.UtcNow.AddMinutes(-1).ToUnixTimeSeconds() });

        // Validate fails on expiry alone, while GetSubject still reads the payload of the expired
        // token.
        Assert.False(TokenHelper.Validate(token));
        Assert.Equal(5L, TokenHelper.GetSubject(token));
    }
}
