using ValnoZa;

/// <summary>
/// Keys TORVATRAAssetLoader raises when its bundle has loaded or failed; AssetLoader listens on 0
/// and -1.
/// </summary>
public class AssetLoaderEvent
{
    public const int LOAD_COMPLETE = GameEvent.EVENT_COMMON_COMPLETE;
    public const int LOAD_FAIL = GameEvent.EVENT_COMMON_ERROR;
}
