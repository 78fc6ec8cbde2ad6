// Stand-in for the Unity engine: Light, a plain component (nothing is lit).
namespace UnityEngine
{
    public class Light : Behaviour
    {
    }
}
