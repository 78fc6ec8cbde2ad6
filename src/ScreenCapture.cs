/*
 * Debug tool that saves screenshots to a Screenshot folder on the desktop by three routes, each
 * chosen by an on-screen button. The counter i is shared by all three, so file numbers rise across
 * methods. The second and third routes run as coroutines because pixels can only be read after the
 * frame has been drawn. The third route also shows its capture on the Cube's material.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// 截屏
/// </summary>
public class ScreenCapture : MonoBehaviour {
    private string mPath1;
    private string mPath2;
    private string mPath3;
    private string path;
    private int i = 1;
    public Transform CameraTrans;
    public Transform Cube;

	// Use this for initialization
	void Start () {
        Debug.Log("Application.dataPath:" + Application.dataPath);
        mPath1 = Application.dataPath + "\\ScreenShot\\ScreenShot1.png";
        mPath2 = Application.dataPath + "\\ScreenShot\\ScreenShot2.png";
        mPath3 = Application.dataPath + "\\ScreenShot\\ScreenShot3.png";

        // Every capture is written into this directory on the current user's desktop.
        path = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop), "Screenshot") + System.IO.Path.DirectorySeparatorChar;
        System.IO.Directory.CreateDirectory(path);
	}

    /// <summary>
    /// OnGUI can run several times per frame, but each button press is reported once and advances i
    /// once.
    /// </summary>
    void OnGUI()
    {
        if (GUILayout.Button("截图方式1", GUILayout.Height(30)))
        {
            CaptureByUnity(path + "FirstScreenShot" + i.ToString() + ".png");
            i++;
        }
        if (GUILayout.Button("截图方式2", GUILayout.Height(30)))
        {
            StartCoroutine(CaptureByRect(new Rect(0, 0, 1024, 768), path + "SecondScreenShot" + i.ToString() + ".png"));
            i++;
        }
        if (GUILayout.Button("截图方式3", GUILayout.Height(30)))
        {
            // The capture camera is switched on here and switched back off at the end of
            // CaptureByCamera.
            CameraTrans.GetComponent<Camera>().enabled = true;
            StartCoroutine(CaptureByCamera(CameraTrans.GetComponent<Camera>(), new Rect(0, 0, 1024, 768), path + "ThirdScreenShot" + i.ToString() + ".png"));
            i++;
        }
    }
    /// <summary>
    /// 方式一
    /// </summary>
    /// <param name="mFileName"></param>
    private void CaptureByUnity(string mFileName)
    {
        Application.CaptureScreenshot(mFileName);
    }
    /// <summary>
    /// 方式二
    /// </summary>
    /// <param name="mRect"></param>
    /// <param name="mFileName"></param>
    /// <returns></returns>
    IEnumerator CaptureByRect(Rect mRect, string mFileName)
    {
        // Waiting for the end of the frame makes ReadPixels copy the finished screen.
        yield return new WaitForEndOfFrame();
        Texture2D mTexture = new Texture2D((int)mRect.width, (int)mRect.height, TextureFormat.RGB24, false);
        // A fixed 1024x768 area from the screen origin is read, whatever the actual screen size.
        mTexture.ReadPixels(mRect, 0, 0);
        mTexture.Apply();
        byte[] bytes = mTexture.EncodeToPNG();
        System.IO.File.WriteAllBytes(mFileName, bytes);
    }
    /// <summary>
    /// 方式三
    /// </summary>
    /// <param name="mCamera"></param>
    /// <param name="mRect"></param>
    /// <param name="mFileName"></param>
    /// <returns></returns>
    IEnumerator CaptureByCamera(Camera mCamera,Rect mRect, string mFileName)
    {
        yield return new WaitForEndOfFrame();
        // A RenderTexture the size of the rect, with no depth buffer, receives a single manual
        // Render of the camera.
        RenderTexture mRender = new RenderTexture((int)mRect.width, (int)mRect.height, 0);
        mCamera.targetTexture = mRender;
        mCamera.Render();
        Cube.GetComponent<Renderer>().material.SetTexture(0, mRender);
        // ReadPixels reads from the active RenderTexture, so it is made active before the read. It
        // and the camera target are reset to null afterward.
        RenderTexture.active = mRender;
        Texture2D mTexture = new Texture2D((int)mRect.width, (int)mRect.height, TextureFormat.RGB24, false);
        mTexture.ReadPixels(mRect, 0, 0);
        mTexture.Apply();
        mCamera.targetTexture = null;
        RenderTexture.active = null;
        byte[] bytes = mTexture.EncodeToPNG();
        System.IO.File.WriteAllBytes(mFileName, bytes);

        CameraTrans.GetComponent<Camera>().enabled = false;
    }

}
