/*
 * Pins the game rules behind the scenes by calling scheduler and component methods directly or
 * through short input sequences. The rules covered are palette colors per zone, where each
 * accessory may be dropped, per-model offsets, zone order and opacity. They also include the photo
 * id cycle, gallery wrap-around, invite counting, banner link checks, second-launch persistence
 * and repeatable pencil strokes. Tables of tuples drive most checks, and each entry's assert names
 * that entry.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.example.facebookunity;
using UnityEngine;
using Xunit;
using static J;

/// <summary>The rules that the scenes rest on.</summary>
public class Reglas
{
	/// <summary>
	/// Each row taps a zone, then a swatch, and expects that part's color in 0–255 channels. Rgb
	/// compares them as fractions to three decimals.
	/// </summary>
	[Theory]
	[InlineData("ojoCollider1", "cuad1", "iris", 120, 228, 255)]
	[InlineData("ojoCollider1", "cuad9", "iris", 0, 0, 0)]
	[InlineData("caraCollider", "cuad6", "hombro", 131, 106, 86)]
	[InlineData("bocaCollider", "cuad12", "boca", 153, 0, 153)]
	[InlineData("peloCollider", "cuad11", "pelo", 220, 36, 0)]
	public void Paletas(string zona, string cuad, string parte, int r, int g, int b)
	{
		Start();
		Commands.Tap(zona);
		Commands.Tap(cuad);
		Commands.Wait(0.1f);
		Rgb(Sp(parte).color, r, g, b);
		Ok();
	}

	[Fact]
	public void LugarCorrecto()
	{
		Start();
		foreach (var (acc, lugar, ok) in new[] {
			("mariquita", "peloColliderVincha", true), ("flores", "caraCollider", false), ("corazon", "caraCollider", true),
			("pecas", "acc_corazon_grande(Clone)", true), ("piercing", "bocaCollider", false), ("estrellas", "peloCollider", false),
			("corazon", "ojoCollider2", false), ("corazon", "colliderGral", false), ("corona", "caraColliderVincha", true),
			("tiara", "peloColliderVincha", true), ("tiara", "peloCollider", false), ("pendientes1", "caraCollider", false) })
			Assert.True(ok == S.estaEnLugarCorrecto("acc_" + acc + "_grande(Clone)", lugar), acc + " " + lugar);
		Ok();
	}

	[Fact]
	public void DesplazamientosPorModelo()
	{
		Start();
		// Offsets are listed from model 1 upward. For example, pendientes4 gives 8 and coyar9
		// gives 40.
		Assert.Equal(new[] { -30, 0, 0, 8, -30, 0, 0, 8, 25, 15, -30, 30, -5 },
			Enumerable.Range(1, 13).Select(n => S.desplazamientoPendienteY("acc_pendientes" + n + "_grande(Clone)")));
		Assert.Equal(new[] { 0, 25, 0, -31, -31, -10, -13, 0, 40, 4 },
			Enumerable.Range(1, 10).Select(n => S.desplazamientoCoyarY("acc_coyar" + n + "_grande(Clone)")));
		Ok();
	}

	[Fact]
	public void ZonaPintarEnOrden()
	{
		Start();
		foreach (var (zona, demo, paleta) in new[] {
			("pestanaCollider", "demo_deli_01", 0), ("arribaOjoCollider", "demo_parpado", 0), ("ojoCollider2", "demo_eyecolor", 1),
			("contornoOjoCollider2", "demo_parpado_C", 0), ("caraColliderVincha", "demo_piel", 2), ("bocaCollider", "demo_lapizlabio", 3),
			("maquiPomuloCollider", "demo_rubor", 0), ("vestidoCollider", "demo_vestido", 0), ("peloColliderVincha", "demo_pelo", 4),
			("otro", "demo_pelo", 4) })
		{
			// setZonaPintarMouseDown returns the palette index. The unknown name "otro" keeps the
			// last demo and palette, so its row repeats the hair row.
			Assert.Equal(paleta, S.setZonaPintarMouseDown(zona));
			Assert.Equal(demo, Spr("zonaPintar"));
		}
		Ok();
	}

	[Fact]
	public void OpacidadRangos()
	{
		Start();
		colorIndicatorManager pelo = C<colorIndicatorManager>("peloCollider");
		pelo.setearOpacidad(133);
		pelo.setearOpacidad(0);
		pelo.setearOpacidad(-5);
		// After 133, 0 and −5 the hair alpha is 0.95. A value of 1 leaves both sprites of the face
		// and eyelid pairs at full alpha.
		Assert.Equal(0.95f, Sp("pelo").color.a, 4);
		C<colorIndicatorManager>("caraCollider").setearOpacidad(1);
		C<colorIndicatorManager>("contornoOjoCollider1").setearOpacidad(1);
		Assert.All(new[] { "cara", "hombro", "parpado1", "parpado1Cerrado" }, n => Assert.Equal(1, Sp(n).color.a));
		Ok();
	}

	[Fact]
	public void FotoCicla1a8()
	{
		Start();
		PlayerPrefs.SetInt("foto_id", 7);
		Commands.Press("flash", "guardarFotoAndroid");
		// From foto_id 7 the next save writes lily8.png and sets id 8. The save after that wraps
		// to lily1.png and id 1, and lily9.png is never written.
		Assert.True(File.Exists(P("lily/lily8.png")) && PlayerPrefs.GetInt("foto_id") == 8);
		Commands.Press("flash", "guardarFotoAndroid");
		Assert.True(File.Exists(P("lily/lily1.png")) && PlayerPrefs.GetInt("foto_id") == 1);
		Assert.False(File.Exists(P("lily/lily9.png")));
		Ok();
	}

	[Fact]
	public void HojearDaLaVueltaSaltandoHuecos()
	{
		Start();
		J.Foto(1, 11);
		J.Foto(8, 18);
		PlayerPrefs.SetInt("foto_id", 1);
		Commands.Load("photo");
		Commands.Wait(1.1f);
		// Only photos 1 (width 11) and 8 (width 18) exist. Two onLeft presses both show photo 8,
		// and two onRight presses both show photo 1.
		foreach (var (metodo, ancho) in new[] { ("onLeft", 18), ("onLeft", 18), ("onRight", 11), ("onRight", 11) })
		{
			Commands.Press("sceneScheduler", metodo);
			Commands.Step();
			Assert.Equal(ancho, Todos("foto").Single().GetComponent<tk2dSprite>().texture.width);
		}
		Ok();
	}

	[Fact]
	public void InvitacionesCuentan()
	{
		Start();
		S.invite10Friends(Go("candadoCorona"));
		ShareOnFacebook.invitedFriends = 10;
		Commands.Press("sceneScheduler", "onFBInvite10Friends");
		Commands.Wait(2);
		// A count of 10 set directly leaves the crown locked and its pref unset.
		Assert.True(Go("candadoCorona") != null && !PlayerPrefs.HasKey("candadoCorona"));
		// Builds "to1,2,3,4,5,6,7,8,9". With nine ids the lock stays; adding ",10" unlocks it,
		// stores 1 and sends the event exactly once.
		string nueve = "to" + string.Join(",", Enumerable.Range(1, 9));
		Commands.Press("sceneScheduler", "desarmarRespuesta", nueve);
		Assert.NotNull(Go("candadoCorona"));
		Commands.Press("sceneScheduler", "desarmarRespuesta", nueve + ",10");
		Assert.True(Go("candadoCorona") == null && PlayerPrefs.GetInt("candadoCorona") == 1);
		Assert.Single(Sent, "game/onCandado10Amigos/0");
		Ok();
	}

	[Fact]
	public void LinkInvalidoNoSeAbre()
	{
		Start();
		Commands.Load("photo");
		PlayerPrefs.SetString("bannerURL", "javascript:alert(1)");
		Commands.Tap("linkCollider");
		// The invalid scheme is not opened. The default site opens instead, the rejected URL is
		// logged and the banner event is still sent.
		Assert.Equal(new[] { "http://www.games.example" }, Host.OpenedUrls);
		Assert.Contains("url de banner no valida: javascript:alert(1)", Log);
		Assert.Contains("game/onNuestroBanner/0", Sent);
		Ok();
	}

	[Fact]
	public void SegundoArranqueNoReescribe()
	{
		Start();
		Commands.Wait(0.2f);
		byte[] banner = File.ReadAllBytes(P("banner_bonsai.png"));
		PlayerPrefs.SetInt("foto_id", 5);
		// mismo keeps the data folder, so this is a second launch. foto_id and the banner bytes
		// survive, the log notes the same URL, and two banners still exist.
		Start(mismo: true);
		Commands.Wait(0.2f);
		Assert.Equal(5, PlayerPrefs.GetInt("foto_id"));
		Assert.Equal(banner, File.ReadAllBytes(P("banner_bonsai.png")));
		Assert.Contains("ya tengo un banner con igual url", Log);
		Assert.Equal(2, Todos("banner").Length);
		Ok();
	}

	/// <summary>
	/// Runs the start action, then records the pencil position each frame until the pencil
	/// deactivates within 20 s.
	/// </summary>
	static List<Vector3> Trazo(string pincel, System.Action empezar)
	{
		empezar();
		GameObject p = Go(pincel + "(Clone)");
		List<Vector3> t = new List<Vector3>();
		Assert.True(Within(20, () =>
		{
			// A position is added only when it differs from the last one kept, so pauses of
			// different lengths give equal lists.
			if (t.Count == 0 || !t[^1].Equals(p.transform.position))
				t.Add(p.transform.position);
			return !p.activeSelf;
		}));
		return t;
	}

	[Fact]
	public void CadaPincelDosVecesIgualAunCortado()
	{
		Start();
		foreach (var (zona, pincel) in new[] { ("bocaCollider", "lapizLabio"), ("cejaCollider", "lapizCeja"), ("pestanaCollider", "lapizDelineador"),
			("arribaOjoCollider", "lapizMaquiOjo"), ("contornoOjoCollider1", "lapizParpado"), ("maquiPomuloCollider", "lapizMaquiPomulo") })
		{
			void Pinta() { Commands.Tap(zona); Commands.Tap("cuad1"); }
			List<Vector3> primero = Trazo(pincel, Pinta);
			// This stroke is cut after 0.8 s by the next Trazo's taps. That restarted stroke must
			// equal the first full one.
			Pinta();
			Commands.Wait(0.8f);
			Assert.Equal(primero, Trazo(pincel, Pinta));
			if (pincel == "lapizDelineador")
			{
				// The eyeliner stroke must reach x 60 or more and end rotated to 270°.
				Assert.Contains(primero, v => v.x >= 60);
				Assert.Equal(Quaternion.Euler(0, 0, 270), Go(pincel + "(Clone)").transform.rotation);
			}
		}
		Commands.Tap("contornoOjoCollider2");
		Commands.Press("sceneScheduler", "onAccesorioCoyar");
		Commands.Wait(0.2f);
		void Pestanas() => Commands.Drag("acc_pestana1", 0, 100);
		List<Vector3> rimel = Trazo("lapizRimel", Pestanas);
		Assert.Equal(rimel, Trazo("lapizRimel", Pestanas));
		// The mascara stroke from a lash drag repeats exactly and never goes below y 74.
		Assert.All(rimel, v => Assert.True(v.y >= 74, v.ToString()));
		Ok();
	}

	[Fact]
	public void CambioDePendientesDejaElParNuevo()
	{
		Start();
		Commands.Press("sceneScheduler", "onAccesorioCoyar");
		Commands.Wait(0.2f);
		Commands.Drag("acc_pendientes1", 0, 100);
		Commands.Wait(1.4f);
		Commands.Drag("acc_pendientes4", 0, 100);
		Commands.Wait(1.4f);
		GameObject[] e = GameObject.FindGameObjectsWithTag("pendiente");
		Assert.Equal(new[] { "acc_pendientes4_grande(Clone)", "acc_pendientes4_grande(Clone)" }, e.Select(o => o.name));
		// Only the new pair stays. It sits at y 48: the ear height of 40 (where the star marks the
		// ears) plus model 4's offset of 8. Model 1's offset of −30 puts its pair at y 10.
		Assert.Equal(new[] { 48f, 48f }, e.Select(o => o.transform.position.y));
		Commands.Drag("acc_pendientes1", 0, 100);
		Commands.Drag("acc_coyar1", 0, 100);
		Commands.Wait(1.4f);
		// Even with drags made right after one another, every remaining earring ends up parented
		// to liliObj.
		Assert.All(GameObject.FindGameObjectsWithTag("pendiente"), o => Assert.Equal(Go("liliObj").transform, o.transform.parent));
		Ok();
	}
}
