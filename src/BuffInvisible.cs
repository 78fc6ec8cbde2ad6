/*
 * Handles invisibility differently by team. For a same-team unit it switches each renderer under
 * the visible body, the view's modelMesh or else a child named change, to a semi-transparent
 * legacy shader, saving the old shaders in _formerList and noting the body used in ischange.
 * RemoveEffect restores them by child index. For other units it hides the name mesh and shows it
 * again on removal. An effect prefab is spawned at the unit's pose on creation.
 */
using System.Collections.Generic;
using UnityEngine;

public class BuffInvisible : BuffBase 
{
    /// <summary>
    /// One slot per child, null where a child has no Renderer, so indexes line up with GetChild(i)
    /// when restoring.
    /// </summary>
    private List<Shader> _formerList;

    private GameObject _effect;

    private bool ischange;

    public override void CreateEffect()
    {
        GameObject temp = GameObject.Instantiate(Resources.Load("Prefabs/Effects/effect_change") as GameObject);

        temp.transform.position = transform.position;
        temp.transform.rotation = transform.rotation;

        PlayerUnit pu = GetComponent<PlayerUnit>();

        if (pu.IsSameTeam)
        {

            if ((pu.getGameView() as CreatureView).modelMesh.activeSelf)
            {
                _formerList = new List<Shader>();

                Transform trans = (pu.getGameView() as CreatureView).modelMesh.transform;
                int count = trans.childCount;
                for (int i = 0; i < count; i++)
                {
                    Renderer renderer = trans.GetChild(i).gameObject.GetComponent<Renderer>();
                    if (!renderer)
                    {
                        _formerList.Add(null);
                        continue;
                    }

                    _formerList.Add(renderer.material.shader);
                    renderer.material.shader = Shader.Find("Legacy Shaders/Transparent/Diffuse");
                    // White tint with alpha 80/255, roughly 31% opacity.
                    renderer.material.color = new Color(1, 1, 1, 80 / 255.0f);

                }
                // False means modelMesh was the body changed; RemoveEffect restores modelMesh only
                // when this is false and modelMesh is still active.
                ischange = false;
            }
            else
            {
                _formerList = new List<Shader>();

                // When modelMesh is inactive, the alternate body under the child called change is
                // used instead.
                Transform trans = pu.transform.Find("change").gameObject.transform;
                int count = trans.childCount;
                for (int i = 0; i < count; i++)
                {
                    Renderer renderer = trans.GetChild(i).gameObject.GetComponent<Renderer>();
                    if (!renderer)
                    {
                        _formerList.Add(null);
                        continue;
                    }

                    _formerList.Add(renderer.material.shader);
                    renderer.material.shader = Shader.Find("Legacy Shaders/Transparent/Diffuse");
                    renderer.material.color = new Color(1, 1, 1, 80 / 255.0f);

                }
                ischange = true;
            }

        }
        else
        {
            pu.ShowNameMesh(false, false);
        }
    }
    public override void RemoveEffect()
    {
        Destroy(_effect);

        PlayerUnit pu = GetComponent<PlayerUnit>();

        if (pu.IsSameTeam)
        {
            // Restores only if the body active now is the one changed; e.g. if modelMesh was
            // changed but is inactive by removal time, neither branch runs and no shader is put
            // back.
            if (!ischange && (pu.getGameView() as CreatureView).modelMesh.activeSelf)
            {


                Transform trans = (pu.getGameView() as CreatureView).modelMesh.transform;
                int count = trans.childCount;
                for (int i = 0; i < count; i++)
                {
                    Renderer renderer = trans.GetChild(i).gameObject.GetComponent<Renderer>();
                    if (!renderer)
                    {
                        continue;
                    }

                    // Depends on the child count and order matching those seen in CreateEffect,
                    // since _formerList is indexed by i.
                    renderer.material.shader = _formerList[i];
                    // Alpha returns to fully opaque rather than to a saved color.
                    renderer.material.color = new Color(1, 1, 1, 1);

                }
            }
            else if( ischange && !(pu.getGameView() as CreatureView).modelMesh.activeSelf )
            {
                Transform trans = pu.transform.Find("change").gameObject.transform;
                int count = trans.childCount;
                for (int i = 0; i < count; i++)
                {
                    Renderer renderer = trans.GetChild(i).gameObject.GetComponent<Renderer>();
                    if (!renderer)
                    {
                        continue;
                    }

                    renderer.material.shader = _formerList[i];
                    renderer.material.color = new Color(1, 1, 1, 1);

                }
            }

        }
        else
        {
            pu.ShowNameMesh(true, true);
        }

        Destroy(this);
    }
}
