using System.Linq;
using GameServer;
using torvatra;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Map 1 (second part) and the small decorations of maps 1 and 2: the incident scripts' plays and their prefabs' content.
public partial class IncidentTests
{
    static void Map1bScene()
    {
    }

    void Plays(SmallDecorationControl incident)
    {
    }

    void Plays(PumpkinControl incident)
    {
    }

    void Plays(RoadSignControl incident)
    {
    }

    void Plays(RobotControl incident)
    {
    }

    void Plays(Scene1Zhuobielin incident)
    {
    }

    void Plays(StepOnBoxControl incident)
    {
    }

    void Plays(TumblerControl incident)
    {
    }

    void Plays(TwoWheeledControl incident)
    {
    }
}
