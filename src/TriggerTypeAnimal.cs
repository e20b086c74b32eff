/// <summary>
/// Level uses each kind's numeric value as its index in the trigger array.
/// </summary>
public enum TriggerTypeAnimal
{
    crossing,
    escape,
    justRun
}
