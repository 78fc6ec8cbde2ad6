using System.Linq;
using GameServer;
using torvatra;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Map 5: the incident scripts' plays and their prefabs' content.
public partial class IncidentTests
{
    static void Map5Scene()
    {
    }

    void Plays(Scene5IceFlower incident)
    {
    }

    void Plays(Scene5MoodRiver incident)
    {
    }

    void Plays(Scene5SnowBox incident)
    {
    }

    void Plays(Scene5SnowCar incident)
    {
    }

    void Plays(Scene5Yadianna incident)
    {
    }
}
