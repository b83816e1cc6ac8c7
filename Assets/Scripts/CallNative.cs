/// <summary>
/// Passes an image path to a statically linked native save function on iPhone only, returning its
/// result; other platforms get zero.
/// </summary>
public class CallNative {

    [System.Runtime.InteropServices.DllImport("__Internal")]
    static extern int _SaveImage(string str);

    public static int SaveImageToCameraRoll(string path)
    {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer){
            return _SaveImage(path);
        }
        return 0;
    }

}
