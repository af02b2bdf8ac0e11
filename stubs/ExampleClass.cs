// Stand-in for ExampleClass, the web (Flash) build's class on the Flash player side, which saved the screen
// image to the user's disk. Here it reads the screen and writes it as a PNG file in persistentDataPath.
using System.IO;
using UnityEngine;

public class ExampleClass
{
    /// <summary>Writes the screen image to persistentDataPath/lilyFlash.png.</summary>
    public void guardarImgToDisk()
    {
        Texture2D screen = new Texture2D(Screen.width, Screen.height);
        screen.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0, false);
        screen.Apply();
        File.WriteAllBytes(Path.Combine(Application.persistentDataPath, "lilyFlash.png"), screen.EncodeToPNG());
    }
}
