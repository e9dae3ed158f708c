namespace SylaLor.Core.Features;

/// <summary>
/// An expense type of the company with its usual fee.
/// </summary>
public class ExpensesTypeModel
{
    public string Name { get; set; }
    public double Fee { get; set; }
}
