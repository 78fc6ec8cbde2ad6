using torvatra;

/// <summary>
/// Recruiting state of a student union, as StudentUnionRankingInfo.state carries it.
/// </summary>
public class UNION_STATE
{
    public const StudentUnionRankingInfo.enUnionState UNION_STATE_RECRUIT = StudentUnionRankingInfo.enUnionState.enUnionState_Recruit;
}
