// Stand-in for the shop's REST backend: account, verification codes, uploads and the shop's own
// data (IAccountApi, INotificationApi, IFileApi, IShopApi).
using System.Text.RegularExpressions;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Data.Common;
using LanvoBex.ShopApp.Data.Enums.Common;
using LanvoBex.ShopApp.Data.Request.Shops;
using LanvoBex.ShopApp.Data.Shops;

namespace LanvoBex.ShopServer;

public static class AccountEndpoints
{
    public static void Map(WebApplication app)
    {
        var s = app.Services.GetRequiredService<ShopStore>();

        app.On("POST", "/api/v1/oauth2/token/{type}", c =>
        {
            var request = c.Body<TokenRequestDto>();
            UserRecord user;
            var sms = c.RouteText("type") == "captchalogin";
            if (sms)
            {
                s.Codes.Check(request.PhoneNumber ?? "", request.CaptchaCode);
                user = s.Users.FirstOrDefault(t => t.PhoneNumber == request.PhoneNumber)
                       ?? throw new ShopException("UserNotFound", "该手机号未注册");
            }
            else
            {
                user = s.Users.FirstOrDefault(t => (t.Username == request.Username || t.PhoneNumber == request.Username) && t.Password == request.Password)
                       ?? throw new ShopException("InvalidGrant", "用户名或密码错误");
            }
            if (user.DeregisterTime != null)
            {
                // Within the 7 days before the account goes, a new login revokes the deregistration.
                if (DateTime.UtcNow - user.DeregisterTime > TimeSpan.FromDays(7))
                {
                    throw new ShopException("Deregistered", "账号已注销");
                }
                user.DeregisterTime = null;
            }
            return IssueTokens(s, user, sms);
        });

        app.On("POST", "/api/v1/oauth2/token", c =>
        {
            var id = s.Tokens.Redeem(c.Q("refreshToken")) ?? throw new ShopException("InvalidRefreshToken", "刷新令牌无效或已过期");
            var user = s.Users.FirstOrDefault(t => t.Id == id && t.DeregisterTime == null)
                       ?? throw new ShopException("UserNotFound", "用户不存在");
            return IssueTokens(s, user, false);
        });

        app.On("POST", "/api/v1/account/register", c =>
        {
            var request = c.Body<RegisterRequestDto>();
            if (string.IsNullOrWhiteSpace(request.PhoneNumber) || string.IsNullOrWhiteSpace(request.Password))
            {
                throw new ShopException("InvalidRegister", "手机号和密码不能为空");
            }
            var username = string.IsNullOrWhiteSpace(request.UserName) ? request.PhoneNumber : request.UserName;
            if (s.Users.Any(t => t.PhoneNumber == request.PhoneNumber || t.Username == username))
            {
                throw new ShopException("UserExists", "该手机号已注册");
            }
            if (s.Branch(request.BranchId) == null)
            {
                throw new ShopException("BranchNotFound", "请选择供应商");
            }
            CustomerRecord customer;
            if (request.CustId > 0)
            {
                customer = s.Customer(request.CustId.Value) ?? throw new ShopException("CustomerNotFound", "客户信息不存在");
                if (customer.HasUser)
                {
                    throw new ShopException("CustomerRegistered", "当前门店已注册用户，不能重复注册");
                }
            }
            else
            {
                if (s.Region(request.RegionId) == null || string.IsNullOrWhiteSpace(request.CustName))
                {
                    throw new ShopException("InvalidRegister", "请填写门店名称和所在地区");
                }
                customer = new CustomerRecord { Id = s.NextId(), Code = "C" + s.NextId(), PriceSetId = 1 };
                s.Customers.Add(customer);
            }
            s.Codes.ConsumeVerified(request.PhoneNumber);
            customer.Name = request.CustName ?? customer.Name;
            customer.Contact = request.Name;
            customer.PhoneNumber = request.PhoneNumber;
            customer.BranchId = request.BranchId;
            customer.EmployeeId = request.EmployeeId;
            customer.RegionId = request.RegionId > 0 ? request.RegionId : customer.RegionId;
            customer.Address = request.Address ?? customer.Address;
            customer.Longitude = request.Longitude;
            customer.Latitude = request.Latitude;
            customer.IsShop = false;
            customer.HasUser = true;
            if (request.CustomerPhotos?.Count > 0)
            {
                customer.Photos = request.CustomerPhotos.Select(p => new PhotoRecord { Id = s.NextId(), Key = p.PhotoKey, Url = p.PhotoUrl, TypeId = p.PhotoTypeId }).ToList();
            }
            s.Users.Add(new UserRecord
            {
                Id = s.NextId(), Username = username, Password = request.Password, PhoneNumber = request.PhoneNumber,
                Name = request.Name, CustomerId = customer.Id,
            });
            return true;
        });

        app.On("GET", "/api/v1/account/checkDeregister", c =>
        {
            var open = s.Orders.Any(o => o.CustomerId == c.User.CustomerId && o.Status is 0 or 1 or 2);
            return new DeregisterCheckResultDto
            {
                Result = !open,
                Message = open ? "您有未完成的订单，暂不能注销" : null,
            };
        });

        app.On("POST", "/api/v1/account/deregister", c =>
        {
            var user = c.User;
            if (s.Orders.Any(o => o.CustomerId == user.CustomerId && o.Status is 0 or 1 or 2))
            {
                throw new ShopException("OpenOrders", "您有未完成的订单，暂不能注销");
            }
            s.Codes.ConsumeVerified(user.PhoneNumber);
            user.DeregisterTime = DateTime.UtcNow;
            return true;
        });

        app.On("GET", "/api/v1/account/captcha/{uuid}", c =>
        {
            var (token, code) = s.Codes.NewCaptcha();
            c.Http.Response.Headers["ResetPassword"] = token;
            c.Http.Response.Headers["x-gartedor-header-captcha-key"] = token;
            return Results.File(CaptchaImage.Render(code), "image/bmp");
        });

        app.On("GET", "/api/v1/account/checkUsername", c =>
        {
            var state = s.Codes.Captcha(c.Q("requestToken"));
            if (!string.Equals(state.Code, c.Q("captcha"), StringComparison.OrdinalIgnoreCase))
            {
                throw new ShopException("InvalidCaptcha", "图形验证码错误");
            }
            var user = FindByName(s, c.Q("username"));
            state.Username = c.Q("username");
            return new UsernameCheckResultDto { Username = user.Username, PhoneNumber = user.PhoneNumber, Email = user.Email };
        });

        app.On("POST", "/api/v1/account/resetPassword", c =>
        {
            var request = c.Body<ResetPasswordRequestDto>();
            var state = s.Codes.Captcha(c.Q("requestToken"));
            if (state.Username == null || state.Username != request.Username || string.IsNullOrWhiteSpace(request.NewPassword))
            {
                throw new ShopException("InvalidRequest", "请先验证用户名");
            }
            var user = FindByName(s, request.Username);
            s.Codes.ConsumeVerified("reset:" + user.Id);
            // The app sends the new password Base64-encoded (PasswordHelper.EncryptUserPassword).
            user.Password = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(request.NewPassword));
            s.Codes.EndCaptcha(c.Q("requestToken"));
            return true;
        });

        app.On("GET", "/api/v1/account/checkReviewStatus", c =>
        {
            var id = s.Tokens.Validate(c.Q("token")) ?? throw new ShopException("InvalidToken", "令牌无效");
            return Profile(s, s.Users.First(t => t.Id == id));
        });

        app.On("POST", "/api/v1/notification/sms-verify-code/{phone}", c =>
        {
            var phone = c.RouteText("phone");
            if (!Regex.IsMatch(phone, @"^1[3-9]\d{9}$"))
            {
                return false;
            }
            s.Codes.Send(phone, "SMS " + phone);
            return true;
        });

        app.On("POST", "/api/v1/notification/verification-code/{username}", c =>
        {
            var (user, email) = ResetTarget(s, c, c.RouteText("username"), c.Q("isSendEmail"));
            var target = email ? user.Email : user.PhoneNumber;
            if (string.IsNullOrEmpty(target))
            {
                throw new ShopException("NoTarget", email ? "未绑定邮箱" : "未绑定手机号");
            }
            s.Codes.Send("reset:" + user.Id, (email ? "e-mail " : "SMS ") + target);
            return true;
        });

        app.On("POST", "/api/v1/notification/send-email-code/{username}/{token}/{isSendEmail}", c =>
        {
            var (user, _) = ResetTarget(s, c, c.RouteText("username"), c.RouteText("isSendEmail"));
            s.Codes.Check("reset:" + user.Id, c.RouteText("token"));
            return true;
        });

        app.On("POST", "/api/v1/notification/send-message-code/{phone}/{captchaCode}", c =>
        {
            s.Codes.Check(c.RouteText("phone"), c.RouteText("captchaCode"));
            return true;
        });

        app.On("POST", "/api/v1/baseData/upload/image", c => Upload(s, c, c.User));
        app.On("POST", "/api/v1/baseData/upload/image/customer", c => Upload(s, c, null));
        app.On("GET", "/files/{**key}", c =>
            s.Images.TryGetValue(c.RouteText("key"), out var bytes)
                ? Results.File(bytes, "application/octet-stream")
                : Results.NotFound());

        app.On("GET", "/api/v1/shop/queryAddressList", c =>
            s.Addresses.Where(a => a.CustId == c.User.CustomerId).OrderByDescending(a => a.IsDefault).ThenBy(a => a.Id)
                .Select(a => ToAddress(s, a)).ToList());

        app.On("GET", "/api/v1/shop/queryDetailAddressById/{id}", c =>
        {
            var a = OwnAddress(s, c, c.Route("id"));
            var dto = ToAddress(s, a);
            return new ShopAddressDetailDto
            {
                Id = dto.Id, CustId = dto.CustId, AddressType = dto.AddressType, RegionId = dto.RegionId, RegionName = dto.RegionName,
                RegionFullPath = dto.RegionFullPath, Address = dto.Address, FullAddress = dto.FullAddress,
                Contactor = dto.Contactor, Telephone = dto.Telephone, IsValid = true, IsDefault = dto.IsDefault,
            };
        });

        app.On("POST", "/api/v1/shop/createAddress", c =>
        {
            var p = c.Body<CreateAddressParam>();
            var a = new AddressRecord { Id = s.NextId(), CustId = c.User.CustomerId };
            SaveAddress(s, a, p);
            s.Addresses.Add(a);
            return true;
        });

        app.On("POST", "/api/v1/shop/updateAddress", c =>
        {
            var p = c.Body<UpdateAddressParam>();
            SaveAddress(s, OwnAddress(s, c, p.Id), p);
            return true;
        });

        app.On("GET", "/api/v1/shop/shopInfo", c => ToShop(s, c.Customer));

        app.On("POST", "/api/v1/shop/updateShop", c =>
        {
            var p = c.Body<UpdateShopDto>();
            var customer = c.Customer;
            if (string.IsNullOrWhiteSpace(p.Name) || (p.RegionId > 0 && s.Region(p.RegionId) == null))
            {
                throw new ShopException("InvalidShop", "门店名称或地区无效");
            }
            customer.Name = p.Name;
            customer.BussLineId = (int)p.BussLineId;
            customer.RegionId = p.RegionId > 0 ? p.RegionId : customer.RegionId;
            customer.Address = p.Address;
            customer.Contact = p.Contactor;
            customer.PhoneNumber = p.Telephone ?? customer.PhoneNumber;
            customer.TakeArea = p.TakeArea;
            customer.PerConsumption = p.PerConsumption;
            customer.Remark = p.Remark;
            (customer.OilShelfNum, customer.OilGroundPromotion, customer.IndependentCheckstand) = (p.OilShelfNum, p.OilGroundPromotion, p.IndependentCheckstand);
            if (p.CustomerPhotos != null)
            {
                customer.Photos = p.CustomerPhotos.Select(t => new PhotoRecord { Id = t.Id > 0 ? t.Id : s.NextId(), Key = t.PhotoKey, Url = t.PhotoUrl, TypeId = t.PhotoTypeId }).ToList();
            }
            return true;
        });
    }

    private static TokenResultDto IssueTokens(ShopStore s, UserRecord user, bool sms)
    {
        var customer = s.Customer(user.CustomerId);
        return new TokenResultDto
        {
            AccessToken = s.Tokens.CreateAccessToken(user, customer, s.Branch(customer?.BranchId ?? 0)),
            RefreshToken = s.Tokens.CreateRefreshToken(user),
            TokenType = "Bearer",
            ExpiresIn = (int)TokenIssuer.AccessLifetime.TotalSeconds,
            IsSmsLogin = sms,
            PhoneNumber = user.PhoneNumber,
        };
    }

    private static UserRecord FindByName(ShopStore s, string name) =>
        s.Users.FirstOrDefault(t => name != null && (t.Username == name || t.PhoneNumber == name || t.Email == name))
        ?? throw new ShopException("UserNotFound", "用户不存在");

    private static (UserRecord User, bool Email) ResetTarget(ShopStore s, Ctx c, string username, string isSendEmail)
    {
        var state = s.Codes.Captcha(c.Q("requestToken"));
        if (state.Username == null || state.Username != username)
        {
            throw new ShopException("InvalidRequest", "请先验证用户名");
        }
        return (FindByName(s, username), string.Equals(isSendEmail, "true", StringComparison.OrdinalIgnoreCase));
    }

    public static CustomerProfileDto Profile(ShopStore s, UserRecord user)
    {
        var customer = s.Customer(user.CustomerId);
        var branch = s.Branch(customer.BranchId);
        var employee = s.Employee(customer.EmployeeId);
        var fields = new object[] { customer.Name, customer.Contact, customer.PhoneNumber, customer.Address, customer.RegionId > 0 ? 1 : null, customer.TakeArea, customer.Photos?.Count > 0 ? 1 : null };
        return new CustomerProfileDto
        {
            Name = user.Name ?? user.Username,
            IsShop = customer.IsShop,
            CustomerName = customer.Name,
            PhoneNumber = user.PhoneNumber,
            DistributorName = branch?.DistributorName,
            BranchName = branch?.Name,
            EmployeeId = employee?.Id ?? 0,
            EmployeeName = employee?.Name,
            EmployeePhone = employee?.Phone,
            CompleteRate = Math.Round((decimal)fields.Count(f => f is string str ? str.Length > 0 : f != null) / fields.Length, 2),
        };
    }

    private static object Upload(ShopStore s, Ctx c, UserRecord user)
    {
        var file = c.Form?.Files["file"] ?? throw new ShopException("NoFile", "请选择图片");
        using var ms = new MemoryStream();
        file.CopyTo(ms);
        if (ms.Length == 0)
        {
            throw new ShopException("EmptyFile", "图片为空");
        }
        var key = $"images/{Guid.NewGuid():N}{Path.GetExtension(file.FileName)}";
        s.Images[key] = ms.ToArray();
        var url = $"{c.Http.Request.Scheme}://{c.Http.Request.Host}/files/{key}";
        return new UploadImageResultDto { Name = key, PhotoKey = key, RelativePath = key, FullPath = url, FullUrl = url };
    }

    private static AddressRecord OwnAddress(ShopStore s, Ctx c, long id) =>
        s.Addresses.FirstOrDefault(a => a.Id == id && a.CustId == c.User.CustomerId)
        ?? throw new ShopException("AddressNotFound", "地址不存在");

    private static void SaveAddress(ShopStore s, AddressRecord a, CreateAddressParam p)
    {
        if (s.Region(p.RegionId) == null || string.IsNullOrWhiteSpace(p.Address) || string.IsNullOrWhiteSpace(p.Contactor)
            || !Regex.IsMatch(p.TelePhone ?? "", @"^\d{7,12}$"))
        {
            throw new ShopException("InvalidAddress", "请填写完整的收货地址、联系人和电话");
        }
        a.RegionId = p.RegionId;
        a.Address = p.Address;
        a.Contactor = p.Contactor;
        a.Telephone = p.TelePhone;
        var others = s.Addresses.Where(t => t.CustId == a.CustId && t.Id != a.Id).ToList();
        a.IsDefault = p.IsDefault || !others.Any(t => t.IsDefault);
        if (a.IsDefault)
        {
            others.ForEach(t => t.IsDefault = false);
        }
    }

    public static ShopAddressDto ToAddress(ShopStore s, AddressRecord a)
    {
        var region = s.Region(a.RegionId);
        return new ShopAddressDto
        {
            Id = a.Id, CustId = a.CustId, AddressType = AddressType.Address, RegionId = a.RegionId, RegionName = region?.FullName,
            RegionFullPath = region?.FullPath, Address = a.Address,
            FullAddress = region?.FullName?.Replace("/", "") + a.Address,
            Contactor = a.Contactor, Telephone = a.Telephone, IsValid = true, IsDefault = a.IsDefault,
        };
    }

    private static ShopDto ToShop(ShopStore s, CustomerRecord customer)
    {
        var branch = s.Branch(customer.BranchId);
        var region = s.Region(customer.RegionId);
        var employee = s.Employee(customer.EmployeeId);
        return new ShopDto
        {
            Id = customer.Id, Code = customer.Code, Name = customer.Name, SimpleName = customer.Name,
            BranchId = customer.BranchId, BranchName = branch?.Name, DistributorId = branch?.DistributorId ?? 0,
            DistributorName = branch?.DistributorName, CompanyId = branch?.CompanyId ?? 0,
            BussLineId = (BusinessLine)customer.BussLineId, Remark = customer.Remark, RegionId = customer.RegionId,
            CustChannelTypeName = "", CustChannelTypeCode = "", CustTypeName = "", CustTypeCode = "",
            CustomerExt = new CustomerExt
            {
                Longitude = customer.Longitude, Latitude = customer.Latitude, RegionId = customer.RegionId,
                RegionFullPath = region?.FullPath, RegionFullName = region?.FullName, SimpleName = customer.Name,
                PriceSetId = customer.PriceSetId, TakeArea = customer.TakeArea,
            },
            CustomerPhotos = customer.Photos.Select(p => new ShopPhotoDto { Id = p.Id, PhotoKey = p.Key, PhotoUrl = p.Url, PhotoTypeId = p.TypeId }).ToList(),
            KaCustomer = new KaCustomerDto { PerConsumption = customer.PerConsumption },
            CustomerCpExt = new CustomerCpExt
            {
                CustId = customer.Id, OilShelfNum = customer.OilShelfNum, OilGroundPromotion = customer.OilGroundPromotion,
                IndependentCheckstand = customer.IndependentCheckstand,
            },
            CustomerEmployeesRels = employee == null ? new() : new()
            {
                new() { CustId = customer.Id, EmpId = employee.Id, EmpName = employee.Name, EmpCode = employee.Code, EmpMobilePhone = employee.Phone, IsDefault = true },
            },
            CustContacts = new List<CustContactsDto> { new() { Contactor = customer.Contact, Telephone = customer.PhoneNumber } },
            CustomerAddresses = s.Addresses.Where(a => a.CustId == customer.Id).Select(a => ToAddress(s, a)).ToList(),
        };
    }
}
