// Stand-in for the service extensions of ABP's MVC and AutoMapper packages.
using System.Reflection;
using AutoMapper;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.Extensions.Options;
using Volo.Abp.AutoMapper;

namespace Microsoft.Extensions.DependencyInjection;

public static class AbpServiceCollectionExtensions
{
    public static IMvcBuilder AddApplicationPartIfNotExists(this IMvcBuilder builder, Assembly assembly)
    {
        if (!builder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(p => p.Assembly == assembly))
        {
            builder.AddApplicationPart(assembly);
        }
        return builder;
    }

    /// <summary>
    /// This stub ignores TContext and registers a single IMapper, unlike ABP's context-specific
    /// object mapper.
    /// </summary>
    public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) =>
        services.AddSingleton<IMapper>(provider => new Mapper(new MapperConfiguration(c =>
            c.AddMaps(provider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value.Assemblies))));
}
