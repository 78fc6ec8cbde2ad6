using UnityEngine;
using Foundation;
using ValnoZa;

/// <summary>
/// Base of the start scripts (Main_CS, AssetsLoderTest). Once ip and port are known the subclass calls
/// Start, which builds the ValnoZaApp from them and sets the frame drivers going: a Facade on this
/// object ticks Facade.g_timer each frame (the network dispatch and heartbeat run on it), and the
/// timer runs the app's process() (its timers and queued events).
/// </summary>
public class LVEMain : MonoBehaviour
{
    /// <summary>
    /// Login server address; left empty or 0, ValnoZaArgs' defaults are used.
    /// </summary>
    public string ip;
    public int port;

    protected virtual void Start()
    {
        // A second start (a reloaded first scene) keeps the app that runs already.
        if (ValnoZaApp.app == null)
        {
            ValnoZaArgs args = new ValnoZaArgs();
            if (!string.IsNullOrEmpty(ip))
            {
                args.ip = ip;
            }
            if (port > 0)
            {
                args.port = port;
            }
            args.persistentDataPath = Application.persistentDataPath;
            new ValnoZaApp(args);
        }

        if (FindObjectOfType(typeof(Facade)) == null)
        {
            gameObject.AddComponent<Facade>();
        }
        Facade.g_timer.AddUpdateHandler(ProcessApp);
    }

    private static bool ProcessApp(float deltaTime)
    {
        if (ValnoZaApp.app != null)
        {
            ValnoZaApp.app.process();
        }
        return false;
    }
}
