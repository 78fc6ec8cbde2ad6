//场景静态数据
public class DmSceneStaticInfo
{

}
