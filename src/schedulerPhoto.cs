/*
 * Runs a photo viewing scene. Start reads the stored photo number and hands the matching numbered
 * PNG path under the persistent data path to cargarFoto. It also starts a local banner and, after
 * a delay, an ad or in-house interstitial. Left and right buttons step the shared index through
 * slots 1 to 8, but only when the neighbouring file exists. Trash deletes the current file and
 * returns to the main menu. Facebook shares through an Android plugin, polls it for a result and
 * then uploads the photo once a user name is known.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public partial class schedulerPhoto : MonoBehaviour
{
	public AudioClip trashClip;

	public AudioClip presentacionClip;

	public AudioClip campanitaClip;

	public AudioSource audioBoton;

	public Texture2D miTexture;

	public WWW t_load;

	public bool subio;

	/// <summary>
	/// Object destroyed by onLeft and onRight just before the next photo is loaded.
	/// </summary>
	private GameObject go;

	private RaycastHit hit;

	private Ray ray;

	/// <summary>
	/// Width and height of the in-house interstitial texture and crop region, 480 by 800.
	/// </summary>
	private int tamWidth;

	private int tamHeight;

	/// <summary>
	/// Current photo slot, read from the "foto_id" preference in Start. The navigation handlers
	/// keep it within 1 to 8.
	/// </summary>
	public int index;

	private int tamFinaWidth;

	private int tamFinaHeight;

	private readonly string APPID;

	private string URL_STRING_HTML;

	private string URL_BANNER_HTML;

	private string stringURL;

	/// <summary>
	/// Time at which cargaDeBanner began waiting for the URL text.
	/// </summary>
	private float timerBanner;

	/// <summary>
	/// Set by hayUrlNuestra when its request finishes; cargaDeBanner polls it.
	/// </summary>
	private bool cargoUrl;

	public schedulerPhoto()
	{
		tamWidth = 480;
		tamHeight = 800;
		tamFinaWidth = 600;
		tamFinaHeight = 930;
		APPID = "YOUR_FACEBOOK_APP_ID";
		URL_STRING_HTML = "https://studio.example/adsInterstitial/adInterstitialMujer.html";
		URL_BANNER_HTML = "https://studio.example/adsInterstitial/bannerInterstitalMujer.png";
	}

	public virtual void Awake()
	{
		Application.targetFrameRate = 40;
	}

	public virtual IEnumerator Start()
	{
		if (PlayerPrefs.GetInt("sound") == 1)
		{
			GetComponent<AudioSource>().Play();
		}
		index = PlayerPrefs.GetInt("foto_id");
		// Relative path of the current photo; for example, index 3 gives "/lily/lily3.png".
		string str = RuntimeServices.op_Addition(RuntimeServices.op_Addition("/lily/lily", index.ToString()), ".png");
		Debug.Log(RuntimeServices.op_Addition("Estoy levantando la foto ", index));
		Debug.Log(RuntimeServices.op_Addition("scheduler foto ", index));
		StartCoroutine_Auto(cargarNuevoBanner());
		// The local banner coroutine is already running when the interstitial decision and photo
		// load begin one second later.
		yield return new WaitForSeconds(1);
		StartCoroutine_Auto(cargaDeBanner());
		StartCoroutine_Auto(cargarFoto(index, str));
	}

	public virtual IEnumerator cargaDeBanner()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			if (Application.internetReachability != NetworkReachability.NotReachable)
			{
				cargoUrl = false;
				timerBanner = Time.time;
				StartCoroutine_Auto(hayUrlNuestra());
				// Checks once per second. The third check finds 3 seconds elapsed and stops, so a
				// slow request leaves stringURL as it was.
				while (!cargoUrl && Time.time - timerBanner < 3)
				{
					yield return new WaitForSeconds(1);
				}
				// An empty URL text, or none fetched in time, selects the AdMob interstitial;
				// otherwise the in-house banner is shown and linked to that URL.
				if (string.IsNullOrEmpty(stringURL))
				{
					Instantiate(Resources.Load("intertitialAdMob"));
				}
				else
				{
					StartCoroutine_Auto(cargarBannerNuestro());
				}
			}
			else
			{
				// Without connectivity on Android, a different prefab is shown and no URL is
				// fetched.
				Instantiate(Resources.Load("bannerMame"));
			}
		}
		else
		{
			// Other platforms load the in-house banner directly without fetching the URL, so its
			// destination is whatever stringURL already holds.
			StartCoroutine_Auto(cargarBannerNuestro());
		}
	}

	public virtual IEnumerator hayUrlNuestra()
	{
		WWW t_load = new WWW(URL_STRING_HTML);
		yield return t_load;
		// After the yield the request has finished, so this check passes whether or not it failed;
		// the error is not examined here.
		if (t_load.isDone)
		{
			stringURL = t_load.text;
			Debug.Log(RuntimeServices.op_Addition("string: ", stringURL));
			cargoUrl = true;
		}
	}

	public virtual IEnumerator cargarBannerNuestro()
	{
		WWW t_load = new WWW(URL_BANNER_HTML);
		Texture2D miTexture = null;
		yield return t_load;
		if (t_load.isDone && string.IsNullOrEmpty(t_load.error))
		{
			// Texture dimensions are replaced by the downloaded image's, while the sprite region
			// still crops 480 by 800 from the bottom-left.
			miTexture = new Texture2D(tamWidth, tamHeight);
			t_load.LoadImageIntoTexture(miTexture);
			Rect region = new Rect(0.0f, 0.0f, tamWidth, tamHeight);
			tk2dSpriteCollectionSize size = tk2dSpriteCollectionSize.ForTk2dCamera();
			GameObject spriteGO = tk2dSprite.CreateFromTexture(miTexture, size, region, new Vector2(0.0f, 0.0f));
			spriteGO.transform.position = new Vector3(-363f, 638f, -7f);
			spriteGO.layer = 12;
			spriteGO.name = "banner";
			GameObject interstitial = (GameObject)Instantiate(Resources.Load("bannerInterstitial"));
			// The sprite becomes a child of the interstitial prefab, whose bannerNuestro component
			// receives the fetched URL as its destination.
			spriteGO.transform.parent = interstitial.transform;
			interstitial.GetComponent<bannerNuestro>().destino = stringURL;
			// Parenting keeps world scale by adjusting the local scale, so the local x and y scale
			// are forced back to 1 here.
			Vector3 scale = spriteGO.transform.localScale;
			scale.x = 1f;
			scale.y = 1f;
			spriteGO.transform.localScale = scale;
		}
	}

	public virtual void onLeft()
	{
		if (PlayerPrefs.GetInt("sound") == 1)
		{
			audioBoton.PlayOneShot(presentacionClip);
		}
		// Candidate is the slot below, wrapping from 1 to 8. For example, index 5 gives 4 and
		// index 1 gives 8.
		int num = index - 1;
		if (num == 0)
		{
			num = 8;
		}
		string str = RuntimeServices.op_Addition(RuntimeServices.op_Addition("/lily/lily", num.ToString()), ".png");
		string targetFile = RuntimeServices.op_Addition(Application.persistentDataPath, str);
		// Only the immediate neighbour is tested; if it is missing, nothing changes and empty
		// slots are not skipped.
		if (File.Exists(targetFile))
		{
			Destroy(go);
			// Same wrap as num, so index equals num when the photo is loaded.
			index--;
			if (index == 0)
			{
				index = 8;
			}
			StartCoroutine_Auto(cargarFoto(index, str));
		}
	}

	public virtual void onRight()
	{
		if (PlayerPrefs.GetInt("sound") == 1)
		{
			audioBoton.PlayOneShot(presentacionClip);
		}
		// Candidate is the slot above, wrapping from 8 to 1.
		int num = index + 1;
		if (num == 9)
		{
			num = 1;
		}
		string str = RuntimeServices.op_Addition(RuntimeServices.op_Addition("/lily/lily", num.ToString()), ".png");
		string targetFile = RuntimeServices.op_Addition(Application.persistentDataPath, str);
		if (File.Exists(targetFile))
		{
			Destroy(go);
			index++;
			if (index == 9)
			{
				index = 1;
			}
			Debug.Log(RuntimeServices.op_Addition("cargando foto R: ", index));
			StartCoroutine_Auto(cargarFoto(index, str));
		}
	}

	public virtual IEnumerator onTrash()
	{
		if (PlayerPrefs.GetInt("sound") == 1)
		{
			audioBoton.PlayOneShot(trashClip);
		}
		// The short delay lets the click sound start before the scene changes.
		yield return new WaitForSeconds(0.3f);
		// Deleting slot 4 stores 3 as "foto_id"; deleting slot 1 stores 0. With index 0 or below,
		// nothing is deleted.
		if (index > 0)
		{
			string str = RuntimeServices.op_Addition(RuntimeServices.op_Addition("/lily/lily", index.ToString()), ".png");
			string targetFile = RuntimeServices.op_Addition(Application.persistentDataPath, str);
			Debug.Log(RuntimeServices.op_Addition("targetFile ", targetFile));
			File.Delete(targetFile);
			index--;
			PlayerPrefs.SetInt("foto_id", index);
		}
		Application.LoadLevel("mainMenu");
	}

	public virtual IEnumerator onSave()
	{
		if (PlayerPrefs.GetInt("sound") == 1)
		{
			audioBoton.PlayOneShot(presentacionClip);
		}
		yield return new WaitForSeconds(0.3f);
		Application.LoadLevel("mainMenu");
	}

	public virtual IEnumerator subirFotoToServerAndroid(AndroidJavaObject jo, string path)
	{
		// Asks the plugin for a name every 2 seconds, up to 20 times (about 40 seconds), and
		// accepts any name longer than one character.
		bool salir = false;
		string nombre = string.Empty;
		Debug.Log("LLAMANDOO A OBTENERNombre Usuario");
		int i = 0;
		while (!salir && i < 20)
		{
			yield return new WaitForSeconds(2);
			nombre = jo.Call<string>("obtenerNombre");
			if (nombre != null && nombre.Length > 1)
			{
				salir = true;
			}
			i++;
		}
		if (salir)
		{
			string fotoName = RuntimeServices.op_Addition("lilymakeup_", nombre);
			StartCoroutine_Auto(subirFotoToServer(fotoName, path));
		}
		// Runs whether or not a name was found, so the response popup is released in both cases
		// while any upload continues in its own coroutine.
		GameObject.Find("respuesta").GetComponent<respuestaJS>().irse = true;
	}

	public virtual IEnumerator subirFotoToServer(string fotoName, string path)
	{
		string url = RuntimeServices.op_Addition("file://", path);
		WWW t_load = new WWW(url);
		yield return t_load;
		Debug.Log("tratando de levantar archivo..");
		if (t_load.isDone)
		{
			Debug.Log(RuntimeServices.op_Addition("archivo encontrado ", fotoName));
			// The texture starts at screen size and is then refilled from the file and re-encoded
			// as PNG for the multipart "file" field.
			Texture2D miTexture = new Texture2D(Screen.width, Screen.height);
			t_load.LoadImageIntoTexture(miTexture);
			byte[] bytes = miTexture.EncodeToPNG();
			WWWForm form = new WWWForm();
			form.AddBinaryData("file", bytes, RuntimeServices.op_Addition(fotoName, ".png"), "image/png");
			form.AddField("Username", "YOUR_UPLOAD_USERNAME");
			form.AddField("Password", "YOUR_UPLOAD_PASSWORD");
			WWW w = new WWW("https://studio.example/user/upload_file2.php", form);
			yield return w;
			// An upload error ends the coroutine without any message.
			if (w.error != null)
			{
				yield break;
			}
			print("Finished Uploading Screenshot");
		}
	}

	public virtual IEnumerator onFacebook()
	{
		if (PlayerPrefs.GetInt("sound") == 1)
		{
			audioBoton.PlayOneShot(presentacionClip);
		}
		GameObject.Find("respuesta").GetComponent<respuestaJS>().comenzar = true;
		GameObject.Find("googleAnalyticHelper").GetComponent<GoogleAnalyticsHelper>().logEvent("game", "facebookClick", 0);
		string str = RuntimeServices.op_Addition(RuntimeServices.op_Addition("/lily/lily", index.ToString()), ".png");
		string path = RuntimeServices.op_Addition(Application.persistentDataPath, str);
		// The share message is chosen by system language; any language other than Spanish gets the
		// English text.
		if (Application.systemLanguage.ToString() == "Spanish")
		{
			str = "He maquillado a Lily Princess dale un Me Gusta en http://makeup-gallery.example/user/";
		}
		else
		{
			str = "I have done lily's makeup, give it a like in  http://makeup-gallery.example/user/";
		}
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			Debug.Log("llamando a share! ");
			// The plugin instance is created with APPID and asked to share the photo path with the
			// chosen message.
			AndroidJavaClass pluginClass = new AndroidJavaClass("com.example.facebookunity.ShareOnFacebook");
			AndroidJavaObject jo = pluginClass.CallStatic<AndroidJavaObject>("instance", APPID);
			jo.Call("share", path, str);
			bool salir = false;
			string respuesta = string.Empty;
			// There is no attempt limit. The loop waits until the plugin's response contains
			// "tipo".
			while (!salir)
			{
				yield return new WaitForSeconds(2);
				respuesta = jo.Call<string>("verResponse");
				if (respuesta != null && respuesta.Contains("tipo"))
				{
					salir = true;
				}
			}
			// Only "tipo1" counts as success; any other "tipo" response shows the error popup.
			if (respuesta == "tipo1")
			{
				GameObject.Find("respuesta").GetComponent<tk2dSprite>().SetSprite("pop_thanks");
				GameObject.Find("googleAnalyticHelper").GetComponent<GoogleAnalyticsHelper>().logEvent("game", "facebookSubido", 0);
				if (PlayerPrefs.GetInt("sound") == 1)
				{
					audioBoton.PlayOneShot(campanitaClip);
				}
				// The same plugin object is passed on so the upload can ask it for the user's
				// name.
				StartCoroutine_Auto(subirFotoToServerAndroid(jo, path));
			}
			else
			{
				GameObject.Find("googleAnalyticHelper").GetComponent<GoogleAnalyticsHelper>().logEvent("game", "facebookError", 0);
				GameObject.Find("respuesta").GetComponent<tk2dSprite>().SetSprite("pop_error");
				GameObject.Find("respuesta").GetComponent<respuestaJS>().irse = true;
			}
		}
		else
		{
			GameObject.Find("respuesta").GetComponent<tk2dSprite>().SetSprite("pop_error");
			GameObject.Find("respuesta").GetComponent<respuestaJS>().irse = true;
		}
	}

	public virtual IEnumerator onBack()
	{
		if (PlayerPrefs.GetInt("sound") == 1)
		{
			audioBoton.PlayOneShot(presentacionClip);
		}
		yield return new WaitForSeconds(0.3f);
		Application.LoadLevel("mainMenu");
	}

	public virtual IEnumerator cargarNuevoBanner()
	{
		string str = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("file://", Application.persistentDataPath), "/"), "banner_bonsai"), ".png");
		Debug.Log(RuntimeServices.op_Addition("cargando banner de ", str));
		WWW t_load = new WWW(str);
		yield return t_load;
		// If the file is missing or unreadable, no banner sprite is created.
		if (t_load.isDone && string.IsNullOrEmpty(t_load.error))
		{
			// The banner is a fixed 720 by 112 region, placed at the Constantes banner
			// coordinates.
			miTexture = new Texture2D(720, 112);
			t_load.LoadImageIntoTexture(miTexture);
			Rect region = new Rect(0.0f, 0.0f, 720f, 112f);
			tk2dSpriteCollectionSize size = tk2dSpriteCollectionSize.ForTk2dCamera();
			GameObject spriteGO = tk2dSprite.CreateFromTexture(miTexture, size, region, new Vector2(0.0f, 0.0f));
			Vector3 position = spriteGO.transform.position;
			position.x = Constantes.POS_BANNER_X;
			position.y = Constantes.POS_BANNER_Y;
			spriteGO.transform.position = position;
			spriteGO.name = "banner";
		}
	}

	public virtual void irALink()
	{
		// Opens the URL saved under the "bannerURL" preference, not the stringURL fetched for the
		// interstitial.
		string url = PlayerPrefs.GetString("bannerURL");
		Application.OpenURL(url);
	}
}
