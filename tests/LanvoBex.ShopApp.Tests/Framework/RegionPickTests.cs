/*
 * Drives the region picker through DataPickPageContainer, with an in-memory IRegionPickService
 * registered in the FrameworkHost services. RegionSource answers each search with the regions
 * whose level and parent match, and records every search so the test can check which levels were
 * loaded and in what order. ShowAsync opens the popup, takes the top of the Mopups stack as the
 * picker and waits until the two provinces are listed. Pick runs the select command on a named
 * item and awaits it. Every step touching the page runs on the main thread.
 */
using CommunityToolkit.Mvvm.Input;
using LanvoBex.Mobile.Framework.Control;
using LanvoBex.Mobile.Shared.Components;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel;
using Mopups.Services;

namespace LanvoBex.ShopApp.Tests.Framework;

/// <summary>
/// Region picking as the register and address pages do it: DataPickPageContainer shows a
/// RegionPickPage as a popup, each pick loads the level below, the chosen path is trimmed when an
/// upper level is chosen again, and the village (level 5) closes the popup with the result.
/// </summary>
[Collection(FrameworkCollection.Name)]
public class RegionPickTests
{
    sealed class RegionSource : IRegionPickService
    {
        /// <summary>
        /// Eight regions on two branches; only the second branch goes down to a fifth level, so
        /// only it can complete a pick.
        /// </summary>
        static readonly RegionPickDataModel[] Regions =
        {
            Region(1, 0, "广东省"), Region(11, 1, "广东省/深圳市"), Region(111, 11, "广东省/深圳市/南山区"),
            Region(2, 0, "湖南省"), Region(21, 2, "湖南省/长沙市"), Region(211, 21, "湖南省/长沙市/岳麓区"),
            Region(2111, 211, "湖南省/长沙市/岳麓区/岳麓街道"), Region(21111, 2111, "湖南省/长沙市/岳麓区/岳麓街道/桃花岭社区"),
        };

        /// <summary>
        /// Each search's level and parent, in call order, for the final assertion.
        /// </summary>
        public List<(RegionLevelType Level, long? Parent)> Searches { get; } = new();

        /// <summary>
        /// Level is the number of slash-separated parts of the full name and Name the last part, so
        /// a two-part full name gives level 2.
        /// </summary>
        static RegionPickDataModel Region(long id, long parent, string fullName) => new()
        {
            Id = id, ParentId = parent, Code = id.ToString(), FullName = fullName, Name = fullName.Split('/')[^1],
            Level = fullName.Split('/').Length, FullPath = fullName,
        };

        public Task<List<RegionPickDataModel>> SearchAsync(RegionLevelType level, long? parentId = null, CancellationToken cancellationToken = default)
        {
            Searches.Add((level, parentId));
            // The level enum is compared as an int, so Province must equal 1 for the province rows
            // to match. Root regions have parent 0, which is what the first search passes.
            return Task.FromResult(Regions.Where(r => r.Level == (int)level && r.ParentId == parentId).ToList());
        }

        public Task<RegionPickDataModel> MatchAsync(string name, CancellationToken cancellationToken = default) =>
            Task.FromResult(Regions.FirstOrDefault(r => r.FullName == name));
    }

    static async Task<(RegionPickPage Page, RegionPickViewModel Model)> ShowAsync(DataPickPageContainer container, Func<DataPickResult, Task> picked, Action cleared = null)
    {
        await MainThread.InvokeOnMainThreadAsync(() => container.ShowAsync<RegionPickPage>("region", null, p => p.SelectedId = 0, picked, cleared));
        // The popup just shown is the newest, so the last entry of the stack is the picker.
        var page = (RegionPickPage)MopupService.Instance.PopupStack[^1];
        var model = (RegionPickViewModel)page.BindingContext;
        // Waits for the two root provinces from the first search before any pick is made.
        await FrameworkHost.WaitUntil(() => model.Items.Count == 2);
        return (page, model);
    }

    static Task Pick(RegionPickViewModel model, string name) => MainThread.InvokeOnMainThreadAsync(() =>
        ((IAsyncRelayCommand)model.SelectCommand).ExecuteAsync(model.Items.Single(i => i.Name == name)));

    [Fact]
    public async Task Each_pick_loads_the_level_below_and_the_village_closes_the_popup_with_its_path()
    {
        var source = new RegionSource();
        _ = new FrameworkHost(s => s.AddSingleton<IRegionPickService>(source));
        DataPickResult result = null;
        var (page, model) = await ShowAsync(new DataPickPageContainer(), r => { result = r; return Task.CompletedTask; });

        await Pick(model, "广东省");
        await Pick(model, "深圳市");
        Assert.Equal(new[] { "南山区" }, model.Items.Select(i => i.Name));
        Assert.Equal(new[] { "广东省", "深圳市" }, model.SelectedItems.Select(i => i.Name));

        // Tapping the province on the chosen path goes back to the province list with it selected.
        await MainThread.InvokeOnMainThreadAsync(() => model.SelectedItems[0].SelectCommand.Execute(null));
        // Polls until the province list is back with id 1 marked; this shows up as the second
        // (Province, 0) search in the expected list.
        await FrameworkHost.WaitUntil(() => model.Items.Count == 2 && model.Items.Single(i => i.Selected).Id == 1);

        // Another province drops the old path below it.
        await Pick(model, "湖南省");
        // Picking a different province trims the chosen path to that province alone.
        Assert.Equal(new[] { "湖南省" }, model.SelectedItems.Select(i => i.Name));
        foreach (var name in new[] { "长沙市", "岳麓区", "岳麓街道" })
        {
            await Pick(model, name);
        }
        // After the town pick the popup is still open; only the level-5 pick closes it.
        Assert.Contains(page, MopupService.Instance.PopupStack);

        await Pick(model, "桃花岭社区");
        await FrameworkHost.WaitUntil(() => result != null);
        Assert.Equal(21111, result.Id);
        // The result exposes the village's own fields by name, here its full path and its level of
        // 5.
        Assert.Equal("湖南省/长沙市/岳麓区/岳麓街道/桃花岭社区", result.Get<string>("FullName"));
        Assert.Equal(5, result.Get<int>("Level"));
        Assert.DoesNotContain(page, MopupService.Instance.PopupStack);
        // One search per level under the picked parent, plus the province reload after the path
        // was tapped. No search follows the village pick, since there is no level below it.
        Assert.Equal(
            new (RegionLevelType, long?)[]
            {
                (RegionLevelType.Province, 0), (RegionLevelType.City, 1), (RegionLevelType.District, 11),
                (RegionLevelType.Province, 0), (RegionLevelType.City, 2), (RegionLevelType.District, 21),
                (RegionLevelType.Town, 211), (RegionLevelType.Village, 2111),
            },
            source.Searches);
    }

    [Fact]
    public async Task Clear_closes_the_popup_only_when_the_picker_allows_clearing()
    {
        _ = new FrameworkHost(s => s.AddSingleton<IRegionPickService>(new RegionSource()));
        var cleared = 0;
        var (page, model) = await ShowAsync(new DataPickPageContainer(), _ => Task.CompletedTask, () => cleared++);

        // With CanClear at its default, the clear command neither calls the callback nor closes
        // the popup.
        await MainThread.InvokeOnMainThreadAsync(() => model.ClearCommand.Execute(null));
        Assert.Equal(0, cleared);
        Assert.Contains(page, MopupService.Instance.PopupStack);

        model.CanClear = true;
        await MainThread.InvokeOnMainThreadAsync(() => model.ClearCommand.Execute(null));
        await FrameworkHost.WaitUntil(() => cleared == 1);
        Assert.DoesNotContain(page, MopupService.Instance.PopupStack);
    }

    /// <summary>
    /// Each row steps one level down and one level up. Country is the top level and Village the
    /// bottom, and stepping past either end throws.
    /// </summary>
    [Theory]
    [InlineData(RegionLevelType.Province, RegionLevelType.City, RegionLevelType.Country)]
    [InlineData(RegionLevelType.Town, RegionLevelType.Village, RegionLevelType.District)]
    public void Levels_step_one_at_a_time_and_stop_at_country_and_village(RegionLevelType level, RegionLevelType junior, RegionLevelType superior)
    {
        Assert.Equal(junior, level.GetJuniorLevel());
        Assert.Equal(superior, level.GetSuperiorLevel());
        // These two checks don't depend on the row, so they run for every row.
        Assert.ThrowsAny<Exception>(() => RegionLevelType.Village.GetJuniorLevel());
        Assert.ThrowsAny<Exception>(() => RegionLevelType.Country.GetSuperiorLevel());
    }
}
