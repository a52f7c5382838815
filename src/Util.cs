/// <summary>
/// Shared enums for game modes, key layouts, music and story categories, judgments, ranks, cards,
/// skins and display settings. Many end with a Count or COUNT member whose value equals the number
/// of entries before it. Several start at None = -1, so their real entries begin at 0 and can index
/// arrays directly.
/// </summary>
public enum GAMEMODE
{
    OFF, PLUS, AUTO, MINUS, COUNT
}

public enum KEY
{
    Key4, Key5
}

public enum MODE
{
    None = -1,
    Messi,
    Angel,
    Wakgood,
    Minsu,
    Count
}

public enum PATTERN
{
    OFF, MIRROR, RANDOM, COUNT
}

public enum NORMAL_CATEGORY
{
    All, 
    Isedol,
    Wakgood,
    Waktaverse,
    Remix,
    Short,
    New,
    Count
}

public enum MUSIC_CATEGORY
{
    None = -1, 
    INE, 
    JINGBURGER, 
    LILPA,
    JURURU,
    GOSEGU,
    VIICHAN,
    ISEDOL,
    WAKGOOD,
    WAKTAVERSE,
    REMIX,
    Short,
    Count
}

public enum MUSIC_STATE
{
    Challenge, Clear, Fail
}

public enum TOP_MENU
{
    File, Edit
}

public enum DISPLAY_MODE
{
    FullScreen,
    Window,
    Count
}

/// <summary>
/// Enum option menu selector
/// </summary>
public enum CLOSET_OPTION
{
    MODE,
    PATTERN,
    RATE,
    CIRCLE_NOTE,
    HIT,
    SKIN
}

public enum NOTE
{
    Single, Long
}

/// <summary>
/// Order matters here. Record compares judgments with &gt;= against a cut judgment and indexes its
/// rate and score tables by the integer value, so Perfect 0 through Miss 4 run from best to worst,
/// and Count 5 sizes those tables.
/// </summary>
public enum JUDGE
{
    None = -1,
    Perfect,
    Great,
    Good,
    Bad,
    Miss,
    Count
}

public enum NUMSIGN
{
    Plus, Equal, Minus
}

/// <summary>
/// Record.GetScoreBase casts a threshold index from 0 to 5 straight to this enum, so Noob through
/// Kagae must stay at 0 to 5 in ascending order; Mark and None sit below at -2 and -1.
/// </summary>
public enum RANK
{
    Mark = -2,
    None = -1,
    Noob,
    Chicken,
    Pro,
    Bob,
    Hacker,
    Kagae
}

public enum STORY_CATEGORY
{
    DontShow = -1,
    INE,
    JINGBURGER,
    LILPA,
    JURURU,
    GOSEGU,
    VIICHAN,
    ISEDOL,
    WAKGOOD,
    Count
}

public enum STORY_DIFFICULT
{
    Easy, 
    Normal, 
    Hard,
    Hell,
    Count
}

public enum STORY_STATE
{
    None = -1,
    Invite = 0,
    Main1,
    Main2,
    Main3,
    Win1,
    Win2,
    Win3,
    Defeat1,
    Defeat2,
    Defeat3,
    Clear
}

/// <summary>
/// Members without explicit values number on from Break at 0, so Tree2 and the later upgraded cards
/// take the values after Wakcho.
/// </summary>
public enum CARD
{
    None = -1,
    // passive1
    Break,
    Tree,
    Noobpro,
    Snail,
    TrueEye,
    FalseEye,
    Penchi,

    // passive2
    Tool,
    Bmw,
    Water,
    Gomem,

    // passive3
    Subscribe,
    Pop,
    Thief,
    Drops,
    Wakcho,

    Tree2,
    Snail2,
    Break2,

    Tool2,
    Bmw2,
    Noobpro2,
    TrueEye2,

    Wakcho2
}

public enum CARD_TYPE
{
    Passive1, Passive2, Passive3, Debuff, Item, Equip, Nothing
}

public enum BEAT_METER
{
    None = -1,
    BEAT3,
    BEAT4
}

public enum SKIN_MEMBER
{
    DEFAULT,
    INE,
    JINGBURGER,
    LILPA,
    JURURU,
    GOSEGU,
    VIICHAN,
    WAKGOOD,
    COUNT
}

public enum REFRESH_RATE
{
    RATE60,
    RATE90,
    RATE120,
    RATE144,
    RATE165,
    RATE180,
    RATE200,
    RATE240,
    COUNT
}

///<summary>
///Hit se enum
///</summary>
public enum SE_HIT
{
    SNARE,
    CHAP,
    CLAP,
    COUNT
}
