/*
 * Runs the game's startup and manages a downloadable banner. On first launch it creates a "lily"
 * folder and saves a bundled banner PNG, then logs the device model and a start event to
 * analytics. It then fetches a link text and compares it with the stored "bannerURL" key. A
 * changed or first link triggers a banner download that overwrites the saved PNG; an unchanged one
 * reloads the saved PNG. Either way the banner is shown as a 720x112 sprite. A click on
 * "linkCollider" opens the stored link, and onInvitarAmigos polls an Android plugin for its reply.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class inicializador : MonoBehaviour {
	RaycastHit hit;
	Ray ray;
	private float time;
	private bool cargarLevel;
	public Texture2D miTexture;
	string strGUI;
	public AudioSource audioBoton;
	//HELPERS FACEBOOK
	int logueado=-1;
	/// <summary>
	/// Readonly fields can only be assigned in a constructor, hence the assignments below; logueado
	/// starts at -1, outside the three states 0, 1 and 2.
	/// </summary>
	readonly int UNLOGED;
	readonly int CANCELED ;
	readonly int LOGED ;
	readonly string APPID;
public	inicializador () {
		UNLOGED= 0;
		CANCELED= 1;
		LOGED= 2;
		APPID= "YOUR_FACEBOOK_APP_ID";
	}
	
public IEnumerator Start () {
		if (UnityEngine.Application.platform == (RuntimePlatform.Android) && Input.GetKeyDown (KeyCode.Escape))
			UnityEngine.Application.Quit();
		// The flag makes this setup run only on the first launch; later launches keep whatever
		// banner file is already saved.
		if (!PlayerPrefs.HasKey ("directorioCreado")) {
			string path = Application.persistentDataPath + "/lily" ;
			Debug.Log ("path:"+path);
			System.IO.Directory.CreateDirectory(path);
			PlayerPrefs.SetInt("directorioCreado",1);
			PlayerPrefs.SetInt ("foto_id", 0);
			//copiando la imagen del banner de recursos 
			Texture2D imageBanner = (Texture2D)Resources.Load("banner_bonsai",typeof(Texture2D));
			byte[] bytes = imageBanner.EncodeToPNG();
			// This is the same path that guardarNuevoBanner overwrites and cargarNuevoBanner
			// reads, so a banner exists even before any download succeeds.
			string filePath = Application.persistentDataPath + "/" + "banner_bonsai" +".png";
			System.IO.File.WriteAllBytes(filePath, bytes);
			Debug.Log ("creo directorio " + path);
		}
		else
			Debug.Log ("NO CREO DIRECTORIO!!");
		StartCoroutine(checkearUpdateBanner());
		string modelo =SystemInfo.deviceModel;
		// Spaces become underscores, so "Model X 2" is logged as "Model_X_2".
		modelo = System.Text.RegularExpressions.Regex.Replace( modelo,@" ","_");
		Debug.Log ("el device es:" + modelo);
		( ( GoogleAnalyticsHelper)GameObject.Find ("googleAnalyticHelper").GetComponent (typeof(GoogleAnalyticsHelper))).logEvent ("device",modelo,0);
				// The one-second wait means the start event is sent one second after the device
				// event.
				yield return new WaitForSeconds(1);
		( ( GoogleAnalyticsHelper)GameObject.Find ("googleAnalyticHelper").GetComponent (typeof(GoogleAnalyticsHelper))).logEvent ("game","Start",0);
	}
	
public IEnumerator checkearUpdateBanner () {
		WWW t_load = new WWW("http://ads.example/ads/ads1.html");
		yield return t_load;
		string stringURL = null;
		// On any request error stringURL stays null.
		if (t_load.isDone && string.IsNullOrEmpty(t_load.error)) {
			stringURL= t_load.text;
			Debug.Log ("STR: "+stringURL);
		}
		//si el string lo traigo correctamente y ya habia uno guardado descargo el nuevo
		if (PlayerPrefs.HasKey ("bannerURL")) {
			string previousStringURL = PlayerPrefs.GetString ("bannerURL");
			// If the request failed, stringURL is null: the stored link is kept and its saved
			// banner reloaded.
			if (stringURL != null && previousStringURL != stringURL)
			{
				// The new link is stored as soon as the download starts, so the next launch sees
				// it as unchanged even if this download fails.
				StartCoroutine_Auto (guardarNuevoBanner ());
				PlayerPrefs.SetString ("bannerURL",stringURL);
			}
			else
			{
				Debug.Log ("ya tengo un banner con igual url");
				StartCoroutine_Auto (cargarNuevoBanner ());
			}
		} 
		//si lo traigo correctamente y no habia un banner lo descargo
		else {
			StartCoroutine_Auto (guardarNuevoBanner ());
			PlayerPrefs.SetString ("bannerURL",stringURL);
		}
	}
	
public IEnumerator guardarNuevoBanner () {
		WWW t_load = new WWW("http://ads.example/ads/banner720.jpg");
		yield return t_load;
		// When the download reports an error the old file is kept, and the saved banner is still
		// loaded.
		if (t_load.isDone) {
			if (string.IsNullOrEmpty(t_load.error)){
					var bytes = t_load.bytes;
					string filePath = Application.persistentDataPath + "/" + "banner_bonsai" +".png";
					Debug.Log ("guardando banner en :"+filePath);
					System.IO.File.WriteAllBytes(filePath, bytes);
			}
			StartCoroutine_Auto (cargarNuevoBanner ());
		} 
		else
			Debug.Log ("no se pudo cargar el banner");
	}
	
public IEnumerator cargarNuevoBanner () {
		string filePath = "file://" + Application.persistentDataPath + "/" + "banner_bonsai" +".png";
		Debug.Log ("cargando banner de "+ filePath);
		WWW t_load = new WWW(filePath);
		yield return t_load;
		if (t_load.isDone && string.IsNullOrEmpty(t_load.error)) {
			// The sprite region below covers the whole 720x112 texture.
			miTexture = new Texture2D(720, 112);
			t_load.LoadImageIntoTexture(miTexture);
			Rect spriteFromTextureRegion = new Rect();
			spriteFromTextureRegion.x=0;
			spriteFromTextureRegion.y=0;
			spriteFromTextureRegion.width = 720;
			spriteFromTextureRegion.height = 112;
			tk2dSpriteCollectionSize size = tk2dSpriteCollectionSize.ForTk2dCamera();
			GameObject spriteGO = tk2dSprite.CreateFromTexture(miTexture, size, spriteFromTextureRegion, new Vector2(0,0));
			Vector3 posX = spriteGO.transform.position;
			// Only x and y are replaced, each in its own step; z keeps the value tk2d gave the new
			// sprite.
			posX.x=Constantes.POS_BANNER_X;
			spriteGO.transform.position = posX;
			Vector3 posY = spriteGO.transform.position;
			posY.y=Constantes.POS_BANNER_Y;
			spriteGO.transform.position = posY;
			spriteGO.name = "banner";
			spriteGO.layer=10;
		}
	}
public IEnumerator onInvitarAmigos () {
		AndroidJavaClass pluginClass = new AndroidJavaClass("com.example.facebookunity.ShareOnFacebook");
		AndroidJavaObject jo = pluginClass.CallStatic<AndroidJavaObject> ("instance",APPID);
		Debug.Log ("llamando a invitar amigos desde UNITY");
		jo.Call("inviteFriends");
		Debug.Log ("llamada realizada desde UNITY");
		bool salir = false;
		string respuesta = string.Empty;
		// Polls the plugin every two seconds, with no limit, until it returns a non-empty string.
		while (!salir) {
			yield return new WaitForSeconds (2);
				respuesta= jo.Call<string>("verResponse");
			if ( respuesta!=null &&respuesta!=string.Empty){
				salir = true;
			}
		}
		Debug.Log ("la respuesta de invitar amigos trae"+respuesta);
		//obtengo cantidad
		if (respuesta.Contains ("cantidad")) {
			// Splitting "ok cantidad 3" gives "ok " and " 3", so index 1 holds " 3"; the value is
			// only logged.
			string [] arrRespuesta = respuesta.Split(new string[] { "cantidad" }, System.StringSplitOptions.None);
			respuesta = arrRespuesta [1];//cantidad
			Debug.Log ("cantidad "+respuesta);
		} 
		
	}
	
public void Update () {
		//chequear por boton mouse no touch
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		// The ray reaches 100 units, and only a hit on an object named exactly "linkCollider"
		// opens the link.
		if ((Input.GetMouseButtonDown (0) && Physics.Raycast (ray, out hit, 100)) && hit.transform.gameObject != null && hit.transform.gameObject.name == "linkCollider") {
			irALink ();
		}
	}
	
public void irALink () {
    	Debug.Log("clickeando en link");
		string dest = PlayerPrefs.GetString ("bannerURL");
		System.Uri destUri;
		// Only an absolute http or https link is opened; anything else is logged. The analytics
		// event is sent in both cases.
		if (System.Uri.TryCreate (dest, System.UriKind.Absolute, out destUri)
		    && (destUri.Scheme == System.Uri.UriSchemeHttp || destUri.Scheme == System.Uri.UriSchemeHttps))
			Application.OpenURL(dest);
		else
			Debug.Log ("url de banner no valida: " + dest);
		( ( GoogleAnalyticsHelper)GameObject.Find ("googleAnalyticHelper").GetComponent (typeof(GoogleAnalyticsHelper))).logEvent ("game","onNuestroBanner",0);
	}
}
