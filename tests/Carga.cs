/*
 * xUnit tests load the loading scene through Host, then advance it by single steps and by waits in
 * game seconds through Commands. After each advance they check what the scene's scripts have done:
 * objects turning on and off, the wheel's rotation, the move to the makeUp level, files and player
 * preferences written on first run, the downloaded banner, link taps that open URLs, and the log
 * lines written when friends are invited.
 */
using System.IO;
using System.Linq;
using com.example.facebookunity;
using UnityEngine;
using Xunit;
using static J;

/// <summary>The loading scene and the persistent analytics object.</summary>
public class Carga
{
	[Fact]
	public void ArrancaPuntosRuedaYPersiste()
	{
		Init();
		Host.Load("loading");
		Assert.Equal(40, Application.targetFrameRate);
		// With this script off the scene stays put so its animation can be watched; once it is
		// back on, a single step moves the game to makeUp.
		C<loading>("loading").enabled = false;
		Transform rueda = Go("ruedaBonsai").transform;
		Commands.Step();
		Assert.True(On("punto1") && !On("punto2"));
		// Timeline: after the first step only punto1 is on; 0.7 s later all three are on; 0.3 s
		// after that punto1 and punto3 are off again.
		Commands.Wait(0.7f);
		Assert.True(On("punto1") && On("punto2") && On("punto3"));
		Commands.Wait(0.3f);
		Assert.False(On("punto1") || On("punto3"));
		Quaternion r0 = rueda.rotation;
		Commands.Step();
		Assert.NotEqual(r0, rueda.rotation);
		C<ruedaBonsai>("ruedaBonsai").parar = true;
		// After parar is set, a second is allowed before the rotation is read, and it must then
		// stay the same over the next half second.
		Commands.Wait(1);
		Quaternion r1 = rueda.rotation;
		Commands.Wait(0.5f);
		Assert.Equal(r1, rueda.rotation);
		C<loading>("loading").enabled = true;
		Commands.Step();
		Assert.Equal("makeUp", Host.LoadedLevel);
		Assert.Null(Go("ruedaBonsai"));
		Assert.NotNull(Go("googleAnalyticHelper"));
		Ok();
	}

	[Fact]
	public void PrimerArranque()
	{
		Init();
		SystemInfo.deviceModel = "Nexus 5";
		Host.Load("loading");
		Commands.Step();
		Assert.True(Directory.Exists(P("lily")) && File.Exists(P("banner_bonsai.png")));
		Assert.Equal(0, PlayerPrefs.GetInt("foto_id"));
		Assert.Equal(1, PlayerPrefs.GetInt("directorioCreado"));
		// The model "Nexus 5" is sent as "device/Nexus_5/0", with the space replaced by an
		// underscore.
		Assert.Equal(new[] { "device/Nexus_5/0" }, Sent);
		Commands.Wait(1);
		Assert.Equal(new[] { "device/Nexus_5/0", "game/Start/0" }, Sent);
		Ok();
	}

	[Fact]
	public void ActualizaBanner()
	{
		Init();
		Host.Load("loading");
		C<loading>("loading").enabled = false;
		Commands.Wait(0.2f);
		Assert.Equal("http://www.games.example/lily", PlayerPrefs.GetString("bannerURL"));
		Assert.Equal(File.ReadAllBytes(Path.Combine(Root, "stubs/web/ads.example/ads/banner720.jpg")), File.ReadAllBytes(P("banner_bonsai.png")));
		Assert.Equal(new Vector3(-360, -400, 0), Pos("banner"));
		Assert.Equal(720, Sp("banner").texture.width);
		Assert.Equal(112, Sp("banner").texture.height);
		Init(mismo: true);
		Application.internetReachability = NetworkReachability.NotReachable;
		Host.Load("loading");
		Commands.Wait(0.2f);
		Assert.Equal("http://www.games.example/lily", PlayerPrefs.GetString("bannerURL"));
		Assert.Equal(720, Sp("banner").texture.width);
		Ok();
	}

	[Fact]
	public void LinkDelBanner()
	{
		Start();
		Commands.Wait(0.2f);
		Commands.Load("photo");
		GameObject otro = (GameObject)Object.Instantiate(Go("linkCollider"));
		// The clone is placed at (0, 200) with its own destino, so the tap at (0, 200) must open
		// that URL rather than the banner's.
		otro.transform.position = new Vector3(0, 200, -5);
		otro.GetComponent<linkCollider>().destino = "http://otro.example";
		Commands.Tap("linkCollider");
		Assert.Equal(new[] { "http://www.games.example/lily", "http://www.games.example" }, Host.OpenedUrls);
		Assert.Contains("game/onNuestroBanner/0", Sent);
		Commands.Tap(0, 200);
		Assert.Equal("http://otro.example", Host.OpenedUrls.Last());
		Ok();
	}

	[Fact]
	public void InvitarAmigos()
	{
		Start(sonido: true);
		ShareOnFacebook.invitedFriends = 7;
		Commands.Press("googleAnalyticHelper", "onInvitarAmigos");
		Commands.Wait(2);
		// Each of the two presses must write exactly one "cantidad 7" line.
		Assert.Single(Log.Split('\n'), l => l.StartsWith("cantidad 7"));
		Commands.Press("sceneScheduler", "onInvitarAmigos");
		Commands.Wait(2);
		Assert.Equal(2, Log.Split('\n').Count(l => l.StartsWith("cantidad 7")));
		Assert.Contains("presentacionClip", S.audioBoton.played);
		Ok();
	}
}
