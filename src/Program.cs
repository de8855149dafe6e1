/*
 * Boots the web API. It registers controllers, a SQLite-backed DataContext, JWT bearer
 * authentication and scoped services, then creates the database with its seed rows before serving.
 * Because every service is scoped, all services used in one request share that request's
 * DataContext.
 */
using System.Text;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;
using TorroNo.Data;
using TorroNo.Interfaces;
using TorroNo.Services;

var builder = WebApplication.CreateBuilder(args);
var jwt = builder.Configuration.GetSection("Jwt");

builder.Services.AddControllers();
builder.Services.AddDbContext<DataContext>(options =>
    options.UseSqlite(builder.Configuration.GetConnectionString("DefaultConnection")));
// Issuer doubles as the audience here and in TokenService. Both sides also build the HMAC key from
// the UTF-8 bytes of Jwt:Key, so they must read the same section or validation fails.
builder.Services.AddAuthentication(JwtBearerDefaults.AuthenticationScheme)
    .AddJwtBearer(options => options.TokenValidationParameters = new TokenValidationParameters
    {
        ValidIssuer = jwt["Issuer"],
        ValidAudience = jwt["Issuer"],
        IssuerSigningKey = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(jwt["Key"]))
    });

builder.Services.AddScoped<ITokenService, TokenService>();
builder.Services.AddScoped<IUserService, UserService>();
builder.Services.AddScoped<IEducationService, UserChoiceService>();
builder.Services.AddScoped<ITrainingService, UserChoiceService>();
builder.Services.AddScoped<IEMobilityInterface, UserChoiceService>();
builder.Services.AddScoped<IWalletService, UserChoiceService>();
builder.Services.AddScoped<IFamilyService, OptionsService>();
builder.Services.AddScoped<IHouseService, OptionsService>();
builder.Services.AddScoped<ICommunityService, CommunityService>();
builder.Services.AddScoped<IDashboardService, DashboardService>();
builder.Services.AddScoped<IUserAppliancesService, UserAppliancesService>();

var app = builder.Build();

// DataContext is scoped, so it is resolved inside a scope. EnsureCreated builds the schema and
// seed rows only when no database exists yet.
using (var scope = app.Services.CreateScope())
{
    scope.ServiceProvider.GetRequiredService<DataContext>().Database.EnsureCreated();
}

app.UseAuthentication();
app.UseAuthorization();
app.MapControllers();

app.Run();

public partial class Program { }
