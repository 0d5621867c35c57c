/*
 * Holds identifier strings as compile-time constants, grouped by name prefix: achievement, enemy,
 * weapon, muscle, helper, bbong, helper_call, showad and critical. The class has no state and no
 * methods, so callers read the fields directly. Because these are const, the C# compiler copies
 * each value into every place that uses it. Changing a string therefore needs those callers
 * rebuilt, while renaming a field breaks them at compile time. Treat each value as opaque and copy
 * it exactly, since nothing here builds, splits or checks it.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using Com.Google.Android.Gms.Games.Stats;
using Com.Google.Android.Gms.Common.Api;

/// <summary>
/// Static, so it cannot be instantiated. It holds no array or lookup table, so code that picks an
/// entry by number (for example the third weapon) must map that number to weapon_2 itself. Being
/// const, every field can also serve as a switch case label or an attribute argument, which a
/// static readonly field could not.
/// </summary>
public static class GPGSIds {
    /// <summary>
    /// The first achievement field has no numeric suffix, and numbering starts again at
    /// achievement_2, so there is no achievement_1. The group has six fields, and code that loops
    /// over numbered names must treat the first one separately.
    /// </summary>
    public const string achievement = "CgkI0NKVzqcdEAIQAQ";
    public const string achievement_2 = "CgkI0NKVzqcdEAIQAg";
    public const string achievement_3 = "CgkI0NKVzqcdEAIQAw";
    public const string achievement_4 = "CgkI0NKVzqcdEAIQBA";
    public const string achievement_5 = "CgkI0NKVzqcdEAIQBQ";
    public const string achievement_6 = "CgkI0NKVzqcdEAIQBg";

    /// <summary>
    /// Sixteen enemy fields, enemy_0 through enemy_15. The suffix is a zero-based index, so
    /// enemy_15 is the sixteenth. Blank lines inside this and the other groups carry no meaning. A
    /// new entry takes the next free suffix rather than reusing one, because callers bind to these
    /// names.
    /// </summary>
    public const string enemy_0 = "CgkI0NKVzqcdEAIQBw";
    public const string enemy_1 = "CgkI0NKVzqcdEAIQCA";

    public const string enemy_2 = "CgkI0NKVzqcdEAIQCQ";

    public const string enemy_3 = "CgkI0NKVzqcdEAIQCg";  
    public const string enemy_4 = "CgkI0NKVzqcdEAIQCw"; 
    public const string enemy_5 = "CgkI0NKVzqcdEAIQDA"; 
    public const string enemy_6 = "CgkI0NKVzqcdEAIQDQ"; 
    public const string enemy_7 = "CgkI0NKVzqcdEAIQDg"; 
    public const string enemy_8 = "CgkI0NKVzqcdEAIQDw"; 
    public const string enemy_9 = "CgkI0NKVzqcdEAIQEA"; 
    public const string enemy_10 = "CgkI0NKVzqcdEAIQEQ"; 
    public const string enemy_11 = "CgkI0NKVzqcdEAIQEg";
    public const string enemy_12 = "CgkI0NKVzqcdEAIQEw";
    public const string enemy_13 = "CgkI0NKVzqcdEAIQFA"; 
    public const string enemy_14 = "CgkI0NKVzqcdEAIQpgE"; 
    public const string enemy_15 = "CgkI0NKVzqcdEAIQpwE"; 

    /// <summary>
    /// Eleven weapon fields, weapon_0 through weapon_10, numbered without gaps. The value strings
    /// are not in a form that lines up with the suffix, so never work out a weapon's identifier
    /// from its index. Always go through the named field.
    /// </summary>
    public const string weapon_0 = "CgkI0NKVzqcdEAIQFQ";
    public const string weapon_1 = "CgkI0NKVzqcdEAIQFg";

    public const string weapon_2 = "CgkI0NKVzqcdEAIQFw";

    public const string weapon_3 = "CgkI0NKVzqcdEAIQGA";
    public const string weapon_4 = "CgkI0NKVzqcdEAIQGQ";
    public const string weapon_5 = "CgkI0NKVzqcdEAIQGg";
    public const string weapon_6 = "CgkI0NKVzqcdEAIQGw";

    public const string weapon_7 = "CgkI0NKVzqcdEAIQHA";

    public const string weapon_8 = "CgkI0NKVzqcdEAIQHQ";
    public const string weapon_9 = "CgkI0NKVzqcdEAIQHg";
    public const string weapon_10 = "CgkI0NKVzqcdEAIQHw";

    /// <summary>
    /// Sixty muscle fields, muscle_0 through muscle_59, the largest group. The numbering is
    /// contiguous even where blank lines split the block. An index outside 0 to 59 has no field, so
    /// a caller that maps numbers to names must clamp or reject such values itself.
    /// </summary>
    public const string muscle_0 = "CgkI0NKVzqcdEAIQIA";
    public const string muscle_1 = "CgkI0NKVzqcdEAIQIQ";

    public const string muscle_2 = "CgkI0NKVzqcdEAIQIg";
    public const string muscle_3 = "CgkI0NKVzqcdEAIQIw";

    public const string muscle_4 = "CgkI0NKVzqcdEAIQJA";
    public const string muscle_5 = "CgkI0NKVzqcdEAIQJQ";
    public const string muscle_6 = "CgkI0NKVzqcdEAIQJg";
    public const string muscle_7 = "CgkI0NKVzqcdEAIQJw";
    public const string muscle_8 = "CgkI0NKVzqcdEAIQKA";
    public const string muscle_9 = "CgkI0NKVzqcdEAIQKQ";
    public const string muscle_10 = "CgkI0NKVzqcdEAIQKg";
    public const string muscle_11 = "CgkI0NKVzqcdEAIQKw";
    public const string muscle_12 = "CgkI0NKVzqcdEAIQLA";
    public const string muscle_13 = "CgkI0NKVzqcdEAIQLQ";
    public const string muscle_14 = "CgkI0NKVzqcdEAIQLg";
    public const string muscle_15 = "CgkI0NKVzqcdEAIQLw";
    public const string muscle_16 = "CgkI0NKVzqcdEAIQMA";
    public const string muscle_17 = "CgkI0NKVzqcdEAIQMQ";
    public const string muscle_18 = "CgkI0NKVzqcdEAIQMg";
    public const string muscle_19 = "CgkI0NKVzqcdEAIQMw";
    public const string muscle_20 = "CgkI0NKVzqcdEAIQNA";
    public const string muscle_21 = "CgkI0NKVzqcdEAIQNQ";
    public const string muscle_22 = "CgkI0NKVzqcdEAIQNg";
    public const string muscle_23 = "CgkI0NKVzqcdEAIQNw";
    public const string muscle_24 = "CgkI0NKVzqcdEAIQOA";
    public const string muscle_25 = "CgkI0NKVzqcdEAIQOQ";
    public const string muscle_26 = "CgkI0NKVzqcdEAIQOg";
    public const string muscle_27 = "CgkI0NKVzqcdEAIQOw";
    public const string muscle_28 = "CgkI0NKVzqcdEAIQPA";
    public const string muscle_29 = "CgkI0NKVzqcdEAIQPQ";
    public const string muscle_30 = "CgkI0NKVzqcdEAIQPg";
    public const string muscle_31 = "CgkI0NKVzqcdEAIQPw";
    public const string muscle_32 = "CgkI0NKVzqcdEAIQQA";
    public const string muscle_33 = "CgkI0NKVzqcdEAIQQQ";
    public const string muscle_34 = "CgkI0NKVzqcdEAIQQg";
    public const string muscle_35 = "CgkI0NKVzqcdEAIQQw";

    public const string muscle_36 = "CgkI0NKVzqcdEAIQjgE";
    public const string muscle_37 = "CgkI0NKVzqcdEAIQjwE";
    public const string muscle_38 = "CgkI0NKVzqcdEAIQkAE";
    public const string muscle_39 = "CgkI0NKVzqcdEAIQkQE";
    
    public const string muscle_40 = "CgkI0NKVzqcdEAIQkgE";
    public const string muscle_41 = "CgkI0NKVzqcdEAIQkwE";
    public const string muscle_42 = "CgkI0NKVzqcdEAIQlAE";
    public const string muscle_43 = "CgkI0NKVzqcdEAIQlQE";

    public const string muscle_44 = "CgkI0NKVzqcdEAIQlgE";
    public const string muscle_45 = "CgkI0NKVzqcdEAIQlwE";
    public const string muscle_46 = "CgkI0NKVzqcdEAIQmAE";
    public const string muscle_47 = "CgkI0NKVzqcdEAIQmQE";
    
    public const string muscle_48 = "CgkI0NKVzqcdEAIQmgE";
    public const string muscle_49 = "CgkI0NKVzqcdEAIQmwE";

    public const string muscle_50 = "CgkI0NKVzqcdEAIQnAE";
    public const string muscle_51 = "CgkI0NKVzqcdEAIQnQE";
    public const string muscle_52 = "CgkI0NKVzqcdEAIQngE";
    public const string muscle_53 = "CgkI0NKVzqcdEAIQnwE";
    public const string muscle_54 = "CgkI0NKVzqcdEAIQoAE";
    public const string muscle_55 = "CgkI0NKVzqcdEAIQoQE";
    public const string muscle_56 = "CgkI0NKVzqcdEAIQogE";
    public const string muscle_57 = "CgkI0NKVzqcdEAIQowE";
    public const string muscle_58 = "CgkI0NKVzqcdEAIQpAE";
    public const string muscle_59 = "CgkI0NKVzqcdEAIQpQE";

    /// <summary>
    /// Fifty-four helper fields, helper_0 through helper_53. This prefix is separate from
    /// helper_call further down. A name search or prefix match on "helper_" would pick up both
    /// groups, so keep them apart when adding or looking up entries.
    /// </summary>
    public const string helper_0 = "CgkI0NKVzqcdEAIQRA";
    public const string helper_1 = "CgkI0NKVzqcdEAIQRQ";

    public const string helper_2 = "CgkI0NKVzqcdEAIQRg";
    public const string helper_3 = "CgkI0NKVzqcdEAIQRw";

    public const string helper_4 = "CgkI0NKVzqcdEAIQSA";
    public const string helper_5 = "CgkI0NKVzqcdEAIQSQ";
    public const string helper_6 = "CgkI0NKVzqcdEAIQSg";
    public const string helper_7 = "CgkI0NKVzqcdEAIQSw";

    public const string helper_8 = "CgkI0NKVzqcdEAIQTA";

    public const string helper_9 = "CgkI0NKVzqcdEAIQTQ";
    public const string helper_10 = "CgkI0NKVzqcdEAIQTg";

    public const string helper_11 = "CgkI0NKVzqcdEAIQTw";
    public const string helper_12 = "CgkI0NKVzqcdEAIQUA";
    public const string helper_13 = "CgkI0NKVzqcdEAIQUQ";
    public const string helper_14 = "CgkI0NKVzqcdEAIQUg";
    public const string helper_15 = "CgkI0NKVzqcdEAIQUw";
    public const string helper_16 = "CgkI0NKVzqcdEAIQVA";
    public const string helper_17 = "CgkI0NKVzqcdEAIQVQ";
    public const string helper_18 = "CgkI0NKVzqcdEAIQVg";

    public const string helper_19 = "CgkI0NKVzqcdEAIQVw";
    public const string helper_20 = "CgkI0NKVzqcdEAIQWA";
    public const string helper_21 = "CgkI0NKVzqcdEAIQWQ";
    public const string helper_22 = "CgkI0NKVzqcdEAIQWg";
    public const string helper_23 = "CgkI0NKVzqcdEAIQWw";
    public const string helper_24 = "CgkI0NKVzqcdEAIQXA";
    public const string helper_25 = "CgkI0NKVzqcdEAIQXQ";

    public const string helper_26 = "CgkI0NKVzqcdEAIQXg";
    public const string helper_27 = "CgkI0NKVzqcdEAIQXw";
    public const string helper_28 = "CgkI0NKVzqcdEAIQYA";
    public const string helper_29 = "CgkI0NKVzqcdEAIQYQ";
    public const string helper_30 = "CgkI0NKVzqcdEAIQYg";
    public const string helper_31 = "CgkI0NKVzqcdEAIQYw";
    public const string helper_32 = "CgkI0NKVzqcdEAIQZA";

    public const string helper_33 = "CgkI0NKVzqcdEAIQZQ";
    public const string helper_34 = "CgkI0NKVzqcdEAIQZg";

    public const string helper_35 = "CgkI0NKVzqcdEAIQZw";
    public const string helper_36 = "CgkI0NKVzqcdEAIQaA";

    public const string helper_37 = "CgkI0NKVzqcdEAIQaQ";
    public const string helper_38 = "CgkI0NKVzqcdEAIQag";
    public const string helper_39 = "CgkI0NKVzqcdEAIQaw";

    public const string helper_40 = "CgkI0NKVzqcdEAIQbA";
    public const string helper_41 = "CgkI0NKVzqcdEAIQbQ";

    public const string helper_42 = "CgkI0NKVzqcdEAIQbg";
    public const string helper_43 = "CgkI0NKVzqcdEAIQbw";
    public const string helper_44 = "CgkI0NKVzqcdEAIQcA";
    public const string helper_45 = "CgkI0NKVzqcdEAIQcQ";
    public const string helper_46 = "CgkI0NKVzqcdEAIQcg";
    public const string helper_47 = "CgkI0NKVzqcdEAIQcw";

    public const string helper_48 = "CgkI0NKVzqcdEAIQdA";
    public const string helper_49 = "CgkI0NKVzqcdEAIQdQ";

    public const string helper_50 = "CgkI0NKVzqcdEAIQdg";
    public const string helper_51 = "CgkI0NKVzqcdEAIQdw";

    public const string helper_52 = "CgkI0NKVzqcdEAIQeA";
    public const string helper_53 = "CgkI0NKVzqcdEAIQeQ";

    /// <summary>
    /// Five bbong fields, bbong_0 through bbong_4, with the name used as it stands.
    /// </summary>
    public const string bbong_0 = "CgkI0NKVzqcdEAIQeg";
    public const string bbong_1 = "CgkI0NKVzqcdEAIQew";

    public const string bbong_2 = "CgkI0NKVzqcdEAIQfA";
    public const string bbong_3 = "CgkI0NKVzqcdEAIQfQ";

    public const string bbong_4 = "CgkI0NKVzqcdEAIQfg";

    /// <summary>
    /// Five helper_call fields, helper_call_0 through helper_call_4, a group distinct from the
    /// helper fields above despite the shared start of the name.
    /// </summary>
    public const string helper_call_0 = "CgkI0NKVzqcdEAIQfw";
    public const string helper_call_1 = "CgkI0NKVzqcdEAIQgAE";
    public const string helper_call_2 = "CgkI0NKVzqcdEAIQgQE";
    public const string helper_call_3 = "CgkI0NKVzqcdEAIQggE";
    public const string helper_call_4 = "CgkI0NKVzqcdEAIQgwE";

    /// <summary>
    /// Five showad fields, showad_0 through showad_4, numbered from zero like the other indexed
    /// groups.
    /// </summary>
    public const string showad_0 = "CgkI0NKVzqcdEAIQhAE";
    public const string showad_1 = "CgkI0NKVzqcdEAIQhQE";
    public const string showad_2 = "CgkI0NKVzqcdEAIQhgE";
    public const string showad_3 = "CgkI0NKVzqcdEAIQhwE";
    public const string showad_4 = "CgkI0NKVzqcdEAIQiAE";

    /// <summary>
    /// Five critical fields, critical_0 through critical_4. This is the last group, and a new group
    /// added after it needs its own prefix so it does not clash with existing names.
    /// </summary>
    public const string critical_0 = "CgkI0NKVzqcdEAIQiQE";
    public const string critical_1 = "CgkI0NKVzqcdEAIQigE";
    public const string critical_2 = "CgkI0NKVzqcdEAIQiwE";
    public const string critical_3 = "CgkI0NKVzqcdEAIQjAE";
    public const string critical_4 = "CgkI0NKVzqcdEAIQjQE";

}
