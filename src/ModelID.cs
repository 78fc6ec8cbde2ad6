/*
 * Component holding a single integer id on its object.
 */
using UnityEngine;

public class ModelID : MonoBehaviour
{
    public int id;
}
