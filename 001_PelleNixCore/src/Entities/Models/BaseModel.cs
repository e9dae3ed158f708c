using System.ComponentModel;
using System.Text.Json.Serialization;
using PelleNix.Entities.Validations;
using CommunityToolkit.Mvvm.ComponentModel;

namespace PelleNix.Entities.Models;

/// <summary>
/// Observable model whose data-annotation rules are checked by its Validator. A property that has
/// rules is validated again each time it changes.
/// </summary>
public class BaseModel : ObservableValidator
{
    private ModelValidator validator;

    [JsonIgnore]
    public ModelValidator Validator => validator ??= new ModelValidator(this);

    protected override void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(e);
        if (!string.IsNullOrEmpty(e.PropertyName) && Validator.HasRules(e.PropertyName))
        {
            Validator.ValidateProperty(e.PropertyName);
        }
    }
}
