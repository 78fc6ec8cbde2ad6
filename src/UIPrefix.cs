
/// <summary>
/// Common starts of the prefab paths that UIManager.push is given.
/// </summary>
public class UIPrefix
{
    public const string ModulePrefabsPath = "Prefabs/ModulePrefabs/";
}
