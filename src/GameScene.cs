/// <summary>
/// Scene-level entity that inherits component handling from AbstractEntity unchanged.
/// </summary>
public class GameScene: AbstractEntity{

    public GameScene(){}
}
