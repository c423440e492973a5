/*
 * Registers AutoMapper and FluentValidation services found by scanning the types of the assembly
 * that holds this class. The type list is read once into a static field and shared by both
 * methods. Mapping adds each concrete Profile, applies the caller's settings, builds one mapper
 * and registers it as a singleton. Validation registers each concrete validator as a singleton
 * under IValidator<T> for the model type it declares.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using System.Reflection;
using FluentValidation;

namespace LanvoBex.ShopApp.Models
{
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Null when GetAssembly returns null; both methods then register nothing from scanning.
        /// </summary>
        private static readonly List<Type> Types = Assembly.GetAssembly(typeof(ServiceCollectionExtensions))?.GetTypes().ToList();

        public static IServiceCollection AddObjectMapping(this IServiceCollection services, Action<MapperConfigurationExpression> config = null)
        {
            var mapperConfig = new MapperConfigurationExpression();

            if (Types != null)
            {
                foreach (var type in Types)
                {
                    if (!typeof(Profile).IsAssignableFrom(type) || !type.IsClass || type.IsAbstract)
                    {
                        continue;
                    }

                    mapperConfig.AddProfile(type);
                }
            }

            // Runs after the scanned profiles are added, so its settings and profiles are applied
            // on top of them.
            config?.Invoke(mapperConfig);

            var configuration = new MapperConfiguration(mapperConfig);
            var mapper = configuration.CreateMapper();
            // CreateMapper returns IMapper, so the mapper is registered under IMapper.
            services.AddSingleton(mapper);

            return services;
        }

        public static IServiceCollection AddObjectValidation(this IServiceCollection services)
        {
            if (Types == null)
            {
                return services;
            }
            var validations = Types.Where(type => typeof(IValidator).IsAssignableFrom(type) && type.IsClass && !type.IsAbstract).ToList();
            foreach (var validation in validations)
            {
                // Only the first generic interface is used, and its single type argument becomes
                // the model type.
                var interfaceValidator = validation.GetInterfaces().FirstOrDefault(t => t.IsGenericType);
                if (interfaceValidator == null)
                {
                    continue;
                }
                if (interfaceValidator.GenericTypeArguments.Length != 1)
                {
                    continue;
                }
                var modelType = interfaceValidator.GenericTypeArguments[0];
                if (!modelType.IsClass || modelType.IsAbstract || modelType.IsEnum)
                {
                    continue;
                }
                var actualInterface = typeof(IValidator<>).MakeGenericType(modelType);
                // If two validators target the same model, both are registered and resolving one
                // IValidator<T> returns the last.
                services.AddSingleton(actualInterface, validation);
            }
            return services;
        }
    }
}
