/*
 * Exercises LocalDataService on coupon popup records stored in a temporary SQLite file. Each test
 * instance gets its own file under the temp path, and Dispose closes the context and deletes the
 * file. The test creates rows, updates one in a transaction, queries, updates and deletes them,
 * then opens the file with a second context to count what was written.
 */
using LanvoBex.ShopApp.Repository;
using Microsoft.Extensions.Options;

namespace LanvoBex.ShopApp.Tests.Lower;

/// <summary>
/// The coupon popup record as the home page keeps it, in a SQLite file of its own.
/// </summary>
public sealed class LocalDataServiceTests : IDisposable
{
    /// <summary>
    /// The GUID in the name keeps separate runs from sharing a database file.
    /// </summary>
    private readonly string _file = Path.Combine(Path.GetTempPath(), $"lanvobex-{Guid.NewGuid():N}.db3");
    private readonly DataContext _context;
    private readonly ILocalDataService _service;

    public LocalDataServiceTests()
    {
        _context = new DataContext(Options.Create(new DataContextOptions { Database = _file }));
        _service = new LocalDataService(_context);
    }

    public void Dispose()
    {
        // Closing the context first releases the file so that the delete can go through.
        _context.CloseAsync().Wait();
        File.Delete(_file);
    }

    private Task CreateAsync(long userId, string type, DateTime time, int times) =>
        _service.RunAsync(context => context.CreateAsync(new CouponPopupRecordEntity
        {
            UserId = userId, Type = type, LastTime = time, TimesOfDate = times
        }));

    [Fact]
    public async Task Popup_records_are_kept_per_user_and_type_in_the_database_file()
    {
        var today = DateTime.Today.AddHours(9);
        // User 1's newcoupon row starts a day back with 3 popups, and the transaction below moves
        // it to today with 2.
        await CreateAsync(1, "newcoupon", today.AddDays(-1), 3);
        await CreateAsync(1, "normalcoupon", today, 1);
        await CreateAsync(2, "newcoupon", today, 1);
        // The home page counts a popup inside one transaction.
        await _service.RunTruncationAsync(connection =>
        {
            var row = connection.Table<CouponPopupRecordEntity>().First(t => t.UserId == 1 && t.Type == "newcoupon");
            row.LastTime = today;
            row.TimesOfDate = 2;
            connection.Update(row);
        });

        var record = await _service.GetAsync<CouponPopupRecordEntity>(t => t.UserId == 1 && t.Type == "newcoupon");
        Assert.Equal(2, record.TimesOfDate);
        Assert.Equal(today, record.LastTime);
        Assert.Null(await _service.GetAsync<CouponPopupRecordEntity>(t => t.UserId == 3 && t.Type == "newcoupon"));
        // Fetching by ids skips the unknown id 99 and returns only the one row found.
        Assert.Single(await _service.GetAsync<CouponPopupRecordEntity>(new long[] { record.Id, 99 }));

        await _service.UpdateAsync<CouponPopupRecordEntity>(record.Id, t => t.TimesOfDate = 0);
        Assert.Equal(0, (await _service.GetAsync<CouponPopupRecordEntity>(record.Id)).TimesOfDate);

        // Deleting all of user 1's rows leaves user 2's newcoupon row as the only one of that
        // type.
        await _service.DeleteAsync<CouponPopupRecordEntity>(t => t.UserId == 1);
        Assert.Single(await _service.SearchAsync<CouponPopupRecordEntity>(t => t.Type == "newcoupon"));

        // A new connection on the same file sees the rows: they were written to disk.
        var reopened = new DataContext(Options.Create(new DataContextOptions { Database = _file }));
        // The raw SQL names the table coupon_popup_record and binds user id 2 to the positional
        // parameter.
        Assert.Equal(1, await reopened.ExecuteScalarAsync<int>("SELECT COUNT(*) FROM coupon_popup_record WHERE UserId = ?", 2L));
        await reopened.CloseAsync();
        Assert.True(new FileInfo(_file).Length > 0);
    }
}
