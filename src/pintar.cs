/*
 * Moves a makeup pencil sprite along fixed screen paths, one per kind of makeup, while a sparkle
 * sprite (estrellita) and, for some paths, a cloud sprite are tinted with the chosen color and
 * either ride on the pencil or sit beside it. Once comenzar is true, Update picks a path each
 * frame from the elemento string. Each pintarLapiz method is a small state machine driven by the
 * instance field estado and the static unaVez flag, stepping the position until a threshold
 * coordinate is crossed. setieEstrellaNube limits each path's sprite setup to its first frame, and
 * color must be set through asignarColor before that frame because setup copies it into the
 * sprites. At the end of a path the method calls reset(setearBase: true), often starts a face
 * animation through the animacionScheduler, and deactivates the pencil's GameObject.
 */
using System;
using UnityEngine;

[Serializable]
public partial class pintar : MonoBehaviour
{
	/// <summary>
	/// Step of the running path's state machine; the eyebrow path uses 0 to 3, the lip path uses 0,
	/// 1, 3 and 4, the cheek and eyeliner paths use 0 and 1, and the eyelid path stays at 0.
	/// </summary>
	private int estado;

	public GameObject estrellita;

	public GameObject nubecita;

	public GameObject bocaArruga;

	public GameObject boca;

	public GameObject nariz;

	/// <summary>
	/// First cheek point where the pencil, sparkle and cloud are all placed; the X2/Y2 pair below
	/// is the second cheek point. All four are set in the constructor.
	/// </summary>
	private float MAQUI_POMULO_X;

	private float MAQUI_POMULO_Y;

	private float MAQUI_POMULO_X2;

	private float MAQUI_POMULO_Y2;

	/// <summary>
	/// Time.time when the current cheek stroke began; pintarLapizMaquiPomulo moves on once more
	/// than 2 seconds have passed since it.
	/// </summary>
	private float time;

	private AudioSource audioBoton;

	public AudioClip estrellaLargoClip;

	/// <summary>
	/// Vertical offset for the first mascara stroke: zero makes the stroke rise to rimelYFinal plus
	/// this offset, any other value makes it fall to y 74. desp2 does the same for the second
	/// stroke.
	/// </summary>
	public float desp1;

	public float desp2;

	/// <summary>
	/// Target y of the current mascara stroke, checked against the pencil's y each frame.
	/// </summary>
	private float posY;

	/// <summary>
	/// Mascara step in units per frame; its sign is the direction. Unlike every other path, it is
	/// not scaled by Time.deltaTime.
	/// </summary>
	private float velocidad;

	/// <summary>
	/// Makes the mascara path read desp1 only on its first frame; set back to true when that path
	/// ends.
	/// </summary>
	private bool primeraVez;

	public animacionScheduler animationSchedulerJS;

	/// <summary>
	/// Update does nothing until this is true.
	/// </summary>
	public bool comenzar;

	/// <summary>
	/// Picks the path in Update; a string matching none of the seven names moves nothing.
	/// </summary>
	public string elemento;

	/// <summary>
	/// Marks that the eyebrow or eyeliner face animation was already started, so Update does not
	/// launch the coroutine again on every frame.
	/// </summary>
	private bool corriAnim;

	/// <summary>
	/// Guards each path's setup block, such as finding, placing, tinting and parenting the sprites,
	/// so it runs on one frame only.
	/// </summary>
	private bool setieEstrellaNube;

	/// <summary>
	/// Last color passed to asignarColor; each path's setup copies it into the sparkle and cloud
	/// sprites.
	/// </summary>
	private Color color;

	public pintar()
	{
		MAQUI_POMULO_X = -157f;
		MAQUI_POMULO_Y = 61f;
		MAQUI_POMULO_X2 = 186f;
		MAQUI_POMULO_Y2 = 61f;
		primeraVez = true;
	}

	[NonSerialized]
	private static float VELOCIDAD_X = 3f;

	[NonSerialized]
	private static float VELOCIDAD_Y = 2f;

	[NonSerialized]
	private static float CEJA_VELOCIDAD_Y = 1.5f;

	[NonSerialized]
	private static float CEJA_VELOCIDAD_X = 3f;

	[NonSerialized]
	private static float MAQUI_OJO_VELOCIDAD_X = 6f;

	[NonSerialized]
	private static float DELINEADOR_VELOCIDAD_X = 3f;

	[NonSerialized]
	private static float DELINEADOR_VELOCIDAD_Y = 2f;

	[NonSerialized]
	private static float PARPADO_VELOCIDAD_X = 5f;

	[NonSerialized]
	private static float RIMEL_VELOCIDAD_Y = 2f;

	/// <summary>
	/// Scales speed × Time.deltaTime into units per frame at 60 fps. At the 40 fps cap, deltaTime
	/// is about 0.025, so VELOCIDAD_X 3 gives 3 × 0.025 × 60 = 4.5 units a frame, which is 180
	/// units a second at any frame rate.
	/// </summary>
	[NonSerialized]
	private static float VELOCIDADCTTE = 60f;

	/// <summary>
	/// Vertical shift added to the eye and eyebrow heights below. For example, cejaYAlta = 187 + 90
	/// = 277 and cejaY = 153 + 90 = 243.
	/// </summary>
	[NonSerialized]
	private static float despY = 90f;

	/// <summary>
	/// Middle line of the lips; the pencil turns there between the upper band (up to labioYAlta 34)
	/// and the lower band (down to labioYBaja -41).
	/// </summary>
	[NonSerialized]
	private static float labioY = -2f;

	[NonSerialized]
	private static float labioYAlta = 34f;

	[NonSerialized]
	private static float labioYBaja = -41f;

	[NonSerialized]
	private static float labioXInicial = -55f;

	/// <summary>
	/// Static, so one flag is shared by every pintar. Each path flips it to mark its second pass;
	/// reset() puts it back to true before and after every path, so each run starts the same.
	/// </summary>
	[NonSerialized]
	private static bool unaVez = true;

	[NonSerialized]
	private static float cejaXInicial = -200f;

	[NonSerialized]
	private static float cejaXFinal = -59f;

	[NonSerialized]
	private static float ceja2XInicial = 12f;

	[NonSerialized]
	private static float ceja2XFinal = 200f;

	/// <summary>
	/// Static initializers run in textual order, so despY, which is declared above, already holds
	/// 90 when these sums are taken.
	/// </summary>
	[NonSerialized]
	private static float cejaYAlta = 187f + despY;

	[NonSerialized]
	private static float cejaY = 153f + despY;

	[NonSerialized]
	private static float maquiOjoXInicial = -190f;

	[NonSerialized]
	private static float maquiOjoXFinal = -47f;

	[NonSerialized]
	private static float maquiOjo2XInicial = 78f;

	[NonSerialized]
	private static float maquiOjo2XFinal = 218f;

	[NonSerialized]
	private static float maquiOjoYInicial = 130f + despY;

	[NonSerialized]
	private static float maquiOjoYFinal = 90f + despY;

	[NonSerialized]
	private static float delineadorXInicial = -170f;

	[NonSerialized]
	private static float delineadorXFinal = -20f;

	[NonSerialized]
	private static float delineador2XInicial = 60f;

	[NonSerialized]
	private static float delineador2XFinal = 220f;

	[NonSerialized]
	private static float delineadorYInicial = 28f + despY;

	[NonSerialized]
	private static float delineadorYFinal = 88f + despY;

	[NonSerialized]
	private static float parpadoXInicial = -165f;

	[NonSerialized]
	private static float parpadoXFinal = -47f;

	[NonSerialized]
	private static float parpado2XInicial = 78f;

	[NonSerialized]
	private static float parpado2XFinal = 218f;

	[NonSerialized]
	private static float parpadoYInicial = 36f + despY;

	[NonSerialized]
	private static float parpadoYFinal = -5f + despY;

	[NonSerialized]
	private static float rimelXInicial = -155f;

	[NonSerialized]
	private static float rimelYInicial = 72f + despY;

	[NonSerialized]
	private static float rimelYFinal = 123f + despY;

	[NonSerialized]
	private static float rimel2XInicial = 180f;

	public virtual void Start()
	{
		// Each name must exist in the scene: Find returns null for a missing object, and calling
		// GetComponent on that null throws.
		animationSchedulerJS = (animacionScheduler)GameObject.Find("animationScheduler").GetComponent(typeof(animacionScheduler));
		estrellita = GameObject.Find("estrellita");
		nubecita = GameObject.Find("nubecita");
		audioBoton = (AudioSource)GameObject.Find("audioBoton").GetComponent(typeof(AudioSource));
	}

	public virtual void Awake()
	{
		// With motion scaled by Time.deltaTime, the cap changes smoothness but not speed, except
		// for the mascara path, whose fixed per-frame steps run slower at lower frame rates.
		Application.targetFrameRate = 40;
	}

	public virtual void Update()
	{
		if (comenzar)
		{
			// Compared against elemento on every frame; the first match wins.
			if (elemento == "lapizLabio")
			{
				pintarLapizLabio();
			}
			else if (elemento == "lapizCeja")
			{
				if (!corriAnim)
				{
					// Launched only on the first eyebrow frame because of corriAnim; the eyebrow
					// path itself starts on the same frame.
					StartCoroutine(animationSchedulerJS.correrAnimacion("cejaLevanta"));
					corriAnim = true;
				}
				pintarLapizCeja();
			}
			else if (elemento == "lapizMaquiOjo")
			{
				pintarLapizMaquiOjo();
			}
			else if (elemento == "lapizDelineador")
			{
				if (!corriAnim)
				{
					StartCoroutine(animationSchedulerJS.correrAnimacion("pestana"));
					corriAnim = true;
				}
				pintarLapizDelineador();
			}
			else if (elemento == "lapizParpado")
			{
				pintarLapizParpado();
			}
			else if (elemento == "lapizRimel")
			{
				pintarLapizRimel();
			}
			else if (elemento == "lapizMaquiPomulo")
			{
				pintarLapizMaquiPomulo();
			}
		}
	}

	/// <summary>
	/// Stores the color and hands it, with the component name, to the scheduler, finding the
	/// scheduler itself if Start has not run yet.
	/// </summary>
	public virtual void asignarColor(Color c, string componente)
	{
		color = c;
		if (animationSchedulerJS == null)
		{
			animationSchedulerJS = (animacionScheduler)GameObject.Find("animationScheduler").GetComponent(typeof(animacionScheduler));
		}
		animationSchedulerJS.asignarColor(c, componente);
	}

	/// <summary>
	/// Stores the color and tints the "puntaGris" child when the pencil has one; without that child
	/// only the field changes.
	/// </summary>
	public virtual void asignarColor(Color c)
	{
		color = c;
		if (transform.Find("puntaGris") != null)
		{
			((tk2dSprite)transform.Find("puntaGris").GetComponent(typeof(tk2dSprite))).color = c;
		}
	}

	/// <summary>
	/// Has no motion, only two timed poses of 2 seconds each: first the left cheek with nose and
	/// mouth flipped, then the right cheek with every flip reversed, after which the path ends.
	/// </summary>
	public virtual void pintarLapizMaquiPomulo()
	{
		if (estado == 0)
		{
			if (!setieEstrellaNube)
			{
				setieEstrellaNube = true;
				animationSchedulerJS.activarEstrellita();
				estrellita = GameObject.Find("estrellita");
				// The cloud is shown and looked up here too, before its transform is read below:
				// both sparkles stay hidden from scene start until a path shows them.
				animationSchedulerJS.activarNubecita();
				nubecita = GameObject.Find("nubecita");
				boca = GameObject.Find("boca");
				// bocaArruga is a child of boca, so boca must exist or this line throws.
				bocaArruga = boca.transform.Find("bocaArruga").gameObject;
				nariz = GameObject.Find("nariz");
				Vector3 posicionEstrellita = estrellita.transform.position;
				posicionEstrellita.x = MAQUI_POMULO_X;
				posicionEstrellita.y = MAQUI_POMULO_Y;
				estrellita.transform.position = posicionEstrellita;
				Vector3 posicion = transform.position;
				posicion.x = MAQUI_POMULO_X;
				posicion.y = MAQUI_POMULO_Y;
				transform.position = posicion;
				Vector3 posicionNubecita = nubecita.transform.position;
				posicionNubecita.x = MAQUI_POMULO_X;
				posicionNubecita.y = MAQUI_POMULO_Y;
				nubecita.transform.position = posicionNubecita;
				Vector3 posicionArruga = bocaArruga.transform.position;
				posicionArruga.x = -48f;
				posicionArruga.y = -9f;
				bocaArruga.transform.position = posicionArruga;
				tk2dSprite spriteEstrellita = (tk2dSprite)estrellita.GetComponent(typeof(tk2dSprite));
				spriteEstrellita.color = color;
				Color colorEstrellita = spriteEstrellita.color;
				// The tint keeps the color's RGB and forces alpha to 0.5, whatever alpha was
				// passed in.
				colorEstrellita.a = 0.5f;
				spriteEstrellita.color = colorEstrellita;
				tk2dSprite spriteNubecita = (tk2dSprite)nubecita.GetComponent(typeof(tk2dSprite));
				spriteNubecita.color = color;
				Color colorNubecita = spriteNubecita.color;
				colorNubecita.a = 0.5f;
				spriteNubecita.color = colorNubecita;
				time = Time.time;
				// Writes the quaternion's z component directly rather than an angle.
				Quaternion rotacion = estrellita.transform.rotation;
				rotacion.z = 0f;
				estrellita.transform.rotation = rotacion;
				((tk2dSprite)nariz.GetComponent(typeof(tk2dSprite))).FlipX = true;
				((tk2dSprite)bocaArruga.GetComponent(typeof(tk2dSprite))).FlipX = true;
				((tk2dSprite)boca.GetComponent(typeof(tk2dSprite))).FlipX = true;
				((tk2dSprite)estrellita.GetComponent(typeof(tk2dSprite))).FlipX = false;
				((tk2dSprite)nubecita.GetComponent(typeof(tk2dSprite))).FlipX = false;
				((tk2dSprite)GetComponent(typeof(tk2dSprite))).FlipX = false;
				((tk2dSpriteAnimator)nariz.GetComponent(typeof(tk2dSpriteAnimator))).Play("maquiPomulo");
				((tk2dSpriteAnimator)bocaArruga.GetComponent(typeof(tk2dSpriteAnimator))).Play("maquiPomulo");
				((tk2dSpriteAnimator)boca.GetComponent(typeof(tk2dSpriteAnimator))).Play("maquiPomulo");
				((tk2dSpriteAnimator)estrellita.GetComponent(typeof(tk2dSpriteAnimator))).Stop();
				((tk2dSpriteAnimator)nubecita.GetComponent(typeof(tk2dSpriteAnimator))).Stop();
				((tk2dSpriteAnimator)GetComponent(typeof(tk2dSpriteAnimator))).Stop();
				((tk2dSpriteAnimator)estrellita.GetComponent(typeof(tk2dSpriteAnimator))).Play("rubor");
				((tk2dSpriteAnimator)nubecita.GetComponent(typeof(tk2dSpriteAnimator))).Play("rubor");
				((tk2dSpriteAnimator)GetComponent(typeof(tk2dSpriteAnimator))).Play("rubor");
			}
			// The whole setup ran on this frame's first call, so the 2-second wait counts from
			// then.
			if (Time.time - time > 2f)
			{
				estado = 1;
			}
		}
		else if (estado == 1)
		{
			// On the first frame of step 1 this branch swaps everything to the right cheek; estado
			// stays at 1, so later frames fall to the timed branch below.
			if (unaVez)
			{
				unaVez = false;
				((tk2dSprite)GetComponent(typeof(tk2dSprite))).FlipX = true;
				Vector3 posicion = transform.position;
				posicion.x = MAQUI_POMULO_X2;
				posicion.y = MAQUI_POMULO_Y2;
				transform.position = posicion;
				Vector3 posicionEstrellita = estrellita.transform.position;
				posicionEstrellita.x = MAQUI_POMULO_X2;
				posicionEstrellita.y = MAQUI_POMULO_Y2;
				estrellita.transform.position = posicionEstrellita;
				Vector3 posicionNubecita = nubecita.transform.position;
				posicionNubecita.x = MAQUI_POMULO_X2;
				posicionNubecita.y = MAQUI_POMULO_Y2;
				nubecita.transform.position = posicionNubecita;
				Vector3 posicionArruga = bocaArruga.transform.position;
				posicionArruga.x = 55f;
				posicionArruga.y = -10f;
				bocaArruga.transform.position = posicionArruga;
				((tk2dSprite)GetComponent(typeof(tk2dSprite))).FlipX = true;
				((tk2dSprite)estrellita.GetComponent(typeof(tk2dSprite))).FlipX = true;
				((tk2dSprite)nubecita.GetComponent(typeof(tk2dSprite))).FlipX = true;
				((tk2dSprite)nariz.GetComponent(typeof(tk2dSprite))).FlipX = false;
				((tk2dSprite)bocaArruga.GetComponent(typeof(tk2dSprite))).FlipX = false;
				((tk2dSprite)boca.GetComponent(typeof(tk2dSprite))).FlipX = false;
				((tk2dSpriteAnimator)nariz.GetComponent(typeof(tk2dSpriteAnimator))).Play("maquiPomulo");
				((tk2dSpriteAnimator)bocaArruga.GetComponent(typeof(tk2dSpriteAnimator))).Play("maquiPomulo");
				((tk2dSpriteAnimator)boca.GetComponent(typeof(tk2dSpriteAnimator))).Play("maquiPomulo");
				// Restarts the clock so the right cheek also gets its full 2 seconds.
				time = Time.time;
			}
			else if (Time.time - time > 2f)
			{
				// After the object is deactivated, boca's animator is set back to "boca".
				reset(setearBase: true);
				gameObject.SetActive(false);
				((tk2dSpriteAnimator)boca.GetComponent(typeof(tk2dSpriteAnimator))).Play("boca");
			}
		}
	}

	/// <summary>
	/// Step 0 climbs up and to the left until y reaches delineadorYFinal 178; step 1 descends,
	/// still leftward, to delineadorYInicial 118. The first pass ends by jumping to the right eye
	/// with the X step reversed; the second pass ends the path.
	/// </summary>
	public virtual void pintarLapizDelineador()
	{
		if (estado == 0)
		{
			if (!setieEstrellaNube)
			{
				setieEstrellaNube = true;
				animationSchedulerJS.activarEstrellita();
				estrellita = GameObject.Find("estrellita");
				Vector3 posicionEstrellita = estrellita.transform.position;
				posicionEstrellita.x = -21f;
				posicionEstrellita.y = 0f + despY;
				estrellita.transform.position = posicionEstrellita;
				// Parenting after placing and rotating makes the sparkle travel with the pencil at
				// that offset, because setting Transform.parent keeps the world position.
				estrellita.transform.rotation = Quaternion.Euler(0f, 0f, 270f);
				estrellita.transform.parent = transform;
				tk2dSprite spriteEstrellita = (tk2dSprite)estrellita.GetComponent(typeof(tk2dSprite));
				spriteEstrellita.color = color;
				Color colorEstrellita = spriteEstrellita.color;
				colorEstrellita.a = 0.5f;
				spriteEstrellita.color = colorEstrellita;
				((tk2dSpriteAnimator)estrellita.GetComponent(typeof(tk2dSpriteAnimator))).Play("polvoLoop");
			}
			// X moves 1.5 units for each unit of y. For example, climbing from 118 to 178 also
			// shifts the pencil 90 units left.
			if (transform.position.y < delineadorYFinal)
			{
				Vector3 posicion = transform.position;
				posicion.y += DELINEADOR_VELOCIDAD_Y * Time.deltaTime * VELOCIDADCTTE;
				posicion.x -= DELINEADOR_VELOCIDAD_X * Time.deltaTime * VELOCIDADCTTE;
				transform.position = posicion;
			}
			else
			{
				estado = 1;
			}
		}
		else if (estado == 1)
		{
			if (transform.position.y > delineadorYInicial)
			{
				Vector3 posicion = transform.position;
				posicion.y -= DELINEADOR_VELOCIDAD_Y * Time.deltaTime * VELOCIDADCTTE;
				posicion.x -= DELINEADOR_VELOCIDAD_X * Time.deltaTime * VELOCIDADCTTE;
				transform.position = posicion;
			}
			else if (unaVez)
			{
				Vector3 posicion = transform.position;
				// Only x jumps to 60; y is left where the first eye's descent stopped.
				posicion.x = delineador2XInicial;
				transform.position = posicion;
				transform.rotation = Quaternion.Euler(0f, 0f, 270f);
				// The sign change is kept in a static field; reset() puts the starting value back
				// at the end of the path, so the next run starts in the same direction.
				DELINEADOR_VELOCIDAD_X = 0f - DELINEADOR_VELOCIDAD_X;
				estado = 0;
				unaVez = false;
			}
			else
			{
				reset(setearBase: true);
				StartCoroutine(animationSchedulerJS.correrAnimacion("sonrisa"));
				gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Draws two horizontal strokes under each eye. Step 0 slides left at speed 6 until x ≤ -190,
	/// jumps to (-47, 180), then slides again. Step 1 begins at (78, 260), slides right until x ≥
	/// 208, jumps to (78, 220), then slides again before the path ends.
	/// </summary>
	public virtual void pintarLapizMaquiOjo()
	{
		if (estado == 0)
		{
			if (!setieEstrellaNube)
			{
				setieEstrellaNube = true;
				animationSchedulerJS.activarEstrellita();
				estrellita = GameObject.Find("estrellita");
				animationSchedulerJS.activarNubecita();
				nubecita = GameObject.Find("nubecita");
				Vector3 posicionEstrellita = estrellita.transform.position;
				posicionEstrellita.x = -40f;
				posicionEstrellita.y = 139f + despY;
				estrellita.transform.position = posicionEstrellita;
				Vector3 posicionNubecita = nubecita.transform.position;
				posicionNubecita.x = -40f;
				posicionNubecita.y = 139f + despY;
				nubecita.transform.position = posicionNubecita;
				estrellita.transform.rotation = Quaternion.Euler(0f, 0f, -180f);
				// Both sprites are parented to the pencil, so they follow its strokes and its
				// jumps.
				estrellita.transform.parent = transform;
				nubecita.transform.rotation = Quaternion.Euler(0f, 0f, -180f);
				nubecita.transform.parent = transform;
				tk2dSprite spriteEstrellita = (tk2dSprite)estrellita.GetComponent(typeof(tk2dSprite));
				spriteEstrellita.color = color;
				Color colorEstrellita = spriteEstrellita.color;
				colorEstrellita.a = 0.5f;
				spriteEstrellita.color = colorEstrellita;
				tk2dSprite spriteNubecita = (tk2dSprite)nubecita.GetComponent(typeof(tk2dSprite));
				spriteNubecita.color = color;
				Color colorNubecita = spriteNubecita.color;
				colorNubecita.a = 0.5f;
				spriteNubecita.color = colorNubecita;
				((tk2dSpriteAnimator)estrellita.GetComponent(typeof(tk2dSpriteAnimator))).Play("polvoLoop");
				((tk2dSpriteAnimator)nubecita.GetComponent(typeof(tk2dSpriteAnimator))).Play("polvoLoop");
			}
			if (transform.position.x > maquiOjoXInicial)
			{
				Vector3 posicion = transform.position;
				posicion.x -= MAQUI_OJO_VELOCIDAD_X * Time.deltaTime * VELOCIDADCTTE;
				transform.position = posicion;
			}
			else if (unaVez)
			{
				// maquiOjoYFinal is 90 + 90 = 180, giving the second, lower left-eye stroke.
				Vector3 posicion = transform.position;
				posicion.x = maquiOjoXFinal;
				posicion.y = maquiOjoYFinal;
				transform.position = posicion;
				unaVez = false;
			}
			else
			{
				estado = 1;
				// Set back to true so the right eye also gets two strokes through the same unaVez
				// test.
				unaVez = true;
				Vector3 posicion = transform.position;
				posicion.x = maquiOjo2XInicial;
				// maquiOjoYInicial + 40 = 130 + 90 + 40 = 260.
				posicion.y = maquiOjoYInicial + 40f;
				transform.position = posicion;
				Quaternion rotacion = transform.rotation;
				rotacion.z = 0f;
				transform.rotation = rotacion;
			}
		}
		else if (estado == 1)
		{
			// The right-eye stroke stops 10 short of maquiOjo2XFinal, at x ≥ 208.
			if (transform.position.x < maquiOjo2XFinal - 10f)
			{
				Vector3 posicion = transform.position;
				posicion.x += MAQUI_OJO_VELOCIDAD_X * Time.deltaTime * VELOCIDADCTTE;
				transform.position = posicion;
			}
			else if (unaVez)
			{
				Vector3 posicion = transform.position;
				posicion.x = maquiOjo2XInicial;
				posicion.y = maquiOjoYFinal + 40f;
				transform.position = posicion;
				unaVez = false;
			}
			else
			{
				reset(setearBase: true);
				StartCoroutine(animationSchedulerJS.correrAnimacion("sonrisa"));
				gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Draws each eyebrow as an arch: up to cejaYAlta 277, then down to cejaY 243. Steps 0 and 1
	/// move left over the left brow, and steps 2 and 3 move right over the right brow.
	/// </summary>
	public virtual void pintarLapizCeja()
	{
		if (estado == 0)
		{
			if (!setieEstrellaNube)
			{
				setieEstrellaNube = true;
				animationSchedulerJS.activarEstrellita();
				estrellita = GameObject.Find("estrellita");
				Vector3 posicionEstrellita = estrellita.transform.position;
				posicionEstrellita.x = -25f;
				posicionEstrellita.y = 145f + despY;
				estrellita.transform.position = posicionEstrellita;
				estrellita.transform.parent = transform;
				tk2dSprite spriteEstrellita = (tk2dSprite)estrellita.GetComponent(typeof(tk2dSprite));
				spriteEstrellita.color = color;
				Color colorEstrellita = spriteEstrellita.color;
				colorEstrellita.a = 0.5f;
				spriteEstrellita.color = colorEstrellita;
				((tk2dSpriteAnimator)estrellita.GetComponent(typeof(tk2dSpriteAnimator))).Play("polvoLoop");
			}
			if (transform.position.y < cejaYAlta)
			{
				Vector3 posicion = transform.position;
				posicion.y += CEJA_VELOCIDAD_Y * Time.deltaTime * VELOCIDADCTTE;
				posicion.x -= CEJA_VELOCIDAD_X * Time.deltaTime * VELOCIDADCTTE;
				transform.position = posicion;
			}
			else
			{
				estado = 1;
			}
		}
		else if (estado == 1)
		{
			if (transform.position.y > cejaY)
			{
				Vector3 posicion = transform.position;
				posicion.y -= CEJA_VELOCIDAD_Y * Time.deltaTime * VELOCIDADCTTE;
				posicion.x -= CEJA_VELOCIDAD_X * Time.deltaTime * VELOCIDADCTTE;
				transform.position = posicion;
			}
			else if (transform.position.x < cejaXInicial + 5f && unaVez)
			{
				estado = 1;
				unaVez = false;
				Vector3 posicion = transform.position;
				posicion.x = cejaXFinal - 50f;
				transform.position = posicion;
			}
			else
			{
				// Starts the right brow at x 12, keeping y. unaVez goes back to true for the
				// matching test in step 3.
				estado = 2;
				Vector3 posicion = transform.position;
				posicion.x = ceja2XInicial;
				transform.position = posicion;
				unaVez = true;
			}
		}
		else if (estado == 2)
		{
			if (transform.position.y < cejaYAlta)
			{
				Vector3 posicion = transform.position;
				posicion.y += CEJA_VELOCIDAD_Y * Time.deltaTime * VELOCIDADCTTE;
				posicion.x += CEJA_VELOCIDAD_X * Time.deltaTime * VELOCIDADCTTE;
				transform.position = posicion;
			}
			else
			{
				estado = 3;
			}
		}
		else if (estado == 3)
		{
			if (transform.position.y > cejaY)
			{
				Vector3 posicion = transform.position;
				posicion.y -= CEJA_VELOCIDAD_Y * Time.deltaTime * VELOCIDADCTTE;
				posicion.x += CEJA_VELOCIDAD_X * Time.deltaTime * VELOCIDADCTTE;
				transform.position = posicion;
			}
			else if (transform.position.x > ceja2XFinal - 5f && unaVez)
			{
				estado = 3;
				unaVez = false;
				Vector3 posicion = transform.position;
				// ceja2XFinal - 50 = 150; as on the left, the next frame falls through to the end
				// branch.
				posicion.x = ceja2XFinal - 50f;
				transform.position = posicion;
			}
			else
			{
				reset(setearBase: true);
				StartCoroutine(animationSchedulerJS.correrAnimacion("sonrisa"));
				gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Zigzags along the lips at a 2:3 slope between turning lines. Steps 0 and 1 go up to 34 and
	/// back down to -2 over the upper lip; steps 3 and 4 go down to -41 and back up to -2 over the
	/// lower lip. VELOCIDAD_X flips sign to turn around, and the path ends once the pencil is back
	/// on the middle line near the start.
	/// </summary>
	public virtual void pintarLapizLabio()
	{
		if (estado == 0)
		{
			if (!setieEstrellaNube)
			{
				setieEstrellaNube = true;
				animationSchedulerJS.activarEstrellita();
				estrellita = GameObject.Find("estrellita");
				Vector3 posicionEstrellita = estrellita.transform.position;
				posicionEstrellita.x = -35f;
				posicionEstrellita.y = -135f + despY;
				estrellita.transform.position = posicionEstrellita;
				estrellita.transform.parent = transform;
				tk2dSprite spriteEstrellita = (tk2dSprite)estrellita.GetComponent(typeof(tk2dSprite));
				spriteEstrellita.color = color;
				Color colorEstrellita = spriteEstrellita.color;
				colorEstrellita.a = 0.5f;
				spriteEstrellita.color = colorEstrellita;
				((tk2dSpriteAnimator)estrellita.GetComponent(typeof(tk2dSpriteAnimator))).Play("polvoLoop");
			}
			if (transform.position.y < labioYAlta)
			{
				Vector3 posicion = transform.position;
				posicion.y += VELOCIDAD_Y * Time.deltaTime * VELOCIDADCTTE;
				posicion.x += VELOCIDAD_X * Time.deltaTime * VELOCIDADCTTE;
				transform.position = posicion;
			}
			else
			{
				estado = 1;
			}
		}
		else if (estado == 1)
		{
			// A down stroke from 34 to -2 covers 36 units of y, so x moves 54 units.
			if (transform.position.y > labioY)
			{
				Vector3 posicion = transform.position;
				posicion.y -= VELOCIDAD_Y * Time.deltaTime * VELOCIDADCTTE;
				posicion.x += VELOCIDAD_X * Time.deltaTime * VELOCIDADCTTE;
				transform.position = posicion;
			}
			else if (transform.position.x < labioXInicial + 50f)
			{
				estado = 3;
				// VELOCIDAD_X is static, so this sign change is seen by every pintar instance, not
				// only this one.
				VELOCIDAD_X = 0f - VELOCIDAD_X;
			}
			else
			{
				VELOCIDAD_X = 0f - VELOCIDAD_X;
				estado = 0;
			}
		}
		else if (estado == 3)
		{
			if (transform.position.y > labioYBaja)
			{
				Vector3 posicion = transform.position;
				posicion.y -= VELOCIDAD_Y * Time.deltaTime * VELOCIDADCTTE;
				posicion.x += VELOCIDAD_X * Time.deltaTime * VELOCIDADCTTE;
				transform.position = posicion;
			}
			else
			{
				estado = 4;
			}
		}
		else if (estado == 4)
		{
			if (transform.position.y < labioY)
			{
				Vector3 posicion = transform.position;
				posicion.y += VELOCIDAD_Y * Time.deltaTime * VELOCIDADCTTE;
				posicion.x += VELOCIDAD_X * Time.deltaTime * VELOCIDADCTTE;
				transform.position = posicion;
			}
			else if (transform.position.x < labioXInicial + 5f)
			{
				reset(setearBase: true);
				gameObject.SetActive(false);
			}
			else
			{
				estado = 3;
				VELOCIDAD_X = 0f - VELOCIDAD_X;
			}
		}
	}

	/// <summary>
	/// Uses only step 0: the pencil slides left at speed 5 until x ≤ -165, jumps to (-47, 85),
	/// where parpadoYFinal is -5 + 90, and slides again. The third arrival ends the path.
	/// </summary>
	public virtual void pintarLapizParpado()
	{
		if (estado == 0)
		{
			if (!setieEstrellaNube)
			{
				setieEstrellaNube = true;
				animationSchedulerJS.activarEstrellita();
				estrellita = GameObject.Find("estrellita");
				Vector3 posicionEstrellita = estrellita.transform.position;
				posicionEstrellita.x = -31f;
				posicionEstrellita.y = 44f + despY;
				estrellita.transform.position = posicionEstrellita;
				estrellita.transform.rotation = Quaternion.Euler(0f, 0f, 180f);
				estrellita.transform.parent = transform;
				tk2dSprite spriteEstrellita = (tk2dSprite)estrellita.GetComponent(typeof(tk2dSprite));
				spriteEstrellita.color = color;
				Color colorEstrellita = spriteEstrellita.color;
				colorEstrellita.a = 0.5f;
				spriteEstrellita.color = colorEstrellita;
				((tk2dSpriteAnimator)estrellita.GetComponent(typeof(tk2dSpriteAnimator))).Play("polvoLoop");
			}
			Debug.Log("transform.position.x " + transform.position.x);
			if (transform.position.x > parpadoXInicial)
			{
				Vector3 posicion = transform.position;
				posicion.x -= PARPADO_VELOCIDAD_X * Time.deltaTime * VELOCIDADCTTE;
				transform.position = posicion;
			}
			else if (unaVez)
			{
				Vector3 posicion = transform.position;
				posicion.x = parpadoXFinal;
				posicion.y = parpadoYFinal;
				transform.position = posicion;
				unaVez = false;
			}
			else
			{
				// Here the smile coroutine is started before reset, the reverse of the other
				// paths.
				StartCoroutine(animationSchedulerJS.correrAnimacion("sonrisa"));
				reset(setearBase: true);
				gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Draws two vertical strokes, one per eye, with fixed per-frame steps of RIMEL_VELOCIDAD_Y (2
	/// units). Each stroke rises to rimelYFinal plus its offset, or falls to 74 when its offset is
	/// nonzero, and the second stroke starts at x 180.
	/// </summary>
	public virtual void pintarLapizRimel()
	{
		// The setup and first-stroke initialization sit inside the unaVez test, so they are
		// skipped once the second stroke has begun.
		if (unaVez)
		{
			if (!setieEstrellaNube)
			{
				setieEstrellaNube = true;
				animationSchedulerJS.activarEstrellita();
				estrellita = GameObject.Find("estrellita");
				Vector3 posicionEstrellita = estrellita.transform.position;
				posicionEstrellita.x = -135f;
				posicionEstrellita.y = 81f + despY;
				estrellita.transform.position = posicionEstrellita;
				estrellita.transform.parent = transform;
				tk2dSprite spriteEstrellita = (tk2dSprite)estrellita.GetComponent(typeof(tk2dSprite));
				spriteEstrellita.color = color;
				Color colorEstrellita = spriteEstrellita.color;
				colorEstrellita.a = 0.5f;
				spriteEstrellita.color = colorEstrellita;
				((tk2dSpriteAnimator)estrellita.GetComponent(typeof(tk2dSpriteAnimator))).Play("polvoLoop");
			}
			if (primeraVez)
			{
				// rimelYFinal is 123 + 90 = 213, so with desp1 0 the target is 213.
				posY = rimelYFinal + desp1;
				primeraVez = false;
				Vector3 posicion = transform.position;
				posicion.y += desp1;
				transform.position = posicion;
				if (desp1 != 0f)
				{
					velocidad = 0f - RIMEL_VELOCIDAD_Y;
					posY = 74f;
				}
				else
				{
					velocidad = RIMEL_VELOCIDAD_Y;
				}
			}
		}
		Debug.Log("posy " + posY);
		// The early returns keep the stroke moving until it crosses posY. If the pencil already
		// starts past the target, no frames are spent moving and the code goes straight to the
		// next stroke or the end.
		if (velocidad > 0f && transform.position.y < posY)
		{
			Vector3 posicion = transform.position;
			posicion.y += velocidad;
			transform.position = posicion;
			Debug.Log("tr y" + transform.position.y);
			Debug.Log("pos y" + posY);
			return;
		}
		if (velocidad < 0f && transform.position.y > posY)
		{
			Vector3 posicion = transform.position;
			posicion.y += velocidad;
			transform.position = posicion;
			return;
		}
		if (unaVez)
		{
			Vector3 posicion = transform.position;
			posicion.x = rimel2XInicial;
			// With desp2 0 the stroke runs from 162 to 213: 51 units at 2 a frame is 26 frames,
			// about 0.65 s at 40 fps.
			posicion.y = rimelYInicial + desp2;
			transform.position = posicion;
			posY = rimelYFinal + desp2;
			unaVez = false;
			if (desp2 != 0f)
			{
				velocidad = 0f - RIMEL_VELOCIDAD_Y;
				// A downward stroke needs the target below the start: 74, as for the first eye.
				posY = 74f;
			}
			else
			{
				velocidad = RIMEL_VELOCIDAD_Y;
			}
		}
		else
		{
			reset(setearBase: true);
			StartCoroutine(animationSchedulerJS.correrAnimacion("sonrisa"));
			// Set back to true so the next mascara run reads desp1 again.
			primeraVez = true;
			gameObject.SetActive(false);
		}
	}
}
