/*
 * Starts and stops two particle systems together; both fields must be assigned before StartPS or
 * StopPS runs.
 */
using UnityEngine;

public class LeafEffectControl : MonoBehaviour 
{
    public ParticleSystem ps1;
    public ParticleSystem ps2;

    // Use this for initialization
    void Start () 
    {
    }
    void Update() 
    {
    }

    public void StartPS()
    {
        ps1.Play();
        ps2.Play();
    }

    public void StopPS()
    {
        ps1.Stop();
        ps2.Stop();
    }
 

}
