// The host's part of the scenes: builds in code, as the scene files would, the objects that each scene's scripts find
// by name or take in public fields, and registers what Resources.Load asks for. Art is blank: a sprite only names what
// it shows. The screen is 480x800 with its centre at 0,0; a collider nearer the camera (lower z) is hit first.
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>Host.SceneBuilder: builds the named scene; a scene not in this code is empty but for its camera.</summary>
	public static void Build(string level)
	{
		if (level == "loading")
			Loading();
		else if (level == "makeUp")
			MakeUp();
		else if (level == "photo")
			Photo();
		else
			Camara("Main Camera");
	}

	static void Loading()
	{
		Camara("tk2dCamera");
		Resources.Register("banner_bonsai", new Texture2D(720, 112) { name = "banner_bonsai" });
		Obj("loading", 0, 0).AddComponent<loading>();
		GameObject puntos = Obj("puntos", 0, -150);
		puntoMov mov = puntos.AddComponent<puntoMov>();
		mov.punto1 = Spr(Obj("punto1", -30, -150, 0, puntos));
		mov.punto2 = Spr(Obj("punto2", 0, -150, 0, puntos));
		mov.punto3 = Spr(Obj("punto3", 30, -150, 0, puntos));
		Spr(Obj("ruedaBonsai", 0, 0)).AddComponent<ruedaBonsai>();
		GameObject helper = Obj("googleAnalyticHelper", 0, 0);
		helper.AddComponent<GoogleAnalyticsHelper>();
		helper.AddComponent<persistirObj>();
		helper.AddComponent<inicializador>();
	}

	static void MakeUp()
	{
		Camara("tk2dCamera");
		Obj("tk2dCameraEspejo", 0, 0, -10).AddComponent<tk2dCamera>();
		RegistrarMakeUp();
		AudioSource audioBoton = Obj("audioBoton", 0, 0).AddComponent<AudioSource>();
		Obj("animationScheduler", 0, 0).AddComponent<animacionScheduler>();
		Anim(Spr(Obj("estrellita", 0, 0, -4)), "polvoLoop", "rubor");
		Anim(Spr(Obj("nubecita", 0, 0, -4)), "polvoLoop", "rubor");
		GameObject star = Spr(Obj("star", 0, 0, -4));
		star.AddComponent<tk2dSpriteAnimator>().clips = new[] { new tk2dSpriteAnimationClip("star", 0.5f, false) };
		star.AddComponent<stars>();
		Spr(Obj("background", 0, 0, 30), (tk2dSpriteCollectionData)Resources.Load("backGround"));

		// The character: each part's idle clip is named like the part; the face animations are on the parts that show them.
		GameObject lili = Obj("liliObj", 0, 0);
		GameObject Parte(string name, float x, float y, GameObject parent, params string[] clips) =>
			clips.Length == 0 ? Spr(Obj(name, x, y, 0, parent)) : Anim(Spr(Obj(name, x, y, 0, parent)), clips.Prepend(name).ToArray());
		GameObject pelo = Spr(Obj("pelo", 135, -35, 0, lili), (tk2dSpriteCollectionData)Resources.Load("Bot_pelo_01_atlas"));
		GameObject cara = Parte("cara", 0, 80, lili), hombro = Parte("hombro", 0, -160, lili), vestido = Parte("vestido", 0, -250, lili);
		Parte("nariz", 0, 50, lili, "maquiPomulo", "resopla");
		GameObject boca = Parte("boca", 0, -5, lili, "sonrisa", "resopla", "maquiPomulo");
		Parte("bocaArruga", -48, -9, boca, "sonrisa", "maquiPomulo");
		GameObject bocaAbierta = Parte("bocaAbierta", 0, -5, lili), bocaContornoAbierta = Parte("bocaContornoAbierta", 0, -5, lili);
		GameObject iris = Parte("iris", -118, 140, lili), iris2 = Parte("iris2", 136, 140, lili);
		GameObject parpado1 = Parte("parpado1", -118, 150, lili, "pestana"), parpado1Cerrado = Parte("parpado1Cerrado", -118, 140, lili);
		GameObject parpado2 = Parte("parpado2", 136, 150, lili, "pestana"), parpado2Cerrado = Parte("parpado2Cerrado", 136, 140, lili);
		GameObject pestana1 = Parte("pestana1", -118, 160, lili, "pestana"), pestana1Cerrado = Parte("pestana1Cerrado", -118, 130, lili);
		GameObject pestana2 = Parte("pestana2", 136, 160, lili, "pestana"), pestana2Cerrado = Parte("pestana2Cerrado", 136, 130, lili);
		GameObject ceja1 = Parte("ceja1", -130, 260, lili, "cejaLevanta", "cejaFrunce"), ceja2 = Parte("ceja2", 106, 260, lili, "cejaLevanta", "cejaFrunce");
		GameObject maquiOjo1 = Parte("maquiOjo1", -118, 200, lili), maquiOjo2 = Parte("maquiOjo2", 136, 200, lili);
		GameObject pomulo1 = Parte("maquiPomulo1", -157, 61, lili), pomulo2 = Parte("maquiPomulo2", 186, 61, lili);
		pomulo1.AddComponent<pomulo>();
		pomulo2.AddComponent<pomulo>();

		// The face zones, each painting its parts; the smaller zones stand in front of the larger ones.
		void Zona(string name, float x, float y, float z, float w, float h, params GameObject[] partes) =>
			Box(Obj(name, x, y, z, lili), w, h).AddComponent<colorIndicatorManager>().objectsToPint = partes;
		Zona("peloCollider", 0, 372, 6, 480, 56, pelo);
		Zona("caraCollider", 0, 100, 5, 400, 400, cara, hombro);
		Zona("vestidoCollider", 0, -200, 5, 360, 170, vestido);
		Zona("maquiPomuloCollider", 0, 65, 3, 400, 60, pomulo1, pomulo2);
		Zona("caraColliderVincha", 0, 295, 3, 300, 30, cara, hombro);
		Zona("peloColliderVincha", 0, 330, 3, 360, 30, pelo);
		Zona("bocaCollider", 0, -5, 2, 160, 70, boca, bocaAbierta);
		Zona("contornoOjoCollider1", -118, 115, 2, 150, 30, parpado1, parpado1Cerrado);
		Zona("contornoOjoCollider2", 136, 115, 2, 150, 30, parpado2, parpado2Cerrado);
		Zona("pestanaCollider", 9, 178, 2, 400, 16, pestana1, pestana2, pestana1Cerrado, pestana2Cerrado);
		Zona("arribaOjoCollider", 9, 205, 2, 400, 38, maquiOjo1, maquiOjo2);
		Zona("cejaCollider", 0, 255, 2, 400, 50, ceja1, ceja2);
		Zona("ojoCollider1", -118, 150, 2, 150, 40, iris, iris2);
		Zona("ojoCollider2", 136, 150, 2, 150, 40, iris, iris2);
		// The background catches the taps that miss all else; its centre is a spot left free.
		Box(Obj("colliderGral", -215, -150, 20), 2000, 2000);

		// The user interface: the parts the photo hides, the palette, the four selector rows and the prompts.
		GameObject ui = Obj("componentesUI", 0, 0);
		Spr(Obj("estrellaIzq", -150, -329, -2, ui)).AddComponent<estrellaScript>();
		Spr(Obj("estrellaDer", 150, -329, -2, ui)).AddComponent<estrella2Script>();
		flechaScript flecha = Spr(Obj("flechaIzq", -215, -350, -2, ui)).AddComponent<flechaScript>();
		Spr(Obj("flechaDer", 215, -350, -2, ui)).AddComponent<flechaScript>();
		Spr(Obj("botonTransparencia", -190, 500, -2, ui));
		GameObject zonaPintar = Spr(Obj("zonaPintar", 330, 330, -2, ui), "demo_rubor", "demo_deli_01", "demo_ceja", "demo_parpado",
			"demo_lapizlabio", "demo_eyecolor", "demo_pestana", "demo_pelo", "demo_piel", "demo_parpado_C", "demo_vestido");
		zonaPintar.AddComponent<zonaPintarJS>().desplazamiento = -150;
		GameObject paleta = Spr(Obj("skinColor", 0, -240, -2, ui), "Palette_cheekbones_colors", "Palette_Eye_colors",
			"Palette_Lips_colors", "Pallete_Hair_color", "skins_colors");
		paleta.AddComponent<palette>();
		for (int i = 0; i < 12; i++)
			Box(Spr(Obj("cuad" + (i + 1), -200 + 80 * (i % 6), i < 6 ? -215 : -265, -2, paleta)), 70, 45);
		GameObject botones = Obj("botones", 0, 0);
		Spr(Obj("botonMusica", 200, 370, -2, botones), "ico_music", "ico_music3");
		Spr(Obj("botonInvitarAmigos", -200, 370, -2)).AddComponent<estrella>();

		GameObject selectorCara = Fila("SelectorCara", "acc_corazon", "acc_estrellas", "acc_piercing", "acc_pecas");
		GameObject selectorPelo = Fila("SelectorPelo", "Pelo_01_BN", "Pelo_02_BN", "Pelo_corto_01/candadoPeloCorto1",
			"Pelo_rec_02/candadoPeloRec2", "Pelo_ariel_01_bn/candadoPeloAriel");
		GameObject selectorAccPelo = Fila("SelectorAccPelo", "acc_mariquita", "acc_abeja", "acc_tiara", "acc_corona/candadoCorona",
			"acc_kitty/candadoKitty", "acc_flores/candadoFlores");
		GameObject selectorPendientes = Fila("SelectorPendientes", "acc_pendientes1", "acc_pendientes4", "acc_coyar1", "acc_pestana1",
			"acc_coyar2", "acc_pendientes12/candadoPendientes12", "acc_coyar5/candadoCoyar5", "acc_pestana4/candadoPestana4");

		GameObject cartelSalir = Spr(Obj("cartelSalir", 0, 0, -6));
		cartelSalir.AddComponent<popUpEffect>();
		GameObject cartelInvite = Spr(Obj("cartelInvite10Friends", 0, 900, -6));
		cartelInvite.AddComponent<respuestaJS>().tipo = 2;
		GameObject tutorial = Box(Spr(Obj("tutorial", 0, 0, -8)), 480, 800);
		tutorial.active = paleta.active = false; // as scheduler.Start leaves them, so no tap before it lands on them
		Box(Obj("linkCollider", 0, -344, -5), 480, 112);
		GameObject espejo = Obj("espejo", 0, 0);
		espejo espejoJS = espejo.AddComponent<espejo>();
		espejoJS.bordeAlto = Drawn(Obj("bordeAlto", 0, 400, 0, espejo), 480, 100);
		espejoJS.bordeBajo = Drawn(Obj("bordeBajo", 0, -400, 0, espejo), 480, 100);

		GameObject sceneScheduler = Obj("sceneScheduler", 0, 0);
		AudioSource musica = sceneScheduler.AddComponent<AudioSource>();
		scheduler s = Clips(sceneScheduler.AddComponent<scheduler>());
		musica.clip = s.clip0;
		s.ojo = iris;
		s.ojo2 = iris2;
		s.bocaAbierta = bocaAbierta;
		s.bocaContornoAbierta = bocaContornoAbierta;
		s.bocaCerrada = boca;
		s.parpado1 = parpado1;
		s.parpado1Cerrado = parpado1Cerrado;
		s.pestana1 = pestana1;
		s.pestana1Cerrado = pestana1Cerrado;
		s.parpado2 = parpado2;
		s.parpado2Cerrado = parpado2Cerrado;
		s.pestana2 = pestana2;
		s.pestana2Cerrado = pestana2Cerrado;
		s.pelo = pelo;
		s.cara = cara;
		s.flechaJS = flecha;
		s.audioBoton = audioBoton;
		s.cartelSalir = cartelSalir;
		s.zonaPintar = zonaPintar;
		s.skinColor = s.skinColorOBJ = paleta;
		s.tutorial = tutorial;
		s.star = star;
		s.cartelInviteFriends = cartelInvite;
		s.PENDIENTES1_X = -205;
		s.PENDIENTES2_X = 215;
		s.PENDIENTES1_Y = 40;

		// The flash overlay takes the photo; disk and home are the web build's buttons, shown after its save.
		foto fotoJS = Clips(Drawn(Obj("flash", 0, 0, -1), 480, 800).AddComponent<foto>());
		fotoJS.selectorCara = selectorCara;
		fotoJS.selectorPelo = selectorPelo;
		fotoJS.selectorAccPelo = selectorAccPelo;
		fotoJS.selectorPendientes = selectorPendientes;
		fotoJS.componentesUI = ui;
		fotoJS.botones = botones;
		fotoJS.audioBoton = audioBoton;
		fotoJS.disk = Spr(Obj("disk", -100, -300, -7));
		fotoJS.home = Spr(Obj("home", 100, -300, -7));
		foreach (GameObject boton in new[] { fotoJS.disk, fotoJS.home })
		{
			boton.AddComponent<popUpEffectFlash>();
			boton.active = false;
		}
	}

	/// <summary>A selector row below the screen (behind the banner's link) whose icons, four a page, carry their locks;
	/// its first icon moves the row. Each accessory icon gets its "_grande" prefab.</summary>
	static GameObject Fila(string name, params string[] items)
	{
		GameObject fila = Obj(name, 0, -335);
		Selectores paginas = fila.AddComponent<Selectores>();
		paginas.anchoPagina = 480;
		paginas.cantidadPaginas = (items.Length + 3) / 4;
		for (int i = 0; i < items.Length; i++)
		{
			string[] item = items[i].Split('/');
			float x = -180 + 120 * (i % 4) + 480 * (i / 4);
			GameObject icono = Box(Drawn(Spr(Obj(item[0], x, -335, -3, fila)), 100, 90), 100, 90);
			if (i == 0)
				icono.AddComponent<selector>();
			if (item.Length > 1)
				Box(Spr(Obj(item[1], x, -335, -4, fila)), 100, 90);
			if (!item[0].StartsWith("acc_"))
				continue;
			// Made below the screen: the copy shows only once it follows the pointer.
			string tag = item[0].Contains("pendientes") ? "pendiente" : item[0].Contains("coyar") ? "coyar" : item[0].Contains("pestana") ? "pestana" : "Untagged";
			GameObject grande = Box(Spr(Obj(item[0] + "_grande", 0, -600, -1)), 80, 80);
			grande.tag = tag;
			Resources.Register(grande.name, grande);
			if (tag == "pestana")
			{
				GameObject cerrada = Spr(Obj(item[0] + "_grande_cerrada", 0, -600, -1));
				cerrada.tag = tag;
				Resources.Register(cerrada.name, cerrada);
			}
		}
		return fila;
	}

	static void RegistrarMakeUp()
	{
		Resources.Register("backGround", new tk2dSpriteCollectionData("backGround", "fondo_01", "fondo_02"));
		Resources.Register("backGround2", new tk2dSpriteCollectionData("backGround2", "fondo_03", "fondo_04"));
		Resources.Register("Bot_pelo_01_atlas", new tk2dSpriteCollectionData("Bot_pelo_01_atlas", "Pelo_01_BN", "Pelo_02_BN",
			"Pelo_03_BN", "Pelo_04_BN", "Pelo_06_BN", "Pelo_ariel_01_bn"));
		Resources.Register("Bot_pelo_03_atlas", new tk2dSpriteCollectionData("Bot_pelo_03_atlas", "Pelo_corto_01", "Pelo_corto_02",
			"Pelo_corto_03", "Pelo_corto_04", "Pelo_corto_05", "Pelo_rec_01_bn", "Pelo_07_BN", "Pelo_rec_02", "Pelo_rec_03"));
		foreach (string name in new[] { "starGGroup", "StarGroupPelo", "starGGroupChico", "lilyUrl" })
			Resources.Register(name, Spr(Obj(name, 0, 0, -4)));
		Resources.Register("banner", Spr(Obj("banner", 0, -344, -4)));
		GameObject dedo = Spr(Obj("dedoTutorial", -60, -300, -7));
		dedo.AddComponent<dedotuto>();
		Resources.Register("dedoTutorial", dedo);
		foreach (string name in new[] { "lapizLabio", "lapizCeja", "lapizMaquiOjo", "lapizDelineador", "lapizParpado", "lapizRimel", "lapizMaquiPomulo" })
		{
			GameObject lapiz = Anim(Spr(Obj(name, 0, 0, -3)), "rubor");
			Clips(lapiz.AddComponent<pintar>()).elemento = name;
			Spr(Obj("puntaGris", 0, 0, -3, lapiz));
			Resources.Register(name, lapiz);
		}
	}

	static void Photo()
	{
		Camara("tk2dCamera");
		GameObject sceneScheduler = Obj("sceneScheduler", 0, 0);
		sceneScheduler.AddComponent<AudioSource>().clip = new AudioClip("musicaFoto");
		schedulerPhoto s = Clips(sceneScheduler.AddComponent<schedulerPhoto>());
		s.audioBoton = Obj("audioBoton", 0, 0).AddComponent<AudioSource>();
		Spr(Obj("respuesta", 0, 900, -6), "pop_share", "pop_thanks", "pop_error").AddComponent<respuestaJS>();
		Box(Obj("linkCollider", 0, -344, -5), 480, 112).AddComponent<linkCollider>().destino = "http://www.games.example";
		GameObject interstitial = Box(Obj("bannerInterstitial", 0, 0, -9), 480, 800);
		interstitial.AddComponent<bannerNuestro>();
		Resources.Register("bannerInterstitial", interstitial);
		Resources.Register("intertitialAdMob", Spr(Obj("intertitialAdMob", 0, 0, -9)));
		Resources.Register("bannerMame", Spr(Obj("bannerMame", 0, -344, -4)));
	}

	/// <summary>The main camera (tagged "MainCamera"); the game's scenes use the 2D Toolkit camera.</summary>
	static GameObject Camara(string name)
	{
		GameObject go = Obj(name, 0, 0, -10);
		go.tag = "MainCamera";
		go.AddComponent<Camera>();
		if (name == "tk2dCamera")
			go.AddComponent<tk2dCamera>();
		return go;
	}

	static GameObject Obj(string name, float x, float y, float z = 0, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		if (parent != null)
			go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>A sprite from an atlas of these names (or of the object's own name), showing the first.</summary>
	static GameObject Spr(GameObject go, params string[] names) =>
		Spr(go, new tk2dSpriteCollectionData(go.name, names.Length > 0 ? names : new[] { go.name }));

	static GameObject Spr(GameObject go, tk2dSpriteCollectionData atlas)
	{
		go.AddComponent<tk2dSprite>().Collection = atlas;
		return go;
	}

	/// <summary>An animator with these clips: the one named like the object, and the loops, repeat; the rest play once.</summary>
	static GameObject Anim(GameObject go, params string[] clips)
	{
		tk2dSpriteAnimator animator = go.AddComponent<tk2dSpriteAnimator>();
		animator.clips = clips.Select(c => new tk2dSpriteAnimationClip(c, 1f, c == go.name || c == "polvoLoop" || c == "rubor")).ToArray();
		animator.Play(go.name);
		return go;
	}

	static GameObject Box(GameObject go, float width, float height)
	{
		go.AddComponent<Collider>().size = new Vector3(width, height, 1);
		return go;
	}

	static GameObject Drawn(GameObject go, float width, float height)
	{
		go.AddComponent<Renderer>().size = new Vector3(width, height, 0);
		return go;
	}

	/// <summary>Fills every AudioClip field of the script with a clip of the field's name.</summary>
	static T Clips<T>(T script) where T : MonoBehaviour
	{
		foreach (System.Reflection.FieldInfo field in typeof(T).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			field.SetValue(script, new AudioClip(field.Name));
		return script;
	}
}
