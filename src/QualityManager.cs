
/// <summary>
/// The graphics tier (QualityLevel.Low/Normal/High) the scenes are set up for, and the release of
/// asset bundles a scene or a sound no longer needs.
/// </summary>
public class QualityManager
{
    public static uint Level = QualityLevel.High;

    /// <summary>
    /// Unloads the bundle that LoadManager loaded from this url and forgets it, so the next load of
    /// the url reads it again. unloadAllLoadedObjects also destroys what was taken from it. A url
    /// that isn't loaded is ignored.
    /// </summary>
    public static void RecycleAssetBundle(string url, bool unloadAllLoadedObjects)
    {
        LoadManager.getInstance().UnloadAssetBundle(url, unloadAllLoadedObjects);
    }
}
