/*
 * Adds the signed-in user's ids and names, plus the customer and company fields from
 * PreferenceService, as properties of an event track, and returns the track so calls can chain.
 */
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Services;

namespace LanvoBex.ShopApp;

internal static class TrackingExtensions
{
    public static EventTrack WithUserInfo(this EventTrack track)
    {
        // Values are read when this is called, so a track built before login carries whatever the
        // preferences hold at that moment.
        return track.Property("UserId", PreferenceService.UserId)
            .Property("UserName", PreferenceService.Username)
            .Property("CustomerId", PreferenceService.CustomerId)
            .Property("CustomerName", PreferenceService.CustomerName)
            .Property("CustomerCode", PreferenceService.CustomerCode)
            .Property("CompanyId", PreferenceService.CompanyId);
    }
}
