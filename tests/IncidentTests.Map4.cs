using System.Linq;
using GameServer;
using torvatra;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Map 4: the incident scripts' plays and their prefabs' content.
public partial class IncidentTests
{
    static void Map4Scene()
    {
    }

    void Plays(Scene4JieKeEnemy incident)
    {
    }

    void Plays(Scene4LightingEnemy incident)
    {
    }

    void Plays(Scene4Tiger incident)
    {
    }

    void Plays(Scene4huangshuijin incident)
    {
    }
}
