// Stand-in for Volo.Abp.AutoMapper, which no registry here serves: collects the modules' profiles
// into one AutoMapper configuration, checks the validated ones at start and hands out the mapper.
using System.Reflection;
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Modularity;

namespace Volo.Abp.AutoMapper;

public class AbpAutoMapperModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddSingleton<IMapper>(provider =>
        {
            var options = provider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value;
            new MapperConfiguration(expression => expression.AddMaps(options.ValidatedAssemblies)).AssertConfigurationIsValid();
            return new MapperConfiguration(expression => expression.AddMaps(options.Assemblies)).CreateMapper();
        });
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        context.ServiceProvider.GetRequiredService<IMapper>();
    }
}

public class AbpAutoMapperOptions
{
    public List<Assembly> Assemblies { get; } = new();

    public List<Assembly> ValidatedAssemblies { get; } = new();

    public void AddMaps<TModule>(bool validate = false)
    {
        Assemblies.Add(typeof(TModule).Assembly);
        if (validate)
        {
            ValidatedAssemblies.Add(typeof(TModule).Assembly);
        }
    }
}

public interface IObjectMapper
{
    /// <summary>
    /// Only mapping into a new object is declared here; ABP's IObjectMapper also has an overload
    /// that maps onto an existing destination object.
    /// </summary>
    TDestination Map<TSource, TDestination>(TSource source);
}

public interface IObjectMapper<TContext> : IObjectMapper
{
}

public class AutoMapperObjectMapper<TContext>(IMapper mapper) : IObjectMapper<TContext>
{
    public TDestination Map<TSource, TDestination>(TSource source) => mapper.Map<TSource, TDestination>(source);
}

public static class AbpAutoMapperServiceCollectionExtensions
{
    public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services)
    {
        return services.AddTransient<IObjectMapper<TContext>, AutoMapperObjectMapper<TContext>>();
    }
}
