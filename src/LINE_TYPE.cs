using torvatra;

/// <summary>
/// Online state of a union applicant, as MyUnionProposer.lineType carries it.
/// </summary>
public class LINE_TYPE
{
    public const MyUnionProposer.enLineType LINE_TYPE_ON_LINE = MyUnionProposer.enLineType.enOnLine;
}
