using System;

/// <summary>
/// A level's record, saved as "/Level" + level + "ChosePres.dat". JsonUtility matches fields by
/// name.
/// </summary>
[Serializable]
class LevelChosePre
{
    public int highscore;
    public int time;
    public bool lock_level;
    public int stars;
    public bool[] star123 = new bool[3];
}
