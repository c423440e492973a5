// Stand-in for the shop's REST backend: regions, branches, employees, customers, search words,
// notices, the mall status and the shelf (IBaseDataApi, INoticeApi, IShelfApi).
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Common;

namespace LanvoBex.ShopServer;

public static class BaseDataEndpoints
{
    public static void Map(WebApplication app)
    {
        var s = app.Services.GetRequiredService<ShopStore>();

        app.On("GET", "/api/v1/baseData/regions", c =>
        {
            var level = int.TryParse(c.Q("level"), out var l) ? l : 1;
            var parentId = long.TryParse(c.Q("parentId"), out var p) ? p : (long?)null;
            return s.Regions.Where(r => r.Level == level && (parentId == null || parentId <= 0 || r.ParentId == parentId))
                .OrderBy(r => r.Id).Select(ToRegion).ToList();
        });

        app.On("POST", "/api/v1/baseData/queryRegionByFullName", c =>
        {
            static string Norm(string n) => n?.Replace("/", "").Replace(" ", "");
            var name = Norm(c.Q("fullname"));
            var region = s.Regions.Where(r => !string.IsNullOrEmpty(name) && Norm(r.FullName) == name).OrderByDescending(r => r.Level).FirstOrDefault()
                         ?? throw new ShopException("RegionNotFound", "未找到该地区");
            return ToRegion(region);
        });

        app.On("GET", "/api/v1/baseData/lookupBranch", c =>
        {
            var q = c.Query<BranchQueryDto>();
            var page = c.Query(new QueryPaginate());
            return s.Branches
                .Where(b => q.RegionId == null || b.RegionIds.Any(id => s.Region(q.RegionId.Value)?.FullPath.Split('/').Contains(id.ToString()) == true))
                .Where(b => string.IsNullOrEmpty(q.CodeName) || b.Name.Contains(q.CodeName) || b.Code.Contains(q.CodeName))
                .Page(page.PageNum, page.PageSize)
                .Select(b => new BranchLookupDto { Id = b.Id, IsValid = true, Code = b.Code, Name = b.Name, CompanyId = b.CompanyId, DistributorId = b.DistributorId })
                .ToList();
        });

        app.On("GET", "/api/v1/baseData/lookupEmployee", c =>
        {
            var q = c.Query<EmployeeQueryDto>();
            var page = c.Query(new QueryPaginate());
            return s.Employees
                .Where(e => q.BranchId is null or 0 || e.BranchId == q.BranchId)
                .Where(e => q.CompanyId is null or 0 || s.Branch(e.BranchId)?.CompanyId == q.CompanyId)
                .Where(e => string.IsNullOrEmpty(q.NameOrCode) || e.Name.Contains(q.NameOrCode) || e.Code.Contains(q.NameOrCode))
                .Page(page.PageNum, page.PageSize)
                .Select(e => new GenericLookupDto { Id = e.Id, IsValid = true, Code = e.Code, Name = e.Name })
                .ToList();
        });

        app.On("GET", "/api/v1/baseData/searchAround", c =>
        {
            // Shops around a coordinate, nearest first, with their distance in metres.
            var q = c.Query<AmapPoiSearchRequest>();
            var page = c.Query(new QueryPaginate());
            return s.Customers
                .Where(x => string.IsNullOrEmpty(q.Keywords) || x.Name.Contains(q.Keywords) || (x.Address ?? "").Contains(q.Keywords))
                .Select(x => (Customer: x, Distance: Metres(q.Latitude, q.Longitude, x.Latitude, x.Longitude)))
                .OrderBy(x => x.Distance)
                .Page(page.PageNum, page.PageSize)
                .Select(x =>
                {
                    var region = s.Region(x.Customer.RegionId);
                    return new AmapPoiCustomerDto
                    {
                        AmapId = "poi-" + x.Customer.Id, Name = x.Customer.Name, Type = "购物服务;便民商店/便利店",
                        RegionId = x.Customer.RegionId, RegionFullName = region?.FullName, RegionFullPath = region?.FullPath,
                        Address = x.Customer.Address, Longitude = x.Customer.Longitude, Latitude = x.Customer.Latitude,
                        Exists = x.Customer.HasUser, StdCustId = x.Customer.Id, BranchName = s.Branch(x.Customer.BranchId)?.Name,
                        Distance = Math.Round(x.Distance),
                    };
                })
                .ToList();
        });

        app.On("GET", "/api/v1/baseData/getCustomer", c =>
        {
            var customer = s.Customer(long.TryParse(c.Q("id"), out var id) ? id : 0)
                           ?? throw new ShopException("CustomerNotFound", "客户信息不存在");
            var branch = s.Branch(customer.BranchId);
            var region = s.Region(customer.RegionId);
            var employee = s.Employee(customer.EmployeeId);
            return new CustomerDto
            {
                Id = customer.Id, IsValid = true, Code = customer.Code, Name = customer.Name, SimpleName = customer.Name,
                Contact = customer.Contact, PhoneNumber = customer.PhoneNumber, CompanyId = branch?.CompanyId ?? 0,
                DistributorId = branch?.DistributorId ?? 0, DistributorName = branch?.DistributorName,
                BranchId = customer.BranchId, BranchName = branch?.Name,
                Extend = new CustomerExtendDto
                {
                    Longitude = (decimal)customer.Longitude, Latitude = (decimal)customer.Latitude, RegionId = customer.RegionId,
                    RegionFullPath = region?.FullPath, RegionFullName = region?.FullName, SimpleName = customer.Name,
                    PriceSetId = customer.PriceSetId, IsShop = customer.HasUser,
                },
                Employees = employee == null ? new() : new() { new CustomerEmployeeDto { IsValid = true, CustId = customer.Id, EmpId = employee.Id, EmpName = employee.Name, EmpCode = employee.Code, EmpMobilePhone = employee.Phone, IsDefault = true } },
                Contacts = new() { new CustomerContactDto { CustId = customer.Id, Contactor = customer.Contact, Telephone = customer.PhoneNumber } },
                Addresses = new() { new CustomerAddressDto { CustId = customer.Id, RegionId = customer.RegionId, RegionName = region?.FullName, RegionFullPath = region?.FullPath, Address = customer.Address, IsDefault = true } },
                CustomerPhotos = customer.Photos.Select(p => new ShopApp.Data.Shops.ShopPhotoDto { Id = p.Id, PhotoKey = p.Key, PhotoUrl = p.Url, PhotoTypeId = p.TypeId }).ToList(),
            };
        });

        app.On("GET", "/api/v1/baseData/getCurrentCustomerInfo", c => AccountEndpoints.Profile(s, c.User));

        app.On("GET", "/api/v1/status/checkDistrbutorMallStatus", _ => s.MallOpen);
        app.On("GET", "/api/v1/status/checkProductStockStatus", _ => s.StockVisible);

        app.On("GET", "/api/v1/search/searchWord", c =>
        {
            var key = c.Q("searchKey");
            return s.HotWords.Concat(s.Products.Select(p => p.Name))
                .Where(w => string.IsNullOrEmpty(key) || w.Contains(key, StringComparison.OrdinalIgnoreCase))
                .Distinct().Take(10).Select(w => new { Keyword = w }).ToList();
        });

        app.On("GET", "/api/v1/search/getSearchHistroy", c =>
            s.SearchHistory.TryGetValue(c.User.Id, out var list) ? list.ToList() : new List<string>());

        app.On("GET", "/api/v1/search/hotWord", _ => s.HotWords.Select(w => new SearchHotDto { Keyword = w }).ToList());

        app.On("GET", "/api/v1/message/readStatus", c =>
        {
            _ = c.User;
            return s.Notices.Count(n => !n.IsDeleted && !n.IsRead);
        });

        app.On("GET", "/api/v1/message/notice", c =>
        {
            _ = c.User;
            var page = c.Query(new QueryPaginate());
            return s.Notices.Where(n => !n.IsDeleted).OrderByDescending(n => n.CreateTime)
                .Page(page.PageNum, page.PageSize).Select(ToMessage).ToList();
        });

        app.On("GET", "/api/v1/message/notice/{id}", c =>
        {
            _ = c.User;
            var notice = Notice(s, c.Route("id"));
            notice.IsRead = true;
            return ToMessage(notice);
        });

        app.On("GET", "/api/v1/message/del", c =>
        {
            _ = c.User;
            var notice = Notice(s, long.TryParse(c.Q("id"), out var id) ? id : 0);
            if (!notice.IsRead)
            {
                throw new ShopException("NoticeUnread", "只能删除已读消息");
            }
            notice.IsDeleted = true;
            return true;
        });

        app.On("GET", "/api/v1/message/setRead", c =>
        {
            _ = c.User;
            s.Notices.ForEach(n => n.IsRead = true);
            return true;
        });

        // Guests see the shelf too: its links send them to the login page.
        app.On("GET", "/api/v1/shelf/skeleton", c =>
        {
            if (s.Shelf == null)
            {
                return Results.NotFound();
            }
            if (s.Shelf.Maintenance)
            {
                return Results.StatusCode(503);
            }
            // The skeleton is JSON served under a name that carries its id and version; its images
            // are "![](key)" tags, and the answer carries their addresses.
            var host = $"{c.Http.Request.Scheme}://{c.Http.Request.Host}";
            var file = $"shelf_{s.Shelf.Id}_{s.Shelf.Version}.json";
            var images = new Dictionary<string, string>();
            var sections = s.Shelf.Sections.Select(t => new { t.Title, Items = t.Links.Select(l => ShelfItem(s, l, host, images)).ToList() }).ToList();
            s.Images[file] = System.Text.Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(new { s.Shelf.Id, s.Shelf.Version, Sections = sections }));
            return new ShelfSkeletonInfoDto
            {
                Id = s.Shelf.Id,
                Url = $"{host}/files/{file}",
                File = file,
                SearchText = s.Shelf.SearchText,
                Maintenance = false,
                Images = images,
                Popups = s.Shelf.Popups.Select(p => new ShelfCouponPopupDto
                {
                    Type = (ShelfCouponPopupType)p.Type, Delay = p.Delay, ShowTimes = p.ShowTimes,
                    StartTime = DateTime.Now.Date, EndTime = DateTime.Now.Date.AddDays(30),
                }).ToList(),
            };
        });
    }

    /// <summary>A product link shows the product's name and photo, a category link its deepest category's name.</summary>
    private static object ShelfItem(ShopStore s, ShelfLinkRecord link, string host, Dictionary<string, string> images)
    {
        var code = link.Url.Split('?')[0];
        var query = System.Web.HttpUtility.ParseQueryString(link.Url[code.Length..]);
        if (code == "Product")
        {
            var product = s.Product(long.Parse(query["id"]));
            images[$"product{product.Id}"] = host + product.Photo;
            return new { product.Name, link.Url, Image = $"![](product{product.Id})", ProductId = product.Id };
        }
        var category = code.StartsWith("Category") ? s.Categories.FirstOrDefault(t => t.Id.ToString() == query["id" + code[^1]]) : null;
        return new { Name = category?.Name ?? link.Name, link.Url };
    }

    private static double Metres(double lat1, double lng1, double lat2, double lng2)
    {
        const double rad = Math.PI / 180;
        var a = Math.Pow(Math.Sin((lat2 - lat1) * rad / 2), 2)
                + Math.Cos(lat1 * rad) * Math.Cos(lat2 * rad) * Math.Pow(Math.Sin((lng2 - lng1) * rad / 2), 2);
        return 2 * 6371000 * Math.Asin(Math.Sqrt(a));
    }

    private static RegionDto ToRegion(RegionRecord r) => new()
    {
        Id = r.Id, IsValid = true, Letter = r.Letter, Name = r.Name, FullName = r.FullName, FullPath = r.FullPath,
        ParentId = r.ParentId, Level = r.Level,
    };

    private static NoticeRecord Notice(ShopStore s, long id) =>
        s.Notices.FirstOrDefault(n => n.Id == id && !n.IsDeleted) ?? throw new ShopException("NoticeNotFound", "消息不存在");

    // MessageItemDto declares no members, so the notice goes out as the fields its page binds.
    private static object ToMessage(NoticeRecord n) => new { n.Id, n.Title, n.Content, n.CreateTime, n.IsRead };
}
