//物品静态信息
public class DmItemStaticInfo
{

}
