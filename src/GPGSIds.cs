/// <summary>
/// Holds fifteen public string constants, one per achievement, named achievement_ plus a snake_case
/// suffix, each valued ACHIEVEMENT_ID_ plus the same suffix in capitals. Being const, each value is
/// copied into calling code at compile time, so changing one needs the callers rebuilt. Callers
/// pass these strings wherever an achievement identifier is expected.
/// </summary>
public static class GPGSIds {
    public const string achievement_quick_tinker = "ACHIEVEMENT_ID_QUICK_TINKER";
    public const string achievement_workaround = "ACHIEVEMENT_ID_WORKAROUND";
    public const string achievement_one_way_out = "ACHIEVEMENT_ID_ONE_WAY_OUT";
    public const string achievement_born_killer = "ACHIEVEMENT_ID_BORN_KILLER";
    public const string achievement_obeservator = "ACHIEVEMENT_ID_OBESERVATOR";
    public const string achievement_hire_a_pro = "ACHIEVEMENT_ID_HIRE_A_PRO";
    public const string achievement_showing_skills = "ACHIEVEMENT_ID_SHOWING_SKILLS";
    public const string achievement_hide_and_seek = "ACHIEVEMENT_ID_HIDE_AND_SEEK";
    public const string achievement_underground = "ACHIEVEMENT_ID_UNDERGROUND";
    public const string achievement_bounty_hunter = "ACHIEVEMENT_ID_BOUNTY_HUNTER";
    public const string achievement_first_steps = "ACHIEVEMENT_ID_FIRST_STEPS";
    public const string achievement_solving_problems = "ACHIEVEMENT_ID_SOLVING_PROBLEMS";
    public const string achievement_finger_on_trigger = "ACHIEVEMENT_ID_FINGER_ON_TRIGGER";
    public const string achievement_going_down = "ACHIEVEMENT_ID_GOING_DOWN";
    public const string achievement_criminal = "ACHIEVEMENT_ID_CRIMINAL";
}
