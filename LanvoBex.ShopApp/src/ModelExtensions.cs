/*
 * Validates models with whatever FluentValidation validator the service locator supplies for the
 * model's type, and projects models and DTOs to other types through one shared AutoMapper
 * instance. Each public validation overload looks up the validator on every call and treats a
 * missing one as success. It then runs the validator through the private overloads, which pick the
 * rule sets. The public overloads differ only in how they report: a raw result, a bool plus error
 * callback, or a success/error continuation.
 */
using AutoMapper;
using AutoMapper.Configuration;
using FluentValidation;
using FluentValidation.Results;
using LanvoBex.Mobile.Core;
using LanvoBex.Mobile.Framework;
using LanvoBex.ShopApp.Common;
using LanvoBex.ShopApp.Data;
using LanvoBex.ShopApp.Models;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace LanvoBex.ShopApp;

internal static class ModelExtensions
{
    /// <summary>
    /// With names given, only those rule sets run; with none (null or empty), all rule sets run, so
    /// callers that pass nothing get every rule.
    /// </summary>
    private static ValidationResult Validate<TModel>(this IValidator<TModel> validator, TModel model, params string[] ruleSets)
    {
        return validator.Validate(model, options =>
        {
            if (ruleSets != null && ruleSets.Length > 0)
                options.IncludeRuleSets(ruleSets);
            else
                options.IncludeAllRuleSets();
        });
    }

    /// <summary>
    /// Same rule-set choice as the synchronous overload, but through the validator's asynchronous
    /// path so async rules can run.
    /// </summary>
    private static Task<ValidationResult> ValidateAsync<TModel>(this IValidator<TModel> validator, TModel model, params string[] ruleSets)
    {
        return validator.ValidateAsync(model, options =>
        {
            if (ruleSets != null && ruleSets.Length > 0)
                options.IncludeRuleSets(ruleSets);
            else
                options.IncludeAllRuleSets();
        });
    }

    /// <summary>
    /// 獲取IValidator<TModel>的實現, 如果沒找到不進行校驗并返回 true
    /// </summary>
    /// <typeparam name="TModel"></typeparam>
    /// <param name="model"></param>
    /// <param name="ruleSets"></param>
    /// <returns></returns>
    public static ValidationResult Validate<TModel>(this TModel model, params string[] ruleSets) where TModel : class, IModel
    {
        var validator = ServiceLocator.GetService<IValidator<TModel>>(false);
        // A fresh ValidationResult holds no errors, so its IsValid is true: a model type without a
        // registered validator always passes.
        if (validator == null)
            return new ValidationResult();

        return validator.Validate(model, ruleSets);
    }

    public static async Task<ValidationResult> ValidateAsync<TModel>(this TModel model, params string[] ruleSets) where TModel : class, IModel
    {
        var validator = ServiceLocator.GetService<IValidator<TModel>>(false);
        if (validator == null)
            return new ValidationResult();

        return await validator.ValidateAsync(model, ruleSets);
    }

    /// <summary>
    /// Returns IsValid; errorAction runs only when validation fails and at least one failure is
    /// listed.
    /// </summary>
    public static bool Validate<TModel>(this TModel model, Action<List<ValidationFailure>> errorAction, params string[] ruleSets) where TModel : class, IModel
    {
        var validator = ServiceLocator.GetService<IValidator<TModel>>(false);
        if (validator == null)
            return true;

        var result = validator.Validate(model, ruleSets);
        if (!result.IsValid)
        {
            // Errors?.Count > 0 is false when Errors is null, so a null list skips the callback
            // instead of passing null.
            if (result.Errors?.Count > 0 && errorAction != null)
                errorAction(result.Errors);
        }
        return result.IsValid;
    }

    /// <summary>
    /// Async counterpart of the bool overload; the error callback is awaited before the result is
    /// returned.
    /// </summary>
    public static async Task<bool> ValidateAsync<TModel>(this TModel model, Func<List<ValidationFailure>, Task> errorAction, params string[] ruleSets) where TModel : class, IModel
    {
        var validator = ServiceLocator.GetService<IValidator<TModel>>(false);
        if (validator == null)
            return true;

        var result = await validator.ValidateAsync(model, ruleSets);
        if (!result.IsValid)
        {
            if (result.Errors?.Count > 0 && errorAction != null)
                await errorAction(result.Errors);
        }
        return result.IsValid;
    }

    /// <summary>
    /// Exactly one callback runs: nextAction with the model when valid, errorAction with the
    /// failure list otherwise; either may be null and is then skipped.
    /// </summary>
    public static void Validate<TModel>(this TModel model, Action<TModel> nextAction, Action<List<ValidationFailure>> errorAction, params string[] ruleSets) where TModel : class, IModel
    {
        var validator = ServiceLocator.GetService<IValidator<TModel>>(false);

        ValidationResult result;
        if (validator == null)
            result = new ValidationResult();
        else
            result = validator.Validate(model, ruleSets);

        if (result.IsValid)
        {
            nextAction?.Invoke(model);
        }
        else
        {
            errorAction?.Invoke(result.Errors);
        }
    }

    /// <summary>
    /// Awaits whichever continuation applies, so the returned task completes only after that
    /// callback finishes.
    /// </summary>
    public static async Task ValidateAsync<TModel>(this TModel model, Func<TModel, Task> nextAction, Func<List<ValidationFailure>, Task> errorAction, params string[] ruleSets) where TModel : class, IModel
    {
        var validator = ServiceLocator.GetService<IValidator<TModel>>(false);

        ValidationResult result;
        if (validator == null)
            result = new ValidationResult();
        else
            result = await validator.ValidateAsync(model, ruleSets);

        if (result.IsValid)
        {
            if (nextAction != null)
                await nextAction(model);
        }
        else
        {
            if (errorAction != null)
                await errorAction(result.Errors);
        }
    }


    public static string GetErrorMessage(this ValidationResult result)
    {
        // Valid or error-free results give an empty string; otherwise each failure's message is
        // joined with CRLF, so two failures give one two-line string.
        if (result.IsValid || result.Errors == null || result.Errors.Count == 0)
            return string.Empty;
        return result.Errors.Select(t => t.ErrorMessage).Splice("\r\n");
    }

    /*以下對Model的一些擴展*/

    private static readonly Lazy<IMapper> _mapper = new(() => ServiceLocator.GetService<IMapper>(false));

    /// <summary>
    /// The mapper is looked up once, on first use, and every ProjectedAs overload reuses it
    /// afterwards.
    /// </summary>
    public static TTarget ProjectedAs<TTarget>(this IModel model) where TTarget : class, new()
    {
        return _mapper.Value.Map<TTarget>(model);
    }

    /// <summary>
    /// 將集合類型的Model轉換為當前類型，直接轉List
    /// </summary>
    /// <returns></returns>
    public static List<TTarget> ProjectedAs<TTarget>(this IEnumerable<IModel> models) where TTarget : class, new()
    {
        return _mapper.Value.Map<List<TTarget>>(models);
    }

    /// <summary>
    /// Uses Model to merge the data that it projected.
    /// The model data will be overwritten by the same name field.
    /// </summary>
    /// <param name="model"></param>
    /// <param name="target"></param>
    /// <typeparam name="TTarget"></typeparam>
    public static TTarget ProjectedAs<TTarget>(this IModel model, TTarget target) where TTarget : class
    {
        // Maps into the existing target instead of creating a new object, and returns that same
        // object.
        return _mapper.Value.Map<IModel, TTarget>(model, target);
    }

    /// <summary>
    /// 使用Dto合并模型的數據
    /// </summary>
    public static TTarget ProjectedAs<TTarget>(this BaseDto dto, TTarget target) where TTarget : class, IModel
    {
        return _mapper.Value.Map(dto, target);
    }

    /// <summary>
    /// 通過dto集合轉List Model
    /// </summary>
    /// <returns></returns>
    public static List<TTarget> ProjectedAs<TTarget>(this IEnumerable<BaseDto> dtos) where TTarget : class, IModel, new()
    {
        // A null collection returns an empty list without calling the mapper.
        if (dtos == null)
            return new List<TTarget>();
        return _mapper.Value.Map<List<TTarget>>(dtos);
    }

    public static TTarget ProjectedAs<TTarget>(this BaseDto dto) where TTarget : class
    {
        return _mapper.Value.Map<TTarget>(dto);
    }
}
