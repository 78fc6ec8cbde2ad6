using System.Linq;
using GameServer;
using torvatra;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Map 1 (first part): the incident scripts' plays and their prefabs' content.
public partial class IncidentTests
{
    static void Map1aScene()
    {
    }

    void Plays(AiyinsitanControl incident)
    {
    }

    void Plays(AppleTrashControl incident)
    {
    }

    void Plays(BottleTrashControl incident)
    {
    }

    void Plays(CompassControl incident)
    {
    }

    void Plays(CrystalControl incident)
    {
    }

    void Plays(DragonControl incident)
    {
    }

    void Plays(GetMapControl incident)
    {
    }

    void Plays(GlobeControl incident)
    {
    }

    void Plays(LeafControl incident)
    {
    }
}
