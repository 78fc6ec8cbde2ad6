using System.Linq;
using GameServer;
using torvatra;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Maps 2 and 3: the incident scripts' plays and their prefabs' content.
public partial class IncidentTests
{
    static void Maps23Scene()
    {
    }

    void Plays(MushroomControl incident)
    {
    }

    void Plays(ProtalControl incident)
    {
    }

    void Plays(Scene3DialogControl incident)
    {
    }
}
