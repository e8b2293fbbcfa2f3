/// <summary>
/// Holds ten string constants for achievements, kept in one place so callers refer to them by field
/// name. Each value is the field name's part after achievement_, upper-cased, behind an
/// ACHIEVEMENT_ID_ prefix. As const fields, their values are built into every using assembly.
/// </summary>
public static class GPGSIds
{
    public const string achievement_hope_for_a_revival = "ACHIEVEMENT_ID_HOPE_FOR_A_REVIVAL";
    public const string achievement_builder = "ACHIEVEMENT_ID_BUILDER";
    public const string achievement_immortal = "ACHIEVEMENT_ID_IMMORTAL";
    public const string achievement_clever = "ACHIEVEMENT_ID_CLEVER";
    public const string achievement_killer = "ACHIEVEMENT_ID_KILLER";
    public const string achievement_chosen_one = "ACHIEVEMENT_ID_CHOSEN_ONE";
    public const string achievement_diplomat = "ACHIEVEMENT_ID_DIPLOMAT";
    public const string achievement_indiana = "ACHIEVEMENT_ID_INDIANA";
    public const string achievement_child_of_spring = "ACHIEVEMENT_ID_CHILD_OF_SPRING";
    public const string achievement_spiderwinner = "ACHIEVEMENT_ID_SPIDERWINNER";
}
