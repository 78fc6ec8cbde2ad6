/*
 * Renders a clone of the scene's hero into a RawImage through an off-screen camera. Start creates
 * a camera that sees only layer 18, attaches a light to it and points it at a 270×280
 * RenderTexture. It then calls showModel, which clones the hero, parents the clone under the
 * camera and moves every child onto layer 18. OnDestroy destroys the camera object, and with it
 * the light and the model parented under it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;


public class Show3DModel : MonoBehaviour
{

    private Camera camera;
    RenderTexture rrt;
    public RawImage image;
    string modelName;
    private GameObject obj;
    /// <summary>
    /// Must match the culling mask set in Start (1&lt;&lt;18).
    /// </summary>
    private int playerLayer = 18;
    void Start()
    {
        camera = new GameObject().AddComponent<Camera>();
        camera.name = "3dCamera";
        camera.gameObject.layer = playerLayer;
        camera.cullingMask = 1<<18;

        Light light = new GameObject().AddComponent<Light>();
        light.name = "light";
        light.transform.SetParent(camera.transform);

        rrt = new RenderTexture(270, 280, 2);
        camera.targetTexture = rrt;
        image.texture = camera.targetTexture;
        camera.depth = 0;
        this.showModel();
    }

    public void showModel()
    {

        // The hero must exist at this exact path; if Find returns null, Instantiate throws.
        GameObject objTemp = GameObject.Find("MainCity(Clone)/ActorRoot/HeroPlayer");
        obj = Instantiate(objTemp);
        if (obj.GetComponent<NavMeshAgent>())
        {
            obj.GetComponent<NavMeshAgent>().enabled = false;
        }
        obj.GetComponent<PlayerUnit>().Is3DModel = true;
        // The camera is still at the origin, so after parenting the model's local position is
        // (0,-0.5,1). Once the camera moves to (0,0,-5), the model sits at (0,-0.5,-4), 1 unit in
        // front of the camera, and is turned 180° to face it.
        obj.transform.position = new Vector3(0, -0.5f, 1);
        obj.transform.localRotation = Quaternion.Euler(0, 180, 0);
        obj.transform.localScale = new Vector3(1f, 1f, 1f);
        obj.transform.SetParent(camera.transform);

        setLayer(camera.transform);

        camera.transform.localPosition = new Vector3(0, 0, -5);

    }

    /// <summary>
    /// Depth-first over all descendants of o; o itself is not changed, so the camera's own layer is
    /// set in Start.
    /// </summary>
    public void setLayer(Transform o)
    {
        for (int i = 0; i < o.childCount; i++)
        {
            o.GetChild(i).gameObject.layer = playerLayer;

            if(o.GetChild(i).childCount>0)
            {
                setLayer(o.GetChild(i));
            }


        }
    }

    public void hideModel()
    {

    }

    void OnDestroy()
    {
        UnityEngine.Object.Destroy(camera.gameObject);
        camera = null;
        obj = null;
    }



}
