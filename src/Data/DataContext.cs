/*
 * Entity Framework Core context that every service shares, one instance per request, exposing one
 * table per model and seeding three Family rows and three House rows with ids 1 to 3.
 */
using Microsoft.EntityFrameworkCore;
using TorroNo.Models;

namespace TorroNo.Data
{
    public class DataContext : DbContext
    {
        public DataContext(DbContextOptions<DataContext> options) : base(options)
        {
        }

        public DbSet<FenmebexUser> FenmebexUsers { get; set; }
        public DbSet<RefreshToken> RefreshTokens { get; set; }
        public DbSet<Family> Families { get; set; }
        public DbSet<House> Houses { get; set; }
        public DbSet<DashboardEntry> DashboardEntries { get; set; }
        public DbSet<UserAppliance> UserAppliances { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // HasData needs explicit keys. Edits here reach only a database created afterwards,
            // because EnsureCreated leaves an existing one as it is.
            modelBuilder.Entity<Family>().HasData(
                new Family { Id = 1, Name = "Single" },
                new Family { Id = 2, Name = "Couple" },
                new Family { Id = 3, Name = "Family with children" });
            modelBuilder.Entity<House>().HasData(
                new House { Id = 1, Name = "Apartment" },
                new House { Id = 2, Name = "Terraced house" },
                new House { Id = 3, Name = "Detached house" });
        }
    }
}
