/// <summary>
/// Empty class with no base type and no members.
/// </summary>
public class Wizard
{
}
