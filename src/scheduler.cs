/*
 * Runs one dress-up and makeup scene from a single MonoBehaviour: every frame Update casts a ray
 * from the pointer, a press goes to resolverMetodo once and to resolverPressButom on every frame
 * it is held, and a release drops any dragged item through colocarAccesorio or
 * colocarAccesorioFijo. Clicking a collider that carries a colorIndicatorManager picks a palette
 * through setZonaPintarMouseDown and cargarPaletaColor, and a later click on a "cuad" square
 * becomes a Color in asignarColor that goes to colorManager and cosmeticoActual. The fields
 * tipoPaleta, colorManager, cosmeticoActual and accesorioAtacheado carry state between these
 * calls, so a square paints with the palette chosen by the previous area click. Timers checked in
 * Update drive the idle animation, blinking and automatic mouth closing. PlayerPrefs holds the
 * sound switch, the tutorial flag and each item unlocked through the invite flow; Start destroys
 * the candados objects whose keys are already set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public partial class scheduler : MonoBehaviour {

	/// <summary>
	/// Music tracks for onMusic: clip0 plays at index 0, clip1 at 1, clip2 at 3 and clip3 at 4, and
	/// index 2 plays nothing.
	/// </summary>
	public AudioClip clip0;
	public AudioClip clip1;
	public AudioClip clip2;
	public AudioClip clip3;
	public AudioClip campanitaClip;

	public AudioClip desplegarItemClip;
	public AudioClip estrellaCortoClip;
	public AudioClip estrellaLargoClip;
	public AudioClip papeleraClip;
	public AudioClip seleccionarItemClip;
	public AudioClip presentacionClip;

	/// <summary>
	/// Filled by each Physics.Raycast call; atachearAccesorio reads the hit from the press that
	/// triggered it.
	/// </summary>
	RaycastHit hit;
	/// <summary>
	/// Recomputed at the top of every Update, so the press, drag and release handlers all use this
	/// frame's pointer ray.
	/// </summary>
	Ray ray;
	/// <summary>
	/// Toggled by onHelp to show or hide the tutorial object.
	/// </summary>
	bool helpActivado;
	
	/// <summary>
	/// Moved together by moverOjos, relative to the positions Start records in posOjoOriginal*.
	/// </summary>
	public GameObject ojo;
	public GameObject ojo2;

	/// <summary>
	/// bocaAbierta and bocaContornoAbierta are shown together and bocaCerrada is shown alone;
	/// resolverBoca, the Update timer and resetParaFoto always switch all three at once.
	/// </summary>
	public GameObject bocaAbierta;
	public GameObject bocaContornoAbierta;
	public GameObject bocaCerrada;
	
	/// <summary>
	/// Each open object has a closed twin that is shown in its place; abroOjos, pestaneo and
	/// activarDesactivarParpado keep exactly one of each pair active.
	/// </summary>
	public GameObject parpado1;
	public GameObject parpado1Cerrado;
	public GameObject pestana1;
	public GameObject pestana1Cerrado;
	
	public GameObject parpado2;
	public GameObject parpado2Cerrado;
	public GameObject pestana2;
	public GameObject pestana2Cerrado;
	
	/// <summary>
	/// Null until a lash item is placed; colocarAccesorioFijo replaces these with the dropped
	/// instances and the "_cerrada" copies, and every blink routine skips them while null.
	/// </summary>
	public GameObject pestana1Postisa;
	public GameObject pestana1PostisaCerrado;
	
	public GameObject pestana2Postisa;
	public GameObject pestana2PostisaCerrado;
	
	public GameObject pelo;
	public GameObject cara;
	
	public tk2dSprite backgroundSprite;
	public estrellaScript estrellaScriptJS;
	public flechaScript flechaJS;
	/// <summary>
	/// The mouse-down branch in Update sets botonBajo and corriendo; touchSimple and termineTouch
	/// are public and are not read by the methods shown here.
	/// </summary>
	public bool touchSimple;
	public bool termineTouch;
	public int indexMusica = 0;
	public AudioSource audioBoton;
	
	/// <summary>
	/// Hold time in seconds, set to 0.2 in Start, that a press must stay on a candado before the
	/// invite sign opens.
	/// </summary>
	private float TIMECLICKPRESS;
	
	/// <summary>
	/// Starts at 0, which equals CERRADA because that readonly field has no initializer; ABIERTA is
	/// 1.
	/// </summary>
	private int estadoBoca;
	private readonly int CERRADA;
	private readonly int ABIERTA = 1;
	
	/// <summary>
	/// The item following the pointer while hayAccesorioAtacheado is true; accesorioAtacheado2 is
	/// the second copy made for pairs such as earrings and lashes.
	/// </summary>
	private GameObject accesorioAtacheado;
	private GameObject accesorioAtacheado2;
	private bool hayAccesorioAtacheado;
	
	private bool movioPestanaArriba = true;
	private bool movioPestanaAbajo = true;
	private bool hayMovimiento;
	
	/// <summary>
	/// These four flags record which selector panel is open; the on* handlers toggle them and
	/// BajarComponentes clears them.
	/// </summary>
	public bool accesorioCaraActivado;
	public GameObject cartelSalir;
	public bool accesorioPeloActivado;
	public bool accesorioCollarActivado;
	public bool peloActivado;
	
	public tk2dSpriteCollectionData backGroundSpriteColl;
	public tk2dSpriteCollectionData backGroundSpriteColl2;
	/// <summary>
	/// The background sprite collections are loaded in Start; indexBG is not read by the methods
	/// shown here.
	/// </summary>
	private int indexBG = 1;
	
	public GameObject zonaPintar;
	public colorIndicatorManager colorManager;
	
	public GameObject skinColor;
	public GameObject skinColorOBJ;
	/// <summary>
	/// Starts true so that the first desactivarColliderSkinColor call in Start really runs its loop
	/// and disables the twelve palette colliders.
	/// </summary>
	private bool skinColorActivado = true;
	
	public GameObject tutorial;
	
	/// <summary>
	/// Palette code shared between setZonaPintarMouseDown, cargarPaletaColor and asignarColor; it
	/// defaults to 0, which is PALETA_MAQUILLAJE.
	/// </summary>
	private int tipoPaleta;
	
	private Color color;
	private bool primeraVezAccesorio = true;
	
	
	public Texture2D miTexture;

	/// <summary>
	/// Public tuning value; despY is not read by the methods shown here.
	/// </summary>
	public float despY = 130;

	/// <summary>
	/// World positions where colocarAccesorioFijo snaps the two open-eye lash copies; both lashes
	/// use PESTANA1_Y.
	/// </summary>
	public int PESTANA1_X = -118;
	public int PESTANA2_X = 136;
	public int PESTANA1_Y = 156;
	
	/// <summary>
	/// Earring snap positions; desplazamientoPendienteY adds a per-model offset to PENDIENTES1_Y
	/// for both ears.
	/// </summary>
	public float PENDIENTES1_X;
	public float PENDIENTES2_X;
	public float PENDIENTES1_Y;
	
	/// <summary>
	/// Necklace snap position, which setearPosCoyarYWeb can overwrite; desplazamientoCoyarY adds a
	/// further per-model Y offset.
	/// </summary>
	public int COYAR_X = -10;
	public int COYAR_Y = -195;
	
	/// <summary>
	/// Positions for the closed-eye lash copies; both use PESTANA1_CERRADA_Y.
	/// </summary>
	public int PESTANA1_CERRADA_X = -136;
	public int PESTANA2_CERRADA_X = 150;
	public int PESTANA1_CERRADA_Y = 155;
	
	/// <summary>
	/// While false, Update skips the idle animation, the blink timer and automatic mouth closing.
	/// </summary>
	public bool animacionesHabilitadas = true;
	
	//los pelos	
	public float DESP_PESTANA = -70;
	
	/// <summary>
	/// Local position of the hair sprite per style, chosen in asignarPelo; PELO5 belongs to
	/// "Pelo_06_BN" and PELO6 to "Pelo_ariel_01_bn", so the suffix does not match the button name.
	/// </summary>
	public float PELO1_X = 135;
	public float PELO1_Y = -35;
	public float PELO2_X = 40;
	public float PELO2_Y = -299;
	public float PELO3_X = 20.5f;
	public float PELO3_Y = -123;
	public float PELO4_X = 27.5f;
	public float PELO4_Y = -156;
	
	public float PELO5_X = 19.5f;
	public float PELO5_Y = -99;
	
	public float PELO6_X = 19.5f;
	public float PELO6_Y = -99;
	
	public float PELO7_X = 19.5f;
	public float PELO7_Y = -99;
	
	public float PELO8_X = 19.5f;
	public float PELO8_Y = -99;
	
	public float PELO9_X = 19.5f;
	public float PELO9_Y = -99;
	
	public float PELO10_X = 19.5f;
	public float PELO10_Y = -99;
	
	public float PELO11_X = 19.5f;
	public float PELO11_Y = -99;
	
	public float PELO12_X = 19.5f;
	public float PELO12_Y = -99;
	
	public float PELO13_X = 19.5f;
	public float PELO13_Y = -99;
	
	public float PELO14_X = 7.8f;
	public float PELO14_Y = 104;
	
	public float PELO15_X = 19.5f;
	public float PELO15_Y = -99;
	
	
	//internos
	
	private GameObject cosmeticoActual;
	
	
	/// <summary>
	/// Palette codes compared against tipoPaleta; PALETA_MAQUILLAJE has no initializer and is
	/// therefore 0.
	/// </summary>
	private int PALETA_MAQUILLAJE;
	
	private int PALETA_OJO = 1;
	private int PALETA_CARA = 2;
	private int PALETA_LABIOS = 3;
	private int PALETA_PELO = 4;
	
	
	private int cantidad;
	private float timerResoplo;
	private animacionScheduler animacionSchedulerJS;
	private float timerHombro;
	private float timerBoca;
	private float timerCabeza;
	/// <summary>
	/// moverOjos divides pointer coordinates by these to get a -1..1 fraction, which it then
	/// multiplies by desplazamientoOjoX and desplazamientoOjoY.
	/// </summary>
	private float desplazamientoMaxOjoX = 240;
	private float desplazamientoMaxOjoY = 310;
	
	private float desplazamientoOjoY = 11;
	private float desplazamientoOjoX = 25;
	
	/// <summary>
	/// Rest positions recorded in Start; moverOjos(0,0) puts both eyes back here.
	/// </summary>
	private float posOjoOriginalx;
	private float posOjoOriginaly;
	
	private float posOjoOriginal2x;
	private float posOjoOriginal2y;
	
	
	/// <summary>
	/// Star effect that colocarAccesorioFijo shows, moves with animarEstrella and hides again after
	/// each placement.
	/// </summary>
	public GameObject star;
	
	public int i = 0;
	private float speed = 4;
	/// <summary>
	/// Rotations of -2 and +2 degrees about the Z axis built in Start.
	/// </summary>
	private Quaternion qStart;
	private Quaternion qEnd;
	
	private float velocidad;
	private float timer;
	private bool deboMoverCabeza;
	public int number;
	
	/// <summary>
	/// Panel that the left and right arrows scroll; set by the four panel openers and null until
	/// one of them runs.
	/// </summary>
	private Selectores selectorActual;
	
	public GameObject cartelInviteFriends;
	/// <summary>
	/// The candado object the current invite flow would unlock; its name is also the PlayerPrefs
	/// key written on success.
	/// </summary>
	private GameObject itemADestrabar;

	
	private string stringGUI = "vacio";
	
	
	/// <summary>
	/// Scene object names that desbloquearItems and eliminarTodosLosCandados look up; they double
	/// as PlayerPrefs keys.
	/// </summary>
	private string[] candados;
	
	/// <summary>
	/// Press state: botonBajo is true from mouse-down to mouse-up, and corriendo makes the first
	/// held frame reset timePress and atachearUnaVez exactly once.
	/// </summary>
	private bool corriendo;
	private float timePress;
	private bool botonBajo;
	
	
	/// <summary>
	/// Scene setup that has to run before any input: it finds shared objects, hides the closed and
	/// open variants, records the eye rest positions that moverOjos needs, starts the music if
	/// enabled and removes items that were already unlocked.
	/// </summary>
	public void Start(){
		backgroundSprite = (tk2dSprite) GameObject.Find("background").GetComponent(typeof(tk2dSprite));
		estrellaScriptJS = (estrellaScript) GameObject.Find("estrellaIzq").GetComponent(typeof(estrellaScript));
		bocaContornoAbierta.active = false;
		bocaAbierta.active = false;
		parpado1Cerrado.active = false;
		pestana1Cerrado.active = false;
		parpado2Cerrado.active = false;
		pestana2Cerrado.active = false;
		
		backGroundSpriteColl = Resources.Load("backGround",typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
       	backGroundSpriteColl2 = Resources.Load("backGround2",typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
       	
		skinColor.active = false;
		// Hides the palette and also flags the paint zone with atras = true.
		desactivarColliderSkinColor();
		
		this.tutorial.active = false;
		
		cartelSalir.active = false;
		animacionSchedulerJS =  (animacionScheduler) GameObject.Find("animationScheduler").GetComponent(typeof(animacionScheduler));
		
		timerHombro = Time.time;
		timerBoca = Time.time;
		timerCabeza = Time.time;
		timerResoplo = Time.time;
		
		// These rest positions must be recorded before any drag, because every moverOjos call
		// offsets from them.
		posOjoOriginalx = ojo.transform.position.x;
		posOjoOriginaly = ojo.transform.position.y;
		posOjoOriginal2x = ojo2.transform.position.x;
		posOjoOriginal2y = ojo2.transform.position.y;
		
		qStart = Quaternion.AngleAxis(-2.0f, Vector3.forward);
   		qEnd = Quaternion.AngleAxis(2.0f, Vector3.forward);
   		
   		// A star group is created at 0.85 scale, the same factor later used for spawned
   		// accessories.
   		GameObject go = (GameObject) Instantiate(Resources.Load("starGGroup"));
   		Vector3 escala = go.transform.localScale;
   		escala.x = 0.85f;
   		go.transform.localScale = escala;
   		escala = go.transform.localScale;
   		escala.y = 0.85f;
   		go.transform.localScale = escala;
   		
   		// Sound is on only when the "sound" key holds 1; a missing key reads as 0, so music stays
   		// off.
   		if (PlayerPrefs.GetInt("sound") == 1)
			audio.Play();
		else
			audio.Stop();
		
		// Fifteen names, indexed 0 to 14; desbloquearItems must run after this array is filled.
		candados = new string[15];
        candados[0] = "candadoPeloAriel";
        candados[1] = "candadoCorona";
		candados[2] = "candadoPeloCorto1";
        candados[3] = "candadoPeloCorto2";
        candados[4] = "candadoPeloCorto3";
        candados[5] = "candadoCoyar5";
        candados[6] = "candadoCoyar6";
        candados[7] = "candadoCoyar7";
        candados[8] = "candadoCoyar8";
        candados[9] = "candadoFlores";
        candados[10] = "candadoKitty";
        candados[11] = "candadoPeloRec01";
        candados[12] = "candadoPeloRec2";
        candados[13] = "candadoPendientes12";
        candados[14] = "candadoPestana4";
        desbloquearItems();
        // Banner loading is asynchronous, so the scene starts without waiting for the file.
        StartCoroutine(cargarNuevoBanner());
        TIMECLICKPRESS = 0.2f;
	}
	
	/// <summary>
	/// Caps rendering at 40 frames per second before any Start method runs.
	/// </summary>
	public void Awake() {
		Application.targetFrameRate =40;
	}
        
 
	/// <summary>
	/// Per-frame order matters: the ray is refreshed first, then any dragged item follows it, then
	/// press, hold and release are handled, and finally the idle timers run.
	/// </summary>
	public void Update() {
		
		// The Android back key leaves the scene straight away, without the exit sign that onHome
		// shows.
		if (((Application.platform == RuntimePlatform.Android) && Input.GetKeyDown(KeyCode.Escape))) {
     		Application.LoadLevel("mainMenu");
     	}
     	
     	ray = Camera.main.ScreenPointToRay(Input.mousePosition);

		//para detectar el hold del mouse
		
		if (hayAccesorioAtacheado) {
			// Below y = -203 the dragged item and the eyes stay where they are; the same threshold
			// decides later whether a drop counts.
			if (ray.origin.y > -203) {
				Vector3 posicion = accesorioAtacheado.transform.position;
				posicion.x = ray.origin.x;
				accesorioAtacheado.transform.position = posicion;
				posicion = accesorioAtacheado.transform.position;
				posicion.y = ray.origin.y;
				accesorioAtacheado.transform.position = posicion;
				
			
				// The eyes follow the dragged item; for example a pointer at (120, 0) moves both
				// eyes 12.5 units right of their rest positions.
				moverOjos(ray.origin.x,ray.origin.y);
			}
		}
		
		
		

		if (Input.GetMouseButtonDown(0)) {
			botonBajo = true;
			resolverMetodo ();
			// Any click restarts the idle countdown, so the idle animation only plays after 10 s
			// without a click.
			timerResoplo = Time.time;
		}
		
		if (botonBajo) {
			if (!corriendo) {
				corriendo = true;
				timePress = Time.time;
				// atachearUnaVez is set once per press, and each action in resolverPressButom
				// clears it, so a held press spawns or selects at most one item.
				atachearUnaVez = true;
			}
			resolverPressButom();
		}
		
		if (Input.GetMouseButtonUp(0)) {
			botonBajo = false;
			corriendo = false;
			// On release, items listed in esMovil stay where they are dropped, and every other
			// item goes to a fixed slot through the coroutine.
			if (hayAccesorioAtacheado) {
				
				if(esMovil(accesorioAtacheado.name)){
					colocarAccesorio();
				}else{
					
					StartCoroutine(colocarAccesorioFijo(accesorioAtacheado.name));
					}
			}
		}
		
		if (animacionesHabilitadas) {
			if (Time.time - timerResoplo >10) {
				StartCoroutine (animacionSchedulerJS.correrAnimacion("resopla"));
				timerResoplo = Time.time;
			}
			if (Time.time - timerHombro >5) {
				timerHombro = Time.time;
				// Random.Range with int arguments excludes its maximum, so Range(0,1) always
				// returns 0 and a blink starts every 5 s.
				number =   (int)Mathf.Floor(Random.Range(0,1));
				if(number == 0)
				StartCoroutine(pestaneo());
			}
			
			// The mouth closes by itself 3 s after it was last opened or painted. resolverBoca and
			// a lip colour pick both reset timerBoca.
			if (Time.time - timerBoca > 3) {
				if (bocaAbierta.active) {
					bocaCerrada.active = true;
					bocaContornoAbierta.active = false;
					bocaAbierta.active = false;
					estadoBoca = CERRADA;
				}
			}
			
	}
}
	
	/// <summary>
	/// Destroys every object named in candados without checking PlayerPrefs.
	/// </summary>
	public void eliminarTodosLosCandados(){
		for(int i = 0; i < candados.Length; i++ )
		{
			Destroy(GameObject.Find(candados[i]));	
		}
	}
	
	/// <summary>
	/// Destroys only the candados whose PlayerPrefs key is 1, which onFBInvite10Friends and
	/// desarmarRespuesta set when they unlock an item.
	/// </summary>
	public void desbloquearItems(){
		for(int i=0; i<candados.Length; i++) {
			if(PlayerPrefs.GetInt(candados[i]) == 1) 
				Destroy(GameObject.Find (candados[i]));
		}
	}
	
	/// <summary>
	/// Brings the face to the neutral pose: both eyes open, and if the mouth is open it is closed
	/// and its "boca" animation restarted.
	/// </summary>
	public void resetParaFoto(){
		
		abroOjos();
		
		 if (bocaAbierta.active) {
                bocaCerrada.active = true;
                bocaContornoAbierta.active = false;
                bocaAbierta.active = false;
                estadoBoca = CERRADA;
				tk2dSpriteAnimator animador = (tk2dSpriteAnimator) bocaCerrada.GetComponent(typeof(tk2dSpriteAnimator));
				animador.Play("boca");

            }
		
	}

	//	******************************parpadeo********************************
	
	public void abroOjos(){
		parpado1 .active = true;
		parpado1Cerrado.active = false;
	
		pestana1.active = true;
		pestana1Cerrado.active = false;
		
		if(pestana1Postisa != null)
		{
			pestana1Postisa.active = true;
			pestana1PostisaCerrado.active = false;
		}
		
		parpado2.active = true;
		parpado2Cerrado.active = false;
	
		pestana2.active = true;
		pestana2Cerrado.active = false;
		
		if(pestana2Postisa != null)
		{
			pestana2Postisa.active = true;
			pestana2PostisaCerrado.active = false;
		}
	}
	
	
	/// <summary>
	/// Closes both eyes for 0.2 s and then reopens them through abroOjos. It does nothing when
	/// either eye is already closed, so it never interferes with an eye closed by a click.
	/// </summary>
	public IEnumerator pestaneo () {
			if (parpado1.active && parpado2.active) {
				parpado1.active = false;
				parpado1Cerrado.active = true;
			
				pestana1.active = false;
				pestana1Cerrado.active = true;
				
				if(pestana1Postisa != null)
				{
					pestana1Postisa.active = false;
					pestana1PostisaCerrado.active = true;
				}
				
				
				parpado2.active = false;
				parpado2Cerrado.active = true;
			
				pestana2.active = false;
				pestana2Cerrado.active = true;
				
				if(pestana2Postisa != null)
				{
					pestana2Postisa.active = false;
					pestana2PostisaCerrado.active = true;
				}
				yield return new WaitForSeconds(0.2f);
				abroOjos();
			}
	}
	

	//***********************miscelaneos*******************************
	
	public void setearOpacidad(int opacidad){
		if (colorManager != null)
			colorManager.setearOpacidad(opacidad);	
	}
	
	
	//esta operacion calcula el porcentaje de desplazamiento en x e y de los ojos 
	public void moverOjos(float x,float y){
		
		
		float desplazamientoX = x / desplazamientoMaxOjoX;
		float desplazamientoY = y / desplazamientoMaxOjoY;
		
		if (desplazamientoX<-1)
			desplazamientoX = -1;
		else if(desplazamientoX > 1)
			desplazamientoX = 1;

		if (desplazamientoY<-1)
			desplazamientoY = -1;
		else if(desplazamientoY > 1)
			desplazamientoY = 1;
		
		desplazamientoX = desplazamientoOjoX * desplazamientoX;
		desplazamientoY = desplazamientoOjoY * desplazamientoY;
		
		Vector3 posOjo = ojo.transform.position;
		posOjo.x = desplazamientoX + posOjoOriginalx;
		ojo.transform.position = posOjo;
		
		
		posOjo = ojo.transform.position;
		posOjo.y = desplazamientoY + posOjoOriginaly;
		ojo.transform.position = posOjo;
		
		//ojo2
	
		Vector3 posOjo2 = ojo2.transform.position;
		posOjo2.x = desplazamientoX + posOjoOriginal2x;
		ojo2.transform.position = posOjo2;
		
		
		posOjo2 = ojo2.transform.position;
		posOjo2.y = desplazamientoY + posOjoOriginal2y;
		ojo2.transform.position = posOjo2;
		
	}
	
	/// <summary>
	/// The guard flag skips the loop when the colliders are already off, but atras is set on the
	/// paint zone on every call. The loop assumes skinColorOBJ has at least twelve children.
	/// </summary>
	public void desactivarColliderSkinColor(){
		if (skinColorActivado == true) {
			for(int i=0;i<12;i++){
				skinColorOBJ.transform.GetChild(i).collider.enabled = false;
			}
			skinColorActivado = false;
		}
		
		((zonaPintarJS) zonaPintar.GetComponent(typeof(zonaPintarJS))).atras = true;
	}

	/// <summary>
	/// Re-enables the twelve palette colliders, so clicks on the squares reach resolverMetodo
	/// again.
	/// </summary>
	public void activarColliderSkinColor(){
		if (skinColorActivado == false) {
			for(int i=0;i<12;i++){
				skinColorOBJ.transform.GetChild(i).collider.enabled = true;
			}
			skinColorActivado = true;
		}
	}
	
	
	/// <summary>
	/// Called on every frame the button is held. A hit on a new object only records it and restarts
	/// timePress, so an action fires on a later frame while the press stays on that same object.
	/// objActual keeps its value between presses, so pressing the same object again acts on the
	/// first frame.
	/// </summary>
	public void resolverPressButom () {
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.transform.gameObject != null) {
				string str = hit.transform.gameObject.name;
				
				if (str != objActual) {
					objActual = str;
					timePress = Time.time;
				}else if(atachearUnaVez && str.Contains("acc_") && !str.Contains("_grande")) {
					
					if(str.Contains("_pendiente") || str.Contains("_pestana")){
						atachearAccesorio(true, 2);
						atachearUnaVez = false;
					}
					else{
						atachearAccesorio(true, 1);
						atachearUnaVez = false;
					}
					
		        }else if(str.Contains("Pelo_") && atachearUnaVez){
		        	
					desactivarColliderSkinColor();
		        	asignarPelo(hit.transform.gameObject.name);
					atachearUnaVez = false;
		        }else if((Time.time - timePress > TIMECLICKPRESS) &&atachearUnaVez && str.Contains("candado")){
					
					invite10Friends(hit.transform.gameObject);

					atachearUnaVez = false;
				}
				
			}
		}
	}
	
	//resuelve los clics
	public void resolverMetodo () {
		bool activo = true;
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.transform.gameObject != null) {
				string str = hit.transform.gameObject.name;

				
				Debug.Log("str "+str);
				if (str == "tutorial") {
					this.tutorial.active = false;
				}else if(str == "linkCollider"){
					irALink();
				}else if(str == "colliderGral"){
					
					// string.Empty matches no panel name, so BajarComponentes closes whichever
					// panel is open.
					BajarComponentes(string.Empty);
					
		    		//ocultar skinColor
					skinColor.active = false;
					this.desactivarColliderSkinColor();
		    		//tapar selectores
		    		flechaJS.bajar = true;
		    	
		        }else if(str.Contains("acc_")) {
		 			skinColor.active = false;
					desactivarColliderSkinColor();
		        	// A "_grande" name marks an item already placed on the face. Earrings and
		        	// necklaces are all destroyed by tag; lashes are destroyed only while both
		        	// eyes are open; anything else is picked up again to be dragged.
		        	if(str.Contains("_grande"))
		        	{
		        		
		        		if(str.Contains("pendiente"))
		            	{
		        			Destruir("pendiente");
		            	}
		            	else if(str.Contains("coyar")){
		        			Destruir("coyar");
		            	}
		            	else if(str.Contains("pestana")){
		            		if(pestana1.active == activo && pestana2.active == activo)
		        				Destruir("pestana");
		            	}	
		            	else{
		        			atachearAccesorio(false,1);
		            	}
		            	
		        	}
					
		        }else if (hit.transform.gameObject.GetComponent(typeof(colorIndicatorManager)) != null) {

					// Remembered so that later palette clicks in asignarColor and setearOpacidad
					// reach this area's indicator.
					colorManager = (colorIndicatorManager) hit.transform.gameObject.GetComponent(typeof(colorIndicatorManager));

                	if (str == "bocaCollider") {
						resolverBoca();
					}else if(str == "contornoOjoCollider1" || (str == "ojoCollider1" && parpado1Cerrado.active))	
					{
						activarDesactivarParpado(parpado1,parpado1Cerrado,pestana1,pestana1Cerrado,pestana1Postisa,pestana1PostisaCerrado);
					}else if(str == "contornoOjoCollider2" || (str == "ojoCollider2" && parpado2Cerrado.active))
					{
						
						activarDesactivarParpado(parpado2,parpado2Cerrado,pestana2,pestana2Cerrado,pestana2Postisa,pestana2PostisaCerrado);
						
					}
		        	
		        	
		        	//si no estan activos los selectores
		        	if(str != "vestidoCollider" || (str == "vestidoCollider" && selectoresDesactivados())){
		        		
			        	tipoPaleta = setZonaPintarMouseDown(hit.transform.name);
						
						//bajar estrella
						
						int newPosY = 256;
						
						// Moves botonTransparencia to y = 256 with the star so they leave the way
						// for the palette.
						Vector3 posBoton = GameObject.Find ("botonTransparencia").transform.position;
						posBoton.y = newPosY;
						GameObject.Find ("botonTransparencia").transform.position = posBoton;
						
						estrellaScriptJS.bajar = true;
						
			        	
			        	
			        	cargarPaletaColor(hit.transform.name);
			        	
			        	string str2 = obtenerNombreCosmetico(str);
			        	instanciarCosmetico(str2);
			       }
		        }else if(str.Contains("cuad")){
					
					
					//bajar estrella
					
					int newPosY = 256;
					
					Vector3 posBoton = GameObject.Find ("botonTransparencia").transform.position;
					posBoton.y = newPosY;
					GameObject.Find ("botonTransparencia").transform.position = posBoton;
					
					estrellaScriptJS.bajar = true;
					
		        	// Picking a lip colour restarts the 3 s auto-close timer, so the mouth stays
		        	// open while it is painted.
		        	if (tipoPaleta == PALETA_LABIOS) {
						timerBoca = Time.time;
					}
		        	
		        	asignarColor(str);
					
					if (cosmeticoActual != null) {	
						// The lip tool needs the mouth open, so a lip colour opens a closed mouth
						// first, and the test that follows then lets painting start.
						if (cosmeticoActual.name.Contains("lapizLabio") && estadoBoca == CERRADA) {
							estadoBoca = ABIERTA;
							bocaCerrada.active = false;
							bocaContornoAbierta.active = true;
							bocaAbierta.active = true;
						}
					}
					
					if (cosmeticoActual != null) {
						if (!cosmeticoActual.name.Contains("lapizLabio") || (cosmeticoActual.name.Contains("lapizLabio") && estadoBoca == ABIERTA)) {
						cosmeticoActual.active = true;
		        		((pintar)cosmeticoActual.GetComponent(typeof(pintar))).reset(false);
		        		
		        		// Only the cheek tool gets the colour again together with its name, after
		        		// the reset.
		        		if(cosmeticoActual.name.Contains("lapizMaquiPomulo"))
		        		{
		        			((pintar)cosmeticoActual.GetComponent(typeof(pintar))).asignarColor(color,cosmeticoActual.name);
		        			
		        		}
		        		((pintar)cosmeticoActual.GetComponent(typeof(pintar))).comenzar = true;
						}
					}

		        }
			}
		}
	}

	
	
	
	
	
	/// <summary>
	/// Maps a clicked collider name to the cosmetic tool to spawn; the first match wins. Example:
	/// "contornoOjoCollider1" gives "lapizParpado", and any name not listed gives null.
	/// </summary>
	public string obtenerNombreCosmetico (string str) {
		if (str == "bocaCollider") {
			return "lapizLabio";
		}else if (str.Contains("cejaCollider")) {
			return "lapizCeja";
		}else if (str.Contains("arribaOjoCollider")) {
			return "lapizMaquiOjo";
		}else if (str.Contains("pestanaCollider")) {
			return "lapizDelineador";
		}else if (str.Contains("contornoOjo")) {
			return "lapizParpado";
		}else if (str.Contains("maquiPomuloCollider")) {
			return "lapizMaquiPomulo";
		}else {
			return null;
		}
	}
	
	// carga el numero de paleta de color a utilizar ej: paleta de color de pelo
	public void cargarPaletaColor (string str) {
		
        BajarComponentes(string.Empty);
		
		skinColor.active = true;
		this.activarColliderSkinColor();
		
		string str2 = null;
		
		
		if (tipoPaleta == PALETA_MAQUILLAJE) {
			str2 = "Palette_cheekbones_colors";
		}else if (tipoPaleta == PALETA_OJO) {
			str2 = "Palette_Eye_colors";
		}else if (tipoPaleta == PALETA_LABIOS) {
			str2 = "Palette_Lips_colors";
		}else if (tipoPaleta == PALETA_PELO) {
			str2 = "Pallete_Hair_color";
		}else if (tipoPaleta == PALETA_CARA) {
			str2 = "skins_colors";
		}
		tk2dSprite aux = (tk2dSprite) this.skinColor.GetComponent(typeof(tk2dSprite));
		aux.SetSprite(str2);
		
		
	}
	
	// destruye todo cosmetico para la PALETA de maquillaje
	public void Destruir (string str) {
		GameObject[] gos = GameObject.FindGameObjectsWithTag(str);
		for (int i=0; i < gos.Length; i++) {
			Destroy(gos[i]);
		}
		hayAccesorioAtacheado = false;
	}

	

	
	

    //asigna color al maquillaje o la paleta ojo, cara, labios, pelo
	public void asignarColor (string str) {
		float r = 0;
		float g = 0;
		float b = 0;

		//paleta de ojo
		if (tipoPaleta == PALETA_OJO) {
			if (str == "cuad1") {
			r = 120;
			g = 228;
			b = 255;
			}else if (str == "cuad2") {
			r = 0;
			g = 204;
			b = 255;
			}else if (str == "cuad3") {
			r = 245;
			g = 177;
			b = 52;
			}else if (str == "cuad4") {
			r = 165;
			g = 255;
			b = 31;
			}else if (str == "cuad5") {
			r = 153;
			g = 85;
			b = 51;
			}else if (str == "cuad6") {
			r = 102;
			g = 153;
			b = 255;
			}else if (str == "cuad7") {
			r = 146;
			g = 103;
			b = 255;
			}else if (str == "cuad8") {
			r = 210;
			g = 213;
			b = 217;
			}else {
				
			}
			
			
			
			//paleta de maquillaje
		}else if (tipoPaleta == PALETA_MAQUILLAJE) {
			if (str == "cuad1") {
			r = 255;
			g = 102;
			b = 153;
			}else if (str == "cuad2") {
				r = 255;
				g = 0;
				b = 102;
			}else if (str == "cuad3") {
				r = 98;
				g = 54;
				b = 32;
			}else if (str == "cuad4") {
				r = 207;
				g = 154;
				b = 48;
			}else if (str == "cuad5") {
				r = 254;
				g = 177;
				b = 0;
			}else if (str == "cuad6") {
				r = 255;
				g = 204;
				b = 153;
			}else if (str == "cuad7") {
				r = 255;
				g = 213;
				b = 234;
			}else if (str == "cuad8") {
				r = 255;
				g = 158;
				b = 103;
			}else if (str == "cuad9") {
				r = 204;
				g = 150;
				b = 103;
			}else if (str == "cuad10") {
				r = 253;
				g = 207;
				b = 171;
			}else if (str == "cuad11") {
				r = 253;
				g = 194;
				b = 171;
			}else if (str == "cuad12") {
				r = 255;
				g = 160;
				b = 97;
			}else {
				
			}
			
			
			//paleta de la cara
		}else if (tipoPaleta == PALETA_CARA) {
			if (str == "cuad1") {
				r = 255;
				g = 236;
				b = 217;
			}else if (str == "cuad2") {
				r = 253;
				g = 220;
				b = 213;
			}else if (str == "cuad3") {
				r = 249;
				g = 207;
				b = 183;
			}else if (str == "cuad4") {
				r = 254;
				g = 202;
				b = 178;
			}else if (str == "cuad5") {
				r = 252;
				g = 218;
				b = 191;
			}else if (str == "cuad6") {
				r = 131;
				g = 106;
				b = 86;
			}else if (str == "cuad7") {
				r = 166;
				g = 104;
				b = 89;
			}else if (str == "cuad8") {
				r = 218;
				g = 160;
				b = 122;
			}else if (str == "cuad9") {
				r = 204;
				g = 150;
				b = 103;
			}else if (str == "cuad10") {
				r = 82;
				g = 73;
				b = 68;
			}else if (str == "cuad11") {
				r = 88;
				g = 59;
				b = 55;
			}else if (str == "cuad12") {
				r = 119;
				g = 79;
				b = 53;
			}else {
			}
			
			
			//paleta de los labios
		}else if (tipoPaleta == PALETA_LABIOS) {
			if (str == "cuad1") {
				r = 255;
				g = 0;
				b = 0;
			}else if (str == "cuad2") {
				r = 255;
				g = 0;
				b = 102;
			}else if (str == "cuad3") {
				r = 135;
				g = 0;
				b = 0;
			}else if (str == "cuad4") {
				r = 0;
				g = 0;
				b = 0;
			}else if (str == "cuad5") {
				r = 0;
				g = 126;
				b = 126;
			}else if (str == "cuad6") {
				r = 153;
				g = 204;
				b = 51;
			}else if (str == "cuad7") {
				r = 0;
				g = 102;
				b = 51;
			}else if (str == "cuad8") {
				r = 255;
				g = 158;
				b = 103;
			}else if (str == "cuad9") {
				r = 204;
				g = 150;
				b = 103;
			}else if (str == "cuad10") {
				r = 255;
				g = 245;
				b = 236;
			}else if (str == "cuad11") {
				r = 0;
				g = 186;
				b = 186;
			}else if (str == "cuad12") {
				r = 153;
				g = 0;
				b = 153;
			}else {
				
			}
			
			
			//paleta de pelo
		}else if (tipoPaleta == PALETA_PELO) {
			if (str == "cuad1") {
				r = 255;
				g = 249;
				b = 30;
			}else if (str == "cuad2") {
				r = 218;
				g = 141;
				b = 0;
			}else if (str == "cuad3") {
				r = 0;
				g = 0;
				b = 0;
			}else if (str == "cuad4") {
				r = 51;
				g = 0;
				b = 102;
			}else if (str == "cuad5") {
				r = 255;
				g = 0;
				b = 102;
			}else if (str == "cuad6") {
				r = 131;
				g = 106;
				b = 86;
			}else if (str == "cuad7") {
				r = 166;
				g = 104;
				b = 89;
			}else if (str == "cuad8") {
				r = 105;
				g = 87;
				b = 63;
			}else if (str == "cuad9") {
				r = 137;
				g = 116;
				b = 85;
			}else if (str == "cuad10") {
				r = 255;
				g = 102;
				b = 0;
			}else if (str == "cuad11") {
				r = 220;
				g = 36;
				b = 0;
			}else if (str == "cuad12") {
				r = 255;
				g = 31;
				b = 31;
			}else {
			}
		}
		Debug.Log("seteando color" + "r " + r + " g " + g + "b " +b);
		// The float division keeps fractions; for example 120/255 ≈ 0.47.
		color = new Color(r / 255, g / 255, b / 255, 1);
		
		// colorManager must already be set by an area click, because it is used without a null
		// check.
		StartCoroutine(colorManager.asignarColor(color));
		
		if (cosmeticoActual != null) {
			((pintar)cosmeticoActual.GetComponent(typeof(pintar))).asignarColor(color);	
		}
	}
	
	
	
	//****pestañas y ojos***
	
	public void activarDesactivarParpado (GameObject parpado, GameObject parpadoCerrado, GameObject pestana, GameObject pestanaCerrado,GameObject pestanaPostisa, GameObject pestanaPostisaCerrado) {
		bool activo = true;
			if (parpado.active == activo) {
				
				parpado.active = false;
				parpadoCerrado.active = true;
			
				pestana.active = false;
				pestanaCerrado.active = true;
				
				if(pestanaPostisa != null)
				{
					pestanaPostisa.active = false;
					pestanaPostisaCerrado.active = true;
				}
				
			}else {
				parpado.active = true;
				parpadoCerrado.active = false;
			
				pestana.active = true;
				pestanaCerrado.active = false;
				
				if(pestanaPostisa != null)
				{
					pestanaPostisa.active = true;
					pestanaPostisaCerrado.active = false;
				}
			}
		}
	
	
	
	//******peinados*******
	
	public void asignarPelo (string str) {
		
		if (PlayerPrefs.GetInt("sound") == 1)
			audioBoton.PlayOneShot(estrellaLargoClip);
		
		string str2 = null;
		tk2dSpriteCollectionData coll = null;
		float xPosPelo = 0;
		float yPosPelo = 0;
		if (str == "Pelo_01_BN") {
			str2 = "Bot_pelo_01_atlas";
			xPosPelo = PELO1_X;
			yPosPelo = PELO1_Y;
		}else if (str == "Pelo_02_BN") {
			str2 = "Bot_pelo_01_atlas";
			xPosPelo = PELO2_X;
			yPosPelo = PELO2_Y;
		}else if (str == "Pelo_03_BN") {
			str2="Bot_pelo_01_atlas";
			xPosPelo = PELO3_X;
			yPosPelo = PELO3_Y;
		}else if (str == "Pelo_04_BN") {
			str2 = "Bot_pelo_01_atlas";
			xPosPelo = PELO4_X;
			yPosPelo = PELO4_Y;
		}else if (str == "Pelo_06_BN") {
			str2 = "Bot_pelo_01_atlas";
			xPosPelo = PELO5_X;
			yPosPelo = PELO5_Y;
		}else if (str == "Pelo_ariel_01_bn") {
			str2 = "Bot_pelo_01_atlas";
			xPosPelo = PELO6_X;
			yPosPelo = PELO6_Y;
		}else if (str == "Pelo_corto_01") {
			str2 = "Bot_pelo_03_atlas";
			xPosPelo = PELO7_X;
			yPosPelo = PELO7_Y;
		}else if (str == "Pelo_corto_02") {
			str2 = "Bot_pelo_03_atlas";
			xPosPelo = PELO8_X;
			yPosPelo = PELO8_Y;
		}else if (str == "Pelo_corto_03") {
			str2 = "Bot_pelo_03_atlas";
			xPosPelo = PELO9_X;
			yPosPelo = PELO9_Y;
		}else if (str == "Pelo_corto_04") {
			str2 = "Bot_pelo_03_atlas";
			xPosPelo = PELO10_X;
			yPosPelo = PELO10_Y;
		}else if (str == "Pelo_corto_05") {
			str2 = "Bot_pelo_03_atlas";
			xPosPelo = PELO11_X;
			yPosPelo = PELO11_Y;
		}else if (str == "Pelo_rec_01_bn") {
			str2 = "Bot_pelo_03_atlas";
			xPosPelo = PELO12_X;
			yPosPelo = PELO12_Y;
		}else if (str == "Pelo_07_BN") {
			str2 = "Bot_pelo_03_atlas";
			xPosPelo = PELO13_X;
			yPosPelo = PELO13_Y;
		}else if (str == "Pelo_rec_02") {
			str2 = "Bot_pelo_03_atlas";
			xPosPelo = PELO14_X;
			yPosPelo = PELO14_Y;
		}else if (str == "Pelo_rec_03") {
			str2 = "Bot_pelo_03_atlas";
			xPosPelo = PELO15_X;
			yPosPelo = PELO15_Y;
		}
		
		coll = Resources.Load(str2,typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData;
		
		tk2dSprite peloSprite = (tk2dSprite) this.pelo.GetComponent(typeof(tk2dSprite));
		
		peloSprite.SetSprite(coll, coll.GetSpriteIdByName(str));
		
		// The offsets are local, so the hair is placed relative to the parent of pelo.
		Vector3 posPelo = pelo.transform.localPosition;
		posPelo.x = xPosPelo;
		pelo.transform.localPosition = posPelo;
		posPelo = pelo.transform.localPosition;
		posPelo.y = yPosPelo;
		pelo.transform.localPosition = posPelo;
		Debug.Log(" pelo:" + str);
		
		Instantiate(Resources.Load("StarGroupPelo"));
		
		
	}
	
	//******accesorios*************
	
	//determina si el accesorio es movil o no
	public bool esMovil(string str){
		
			return str.Contains("corazon") || str.Contains("estrellas") || str.Contains("piercing") || str.Contains("pecas") || str.Contains("conejo") || str.Contains("abeja") || str.Contains("kitty") || str.Contains("mariquita") || str.Contains("mariposa") || str.Contains("flores") || str.Contains("tiara") || str.Contains("corona");
		
	}
	
	//coloca el accesorio en su lugar de forma desplazada y el movil en la posicion que se use
	public IEnumerator colocarAccesorioFijo(string str){
		
		if(accesorioAtacheado.transform.position.y <= -203){
			
		}
		else{
			
			if (PlayerPrefs.GetInt("sound") == 1)
				audioBoton.PlayOneShot(estrellaCortoClip);
			
			this.moverOjos(0,0);
			
			hayAccesorioAtacheado = false;
		
			// The collider was off during the drag so rays passed through the item; it is turned
			// back on so the placed item can be clicked again.
			accesorioAtacheado.collider.enabled = true;
			
			// Any earlier lash set is destroyed first, so only one set of lash objects exists at a
			// time.
			if(str.Contains("pestana")){
				
				if(this.pestana1Postisa != null)
				{
					Destroy(this.pestana1Postisa);
					Destroy(this.pestana2Postisa);
					Destroy(this.pestana1PostisaCerrado);
					Destroy(this.pestana2PostisaCerrado);
				}
				
				pestana1Postisa = accesorioAtacheado;
				pestana2Postisa = accesorioAtacheado2;
				
				Vector3 posicion = pestana1Postisa.transform.position;
				posicion.x = PESTANA1_X;
				pestana1Postisa.transform.position = posicion;
				
				posicion = pestana1Postisa.transform.position;
				posicion.y = PESTANA1_Y;
				pestana1Postisa.transform.position = posicion;
				
				pestana1Postisa.transform.parent = GameObject.Find("liliObj").transform;
				
				((tk2dSprite) pestana2Postisa.GetComponent(typeof(tk2dSprite))).FlipX = true;
				
				posicion = pestana2Postisa.transform.position;
				posicion.x = PESTANA2_X;
				pestana2Postisa.transform.position = posicion;
				
				posicion = pestana2Postisa.transform.position;
				posicion.y = PESTANA1_Y;
				pestana2Postisa.transform.position = posicion;
				
				pestana2Postisa.transform.parent = GameObject.Find("liliObj").transform;
				
				
				// Instances carry a "(Clone)" suffix; removing it gives the resource name, to
				// which "_cerrada" is added to load the closed-eye variant.
				str = str.Replace("(Clone)",string.Empty);
				
				pestana1PostisaCerrado = (GameObject) Instantiate(Resources.Load(str+"_cerrada",typeof(GameObject)));
				
				pestana2PostisaCerrado = (GameObject) Instantiate(Resources.Load(str+"_cerrada",typeof(GameObject)));
				
				Vector3 escala = pestana1PostisaCerrado.transform.localScale;
				escala.x = 0.85f;
				pestana1PostisaCerrado.transform.localScale = escala;
				escala = pestana1PostisaCerrado.transform.localScale;
				escala.y = 0.85f;
				pestana1PostisaCerrado.transform.localScale = escala;
				escala = pestana2PostisaCerrado.transform.localScale;
				escala.x = 0.85f;
				pestana2PostisaCerrado.transform.localScale = escala;
				escala = pestana2PostisaCerrado.transform.localScale;
				escala.y = 0.85f;
				pestana2PostisaCerrado.transform.localScale = escala;
				
				
				posicion = pestana1PostisaCerrado.transform.position;
				posicion.x = PESTANA1_CERRADA_X;
				pestana1PostisaCerrado.transform.position = posicion;
				
				posicion = pestana1PostisaCerrado.transform.position;
				posicion.y = PESTANA1_CERRADA_Y;
				pestana1PostisaCerrado.transform.position = posicion;
				
				pestana1PostisaCerrado.transform.parent = GameObject.Find("liliObj").transform;
				
				((tk2dSprite) pestana2PostisaCerrado.GetComponent(typeof(tk2dSprite))).FlipX = true;
				
				posicion = pestana2PostisaCerrado.transform.position;
				posicion.x = PESTANA2_CERRADA_X;
				pestana2PostisaCerrado.transform.position = posicion;
				
				posicion = pestana2PostisaCerrado.transform.position;
				posicion.y = PESTANA1_CERRADA_Y;
				pestana2PostisaCerrado.transform.position = posicion;
				
				pestana2PostisaCerrado.transform.parent = GameObject.Find("liliObj").transform;
				
				
				this.instanciarCosmetico("lapizRimel");
				
				cosmeticoActual.active = true;
		        ((pintar)cosmeticoActual.GetComponent(typeof(pintar))).reset(false);
				((pintar)cosmeticoActual.GetComponent(typeof(pintar))).comenzar = true;
				
				pintar pintarJS = (pintar)cosmeticoActual.GetComponent(typeof(pintar));
				// For each eye only the lash variant that matches its current lid state stays
				// visible; for a closed eye the tool also gets the DESP_PESTANA offset (-70).
				if(pestana1.active == true)
					pestana1PostisaCerrado.active = false;
				else
				{
					pestana1Postisa.active = false;
					pintarJS.desp1 = DESP_PESTANA;
				}
				if(pestana2.active == true)
					pestana2PostisaCerrado.active = false;
				else
				{
					pestana2Postisa.active = false;
					pintarJS.desp2 = DESP_PESTANA;
				}
				
			
			}else if(str.Contains("pendientes")){
				
				
				GameObject[] gos = GameObject.FindGameObjectsWithTag("pendiente");
				
				// Four tagged earrings means an old pair plus the new pair. All four are checked,
				// and the new pair is never destroyed.
				if(gos.Length == 4)
				{
					for (var i = 0; i < gos.Length; i++)
					{
						// Every earring tagged "pendiente" that is not one of the two being placed
						// is destroyed, so only the new pair remains.
						if(gos[i] != this.accesorioAtacheado && gos[i] != this.accesorioAtacheado2)
							Destroy(gos[i]);
				    }
				}
				
				// Example: "acc_pendientes12_grande(Clone)" contains "12", so both earrings sit 30
				// units above PENDIENTES1_Y.
				int cantidad = desplazamientoPendienteY(str);
				//segunda inicializacion
				Vector3 posicion = accesorioAtacheado.transform.position;
				posicion.x = PENDIENTES1_X;
				accesorioAtacheado.transform.position = posicion;
				
				posicion = accesorioAtacheado.transform.position;
				posicion.y = PENDIENTES1_Y + cantidad;
				accesorioAtacheado.transform.position = posicion;
				
				this.star.active = true;
				this.animarEstrella(this.PENDIENTES1_X,this.PENDIENTES1_Y);
				// The two earrings are placed 0.7 s apart so the star animation can play over each
				// ear in turn.
				// The pair is kept here: an item grabbed during the waits takes over accesorioAtacheado
				// and accesorioAtacheado2.
				GameObject pendiente1 = accesorioAtacheado;
				GameObject pendiente2 = accesorioAtacheado2;
				yield return new WaitForSeconds(0.7f);
				
				posicion = pendiente2.transform.position;
				posicion.x = PENDIENTES2_X;
				pendiente2.transform.position = posicion;
				
				posicion = pendiente2.transform.position;
				posicion.y = PENDIENTES1_Y + cantidad;
				pendiente2.transform.position = posicion;
				((tk2dSprite) pendiente2.GetComponent(typeof(tk2dSprite))).FlipX = true;
				
				this.animarEstrella(this.PENDIENTES2_X,this.PENDIENTES1_Y);
				yield return new WaitForSeconds(0.7f);
				
				// Parenting to liliObj happens only after both waits, once both earrings are in
				// place.
				pendiente1.transform.parent = GameObject.Find("liliObj").transform;
				pendiente2.transform.parent = GameObject.Find("liliObj").transform;
				
				this.star.active = false;
			}else if(str.Contains("coyar")){
				//destruyendo el anterior
				GameObject[] gos = GameObject.FindGameObjectsWithTag("coyar");
				// Exactly two tagged necklaces means the old one plus the new one, and the old one
				// is removed.
				if (gos.Length == 2) {
					if (gos[0] != this.accesorioAtacheado)
						Destroy(gos[0]);
					else
						Destroy(gos[1]);
				}
				
				Debug.Log("coyar " + COYAR_Y);
				this.star.active = true;
				// The star goes to COYAR_X and COYAR_Y, while the necklace below also gets the
				// desplazamientoCoyarY offset.
				this.animarEstrella(this.COYAR_X,this.COYAR_Y);
				
				int cantidad = desplazamientoCoyarY(str);
				
				Vector3 posicion = accesorioAtacheado.transform.position;
				posicion.x = COYAR_X;
				accesorioAtacheado.transform.position = posicion;
				
				posicion = accesorioAtacheado.transform.position;
				posicion.y = COYAR_Y + cantidad;
				accesorioAtacheado.transform.position = posicion;
				
				accesorioAtacheado.transform.parent = GameObject.Find("liliObj").transform;
				
				yield return new WaitForSeconds(0.7f);
				this.star.active = false;
			}
			
		}
	}
	
	/// <summary>
	/// Every matching digit overwrites COYAR_X and COYAR_Y in turn, so the last check that matches
	/// wins. Example: a name with "10" matches "1" first and then "10", and ends at (7, -192),
	/// since the int cast truncates 7.4 and -192.7 toward zero.
	/// </summary>
	public void setearPosCoyarYWeb(string str){
		
		float coyar1X = 5.37f;
		float coyar2X = 4.84f;
		
		float coyar3X = 6.06f;
		float coyar3Y = -192.2f;
		
		float coyar5Y = -213.7f;
		
		float coyar6X = 3.8f;
		float coyar7X = 8.3f;
		
		float coyar7Y = -199.8f;
		float coyar8X = 6.5f;
		
		float coyar8Y = -186.6f;
		float coyar9X = 3.85f;
		
		float coyar9Y = -167.5f;
		float coyar10X = 7.4f;
		
		float coyar10Y = -192.7f;
		
		//asigando coyar1
		if(str.Contains("1")){
			this.COYAR_X = (int)coyar1X;
			this.COYAR_Y = -186;
		}
		//asigando coyar2
		if(str.Contains("2")){
			this.COYAR_X = (int)coyar2X;
			this.COYAR_Y = -175;
		}
		//asigando coyar3
		if(str.Contains("3")){
			this.COYAR_X = (int)coyar3X;
			this.COYAR_Y = (int)coyar3Y;
		}
		//asigando coyar4
		if(str.Contains("4")){
			this.COYAR_X = 8;
			this.COYAR_Y = -210;
		}
		//asigando coyar5
		if(str.Contains("5")){
			this.COYAR_X = 5;
			this.COYAR_Y = (int)coyar5Y;
		}
		//asigando coyar6
		if(str.Contains("6")){
			this.COYAR_X = (int)coyar6X;
			this.COYAR_Y = -202;
		}
		if(str.Contains("7")){
			this.COYAR_X = (int)coyar7X;
			this.COYAR_Y = (int)coyar7Y;
		}
		if(str.Contains("8")){
			this.COYAR_X = (int)coyar8X;
			this.COYAR_Y = (int)coyar8Y;
		}
		if(str.Contains("9")){
			this.COYAR_X = (int)coyar9X;
			this.COYAR_Y = (int)coyar9Y;
		}
		if(str.Contains("10")){
			this.COYAR_X = (int)coyar10X;
			this.COYAR_Y = (int)coyar10Y;
		}
		
	}
	
	//indica cuanto debe bajar desde la posicion por defecto para tener la misma posicion que en la web player. 
	public int desplazamientoCoyarY (string str) {
		
		
		if (str.Contains("2")) {
			return 25;
		}else if (str.Contains("3")) {
			return 0;
		}else if (str.Contains("4")) {
			return -31;
		}else if (str.Contains("5")) {
			return -31;
		}else if (str.Contains("6")) {
			return -10;
		}else if (str.Contains("7")) {
			return -13;
		}else if (str.Contains("9")) {
			return 40;
		}else if (str.Contains("10")) {
			return 4;
		}
		return 0;
	}
	
	//indica cuanto debe bajar desde la posicion por defecto para tener la misma posicion que en la web player.
	public int desplazamientoPendienteY (string str) {
		
		if (str.Contains("10")) {
			return 15;
		}else if (str.Contains("12")) {
			return 30;
		}else if (str.Contains("13")) {
			return -5;
		}else if (str.Contains("1")) {
			return -30;
		}else if (str.Contains("4")) {
			return 8;
		}else if (str.Contains("5")) {
			return -30;
		}else if (str.Contains("8")) {
			return 8;
		}else if (str.Contains("9")) {
			return 25;
		}
		return 0;
	}
	
	/// <summary>
	/// Moves the star to the given point and starts its animation through the stars component.
	/// </summary>
	public void animarEstrella (float posX,float posY) {
		Vector3 posEstrella = star.transform.position;
		posEstrella.x = posX;
		star.transform.position = posEstrella;
		posEstrella = star.transform.position;
		posEstrella.y = posY;
		star.transform.position = posEstrella;
		((stars) star.GetComponent(typeof(stars))).comenzarAnim = true;
	}
	
	//setea la posicion de los accesorios
	public void colocarAccesorio () {
		
		if (PlayerPrefs.GetInt("sound") == 1)
			if(accesorioAtacheado.transform.position.y > -203){
				audioBoton.PlayOneShot(estrellaCortoClip);
			}
		
		this.moverOjos(0,0);
		hayAccesorioAtacheado = false;
		
		if (Physics.Raycast(ray, out hit, 100)) {
			accesorioAtacheado.collider.enabled = true;
			accesorioAtacheado.transform.parent = GameObject.Find("liliObj").transform;
			
			//si el lugar de croto de la imagen y el objeto no es el correcto se destruye	
			if (estaEnLugarCorrecto(accesorioAtacheado.name,hit.transform.gameObject.name) == false) {
				Debug.Log("corriendo ceja frunce");
				if(accesorioAtacheado.transform.position.y > -203){
					StartCoroutine (animacionSchedulerJS.correrAnimacion("cejaFrunce"));
				}
				Destroy(accesorioAtacheado);
				
			}else {
				// The sprite is mirrored by the side of the face it lands on, with
				// "acc_estrellas_grande" mirrored the other way; an item at exactly x = 0 keeps
				// its flip.
				if (accesorioAtacheado.transform.position.x > 0) {
					((tk2dSprite) accesorioAtacheado.GetComponent(typeof(tk2dSprite))).FlipX = false;
					if(accesorioAtacheado.name.Contains("acc_estrellas_grande"))
						((tk2dSprite) accesorioAtacheado.GetComponent(typeof(tk2dSprite))).FlipX = true;
					
				}else if (accesorioAtacheado.transform.position.x < 0) {
					((tk2dSprite) accesorioAtacheado.GetComponent(typeof(tk2dSprite))).FlipX = true;
					if(accesorioAtacheado.name.Contains("acc_estrellas_grande"))
						((tk2dSprite) accesorioAtacheado.GetComponent(typeof(tk2dSprite))).FlipX = false;
			}}
			
			
			//inatancia start
			GameObject go = (GameObject) Instantiate(Resources.Load("starGGroupChico"));
			// Unity destroys objects at the end of the frame, so the position of a just-destroyed
			// item can still be read here to place the star effect.
			Vector3 posicion = go.transform.position;
			posicion.x = accesorioAtacheado.transform.position.x;
			go.transform.position = posicion;
			posicion = go.transform.position;
			posicion.y = accesorioAtacheado.transform.position.y;
			go.transform.position = posicion;
			
			
			
		}else {
			
			Destroy(accesorioAtacheado);
		}
	}
	
	//reasigna el objeto y hace hasAccesorio = true;
	public void atachearAccesorio (bool mustBeCreated,int cant) {
		if (PlayerPrefs.GetInt("sound") == 1)
			audioBoton.PlayOneShot(seleccionarItemClip);
		
		if (mustBeCreated) {
			GameObject go = (GameObject)Resources.Load(hit.transform.gameObject.name + "_grande", typeof(GameObject));
			accesorioAtacheado = (GameObject) Instantiate(go);
			
			Vector3 escala = accesorioAtacheado.transform.localScale;
			escala.x = 0.85f;
			accesorioAtacheado.transform.localScale = escala;
			escala = accesorioAtacheado.transform.localScale;
			escala.y = 0.85f;
			accesorioAtacheado.transform.localScale = escala;
			
			if (cant == 2) {
				accesorioAtacheado2 = (GameObject) Instantiate(go);
				escala = accesorioAtacheado2.transform.localScale;
				escala.x = 0.85f;
				accesorioAtacheado2.transform.localScale = escala;
				escala = accesorioAtacheado2.transform.localScale;
				escala.y = 0.85f;
				accesorioAtacheado2.transform.localScale = escala;
			}
		}else {
			accesorioAtacheado = hit.transform.gameObject;
		}
		
		
		hayAccesorioAtacheado = true;
		accesorioAtacheado.collider.enabled = false;
		Debug.Log("atachie " + accesorioAtacheado.name);
	}
	
	//dice si accesorio esta en el lugar correcto
	public bool estaEnLugarCorrecto (string str, string hit) {
		
		
		Debug.Log("Lugar: "+str + " hit:" + hit);
		
		if (str == "acc_mariquita_grande(Clone)" || str == "acc_mariposa_grande(Clone)" || str == "acc_conejo_grande(Clone)" || str == "acc_kitty_grande(Clone)" || str == "acc_abeja_grande(Clone)" || str == "acc_flores_grande(Clone)") {
			
			if (hit.Contains("pelo")) {
				return true;
			}
			
		}else if (str == "acc_corazon_grande(Clone)" || str == "acc_estrellas_grande(Clone)" || str == "acc_piercing_grande(Clone)" || str == "acc_pecas_grande(Clone)") {
			
			if (hit == "bocaCollider" || hit.Contains("pelo") || hit == "ojoCollider1" || hit == "ojoCollider2") {
				return false;
			}
			
			if (hit.Contains("Collider") || hit.Contains("acc_"))
				return true;
				
		}else if(str == "acc_corona_grande(Clone)" || str == "acc_tiara2_grande(Clone)" || str == "acc_tiara_grande(Clone)") {
			Debug.Log("hit:" + hit);
			if (hit == "caraColliderVincha" || hit == "peloColliderVincha") {
				return true;
			}
		}
		
		
		return false;
	}
	
	// setea la paleta de color modificando las coordenadas uv, tambien retorna el tipo de paleta utilizada.
	public int setZonaPintarMouseDown (string str) {
		string str2 = null;

		if (str.Contains("maquiPomulo")) {
        	
        	str2 = "demo_rubor";
        	tipoPaleta = PALETA_MAQUILLAJE;
      	
        }else if (str.Contains("pestanaCollider")) {
        	
        	str2 = "demo_deli_01";
        	tipoPaleta = PALETA_MAQUILLAJE;
        
        }else if (str.Contains("ceja")) {
        	
        	str2 = "demo_ceja";
        	tipoPaleta = PALETA_MAQUILLAJE;
        
        }else if (str.Contains("arribaOjo")) {
        	
        	str2 = "demo_parpado";
        	tipoPaleta = PALETA_MAQUILLAJE;
        
        }else if (str.Contains("boca")) {
        	
        	str2 = "demo_lapizlabio";
        	tipoPaleta = PALETA_LABIOS;
        
        }else if (str.Contains("ojo")) {
        	
			str2 = "demo_eyecolor";
			tipoPaleta = PALETA_OJO;
		
		}else if (str.Contains("pestana")) {
        	
        	str2 = "demo_pestana";
        	tipoPaleta = PALETA_MAQUILLAJE;
        
        }else if (str.Contains("pelo")) {
        	
        	str2 = "demo_pelo";
        	tipoPaleta = PALETA_PELO;
        
        }else if (str.Contains("cara")) {
        	
        	str2 = "demo_piel";
        	tipoPaleta = PALETA_CARA;
        
        }else if (str.Contains("contornoOjoCollider")) {
        	
        	str2 = "demo_parpado_C";
        	tipoPaleta = PALETA_MAQUILLAJE;
        
        }else if (str.Contains("vestidoCollider")) {
        	
        	str2 = "demo_vestido";
        	tipoPaleta = PALETA_MAQUILLAJE;
        	
        }
        	
        tk2dSprite auxSprite = (tk2dSprite) zonaPintar.GetComponent(typeof(tk2dSprite));
        
        auxSprite.SetSprite(str2);
        
        ((zonaPintarJS) zonaPintar.GetComponent(typeof(zonaPintarJS))).comenzar = true;
		return tipoPaleta;
	}
	
	//controla el comportamiento de la boca, abierta o cerrada
	public void resolverBoca () {
		
		// Every mouth click restarts the 3 s auto-close countdown checked in Update.
		timerBoca = Time.time;
		if (estadoBoca == CERRADA) {
			estadoBoca = ABIERTA;
			bocaCerrada.active = false;
			bocaContornoAbierta.active = true;
			bocaAbierta.active = true;
		}else {
			estadoBoca = CERRADA;
			bocaCerrada.active = true;
			bocaContornoAbierta.active = false;
			bocaAbierta.active = false;
		}
	}
	
	/// <summary>
	/// Spawns the tutorial finger only the first time; the "tutorial" key then stays set, so later
	/// calls do nothing.
	/// </summary>
	public void dedoTutorial () {
		
		if (!PlayerPrefs.HasKey("tutorial")) {
			PlayerPrefs.SetInt("tutorial",1);
			GameObject.Instantiate(Resources.Load("dedoTutorial"));
		}
		
		
	}

	/// <summary>
	/// Plays the unfold sound five times, 0.25 s apart, and stays silent when sound is off.
	/// </summary>
	public IEnumerator playLoop () {
		if (PlayerPrefs.GetInt("sound") == 1) {
			audioBoton.PlayOneShot(desplegarItemClip);
			yield return new WaitForSeconds (0.25f);
			audioBoton.PlayOneShot(desplegarItemClip);
			yield return new WaitForSeconds (0.25f);
			audioBoton.PlayOneShot(desplegarItemClip);
			yield return new WaitForSeconds (0.25f);
			audioBoton.PlayOneShot(desplegarItemClip);
			yield return new WaitForSeconds (0.25f);
			audioBoton.PlayOneShot(desplegarItemClip);
			yield return new WaitForSeconds (0.25f);
		}
	}

	//lado izq
	public void onAccesorioCara () {
		StartCoroutine(playLoop());
		dedoTutorial();
		BajarComponentes("SelectorCara");
		selectorActual = (Selectores) GameObject.Find("SelectorCara").GetComponent(typeof(Selectores));
		

		
		skinColor.active = false;
		this.desactivarColliderSkinColor();
		
		float posXSelectorAccCara = ((Selectores) GameObject.Find("SelectorCara").GetComponent(typeof(Selectores))).posOriginalX;
		
		Vector3 posSelector = GameObject.Find ("SelectorCara").transform.position;
		posSelector.x = posXSelectorAccCara;
		GameObject.Find ("SelectorCara").transform.position = posSelector;
		
		if (accesorioCaraActivado == false) {
			((selector) GameObject.Find ("acc_corazon").GetComponent(typeof(selector))).subir = true;
			
			estrellaScriptJS.subir = true;
			((Selectores) GameObject.Find("SelectorCara").GetComponent(typeof(Selectores))).habilitado = true;
			accesorioCaraActivado = true;
			
		}else {
			((selector) GameObject.Find ("acc_corazon").GetComponent(typeof(selector))).bajar= true;
			
			estrellaScriptJS.bajar = true;
			
			((Selectores) GameObject.Find("SelectorCara").GetComponent(typeof(Selectores))).habilitado = false;
			accesorioCaraActivado = false;
		}
	}

	/// <summary>
	/// Same toggle as onAccesorioCara for the SelectorAccPelo panel, keyed on
	/// accesorioPeloActivado.
	/// </summary>
	public void onAccesorioPelo () {
		StartCoroutine(playLoop());
		dedoTutorial();
		
		BajarComponentes("SelectorAccPelo");
		selectorActual = (Selectores) GameObject.Find("SelectorAccPelo").GetComponent(typeof(Selectores));

		skinColor.active = false;
		this.desactivarColliderSkinColor();
		
		float posXSelectorAccPelo = ((Selectores) GameObject.Find("SelectorAccPelo").GetComponent(typeof(Selectores))).posOriginalX;
		
		Vector3 posSelector = GameObject.Find ("SelectorAccPelo").transform.position;
		posSelector.x = posXSelectorAccPelo;
		GameObject.Find ("SelectorAccPelo").transform.position = posSelector;
		
		if (accesorioPeloActivado == false) {
			((selector) GameObject.Find ("acc_mariquita").GetComponent(typeof(selector))).subir = true;
			
			estrellaScriptJS.subir = true;
			((Selectores) GameObject.Find("SelectorAccPelo").GetComponent(typeof(Selectores))).habilitado = true;
			accesorioPeloActivado = true;
			
		}else {
			((selector) GameObject.Find ("acc_mariquita").GetComponent(typeof(selector))).bajar= true;
			
			estrellaScriptJS.bajar = true;
			accesorioPeloActivado = false;
			((Selectores) GameObject.Find("SelectorAccPelo").GetComponent(typeof(Selectores))).habilitado = false;
		}
	}

	/// <summary>
	/// Same toggle for the SelectorPendientes panel, tracked by accesorioCollarActivado.
	/// </summary>
	public void onAccesorioCoyar () {
		StartCoroutine(playLoop());
		dedoTutorial();
		BajarComponentes("SelectorPendientes");
		selectorActual = (Selectores) GameObject.Find("SelectorPendientes").GetComponent(typeof(Selectores));

		skinColor.active = false;
		this.desactivarColliderSkinColor();
		
		float posXSelectorPendientes = ((Selectores) GameObject.Find("SelectorPendientes").GetComponent(typeof(Selectores))).posOriginalX;
		
		Vector3 posSelector = GameObject.Find ("SelectorPendientes").transform.position;
		posSelector.x = posXSelectorPendientes;
		GameObject.Find ("SelectorPendientes").transform.position = posSelector;
		
		if (accesorioCollarActivado == false) {
			((selector) GameObject.Find ("acc_pendientes1").GetComponent(typeof(selector))).subir = true;
			
			estrellaScriptJS.subir = true;
			((Selectores) GameObject.Find("SelectorPendientes").GetComponent(typeof(Selectores))).habilitado = true;
			accesorioCollarActivado = true;
			
		}else {
			((selector) GameObject.Find ("acc_pendientes1").GetComponent(typeof(selector))).bajar= true;
			
			estrellaScriptJS.bajar = true;
			accesorioCollarActivado = false;
			((Selectores) GameObject.Find("SelectorPendientes").GetComponent(typeof(Selectores))).habilitado = false;
		}
	}
	
	/// <summary>
	/// Same toggle for the SelectorPelo panel, without calling dedoTutorial.
	/// </summary>
	public void onPelo () {
		StartCoroutine(playLoop());
		BajarComponentes("SelectorPelo");
		selectorActual = (Selectores) GameObject.Find("SelectorPelo").GetComponent(typeof(Selectores));

		skinColor.active = false;
		this.desactivarColliderSkinColor();
		
		float posXSelectorPelo = ((Selectores) GameObject.Find("SelectorPelo").GetComponent(typeof(Selectores))).posOriginalX;
		
		Vector3 posSelector = GameObject.Find ("SelectorPelo").transform.position;
		posSelector.x = posXSelectorPelo;
		GameObject.Find ("SelectorPelo").transform.position = posSelector;
		
		if (peloActivado == false) {
			((selector) GameObject.Find ("Pelo_01_BN").GetComponent(typeof(selector))).subir = true;
			
			estrellaScriptJS.subir = true;
			((Selectores) GameObject.Find("SelectorPelo").GetComponent(typeof(Selectores))).habilitado = true;
			peloActivado = true;
			
		}else {
			((selector) GameObject.Find ("Pelo_01_BN").GetComponent(typeof(selector))).bajar= true;
			
			estrellaScriptJS.bajar = true;
			peloActivado = false;
			((Selectores) GameObject.Find("SelectorPelo").GetComponent(typeof(Selectores))).habilitado = false;
		}
	}

	/// <summary>
	/// True only when none of the four panels has habilitado set; resolverMetodo uses it to decide
	/// whether the dress can be painted.
	/// </summary>
	public bool selectoresDesactivados () {
		return !(((Selectores) GameObject.Find("SelectorPelo").GetComponent(typeof(Selectores))).habilitado || ((Selectores) GameObject.Find("SelectorAccPelo").GetComponent(typeof(Selectores))).habilitado || ((Selectores) GameObject.Find("SelectorCara").GetComponent(typeof(Selectores))).habilitado || ((Selectores) GameObject.Find("SelectorPendientes").GetComponent(typeof(Selectores))).habilitado);
	}
	
	/// <summary>
	/// Closes the first open panel whose name differs from str. Every opener calls this before
	/// opening its own panel, so the else-if chain only needs to close one.
	/// </summary>
	public void BajarComponentes (string str) {
		if (peloActivado && str != "SelectorPelo") {
			((selector) GameObject.Find ("Pelo_01_BN").GetComponent(typeof(selector))).bajar= true;
			peloActivado = false;
			((Selectores) GameObject.Find("SelectorPelo").GetComponent(typeof(Selectores))).habilitado = false;
			((Selectores) GameObject.Find("SelectorPelo").GetComponent(typeof(Selectores))).bajarSelectorMostrado();
		}else if (accesorioPeloActivado && str != "SelectorAccPelo") {
			((selector) GameObject.Find ("acc_mariquita").GetComponent(typeof(selector))).bajar= true;
			accesorioPeloActivado = false;
			((Selectores) GameObject.Find("SelectorAccPelo").GetComponent(typeof(Selectores))).habilitado = false;
			((Selectores) GameObject.Find("SelectorAccPelo").GetComponent(typeof(Selectores))).bajarSelectorMostrado();
		}else if (accesorioCaraActivado && str != "SelectorCara") {
			((selector) GameObject.Find ("acc_corazon").GetComponent(typeof(selector))).bajar= true;
			accesorioCaraActivado = false;
			((Selectores) GameObject.Find("SelectorCara").GetComponent(typeof(Selectores))).habilitado = false;
			((Selectores) GameObject.Find("SelectorCara").GetComponent(typeof(Selectores))).bajarSelectorMostrado();
		}else if (accesorioCollarActivado && str != "SelectorPendientes") {
			((selector) GameObject.Find ("acc_pendientes1").GetComponent(typeof(selector))).bajar= true;
			accesorioCollarActivado = false;
			((Selectores) GameObject.Find("SelectorPendientes").GetComponent(typeof(Selectores))).habilitado = false;
			((Selectores) GameObject.Find("SelectorPendientes").GetComponent(typeof(Selectores))).bajarSelectorMostrado();
		}
	}

	// va a casa: muestra el cartel de salida
	public IEnumerator onHome () {
		
		if (PlayerPrefs.GetInt("sound") == 1)
			audioBoton.PlayOneShot(presentacionClip);
		
		yield return new WaitForSeconds(0.3f);
		cartelSalir.active = true;
	}
	
	public IEnumerator onYes () {
		
		if (PlayerPrefs.GetInt("sound") == 1)
			audioBoton.PlayOneShot(presentacionClip);
		
		
		yield return new WaitForSeconds(0.3f);
		// Leaves the scene once the sound has had 0.3 s to play.
		Application.LoadLevel("mainMenu");
	}
	
	public void onNo () {
		if (PlayerPrefs.GetInt("sound") == 1)
			audioBoton.PlayOneShot(presentacionClip);
		cartelSalir.active = false;
	}
	
	public IEnumerator onMoreGames () {
		
		if (PlayerPrefs.GetInt("sound") == 1)
			audioBoton.PlayOneShot(presentacionClip);
		
		// Only logs the event after the delay; nothing else happens here.
		yield return new WaitForSeconds(0.3f);
		((GoogleAnalyticsHelper) GameObject.Find("googleAnalyticHelper").GetComponent(typeof(GoogleAnalyticsHelper))).logEvent("game","OnMoreGames",0);
	}
	
	/// <summary>
	/// Steps indexMusica through 1, 2, 3, 4, 0 and so on. Index 2 stops the music and, after 0.5 s,
	/// switches the music button's sprite; the other indexes play their clip.
	/// </summary>
	public IEnumerator onMusic () {
		indexMusica++;
		indexMusica = indexMusica % 5;
		
		Debug.Log("indexMusica " + indexMusica);
		switch (indexMusica) {
			case 0: 
				audio.clip = clip0;
				audio.Play();
				break;
			case 1: 
				audio.clip = clip1;
				audio.Play();
				break;
			case 2: 
				audio.Stop();
				yield return new WaitForSeconds(0.5f);
				((tk2dSprite) GameObject.Find("botonMusica").GetComponent(typeof(tk2dSprite))).SetSprite("ico_music3");
				break;
			case 3: 
				audio.clip = clip2;
				audio.Play();
				break;
			case 4: 
				audio.clip = clip3;
				audio.Play();
				break;
			default: 
				break;
		}
		
	}
	
	/// <summary>
	/// Each call flips the tutorial object's visibility.
	/// </summary>
	public void onHelp () {
		if (PlayerPrefs.GetInt("sound") == 1)
			audioBoton.PlayOneShot(presentacionClip);
		if (helpActivado) {
			helpActivado = false;
			this.tutorial.active = false;
		}else {
			helpActivado = true;
			this.tutorial.active = true;
		}
	}
	
	public IEnumerator onReset () {
		
		if (PlayerPrefs.GetInt("sound") == 1)
			audioBoton.PlayOneShot(presentacionClip);
		
		yield return new WaitForSeconds(0.3f);
		// Reloading "makeUp" resets every change made in the scene.
		Application.LoadLevel("makeUp");
	}
	
	public void onSelectorLeft () {
		if (PlayerPrefs.GetInt("sound") == 1)
			audioBoton.PlayOneShot(presentacionClip);
		// The left button calls moverDerecha and the right button calls moverIzquierda on the
		// current panel, which must already be set by a panel opener.
		StartCoroutine(selectorActual.moverDerecha());
	}
	
	public void onSelectorRight () {
		if (PlayerPrefs.GetInt("sound") == 1)
			audioBoton.PlayOneShot(presentacionClip);
		StartCoroutine(selectorActual.moverIzquierda());
	}
	
	public void onCloseInvite10Friends () {
		if (PlayerPrefs.GetInt("sound") == 1)
			audioBoton.PlayOneShot(campanitaClip);
		((respuestaJS) cartelInviteFriends.GetComponent(typeof(respuestaJS))).irse = true;
	}
	
	/// <summary>
	/// Stores the candado to unlock later and shows the invite sign.
	/// </summary>
	public void invite10Friends (GameObject go) {
		
		itemADestrabar = go;
		((respuestaJS) cartelInviteFriends.GetComponent(typeof(respuestaJS))).comenzar = true;
	}

	/// <summary>
	/// Calls the Android plugin to send invites, then polls verResponse every 2 s until it returns
	/// a non-empty string. The loop has no limit. Only the text after "cantidad" is logged.
	/// </summary>
	public IEnumerator onInvitarAmigos() {
		
		if (PlayerPrefs.GetInt("sound") == 1)
			audioBoton.PlayOneShot(presentacionClip);
		AndroidJavaClass pluginClass = new AndroidJavaClass("com.example.facebookunity.ShareOnFacebook");
		AndroidJavaObject jo = pluginClass.CallStatic<AndroidJavaObject>("instance", APPID);
		print("llamando a invitar amigos desde UNITY");
		jo.Call("inviteFriends"); 
		print("llamada realizada desde UNITY");
		
		
		bool salir = false;
		string respuesta = string.Empty;
		while (salir == false) {
			
			yield return new WaitForSeconds(2);
			respuesta = jo.Call<string>("verResponse");
			
			if (respuesta != null && respuesta != string.Empty) {
				salir = true;
			}
		}
		
		Debug.Log("la respuesta de invitar amigos trae" + respuesta);
		
		if (respuesta.Contains("cantidad")) {
			respuesta = respuesta.Split(new string[] {"cantidad"},System.StringSplitOptions.None)[1];
			
			Debug.Log("cantidad " + respuesta);
		}
	}
	
	/// <summary>
	/// Same invite and poll as onInvitarAmigos. The count after "cantidad" is parsed and decreased
	/// by one, and the item unlocks when the result is above 9. Example: "cantidad12" gives 11,
	/// which unlocks; "cantidad10" gives 9, which does not. Text that int.Parse cannot read throws,
	/// so the sign is not closed.
	/// </summary>
	public IEnumerator onFBInvite10Friends () {
		AndroidJavaClass pluginClass = new AndroidJavaClass("com.example.facebookunity.ShareOnFacebook");
		AndroidJavaObject jo = pluginClass.CallStatic<AndroidJavaObject>("instance", APPID);
		jo.Call("inviteFriends");
		
		bool salir = false;
		string respuesta = string.Empty;
		while (salir == false) {
			
			yield return new WaitForSeconds(2);
			respuesta = jo.Call<string>("verResponse");
			
			if (respuesta != null && respuesta != string.Empty) {
				salir = true;
			}
		}
		
		if (respuesta.Contains("cantidad")) {
			respuesta = respuesta.Split(new string[] {"cantidad"},System.StringSplitOptions.None)[1];
			int cantidad = int.Parse(respuesta);
			cantidad --;
			if (cantidad > 9) {
				Debug.Log("cantidad de invitados" + cantidad);
				// The key is the candado's own name, so desbloquearItems destroys it on the next
				// Start.
				PlayerPrefs.SetInt(itemADestrabar.name,1);
				Destroy(itemADestrabar);
				((GoogleAnalyticsHelper) GameObject.Find("googleAnalyticHelper").GetComponent(typeof(GoogleAnalyticsHelper))).logEvent("game","onCandado10Amigos",0);
			}
		}
		if (PlayerPrefs.GetInt("sound") == 1)
			audioBoton.PlayOneShot(campanitaClip);
		((respuestaJS) cartelInviteFriends.GetComponent(typeof(respuestaJS))).irse = true;
	}
	
	/// <summary>
	/// Splits the reply at the first "to" and counts the comma-separated entries after it; more
	/// than 9 entries unlock itemADestrabar. Example: ten names "a,b,...,j" give ten parts and
	/// unlock it. A reply without "to" throws at the index, before the sign closes.
	/// </summary>
	public void desarmarRespuesta (string str) {
		string aux = str.Split(new string[]{"to"}, System.StringSplitOptions.None)[1];
		
		string[] aux2 = aux.Split(new string[]{","}, System.StringSplitOptions.None);
		
		if (aux2 != null) {
			if(aux2.Length > 9	){
				
				if (itemADestrabar != null) {
					PlayerPrefs.SetInt(itemADestrabar.name,1);
					Destroy(itemADestrabar);
					((GoogleAnalyticsHelper) GameObject.Find("googleAnalyticHelper").GetComponent(typeof(GoogleAnalyticsHelper))).logEvent("game","onCandado10Amigos",0);
				}
				
		}
		}
		
		if (PlayerPrefs.GetInt("sound") == 1)
			audioBoton.PlayOneShot(campanitaClip);
		((respuestaJS) cartelInviteFriends.GetComponent(typeof(respuestaJS))).irse = true;
	}
	
	
	
	
	
	
	
	/// <summary>
	/// Reads "banner_bonsai.png" from the persistent data folder through WWW, and on success places
	/// it as a sprite named "banner" at the positions in Constantes.
	/// </summary>
	public IEnumerator cargarNuevoBanner(){
		string url= "file://" +	Application.persistentDataPath + "/" + "banner_bonsai" + ".png";
			
		Debug.Log("cargando banner de " + url);
		
		WWW t_load = new WWW(url);
		
		yield return t_load;
		
		// The image, when the file could be read, is decoded into a fixed 720×112 texture, and the
		// whole of that area becomes a sprite.
		if(t_load.isDone && string.IsNullOrEmpty(t_load.error)){
			miTexture = new Texture2D(720, 112);
			t_load.LoadImageIntoTexture(miTexture);
			Rect region = new Rect(0, 0, 720, 112);
			tk2dSpriteCollectionSize size = tk2dSpriteCollectionSize.ForTk2dCamera();
			GameObject spriteGO = tk2dSprite.CreateFromTexture(miTexture, size, region, new Vector2(0, 0));
			
			Vector3 posBanner = spriteGO.transform.position;
			posBanner.x = Constantes.POS_BANNER_X;
			spriteGO.transform.position = posBanner;
			posBanner = spriteGO.transform.position;
			posBanner.y = Constantes.POS_BANNER_Y;
			spriteGO.transform.position = posBanner;
			spriteGO.name = "banner";
		
		}
		
	}
	
	public void irALink(){
		// The URL comes from PlayerPrefs under "bannerURL"; resolverMetodo calls this when
		// "linkCollider" is clicked.
		string link = PlayerPrefs.GetString ("bannerURL");
		Application.OpenURL(link);
	}
	
	
	
	/// <summary>
	/// Passed to the plugin's instance call in both invite coroutines.
	/// </summary>
	private readonly string APPID = "YOUR_FACEBOOK_APP_ID";
	
	/// <summary>
	/// Login state starts at -1, which matches none of UNLOGED (0, no initializer), CANCELED (1)
	/// and LOGED (2).
	/// </summary>
	private int logueado = -1;

	private readonly int UNLOGED;
	private readonly int CANCELED = 1;
	private readonly int LOGED = 2;

	public GameObject fbButom;
	private bool botonesBackGroundHabilitados = true;
	/// <summary>
	/// objActual holds the name of the last object the held press hit, so resolverPressButom can
	/// tell when the press stays on one object; atachearUnaVez allows one action per press.
	/// </summary>
	private string objActual;
	private bool atachearUnaVez;
	
	
	
	public void Main () {
	
	}
}
