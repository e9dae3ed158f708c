/*
 * Runs the DataAnnotations rules declared on a model's properties, or on their backing fields, and
 * keeps the failing messages per property. ValidateProperty reads the value by reflection, checks
 * it against the cached rules, stores or clears the messages and raises an indexer change so bound
 * error displays refresh. ValidateProperties repeats this for every public property that has
 * rules.
 */
using System.Collections.Concurrent;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace PelleNix.Entities.Validations;

/// <summary>
/// Checks a model's data-annotation rules and keeps each property's errors, which are
/// localization keys. Bindings read them through the indexer, e.g. Validator[NewPassword].
/// </summary>
public class ModelValidator : INotifyPropertyChanged
{
    /// <summary>
    /// The cache is static and keyed by runtime type, so every validator of the same model type
    /// shares one lookup; a property with no rules caches an empty array too.
    /// </summary>
    private static readonly ConcurrentDictionary<(Type, string), ValidationAttribute[]> RulesCache = new();
    private readonly object model;
    /// <summary>
    /// Holds entries only for properties that currently fail. A passing property has no key, so the
    /// indexer returns null rather than an empty list.
    /// </summary>
    private readonly Dictionary<string, List<string>> errors = new();

    public event PropertyChangedEventHandler PropertyChanged;

    public ModelValidator(object model)
    {
        this.model = model;
    }

    public List<string> this[string propertyName] => errors.TryGetValue(propertyName, out var list) ? list : null;

    public bool HasRules(string propertyName) => GetRules(propertyName).Length > 0;

    public bool ValidateProperty(string propertyName)
    {
        var property = model.GetType().GetProperty(propertyName);
        if (property is null) return true;

        var context = new ValidationContext(model) { MemberName = propertyName, DisplayName = propertyName };
        var value = property.GetValue(model);
        var messages = GetRules(propertyName)
            .Select(rule => rule.GetValidationResult(value, context))
            .Where(result => result != ValidationResult.Success)
            .Select(result => result.ErrorMessage)
            .ToList();

        // Removing the entry on success is what clears an old message once the value is corrected.
        if (messages.Count > 0) errors[propertyName] = messages;
        else errors.Remove(propertyName);

        // Item[name] is the change name that indexer bindings listen for, so
        // Validator[NewPassword] re-reads its list. It is raised even when the value is valid, so
        // an error already on screen disappears.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs($"Item[{propertyName}]"));
        return messages.Count == 0;
    }

    public bool ValidateProperties()
    {
        var valid = true;
        foreach (var property in model.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            if (property.GetIndexParameters().Length == 0 && HasRules(property.Name))
            {
                // Using &= rather than && keeps validating after the first failure, so every
                // failing property gets its messages in one pass.
                valid &= ValidateProperty(property.Name);
            }
        }
        return valid;
    }

    /// <summary>
    /// The rules on the property, or on its backing field when the property is generated from an
    /// [ObservableProperty] field (name, _name).
    /// </summary>
    private ValidationAttribute[] GetRules(string propertyName)
    {
        var type = model.GetType();
        return RulesCache.GetOrAdd((type, propertyName), key =>
        {
            var property = type.GetProperty(propertyName);
            if (property is null) return [];
            var rules = property.GetCustomAttributes<ValidationAttribute>(true).ToArray();
            if (rules.Length > 0) return rules;

            // For example, NewPassword gives newPassword, and then _newPassword is tried. Property
            // rules take precedence, so field rules are read only when the property has none.
            var fieldName = char.ToLowerInvariant(propertyName[0]) + propertyName[1..];
            // A base type's private fields are not found through the derived type, so each type in
            // the chain is searched with DeclaredOnly.
            for (var current = type; current != null; current = current.BaseType)
            {
                var field = current.GetField(fieldName, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    ?? current.GetField("_" + fieldName, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (field != null) return field.GetCustomAttributes<ValidationAttribute>(true).ToArray();
            }
            return [];
        });
    }
}
