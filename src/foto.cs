/*
 * Runs the photo sequence. onFoto starts it. Update then hides the editing UI and flashes this
 * object by fading its material alpha up and then down. One second later it saves a downscaled
 * screenshot and loads the photo scene. The screenshot is written as a PNG to one of eight
 * rotating files under the persistent data path. guardarFotoDiscoFlash and onDisk form a separate
 * save-and-return path that uses the disk and home objects.
 */
using System;
using System.Collections;
using System.IO;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class foto : MonoBehaviour
{
    /// <summary>
    /// Flash phase: 0 is fading in, 1 is fading out, and 2 is waiting before saving.
    /// </summary>
    private int estado;
    
    private float time;
    
    private tk2dCamera miCamera;
    
    public bool sacarFoto;
    
    /// <summary>
    /// Makes the UI setup and camera sound happen only once per capture.
    /// </summary>
    private bool primeraVez;
    
    public GameObject selectorCara;
    
    public GameObject selectorPelo;
    
    public GameObject selectorPendientes;
    
    public GameObject selectorAccPelo;
    
    public GameObject componentesUI;
    
    public GameObject botones;
    
    private ExampleClass exampleClass;
    
    private float posBoca;
    
    public Texture2D miTexture;
    
    public GameObject disk;
    
    public GameObject home;
    
    public AudioClip camaraClip;
    
    public AudioClip presentacionClip;
    
    public AudioSource audioBoton;
    
    private float VEL_CCTE;
    
    public foto()
    {
        primeraVez = true;
        posBoca = -235;
        VEL_CCTE = 50;
    }
    
    public virtual void Start()
    {
        Color color = renderer.material.color;
        // The overlay starts fully transparent, so it stays invisible until a capture.
        color.a = 0;
        renderer.material.color = color;
        miCamera = (GameObject.Find("tk2dCamera").GetComponent(typeof(tk2dCamera)) as tk2dCamera);
    }
    
    public virtual void Update()
    {
        if (!sacarFoto)
        {
        	return;
        }
        if (primeraVez)
        {
            if (PlayerPrefs.GetInt("sound") == 1)
            {
                audioBoton.PlayOneShot(camaraClip);
            }
            this.primeraVez = false;
            Vector3 posicion = transform.position;
            posicion.z = -6;
            transform.position = posicion;
            selectorCara.active = false;
            selectorPelo.active = false;
            selectorPendientes.active = false;
            selectorAccPelo.active = false;
            componentesUI.active = false;
            GameObject.Find("botonInvitarAmigos").active = false;
            botones.active = false;
            UnityEngine.Object.Instantiate(Resources.Load("banner"));
            miCamera.ZoomFactor = 1.1f;
        }
        if (estado == 0)
        {
            Color color = renderer.material.color;
            // At 0.1 × 50 = 5 alpha per second, fading in takes about 0.2 seconds, and fading out
            // takes the same.
            color.a = renderer.material.color.a + 0.1f * Time.deltaTime * VEL_CCTE;
            renderer.material.color = color;
            if (!(renderer.material.color.a <= 1))
            {
            	estado = 1;
            }
            return;
        }
        if (estado == 1)
        {
        	if (!(renderer.material.color.a <= 0))
        	{
	            Color color = renderer.material.color;
	            color.a = renderer.material.color.a - 0.1f * Time.deltaTime * VEL_CCTE;
	            renderer.material.color = color;
	            return;
	        }
	        estado = 2;
        	return;
        }
        // In phase 2 the timer runs until more than one second has passed.
        time += Time.deltaTime;
        if (!(time <= 1))
        {
            PlayerPrefs.SetInt("showBack", 0);
            // StartCoroutine runs guardarFotoAndroid at once up to its first yield, and that part
            // clears sacarFoto, so this block runs only once.
            StartCoroutine(guardarFotoAndroid());
            Application.LoadLevel("photo");
        }
    }
    
    public virtual IEnumerator guardarFotoDiscoFlash()
    {
        // Clearing sacarFoto first stops Update from running the capture sequence. The lilyUrl
        // instance is placed before the end-of-frame wait, and it is removed only after
        // guardarImgToDisk and a second frame wait.
        sacarFoto = false;
        Debug.Log("llamando a flash...");
        GameObject lilyUrl = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("lilyUrl"));
        Vector3 posicion = lilyUrl.transform.position;
        posicion.x = 210;
        lilyUrl.transform.position = posicion;
        posicion = lilyUrl.transform.position;
        posicion.y = 282;
        lilyUrl.transform.position = posicion;
        yield return new WaitForEndOfFrame();
        exampleClass = new ExampleClass();
        exampleClass.guardarImgToDisk();
        yield return new WaitForEndOfFrame();
        disk.active = true;
        home.active = true;
        UnityEngine.Object.Destroy(lilyUrl);
    }
    
    public virtual IEnumerator onDisk()
    {
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            audioBoton.PlayOneShot(presentacionClip);
        }
        // The wait gives the clip 0.3 seconds to play before the scene changes.
        yield return new WaitForSeconds(0.3f);
        Application.LoadLevel("mainMenuFlash");
    }
    
    public virtual void cargarEscenarioFoto()
    {
        sacarFoto = false;
    }
    
    public virtual void onFoto()
    {
        // Besides starting the capture, this turns off the scheduler's animations and resets the
        // scene for the photo.
        sacarFoto = true;
        (GameObject.Find("sceneScheduler").GetComponent(typeof(scheduler)) as scheduler).animacionesHabilitadas = false;
        (GameObject.Find("sceneScheduler").GetComponent(typeof(scheduler)) as scheduler).resetParaFoto();
    }
    
    public virtual IEnumerator guardarFotoAndroid()
    {
        sacarFoto = false;
        int i = PlayerPrefs.GetInt("foto_id");
        i++;
        // foto_id cycles from 1 to 8. A stored 8 becomes 9 and wraps to 1, and a missing key reads
        // as 0 and becomes 1, so this method writes at most eight different files.
        if (i == 9)
        {
            i = 1;
        }
        string str = RuntimeServices.op_Addition(RuntimeServices.op_Addition("lily/lily", i.ToString()), ".png");
        PlayerPrefs.SetInt("foto_id", i);
        Debug.Log(RuntimeServices.op_Addition("index guardarFoto ", i));
        // Created before the end-of-frame wait, so it is part of the frame that is read back.
        GameObject lilyUrl = (GameObject) UnityEngine.Object.Instantiate(Resources.Load("lilyUrl"));
        Vector3 posicion = lilyUrl.transform.position;
        posicion.x = 165;
        lilyUrl.transform.position = posicion;
        posicion = lilyUrl.transform.position;
        posicion.y = 600;
        lilyUrl.transform.position = posicion;
        yield return new WaitForEndOfFrame();
        // ReadPixels runs after WaitForEndOfFrame, so it copies the fully rendered screen.
        miTexture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
        miTexture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0, false);
        miTexture.Apply();
        // The image is scaled to width 400 while keeping the screen's aspect ratio. An 800 × 480
        // screen gives 400 × 240, while a 300 × 600 screen is scaled up to 400 × 800 because its
        // height exceeds 240.
        if (miTexture.width > 400 || miTexture.height > 240)
        {
            TextureScale.Bilinear(miTexture, 400, (int) (400f / UnityBuiltins.parseFloat(Screen.width) * Screen.height));
        }
        byte[] bytes = miTexture.EncodeToPNG();
        // FileMode.Create overwrites the existing file with the same index. The finally block
        // closes the file even if writing throws.
        FileStream file = File.Open(RuntimeServices.op_Addition(RuntimeServices.op_Addition(Application.persistentDataPath, "/"), str), FileMode.Create);
        try
        {
            BinaryWriter binaryWriter = new BinaryWriter(file);
            binaryWriter.Write(bytes);
        }
        finally
        {
            file.Close();
        }
    }
    
    public virtual void Main()
    {
    }
}
