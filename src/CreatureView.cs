using ValnoZa;
using UnityEngine;

/// <summary>
/// View of a creature (players, AI players, walking NPCs). It owns the movement components that
/// callers reach through getGameView().MoveComp / PathfindingComp, and an AnimationComponent when
/// the model has an Animator. modelMesh is the mesh under the model (the model's first child):
/// hiding it hides the body while the Animator object stays active, which is what Suit checks to
/// switch off its run effect and what BuffInvisible reads as "changed into an object".
/// </summary>
public class CreatureView : ObjectView
{
    public GameObject modelMesh;

    private UNIT_BASE_PLAY_STATE _playState = UNIT_BASE_PLAY_STATE.IDLE;

    /// <summary>
    /// One-shot play request read by AnimationComponent, which fires the matching trigger and sets
    /// it back to IDLE.
    /// </summary>
    public UNIT_BASE_PLAY_STATE PlayState
    {
        get
        {
            return _playState;
        }
        set
        {
            _playState = value;
        }
    }

    public override void DmStart()
    {
        base.DmStart();

        Transform model = ModelInstance.transform;
        modelMesh = (model != transform && model.childCount > 0) ? model.GetChild(0).gameObject : ModelInstance;

        // Pathfinding sits before movement, so a direction it sets is applied in the same update.
        AddComponent(new PathfindingComponent());
        AddComponent(new MoveComponent());
        // AnimationComponent drives the model's Animator every update and needs one to exist.
        if (ModelInstance.GetComponent<Animator>() != null)
        {
            AddComponent(new AnimationComponent());
        }
    }
}
