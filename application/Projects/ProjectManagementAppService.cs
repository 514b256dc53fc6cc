/*
 * Shared data access for the three project kinds, generic over entity, output DTO, create input,
 * update input and list criteria. Reads use AutoMapper's ProjectTo, so the mapping to DTOs runs
 * inside the database query. Writes map the input onto an entity and save it, then read the row
 * back through GetAsync, so callers get the same shape as from a read.
 */
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.ProjectManagement.Projects.Dtos;

namespace Zalvotia.Ics.ProjectManagement.Projects;

/// <summary>
/// Lists filter by SysNo and name when given, then by what Filter adds, ordered by name.
/// </summary>
public abstract class ProjectManagementAppService<TEntity, TDto, TCreateInput, TUpdateInput, TListInput>(
    ProjectManagementDbContext dbContext, IMapper mapper)
    : IProjectManagementAppService<TDto, TCreateInput, TUpdateInput, TListInput>
    where TEntity : ProjectManagementEntity
    where TListInput : PagedListInput
{
    public virtual Task<TDto> GetAsync(Guid id)
    {
        // FirstAsync throws when no row has this id.
        return dbContext.Set<TEntity>().Where(e => e.Id == id).ProjectTo<TDto>(mapper.ConfigurationProvider).FirstAsync();
    }

    public virtual async Task<PagedResultDto<TDto>> GetListAsync(TListInput input)
    {
        var query = Filter(dbContext.Set<TEntity>(), input)
            .WhereIf(!string.IsNullOrEmpty(input.SysNo), e => e.SysNo == input.SysNo)
            .WhereIf(!string.IsNullOrEmpty(input.Name), e => e.Name.Contains(input.Name));
        // TotalCount counts every match before paging, while Items holds one page. With 25
        // matches, SkipCount 20 and MaxResultCount 10, TotalCount is 25 and Items holds the 21st
        // to 25th rows ordered by name.
        return new PagedResultDto<TDto>
        {
            TotalCount = await query.LongCountAsync(),
            Items = await query.OrderBy(e => e.Name).Skip(input.SkipCount).Take(input.MaxResultCount)
                .ProjectTo<TDto>(mapper.ConfigurationProvider).ToListAsync()
        };
    }

    public virtual async Task<TDto> CreateAsync(TCreateInput input)
    {
        var entity = mapper.Map<TCreateInput, TEntity>(input);
        // Create inputs carry no Id, so a new one is assigned before the entity is added.
        entity.Id = Guid.NewGuid();
        dbContext.Add(entity);
        await dbContext.SaveChangesAsync();
        // Reading back through GetAsync also fills output fields that the input lacks, such as Id
        // and ProjectName.
        return await GetAsync(entity.Id);
    }

    public virtual async Task<TDto> UpdateAsync(Guid id, TUpdateInput input)
    {
        // The entity is loaded tracked and the input is copied onto it, so SaveChangesAsync writes
        // only the changed columns. Fields absent from the update input, such as a part project's
        // ProjectId, keep their stored values. A missing id throws from FirstAsync before anything
        // is saved.
        mapper.Map(input, await dbContext.Set<TEntity>().FirstAsync(e => e.Id == id));
        await dbContext.SaveChangesAsync();
        return await GetAsync(id);
    }

    /// <summary>
    /// Receives the unfiltered set; GetListAsync then narrows its result further by the common
    /// criteria.
    /// </summary>
    protected abstract IQueryable<TEntity> Filter(IQueryable<TEntity> query, TListInput input);
}
