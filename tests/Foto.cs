/*
 * Exercises the photo flow end to end through the J helpers: taking the picture in the make-up
 * scene, saving it to disk or to the web folder, and then browsing, saving, deleting and sharing
 * it in the "photo" scene. Each test starts the game on its own data folder and drives it with
 * Commands taps, presses and timed waits. It then asserts on scene objects, files under that
 * folder, PlayerPrefs and what Host recorded. Every test ends with Ok, so any logged error fails
 * it. Gallery tests seed PNGs with J.Foto, and a photo's width later identifies which one is on
 * screen.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static J;

/// <summary>The photo and the gallery.</summary>
public class Foto
{
	[Fact]
	public void SacaLaFoto()
	{
		Start();
		Commands.Tap("contornoOjoCollider1");
		Commands.Press("flash", "onFoto");
		Assert.False(S.animacionesHabilitadas);
		Assert.True(On("parpado1") && !On("parpado1Cerrado"));
		Assert.False(On("componentesUI") || On("botones") || On("SelectorCara") || On("SelectorPendientes") || On("botonInvitarAmigos"));
		Assert.Equal(1.1f, C<tk2dCamera>("tk2dCamera").ZoomFactor);
		Assert.NotNull(Go("banner(Clone)"));
		// Within steps frames and returns true as soon as the flash alpha passes 1, so the flash
		// may start a few frames late without failing.
		Assert.True(Within(1, () => Go("flash").renderer.material.color.a > 1));
		Assert.True(Within(2, () => Host.LoadedLevel == "photo"));
		byte[] png = File.ReadAllBytes(P("lily/lily1.png"));
		// In a PNG the IHDR width is a big-endian 4-byte field ending at byte 19. Bytes 18 and 19
		// are its low half, so the saved photo must be 400 pixels wide.
		Assert.Equal(400, png[18] * 256 + png[19]);
		// On a fresh data folder the first photo gets id 1, which matches the lily1.png file read
		// above.
		Assert.Equal(1, PlayerPrefs.GetInt("foto_id"));
		Assert.True(PlayerPrefs.HasKey("showBack"));
		Ok();
	}

	[Fact]
	public void GuardaEnLaWeb()
	{
		Start();
		Commands.Press("flash", "guardarFotoDiscoFlash");
		Assert.Equal(new Vector3(210, 282, -4), Pos("lilyUrl(Clone)"));
		Assert.True(File.Exists(P("lilyFlash.png")));
		// One frame after saving, the URL popup is destroyed and the disk and home buttons are
		// active again.
		Commands.Step();
		Assert.True(On("disk") && On("home") && Go("lilyUrl(Clone)") == null);
		Commands.Press("flash", "onFoto");
		Commands.Press("flash", "cargarEscenarioFoto");
		Commands.Wait(2);
		Assert.Equal("makeUp", Host.LoadedLevel);
		// Going back to makeUp through cargarEscenarioFoto leaves no lily1.png behind, even though
		// onFoto was pressed.
		Assert.False(File.Exists(P("lily/lily1.png")));
		Commands.Press("flash", "onDisk");
		Commands.Wait(0.3f);
		Assert.Equal("mainMenuFlash", Host.LoadedLevel);
		Ok();
	}

	[Fact]
	public void AbreLaGaleria()
	{
		Start(sonido: true);
		Application.platform = RuntimePlatform.Android;
		// Photo 3 is made 30 pixels wide, so with foto_id 3 a displayed width of 30 shows the
		// gallery opened on that photo.
		J.Foto(3, 30);
		PlayerPrefs.SetInt("foto_id", 3);
		Commands.Load("photo");
		Commands.Wait(2.2f);
		Assert.Equal(new[] { "musicaFoto" }, C<AudioSource>("sceneScheduler").played);
		Assert.Equal(30, Sp("foto").texture.width);
		Assert.Equal(20, Go("foto").transform.localScale.x);
		Assert.Equal("banner", Go("bannerInterstitial(Clone)").transform.GetChild(0).name);
		// A tap on the interstitial opens exactly one link and removes the interstitial.
		Commands.Tap(0, 0);
		Assert.Equal(new[] { "http://www.games.example/makeup" }, Host.OpenedUrls);
		Assert.Null(Go("bannerInterstitial(Clone)"));
		Ok();
	}

	/// <summary>
	/// Offline, the fallback banner must appear. Online, once the ad page exists, the other banner
	/// appears. In both cases no generic interstitial exists.
	/// </summary>
	[Theory]
	[InlineData(false, "bannerMame(Clone)")]
	[InlineData(true, "intertitialAdMob(Clone)")]
	public void BannerDelTelefono(bool enLinea, string banner)
	{
		Start();
		Application.platform = RuntimePlatform.Android;
		if (enLinea)
		{
			// Writes an empty ad page under a temporary web root and points WEB_ROOT there,
			// replacing the stub root that Init set.
			string web = P("web"), html = Path.Combine(web, "studio.example/adsInterstitial/adInterstitialMujer.html");
			Directory.CreateDirectory(Path.GetDirectoryName(html));
			File.WriteAllText(html, "");
			Environment.SetEnvironmentVariable("WEB_ROOT", web);
		}
		else
			Application.internetReachability = NetworkReachability.NotReachable;
		Commands.Load("photo");
		Commands.Wait(2.2f);
		Assert.NotNull(Go(banner));
		Assert.Null(Go("bannerInterstitial(Clone)"));
		Ok();
	}

	/// <summary>
	/// Single fails unless exactly one "foto" object exists. Its texture width is 10 plus the photo
	/// number given to Galeria.
	/// </summary>
	static int Ancho() => Todos("foto").Single().GetComponent<tk2dSprite>().texture.width;

	/// <summary>
	/// Each photo n is seeded at width 10 + n, so photo 1 is 11 wide and photo 2 is 12. Then the
	/// current id is set and the test waits 1.1 s for the photo scene.
	/// </summary>
	static void Galeria(int fotoId, params int[] fotos)
	{
		Start();
		foreach (int n in fotos)
			J.Foto(n, 10 + n);
		PlayerPrefs.SetInt("foto_id", fotoId);
		Commands.Load("photo");
		Commands.Wait(1.1f);
	}

	static void Pulsa(string metodo)
	{
		// The extra frame lets the swapped photo object appear before its width is read.
		Commands.Press("sceneScheduler", metodo);
		Commands.Step();
	}

	[Fact]
	public void Hojea()
	{
		// Starting on photo 1 of photos 1 and 2, onRight shows width 12 (photo 2) and onLeft
		// returns to 11.
		Galeria(1, 1, 2);
		Assert.Equal(11, Ancho());
		Pulsa("onRight");
		Assert.Equal(12, Ancho());
		Pulsa("onLeft");
		Assert.Equal(11, Ancho());
		Ok();
	}

	[Fact]
	public void BorraGuardaVuelve()
	{
		Galeria(2, 2);
		// The scene is reloaded each round, and lily2.png must still exist before every press. So
		// onSave and onBack keep the file and all three go back to mainMenu.
		foreach (string metodo in new[] { "onSave", "onBack", "onTrash" })
		{
			Commands.Load("photo");
			Commands.Step();
			Assert.True(File.Exists(P("lily/lily2.png")));
			Commands.Press("sceneScheduler", metodo);
			Commands.Wait(0.3f);
			Assert.Equal("mainMenu", Host.LoadedLevel);
		}
		// Only the final onTrash removed the photo. Deleting the current photo 2 leaves foto_id at
		// 1.
		Assert.False(File.Exists(P("lily/lily2.png")));
		Assert.Equal(1, PlayerPrefs.GetInt("foto_id"));
		Ok();
	}

	[Fact]
	public void CompartePublicaYSube()
	{
		Galeria(1, 1);
		// The user name set here becomes part of the uploaded file name checked below.
		Environment.SetEnvironmentVariable("FACEBOOK_USER", "Ana");
		Commands.Press("sceneScheduler", "onFacebook");
		Commands.Wait(2);
		Assert.Equal("pop_thanks", Spr("respuesta"));
		Assert.Contains("game/facebookSubido/0", Sent);
		Commands.Wait(2.1f);
		Assert.True(File.Exists(P("uploads/studio.example/lilymakeup_Ana.png")));
		Assert.True(Within(3, () => Host.LoadedLevel == "mainMenu"));
		Ok();
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void FallaAlCompartir(bool enLinea)
	{
		// Galeria with no photo numbers seeds no files. Both runs show pop_error, but only the
		// online run records the error event.
		Galeria(4);
		if (!enLinea)
			Application.internetReachability = NetworkReachability.NotReachable;
		Commands.Press("sceneScheduler", "onFacebook");
		Commands.Wait(2);
		Assert.Equal("pop_error", Spr("respuesta"));
		Assert.Equal(enLinea, Sent.Contains("game/facebookError/0"));
		Assert.True(Within(3, () => Host.LoadedLevel == "mainMenu"));
		Ok();
	}

	[Fact]
	public void BannerDeLaGaleria()
	{
		Start();
		Commands.Wait(0.2f);
		Commands.Load("photo");
		Commands.Wait(0.2f);
		// The gallery banner sits at (−360, −400), and its texture is 720 wide.
		Assert.Equal(new Vector3(-360, -400), Pos("banner"));
		Assert.Equal(720, Sp("banner").texture.width);
		Commands.Press("sceneScheduler", "irALink");
		Assert.Equal(new[] { "http://www.games.example/lily" }, Host.OpenedUrls);
		Ok();
	}
}
