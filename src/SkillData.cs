using System.Collections.Generic;
using rallavio;

/// <summary>
/// One of the actor's skills: its id and learned level (0 = not learned yet), with the static
/// rows (rallavio_skill, loaded by SkillManager) for the current and the next level. The rows follow
/// Level, which SkillManager raises when an upgrade succeeds.
/// </summary>
public class SkillData
{
    private int _id;
    private int _level;

    public SkillData(int SkillID, int Level)
    {
        _id = SkillID;
        _level = Level;
    }

    public int Id
    {
        get
        {
            return _id;
        }
    }

    public int Level
    {
        get
        {
            return _level;
        }
        set
        {
            _level = value;
        }
    }

    /// <summary>
    /// The highest level the table has for this skill; 0 when it has none.
    /// </summary>
    public int maxLevel
    {
        get
        {
            int max = 0;
            Dictionary<int, STATIC_SKILL_INFO> levels;
            if (SkillManager.Instance._skillTemplateDic.TryGetValue(_id, out levels))
            {
                foreach (int level in levels.Keys)
                {
                    if (level > max)
                    {
                        max = level;
                    }
                }
            }
            return max;
        }
    }

    public bool isLevelMax
    {
        get
        {
            return _level >= maxLevel;
        }
    }

    /// <summary>
    /// The row for the current level; null while the skill is not learned.
    /// </summary>
    public STATIC_SKILL_INFO staticInfoCur
    {
        get
        {
            return SkillManager.Instance.GetStaticInfoByIdLevel(_id, _level);
        }
    }

    /// <summary>
    /// The row for the next level; null at the highest level.
    /// </summary>
    public STATIC_SKILL_INFO staticInfoNext
    {
        get
        {
            return SkillManager.Instance.GetStaticInfoByIdLevel(_id, _level + 1);
        }
    }
}
