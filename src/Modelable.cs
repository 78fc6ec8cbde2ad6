using UnityEngine;

/// <summary>
/// Component pairing a model transform with an integer id.
/// </summary>
public class Modelable : MonoBehaviour
{
    public Transform model;
    public int modelID;
}
