/// <summary>
/// Events of game functions on EventMgr. CAMERACONTROLLER_CREATED is raised by a starting
/// LolCameraController (the sender), with GameEventType's number.
/// </summary>
public class FunctionEvent
{
    public const int CAMERACONTROLLER_CREATED = GameEventType.EVENT_CLIENT_CAMERA_START;
}
