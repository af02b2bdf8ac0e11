/*
 * Drives the make-up scene through its scheduler and its colliders. Tests cover choosing a zone,
 * picking a swatch, and watching the pencil animation paint the zone. They also cover dragging
 * accessories onto the face, switching hair, and the menu, music, lock and banner controls. Tests
 * begin with J.Start, which leaves the first frame of makeUp running. They then alternate Commands
 * input with frame waits, because pencil strokes, star sparkles, sliding selectors and signs play
 * out over time. Assertions read positions, sprite names and colors, and the Analytics events kept
 * in the helper's sent list.
 */
using System;
using System.Linq;
using com.example.facebookunity;
using UnityEngine;
using Xunit;
using static J;

/// <summary>The make-up scene.</summary>
public class MakeUp
{
	[Fact]
	public void InicioDeEscena()
	{
		// Uses Init rather than Start so the scene can be checked only 0.05 s after loading
		// begins. The crown lock pref is set first, so the crown lock is absent while the unset
		// kitty lock stays.
		Init(sonido: true);
		PlayerPrefs.SetInt("candadoCorona", 1);
		Host.Load("loading");
		Commands.Wait(0.05f);
		Assert.False(On("bocaAbierta") || On("bocaContornoAbierta") || On("parpado1Cerrado") || On("pestana2Cerrado") || On("skinColor"));
		Assert.Equal(new[] { "clip0" }, C<AudioSource>("sceneScheduler").played);
		Assert.Null(Go("candadoCorona"));
		Assert.NotNull(Go("candadoKitty"));
		Ok();
	}

	[Fact]
	public void EligeZona()
	{
		Start();
		Commands.Tap("cejaCollider");
		Assert.Equal("demo_ceja", Spr("zonaPintar"));
		Assert.True(On("skinColor"));
		Assert.Equal("Palette_cheekbones_colors", Spr("skinColor"));
		Assert.False(Go("lapizCeja(Clone)").activeSelf);
		Commands.Tap("ojoCollider2");
		Assert.Equal("Palette_Eye_colors", Spr("skinColor"));
		Assert.Null(Go("lapizCeja(Clone)"));
		// After onPelo, the first dress tap still shows the eye-color demo from the earlier tap.
		// Only after a second onPelo and tap does the dress demo appear.
		Commands.Press("sceneScheduler", "onPelo");
		Commands.Tap("vestidoCollider");
		Assert.Equal("demo_eyecolor", Spr("zonaPintar"));
		Commands.Press("sceneScheduler", "onPelo");
		Commands.Tap("vestidoCollider");
		Assert.Equal("demo_vestido", Spr("zonaPintar"));
		Ok();
	}

	[Fact]
	public void EligeColor()
	{
		Start();
		Commands.Tap("cejaCollider");
		Commands.Tap("cuad2");
		Assert.True(On("lapizCeja(Clone)"));
		// The pencil tip takes the swatch color at once. Channels are given as 0–255 and Rgb
		// divides them by 255, so 102 is checked as 0.4 to three decimals.
		Rgb(Sp("puntaGris").color, 255, 0, 102);
		Commands.Wait(0.1f);
		// After 0.1 s only the first brow is colored and the second is still white. The star sits
		// at the first brow's position with z lowered by 4.
		Rgb(Sp("ceja1").color, 255, 0, 102);
		Assert.Equal(Color.white, Sp("ceja2").color);
		Assert.Equal(Pos("ceja1"), Pos("star") - new Vector3(0, 0, -4));
		// One second later the second brow is colored and the star has moved to it. After another
		// second the star is hidden, and a new swatch shows it again.
		Commands.Wait(1);
		Rgb(Sp("ceja2").color, 255, 0, 102);
		Assert.Equal(Pos("ceja2"), Pos("star") - new Vector3(0, 0, -4));
		Commands.Wait(1);
		Assert.False(On("star"));
		Commands.Tap("cuad3");
		Commands.Wait(0.1f);
		Assert.True(On("star"));
		Ok();
	}

	/// <summary>
	/// For each zone, the pencil's x must cover at least the range from desde to hasta before the
	/// pencil deactivates within 20 s. The mouth animator must then be on the given clip.
	/// </summary>
	[Theory]
	[InlineData("bocaCollider", "lapizLabio", "boca", -55, 60)]
	[InlineData("cejaCollider", "lapizCeja", "sonrisa", -200, 150)]
	[InlineData("arribaOjoCollider", "lapizMaquiOjo", "sonrisa", -190, 208)]
	[InlineData("pestanaCollider", "lapizDelineador", "sonrisa", -170, 220)]
	[InlineData("contornoOjoCollider1", "lapizParpado", "sonrisa", -165, -47)]
	[InlineData("maquiPomuloCollider", "lapizMaquiPomulo", "boca", -157, 186)]
	public void Pincel(string zona, string pincel, string clip, float desde, float hasta)
	{
		Start();
		Commands.Tap(zona);
		Commands.Tap("cuad1");
		GameObject p = Go(pincel + "(Clone)");
		// The 999 and −999 sentinels are replaced on the first sampled frame. After that, min and
		// max hold the x range the pencil swept.
		float min = 999, max = -999;
		Assert.True(Within(20, () =>
		{
			min = Math.Min(min, p.transform.position.x);
			max = Math.Max(max, p.transform.position.x);
			// The pencil going inactive ends the sampling, and Within then returns true.
			return !p.activeSelf;
		}));
		Assert.True(min <= desde && max >= hasta, min + " " + max);
		Assert.Equal(clip, Clip("boca"));
		Ok();
	}

	[Fact]
	public void Boca()
	{
		Start();
		Commands.Tap("bocaCollider");
		// The first tap opens the mouth and the second closes it. The third opens it again, and
		// after 3 s it is shut without input. Picking a lip swatch reopens it and spawns the lip
		// pencil.
		Assert.True(On("bocaAbierta") && On("bocaContornoAbierta") && !On("boca"));
		Commands.Tap("bocaCollider");
		Assert.True(On("boca") && !On("bocaAbierta"));
		Commands.Tap("bocaCollider");
		Commands.Wait(3);
		Assert.True(On("boca") && !On("bocaAbierta") && !On("bocaContornoAbierta"));
		Commands.Tap("cuad1");
		Assert.True(On("bocaAbierta") && On("lapizLabio(Clone)"));
		Ok();
	}

	[Fact]
	public void Ojos()
	{
		Start();
		Commands.Tap("contornoOjoCollider1");
		Assert.True(!On("parpado1") && On("parpado1Cerrado") && !On("pestana1") && On("pestana1Cerrado") && On("parpado2"));
		// Within returns false because the second eyelid never closes during the 5.5 s after the
		// first eye is tapped shut.
		Assert.False(Within(5.5f, () => On("parpado2Cerrado")));
		Commands.Tap("bocaCollider");
		// resetParaFoto reopens both eyes and the mouth. The following asserts trace one blink
		// (both closed, then open again within 0.25 s) and the nose animation starting within 10
		// s.
		Commands.Press("sceneScheduler", "resetParaFoto");
		Assert.True(On("parpado1") && On("pestana1") && !On("pestana1Cerrado") && On("boca") && !On("bocaAbierta"));
		Assert.True(Within(5, () => On("parpado1Cerrado") && On("pestana2Cerrado") && !On("parpado2")));
		Assert.True(Within(0.25f, () => On("parpado1") && On("parpado2")));
		Assert.True(Within(10, () => C<tk2dSpriteAnimator>("nariz").IsPlaying("resopla")));
		Ok();
	}

	[Fact]
	public void ArrastraAccesorio()
	{
		Start();
		Commands.Press("sceneScheduler", "onAccesorioCara");
		Commands.Wait(0.2f);
		// Dropping the small heart on the eye leaves no large copy and plays the frown clip on the
		// brow.
		Commands.Drag("acc_corazon", "ojoCollider1");
		Assert.Null(Go("acc_corazon_grande(Clone)"));
		Assert.Equal("cejaFrunce", Clip("ceja1"));
		// Pressing on the heart icon spawns a large copy at y −600. Moving the pointer then
		// carries the copy to the pointer at z −1.
		Host.SetMouse(Commands.ToScreen(Pos("acc_corazon")));
		Host.MouseDown();
		Commands.Wait(0.1f);
		Transform copia = Go("acc_corazon_grande(Clone)").transform;
		Assert.Equal(-600, copia.position.y);
		Host.SetMouse(Commands.ToScreen(new Vector3(-150, 60)));
		Commands.Step();
		Assert.Equal(new Vector3(-150, 60, -1), copia.position);
		// While the heart is dragged, the iris follows it. For a pointer at x −150, the iris sits
		// at −118 − 25·150/240 ≈ −133.6.
		Assert.Equal(-118 - 25 * 150 / 240f, Pos("iris").x, 3);
		Host.MouseUp();
		Commands.Step();
		// On release the copy is parented to liliObj and flipped. A sparkle appears at the drop
		// point with z −4, and the iris returns to −118.
		Assert.Equal(Go("liliObj").transform, copia.parent);
		Assert.True(copia.GetComponent<tk2dSprite>().FlipX);
		Assert.Equal(new Vector3(-150, 60, -4), Todos("starGGroupChico(Clone)").Last().transform.position);
		Assert.Equal(-118, Pos("iris").x);
		Ok();
	}

	[Fact]
	public void AccesoriosFijos()
	{
		Start();
		Commands.Press("sceneScheduler", "onAccesorioCoyar");
		Commands.Wait(0.2f);
		// The drop point (0, 100) does not matter for lashes. Open and closed copies snap to fixed
		// pair positions, the right ones are flipped, the closed ones are hidden, and the mascara
		// pencil appears.
		Commands.Drag("acc_pestana1", 0, 100);
		GameObject[] l = Todos("acc_pestana1_grande(Clone)"), c = Todos("acc_pestana1_grande_cerrada(Clone)");
		Assert.Equal(new Vector3(-118, 156, -1), l[0].transform.position);
		Assert.Equal(new Vector3(136, 156, -1), l[1].transform.position);
		Assert.Equal(new Vector3(-136, 155, -1), c[0].transform.position);
		Assert.Equal(new Vector3(150, 155, -1), c[1].transform.position);
		Assert.True(l[1].GetComponent<tk2dSprite>().FlipX && c[1].GetComponent<tk2dSprite>().FlipX && !c[0].activeSelf && !c[1].activeSelf);
		Assert.True(On("lapizRimel(Clone)"));
		Commands.Drag("acc_pendientes1", 0, 100);
		// The star marks the left ear first and the right ear 0.7 s later. The earrings land at y
		// 10 after a further 0.7 s, with the right one flipped.
		Assert.Equal(new Vector3(-205, 40, -4), Pos("star"));
		Commands.Wait(0.7f);
		Assert.Equal(new Vector3(215, 40, -4), Pos("star"));
		Commands.Wait(0.7f);
		GameObject[] e = Todos("acc_pendientes1_grande(Clone)");
		Assert.Equal(new Vector3(-205, 10, -1), e[0].transform.position);
		Assert.Equal(new Vector3(215, 10, -1), e[1].transform.position);
		Assert.True(e[1].GetComponent<tk2dSprite>().FlipX && !On("star"));
		// Both drags of acc_coyar1 leave a single copy at (8, −210), so the second drag does not
		// add a duplicate.
		Commands.Press("sceneScheduler", "setearPosCoyarYWeb", "acc_coyar4");
		Commands.Drag("acc_coyar1", 0, 100);
		Commands.Wait(0.7f);
		Commands.Drag("acc_coyar1", 0, 100);
		Assert.Equal(new Vector3(8, -210, -1), Todos("acc_coyar1_grande(Clone)").Single().transform.position);
		Ok();
	}

	[Fact]
	public void QuitaORetoma()
	{
		Start();
		Commands.Press("sceneScheduler", "onAccesorioCoyar");
		Commands.Wait(0.2f);
		Commands.Drag("acc_pendientes1", 0, 100);
		Commands.Wait(1.4f);
		Commands.Drag("acc_pestana1", 0, 100);
		// Tapping a placed earring removes both objects tagged pendiente.
		Commands.Tap(-205, 10);
		Assert.Empty(GameObject.FindGameObjectsWithTag("pendiente"));
		Commands.Tap("contornoOjoCollider2");
		// The same zone tap and lash tap, done twice, leave both lashes the first time and remove
		// them the second time.
		Commands.Tap(-118, 156);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("pestana").Length);
		Commands.Tap("contornoOjoCollider2");
		Commands.Tap(-118, 156);
		Assert.Empty(GameObject.FindGameObjectsWithTag("pestana"));
		Commands.Press("sceneScheduler", "onAccesorioCara");
		Commands.Wait(0.2f);
		Commands.Drag("acc_corazon", -150, 60);
		// Dragging the placed heart to the right side moves that same copy rather than adding one,
		// and clears its flip.
		Commands.Drag("acc_corazon_grande(Clone)", 150, 60);
		GameObject corazon = Todos("acc_corazon_grande(Clone)").Single();
		Assert.Equal(new Vector3(150, 60, -1), corazon.transform.position);
		Assert.False(corazon.GetComponent<tk2dSprite>().FlipX);
		Ok();
	}

	[Fact]
	public void Pelo()
	{
		Start();
		Commands.Press("sceneScheduler", "onPelo");
		Commands.Wait(0.2f);
		Commands.Tap("Pelo_02_BN");
		Assert.Equal("Pelo_02_BN", Spr("pelo"));
		Assert.Equal("Bot_pelo_01_atlas", Sp("pelo").Collection.name);
		// Choosing this hair style sets the sprite name and its collection, moves the hair to (40,
		// −299, 0) and spawns a star group.
		Assert.Equal(new Vector3(40, -299, 0), Pos("pelo"));
		Assert.NotNull(Go("StarGroupPelo(Clone)"));
		Ok();
	}

	[Fact]
	public void SelectoresYFlechas()
	{
		Start();
		Commands.Press("sceneScheduler", "onAccesorioCara");
		Commands.Wait(0.2f);
		Assert.Equal(-215, Pos("SelectorCara").y, 1);
		Assert.Equal(-209, Pos("estrellaIzq").y, 1);
		Commands.Press("sceneScheduler", "onPelo");
		Commands.Wait(0.2f);
		Assert.Equal(-335, Pos("SelectorCara").y, 1);
		Assert.Equal(-215, Pos("SelectorPelo").y, 1);
		// Each selector arrow slides the hair selector by 480 in x over 0.5 s, and the opposite
		// arrow slides it back to 0.
		Commands.Press("sceneScheduler", "onSelectorRight");
		Commands.Wait(0.5f);
		Assert.Equal(-480, Pos("SelectorPelo").x);
		Commands.Press("sceneScheduler", "onSelectorLeft");
		Commands.Wait(0.5f);
		Assert.Equal(0, Pos("SelectorPelo").x);
		// Setting subir directly starts the arrow animation without input. The arrows move between
		// y −200 and y −350.
		C<flechaScript>("flechaIzq").subir = true;
		Assert.True(Within(1, () => Pos("flechaIzq").y == -200 && Pos("flechaDer").y == -350));
		Assert.True(Within(1, () => Pos("flechaDer").y == -200));
		// A tap on the general collider sends the left arrow down, keeps the right arrow up and
		// closes the hair selector to y −335.
		Commands.Tap("colliderGral");
		Assert.True(Within(1, () => Pos("flechaIzq").y <= -350 && Pos("flechaDer").y == -200));
		Assert.Equal(-335, Pos("SelectorPelo").y, 1);
		Assert.True(Within(1, () => Pos("flechaDer").y <= -350));
		Ok();
	}

	[Fact]
	public void Opacidad()
	{
		Start();
		Commands.Tap("cejaCollider");
		// The value is passed as the string "133", and both brows end with alpha 0.65.
		Commands.Press("sceneScheduler", "setearOpacidad", "133");
		Assert.Equal(0.65f, Sp("ceja1").color.a, 3);
		Assert.Equal(0.65f, Sp("ceja2").color.a, 3);
		Ok();
	}

	[Fact]
	public void SalirVolverReiniciar()
	{
		Start();
		Commands.Press("sceneScheduler", "onHome");
		Commands.Wait(0.3f);
		Assert.True(On("cartelSalir"));
		Commands.Press("sceneScheduler", "onNo");
		Assert.False(On("cartelSalir"));
		GameObject escena = Go("sceneScheduler");
		Commands.Press("sceneScheduler", "onReset");
		Commands.Wait(0.3f);
		// onReset reloads makeUp. The reference comparison shows a new scheduler object replaced
		// the old one.
		Assert.True(Host.LoadedLevel == "makeUp" && escena != Go("sceneScheduler"));
		Commands.Press("sceneScheduler", "onYes");
		Commands.Wait(0.3f);
		Assert.Equal("mainMenu", Host.LoadedLevel);
		Commands.Load("makeUp");
		// The back command is ignored on the default platform. Once the platform is Android, it
		// returns to mainMenu.
		Commands.Back();
		Assert.Equal("makeUp", Host.LoadedLevel);
		Application.platform = RuntimePlatform.Android;
		Commands.Back();
		Assert.Equal("mainMenu", Host.LoadedLevel);
		Ok();
	}

	[Fact]
	public void MusicaAyudaMasJuegosDedo()
	{
		Start();
		Commands.Step();
		AudioSource musica = C<AudioSource>("sceneScheduler");
		// The first onMusic press starts playback and the second stops it. After 0.5 s the button
		// shows its third icon.
		Commands.Press("sceneScheduler", "onMusic");
		Assert.True(musica.isPlaying);
		Commands.Press("sceneScheduler", "onMusic");
		Assert.False(musica.isPlaying);
		Commands.Wait(0.5f);
		Assert.Equal("ico_music3", Spr("botonMusica"));
		for (int i = 0; i < 3; i++)
			Commands.Press("sceneScheduler", "onMusic");
		// Over the five presses the played list records clip1, clip2 and clip3, then wraps to
		// clip0.
		Assert.Equal(new[] { "clip1", "clip2", "clip3", "clip0" }, musica.played);
		Commands.Press("sceneScheduler", "onHelp");
		Assert.True(On("tutorial"));
		Commands.Tap("tutorial");
		Assert.False(On("tutorial"));
		Commands.Press("sceneScheduler", "onMoreGames");
		Commands.Wait(0.3f);
		Assert.Contains("game/OnMoreGames/0", Sent);
		Commands.Press("sceneScheduler", "onAccesorioCara");
		GameObject dedo = Go("dedoTutorial(Clone)");
		// The tutorial finger rises above y −74 within 1 s and is gone within 2 s. Opening the
		// hair accessories afterwards does not spawn it again.
		Assert.True(Within(1, () => dedo.transform.position.y > -74));
		Assert.True(Within(2, () => dedo == null));
		Commands.Press("sceneScheduler", "onAccesorioPelo");
		Assert.Null(Go("dedoTutorial(Clone)"));
		Ok();
	}

	[Fact]
	public void Candados()
	{
		Start();
		Commands.Press("sceneScheduler", "onPelo");
		Commands.Wait(0.2f);
		// Dragging a lock onto itself acts as a tap and slides the invite sign below y 50.
		Commands.Drag("candadoPeloCorto1", "candadoPeloCorto1");
		Assert.True(Within(1, () => Pos("cartelInvite10Friends").y < 50));
		// With 11 friends invited, the invite removes the lock, stores 1 for it and sends the
		// unlock event. The sign then leaves above y 733.
		ShareOnFacebook.invitedFriends = 11;
		Commands.Press("sceneScheduler", "onFBInvite10Friends");
		Commands.Wait(2);
		Assert.Null(Go("candadoPeloCorto1"));
		Assert.Equal(1, PlayerPrefs.GetInt("candadoPeloCorto1"));
		Assert.Contains("game/onCandado10Amigos/0", Sent);
		Assert.True(Within(3, () => Pos("cartelInvite10Friends").y > 733));
		Commands.Drag("candadoPeloRec2", "candadoPeloRec2");
		Assert.True(Within(2, () => Pos("cartelInvite10Friends").y < 50));
		Commands.Press("sceneScheduler", "onCloseInvite10Friends");
		Assert.True(Within(3, () => Pos("cartelInvite10Friends").y > 733));
		float arriba = Pos("cartelInvite10Friends").y;
		S.invite10Friends(Go("candadoPeloRec2"));
		Commands.Step();
		// Calling invite10Friends while the sign is up makes it start sliding down by 0.1 to 5
		// units in one frame rather than jumping.
		Assert.InRange(arriba - Pos("cartelInvite10Friends").y, 0.1f, 5);
		Commands.Press("sceneScheduler", "eliminarTodosLosCandados");
		// eliminarTodosLosCandados leaves no object whose name starts with "candado".
		Assert.DoesNotContain(Host.Objects, o => o.name.StartsWith("candado"));
		Ok();
	}

	[Fact]
	public void BannerMakeUp()
	{
		Start();
		Commands.Wait(0.2f);
		// Two banners must both sit at (−360, −400) with 720-wide textures.
		Assert.Equal(2, Todos("banner").Count(b => b.transform.position.Equals(new Vector3(-360, -400)) && b.GetComponent<tk2dSprite>().texture.width == 720));
		PlayerPrefs.SetString("bannerURL", "market://details?id=lily");
		// The link collider opens whatever URL the bannerURL pref holds.
		Commands.Tap("linkCollider");
		Assert.Equal(new[] { "market://details?id=lily" }, Host.OpenedUrls);
		Ok();
	}

	[Fact]
	public void EstrellasYCarteles()
	{
		Start();
		Transform boton = Go("botonInvitarAmigos").transform, salir = Go("cartelSalir").transform, disco = Go("disk").transform;
		// min starts at 9 and the maxima at 0, so the first sample of each replaces them.
		float min = 9, max = 0, maxSalir = 0, maxDisco = 0;
		Commands.Press("sceneScheduler", "onAccesorioCara");
		Commands.Wait(0.2f);
		// The first onAccesorioCara raises the left star to −209 and brings the right star up from
		// −329 to −229. A second press reverses both.
		Assert.Equal(-209, Pos("estrellaIzq").y, 1);
		Assert.Equal(-329, Pos("estrellaDer").y);
		Commands.Wait(0.8f);
		Assert.Equal(-229, Pos("estrellaDer").y);
		Commands.Press("sceneScheduler", "onAccesorioCara");
		Commands.Wait(0.2f);
		Assert.Equal(-329, Pos("estrellaIzq").y, 1);
		Assert.Equal(-229, Pos("estrellaDer").y);
		Commands.Wait(0.8f);
		Assert.Equal(-329, Pos("estrellaDer").y);
		Commands.Press("sceneScheduler", "onHome");
		// The disk is forced active so its pulse can be measured. The lambda returns false, so
		// Within only samples scales for the full 3 s.
		Go("disk").active = true;
		Within(3, () =>
		{
			min = Math.Min(min, boton.localScale.x);
			max = Math.Max(max, boton.localScale.x);
			maxSalir = Math.Max(maxSalir, salir.localScale.x);
			maxDisco = Math.Max(maxDisco, disco.localScale.x);
			return false;
		});
		// The invite button pulses between 0.9 and about 1.2 scale. The exit sign and disk peak
		// above their rest scales and end at 1 and 0.57.
		Assert.InRange(max, 1.2f, 1.21f);
		Assert.Equal(0.9f, min, 4);
		Assert.True(maxSalir >= 1.15f && maxDisco >= 0.8f);
		Assert.Equal(new Vector3(1, 1, 1), salir.localScale);
		Assert.Equal(new Vector3(0.57f, 0.57f, 1), disco.localScale);
		Ok();
	}

	class Oyente : MonoBehaviour
	{
		/// <summary>
		/// Holds the last HSB value delivered to this object's OnColorChange, so the test can check
		/// what the cheek sent.
		/// </summary>
		public HSBColor recibido;
		void OnColorChange(HSBColor c) => recibido = c;
	}

	[Fact]
	public void EspejoPomuloPaletaRespuesta()
	{
		Start();
		Transform camara = Go("tk2dCameraEspejo").transform;
		foreach (float y in new[] { 320f, 335, -310 })
		{
			Host.SetMouse(Commands.ToScreen(new Vector3(50, y)));
			Commands.Step();
		}
		// After the three pointer moves, the mirror camera ends at the first point (50, 320), with
		// z −10.
		Assert.Equal(new Vector3(50, 320, -10), camara.position);
		Oyente oyente = Go("maquiPomulo2").AddComponent<Oyente>();
		pomulo mejilla = C<pomulo>("maquiPomulo1");
		// Full saturation and brightness at hue 0.5 (180°) give cyan, 0, 255, 255. The listener on
		// the other cheek receives the same hue.
		mejilla.SetSaturationBrightness(new Vector2(1, 1));
		mejilla.SetHue(0.5f);
		Rgb(Sp("maquiPomulo1").color, 0, 255, 255);
		Assert.Equal(0.5f, oyente.recibido.h);
		Commands.Tap("cejaCollider");
		// Tapping the brow draws a line from 12 units in front of its collider to 100 units above
		// that point.
		Vector3 rayo = Pos("cejaCollider") + new Vector3(0, 0, -12);
		Assert.Contains((rayo, rayo + new Vector3(0, 100)), Host.Lines);
		respuestaJS cartel = C<respuestaJS>("cartelInvite10Friends");
		cartel.comenzar = true;
		float min = 900;
		// The response sign dips below y 0 and clears comenzar within 2 s. It then settles more
		// than 10 units above its lowest point.
		Assert.True(Within(2, () => (min = Math.Min(min, Pos("cartelInvite10Friends").y)) < 0 && !cartel.comenzar));
		Assert.True(Pos("cartelInvite10Friends").y > min + 10);
		Ok();
	}
}
