/*
 * An Entity Framework context for the three project tables; each property calls Set<T>() on every
 * read and holds no state of its own.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.ProjectManagement.Projects;

namespace Zalvotia.Ics.ProjectManagement;

public class ProjectManagementDbContext(DbContextOptions<ProjectManagementDbContext> options) : DbContext(options)
{
    public DbSet<ProjectInfo> Projects => Set<ProjectInfo>();

    public DbSet<UnitProject> UnitProjects => Set<UnitProject>();

    public DbSet<PartProject> PartProjects => Set<PartProject>();
}
