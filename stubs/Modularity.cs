// Stand-in for the framework: the module base class, its configuration context and DependsOn.
using System;
using Microsoft.Extensions.DependencyInjection;

namespace Volo.Abp.Modularity;

public abstract class AbpModule
{
    private ServiceConfigurationContext? _serviceConfigurationContext;

    /// <summary>
    /// The host sets the context before calling ConfigureServices, so Configure can register on it.
    /// </summary>
    public ServiceConfigurationContext ServiceConfigurationContext
    {
        get => _serviceConfigurationContext ??
               throw new InvalidOperationException("ServiceConfigurationContext is only available in ConfigureServices.");
        set => _serviceConfigurationContext = value;
    }

    public virtual void ConfigureServices(ServiceConfigurationContext context)
    {
    }

    protected void Configure<TOptions>(Action<TOptions> configureOptions)
        where TOptions : class
    {
        ServiceConfigurationContext.Services.Configure(configureOptions);
    }
}

public class ServiceConfigurationContext
{
    public IServiceCollection Services { get; }

    public ServiceConfigurationContext(IServiceCollection services)
    {
        Services = services;
    }
}

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class DependsOnAttribute : Attribute
{
    public Type[] DependedTypes { get; }

    public DependsOnAttribute(params Type[] dependedTypes)
    {
        DependedTypes = dependedTypes;
    }
}
