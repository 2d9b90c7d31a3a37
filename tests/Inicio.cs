/*
 * Exercises the start of the game: the loading screen with its language and ad handling, the main
 * menu's rewards, rank, region selection, scene buttons and exit, the hunt briefing with its
 * per-level table and infrared offer, the store's daily gift and purchase panels, and rewarded
 * videos. Cases seed PlayerPrefs and the Ads object, add the component through a helper that hides
 * its panels, then advance frames or seconds. They check saved keys, visibility, labels and loaded
 * levels. Host.Reset within a case starts a second instance that reads what the first one saved.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Juego;

/// <summary>Loading screen, main menu, briefing, store, rewarded videos.</summary>
public class Inicio
{
	/// <summary>
	/// Hides all seven popups before the first frame, so visibility checks see only what the menu
	/// itself opens.
	/// </summary>
	static menu1Manager Menu1()
	{
		var m = Add<menu1Manager>("menu1");
		foreach (var panel in new[] { m.panelVotar, m.panelPremiosNivel, m.panelCobroDinero, m.panelCobroDiamante, m.panelNoTerminoVideo, m.panelRewardVideo, m.cartelExit })
			panel.SetActive(false);
		Frames(1);
		return m;
	}

	[Fact]
	public void PantallaDeCarga_PrimerArranqueEnEspanol()
	{
		Nuevo();
		Application.systemLanguage = SystemLanguage.Spanish;
		PantallaCarga();
		var barra = Add<barraDeCarga>("carga");
		// After 60 frames the loading bar is at 5/14. A first start under a Spanish system
		// language still saves "ingles" as the language, while the ads language becomes "es".
		// Defaults for area, sound, music and hunter rank are saved too.
		Frames(60);
		Assert.Equal(5f / 14f, barra.barra.transform.localScale.x, 3);
		Assert.Equal("CALIFORNIA", PlayerPrefs.GetString("area"));
		Assert.Equal("ingles", PlayerPrefs.GetString("lenguaje"));
		Assert.Equal("SI", PlayerPrefs.GetString("fxSound"));
		Assert.Equal("SI", PlayerPrefs.GetString("musica"));
		Assert.Equal("Beginner", PlayerPrefs.GetString("nivelHunter"));
		Assert.Equal("es", Ads.GetApplicationLanguage());
		Assert.Empty(Host.LoadedLevels);
		// menu1 is requested only after 3 more seconds and exactly once, and the indestructible
		// object exists.
		Segundos(3);
		Assert.Equal(new[] { "menu1" }, Host.LoadedLevels);
		Assert.True(O("indestructible"));
		SinErrores();
	}

	[Fact]
	public void EsperaElCierreDelAnuncio_YCargaUnaVez()
	{
		Nuevo();
		PantallaCarga();
		Frames(1);
		menu0.termineLoad = false; // the load ad is still on screen
		Segundos(4);
		Assert.Empty(Host.LoadedLevels);
		Ads.OnLoaded(); // it closes: the registered listener lets the menu go on
		Segundos(1);
		// The load happens exactly once, after the ad has closed.
		Assert.Equal(new[] { "menu1" }, Host.LoadedLevels);
	}

	[Fact]
	public void IdiomaAlternado_VueltaDelMenu_Pantalla21x9()
	{
		Nuevo();
		Application.systemLanguage = SystemLanguage.Spanish;
		PantallaCarga();
		Frames(1);
		Host.Reset();
		// A later start with the ads language set to "en" keeps that language and marks
		// volvAConfigurar as "SI".
		Ads.SetApplicationLanguage("en");
		PantallaCarga();
		Frames(1);
		Assert.Equal("en", Ads.GetApplicationLanguage());
		Assert.Equal("SI", PlayerPrefs.GetString("volvAConfigurar"));

		Host.Reset();
		// Returning from a menu puts the screen in MENUvisible and loads nothing for 4 s.
		PlayerPrefs.SetString("volviendoDeMenu", "SI");
		var m = PantallaCarga();
		Segundos(4);
		Assert.Equal("MENUvisible", m.estado);
		Assert.Empty(Host.LoadedLevels);

		Host.Reset();
		// 2340×1080 is about 2.17:1, and the elongated canvas is expected to replace the normal
		// one.
		Screen.width = 2340; Screen.height = 1080;
		var c = Add<MANAGERcanvasReloacion21_9>("canvas");
		c.canvasAlargado.SetActive(false);
		Frames(1);
		Assert.False(c.canvasNormal.activeSelf);
		Assert.True(c.canvasAlargado.activeSelf);
	}

	[Fact]
	public void MenuPrincipal_PagaElNivelGanado()
	{
		Nuevo();
		Arrancar();
		// A won level pays trofeosAcobrar and dineroAcobrar plus one diamond, clears
		// ganoNuevoNivel and shows the prize and vote panels. The selected weapon defaults to
		// "sniper".
		PlayerPrefs.SetString("ganoNuevoNivel", "SI");
		PlayerPrefs.SetInt("trofeosAcobrar", 3);
		PlayerPrefs.SetInt("dineroAcobrar", 500);
		var m = Menu1();
		Assert.Equal(3, PlayerPrefs.GetInt("trofeos"));
		Assert.Equal(500, PlayerPrefs.GetInt("dinero"));
		Assert.Equal(1, PlayerPrefs.GetInt("diamantes"));
		Assert.Equal("NO", PlayerPrefs.GetString("ganoNuevoNivel"));
		Assert.True(m.panelPremiosNivel.activeSelf);
		Assert.True(m.panelVotar.activeSelf);
		Assert.Equal("sniper", PlayerPrefs.GetString("armaSeleccionada"));
		// After californiaButton the scene is still menu1 at 0.3 s, and menuMuestraPresa is loaded
		// by 0.5 s.
		m.californiaButton();
		Segundos(0.3f);
		Assert.Equal("menu1", Nivel);
		Segundos(0.2f);
		Assert.Equal("menuMuestraPresa", Nivel);
		SinErrores();
	}

	[Fact]
	public void RangoPorTrofeos_YPasoDeRegion()
	{
		Nuevo();
		// 45 trophies give hunter rank "7", which is also submitted as 7 to the rank leaderboard.
		// Level 11 in CALIFORNIA moves the player to CANADA level 1, area 2. A second start logs
		// no rank-up.
		PlayerPrefs.SetInt("trofeos", 45);
		PlayerPrefs.SetString("area", "CALIFORNIA");
		PlayerPrefs.SetInt("nivel", 11);
		var m = Menu1();
		Assert.Equal("7", PlayerPrefs.GetString("nivelHunter"));
		Assert.Equal(7, Ads.BestScores[GPservicesManejador.IDhuntLvlLeaderb]);
		Assert.Equal("CANADA", PlayerPrefs.GetString("area"));
		Assert.Equal(1, PlayerPrefs.GetInt("nivel"));
		Assert.Equal(2, m.area);
		Host.Reset();
		Menu1();
		Assert.DoesNotContain(Host.Log, l => l.StartsWith("SUBIO DE NIVEL HUNTER"));
	}

	[Fact]
	public void SinVotoDisponible_NoSeMuestraElPanel()
	{
		Nuevo();
		// Once the player has rated, the vote panel stays hidden even though the prize panel
		// opens.
		Ads.HasRated();
		PlayerPrefs.SetString("ganoNuevoNivel", "SI");
		var m = Menu1();
		Assert.True(m.panelPremiosNivel.activeSelf);
		Assert.False(m.panelVotar.activeSelf);
	}

	[Fact]
	public void Regiones_Bloqueos_Salida()
	{
		Nuevo();
		PlayerPrefs.SetString("area", "ALASKA");
		PlayerPrefs.SetString("habilitoBotonNivFantasy", "SI");
		var m = Menu1();
		Assert.Equal(3, m.area);
		// ALASKA maps to area 3, and five presses stop at 4, where the Terranova button and
		// padlock show and the right arrow hides. Two steps back reach Canada (area 2) with tick
		// and blocker. Two more stop at area 1, where the money and fantasy levels are open and
		// the daily level is blocked.
		for (int i = 0; i < 5; i++) m.buttonMasArea();
		Assert.Equal(4, m.area);
		Frames(1);
		Assert.True(m.botonTerranova.activeSelf);
		Assert.False(m.botonAlaska.activeSelf);
		Assert.True(m.candado.activeSelf);
		Assert.False(m.flechaDerecha.activeSelf);
		m.buttonMenosArea(); m.buttonMenosArea();
		Frames(1);
		Assert.True(m.botonCanada.activeSelf);
		Assert.True(m.tilde.activeSelf);
		Assert.False(m.candado.activeSelf);
		Assert.True(m.bloqueador.activeSelf);
		m.buttonMenosArea(); m.buttonMenosArea();
		Assert.Equal(1, m.area);
		Assert.False(m.bloqueadorMoneyLevel.activeSelf);
		Assert.False(m.bloqueadorFantasyLevel.activeSelf);
		Assert.True(m.bloquedorNivelDiario.activeSelf);

		// Escape opens the exit prompt, and a second Escape closes it.
		Host.PressKey(KeyCode.Escape);
		Frames(1);
		Assert.True(m.cartelExit.activeSelf);
		Host.PressKey(KeyCode.Escape);
		Frames(1);
		Assert.False(m.cartelExit.activeSelf);
	}

	[Fact]
	public void BotonesDeEscena()
	{
		// Each button must reach its scene within 0.5 s.
		foreach (var (boton, escena) in new (System.Action<menu1Manager>, string)[] {
			(m => m.fantasyButton(), "menuMisionesINFERNALES"), (m => m.moneyLevelButton(), "menuNivelesPlata"),
			(m => m.armoryButton(), "armeria"), (m => m.salirHaciaMisionesDiarias(), "menuMisionesDiarias"),
			(m => m.irAmenu("MENUespeciales"), "MENUespeciales") })
		{
			Nuevo();
			boton(Menu1());
			Segundos(0.5f);
			Assert.Equal(escena, Nivel);
		}

		Nuevo();
		// With sniperComprado "SI", californiaButton loads nothing within 1 s.
		PlayerPrefs.SetString("sniperComprado", "SI");
		Menu1().californiaButton();
		Segundos(1);
		Assert.Empty(Host.LoadedLevels);
	}

	[Fact]
	public void SalidaDelJuego_YConsentimiento()
	{
		Nuevo();
		Arrancar();
		var m = Menu1();
		Assert.True(m.consentButton.activeSelf);
		// Only a bool true ends the app; the string "true" and the int 1 are ignored.
		m.appExitCallback("true");
		m.appExitCallback(1);
		Assert.False(Host.QuitRequested);
		m.appExitCallback(true);
		Assert.True(Host.QuitRequested);

		Nuevo();
		Arrancar();
		// The consent button hides when Ads.ConsentAccepted is false, and the exit confirmation
		// quits.
		Ads.ConsentAccepted = false;
		m = Menu1();
		Assert.False(m.consentButton.activeSelf);
		m.exitAppButtonYES();
		Assert.True(Host.QuitRequested);
	}

	static menuMuestraPresa Briefing(string area, int nivel)
	{
		PlayerPrefs.SetString("area", area);
		PlayerPrefs.SetInt("nivel", nivel);
		var b = Add<menuMuestraPresa>("briefing");
		b.jabali1.SetActive(false);
		// jabali1 is hidden first, so a later check that it shows proves the briefing turned it
		// on.
		Frames(2);
		return b;
	}

	[Fact]
	public void Briefing_TablaDeNivel_YCaza()
	{
		Nuevo();
		PlayerPrefs.SetInt("energia", 3);
		var b = Briefing("CANADA", 4);
		// CANADA 4 lists its target, a reward of 400 and a lung-shot bonus of 100. It saves both
		// values and sets the bonus target to "disparoPulmon".
		Assert.Contains("Kill 1x Boar and 1x Old deer", Host.Labels);
		Assert.Contains("400", Host.Labels);
		Assert.Contains("Lung shot", Host.Labels);
		Assert.Contains("100", Host.Labels);
		Assert.Equal(400, PlayerPrefs.GetInt("recompensaDeNivel"));
		Assert.Equal(100, PlayerPrefs.GetInt("bonusDeNivel"));
		Assert.Equal("disparoPulmon", indestructible.bonusSiDisparoAl);
		Assert.True(b.jabali1.activeSelf);
		// The first click at (1000, 720) takes one energy. A second click spends nothing more, and
		// CANADA4 loads between 0.4 and 0.6 s later.
		Host.Click(1000, 720);
		Frames(1);
		Assert.Equal(2, PlayerPrefs.GetInt("energia"));
		Host.Click(1000, 720);
		Segundos(0.4f);
		Assert.Empty(Host.LoadedLevels);
		Segundos(0.2f);
		Assert.Equal("CANADA4", Nivel);
		Assert.Equal(2, PlayerPrefs.GetInt("energia"));
		SinErrores();
	}

	[Fact]
	public void SinBonus_SinEnergia_Escape()
	{
		Nuevo();
		PlayerPrefs.SetInt("bonusDeNivel", 70);
		// CALIFORNIA 1 has no bonus, so the stale 70 is reset to 0 and the target becomes "X".
		// With no energy the hunt is refused, and Escape goes to menu1.
		Briefing("CALIFORNIA", 1);
		Assert.Equal(0, PlayerPrefs.GetInt("bonusDeNivel"));
		Assert.Equal("X", indestructible.bonusSiDisparoAl);
		Host.Click(1000, 720);
		Segundos(1);
		Assert.Empty(Host.LoadedLevels);
		Assert.True(energiaCanvas.noEnergia);
		Host.PressKey(KeyCode.Escape);
		Segundos(0.35f);
		Assert.Equal("menu1", Nivel);
	}

	[Fact]
	public void OfertaDeInfrarrojo()
	{
		Nuevo();
		PlayerPrefs.SetInt("dinero", 1000);
		// At CALIFORNIA 7 the infrared offer costs 450. Buying it at (1100, 130) grants 1 s,
		// leaves 550 money, stores 10 under yaCompro and removes the label on the next frame. A
		// later briefing offers it at 0.
		var b = Briefing("CALIFORNIA", 7);
		Assert.Equal(450, b.vendoAumentoInfraX);
		Assert.Contains("1s infrared", Host.Labels);
		Host.Click(1100, 130);
		Frames(1);
		Assert.Equal(1, PlayerPrefs.GetInt("tiempoDeInfrarrojo"));
		Assert.Equal(550, PlayerPrefs.GetInt("dinero"));
		Assert.Equal(10, PlayerPrefs.GetInt("yaCompro"));
		Frames(1);
		Assert.DoesNotContain("1s infrared", Host.Labels);
		Host.Reset();
		Assert.Equal(0, Briefing("CALIFORNIA", 7).vendoAumentoInfraX);
	}

	static canvasSTORE Tienda()
	{
		var s = Add<canvasSTORE>("store");
		Frames(1);
		return s;
	}

	[Fact]
	public void Tienda_RegaloDiario()
	{
		Nuevo();
		var s = Tienda();
		// The first store shows the daily gift between 2.9 and 3.1 s later. Collecting 100 adds 5
		// energy (2 to 7) and counts one gift. A second store on the same day does not pay again.
		Assert.NotEqual("", PlayerPrefs.GetString("FechaUltimoAcceso"));
		Segundos(2.9f);
		Assert.False(s.contenedorRegalos.activeSelf);
		Segundos(0.2f);
		Assert.True(s.contenedorRegalos.activeSelf);
		Assert.Equal("100", s.textoDineroRegalo.text);
		PlayerPrefs.SetInt("energia", 2);
		s.cobrarRegalo();
		Frames(1);
		Assert.Equal(100, PlayerPrefs.GetInt("dinero"));
		Assert.Equal(7, PlayerPrefs.GetInt("energia"));
		Assert.Equal(1, PlayerPrefs.GetInt("cantRegalosCobrados"));
		Assert.False(s.contenedorRegalos.activeSelf);

		Host.Reset();
		Tienda();
		Segundos(4);
		Assert.False(canvasSTORE.pagar_recompensa_diaria);
		SinErrores();
	}

	[Fact]
	public void RegaloSegunCobros_YEscapeSoloMonedas()
	{
		// Gift amount by gifts already collected: 5→100, 6→250, 16→450, 26→600. With the last
		// store (count 5) open, Escape pays only the 100 coins and no energy, leaves the count at
		// 5 and closes the store.
		foreach (var (cobrados, regalo) in new[] { (6, 250), (16, 450), (26, 600), (5, 100) })
		{
			Nuevo();
			PlayerPrefs.SetInt("cantRegalosCobrados", cobrados);
			Assert.Equal(regalo, Tienda().dineroAregalar);
		}
		Segundos(3.1f);
		Host.PressKey(KeyCode.Escape);
		Segundos(0.3f);
		Assert.Equal(100, PlayerPrefs.GetInt("dinero"));
		Assert.Equal(0, PlayerPrefs.GetInt("energia"));
		Assert.Equal(5, PlayerPrefs.GetInt("cantRegalosCobrados"));
		Assert.False(canvasSTORE.STOREhabilitado);
	}

	[Fact]
	public void Tienda_Paneles_YCompraRealizada()
	{
		Nuevo();
		Tienda();
		Host.Reset();
		var s = Tienda();
		// The second store opens its panel and swaps the no-ads button once no_mas_ads is "SI".
		s.mostrarSTORE();
		Frames(1);
		Assert.True(s.ContenedorSTORE.activeSelf);
		Assert.True(s.boton_NoAds.activeSelf);
		PlayerPrefs.SetString("no_mas_ads", "SI");
		Frames(1);
		Assert.True(s.boton_NoAds_Comprado.activeSelf);
		Assert.False(s.boton_NoAds.activeSelf);

		// The purchase notice shows on the next frame. Within 3.1 s it hides and resets
		// se_concreto_compra to "NO".
		PlayerPrefs.SetString("se_concreto_compra", "SI");
		Frames(1);
		Assert.True(s.Compra_Realizada.activeSelf);
		Segundos(3.1f);
		Assert.Equal("NO", PlayerPrefs.GetString("se_concreto_compra"));
		Assert.False(s.Compra_Realizada.activeSelf);

		// The static esconderBoton and mostrarBoton flags hide and reshow the store button on the
		// next frame.
		canvasSTORE.esconderBoton = true;
		Frames(1);
		Assert.False(s.botonStore.activeSelf);
		canvasSTORE.mostrarBoton = true;
		Frames(1);
		Assert.True(s.botonStore.activeSelf);
	}

	/// <summary>
	/// Starts a menu and opens the rewarded-video panel through addButton.
	/// </summary>
	static menu1Manager MenuConVideo()
	{
		Nuevo();
		Arrancar();
		var m = Menu1();
		Add<panelRewardVideo>("panelRewardVideo");
		m.addButton();
		return m;
	}

	[Fact]
	public void VideoPorDinero_PagaYMuestraElCobro()
	{
		var m = MenuConVideo();
		Assert.True(m.panelRewardVideo.activeSelf);
		// A finished money video pays 50, removes tipoDeReward (so the default -1 comes back) and
		// swaps the offer for the collected panel.
		m.panelRewardVideo.GetComponent<panelRewardVideo>().videoXdinero();
		Frames(1);
		Assert.Equal(50, PlayerPrefs.GetInt("dinero"));
		Assert.Equal(-1, PlayerPrefs.GetInt("tipoDeReward", -1));
		Assert.True(m.panelCobroDinero.activeSelf);
		Assert.False(m.panelRewardVideo.activeSelf);
		SinErrores();
	}

	[Fact]
	public void VideoPorDiamante_Saltado_SinTipo()
	{
		var m = MenuConVideo();
		// A diamond video pays 1 diamond and one step of the diamonds achievement. A skipped
		// diamond video records no step.
		m.panelRewardVideo.GetComponent<panelRewardVideo>().videoXdiamante();
		Frames(1);
		Assert.Equal(1, PlayerPrefs.GetInt("diamantes"));
		Assert.Equal(1, Ads.AchievementSteps[GPservicesManejador.IDachievDIAMANTES]);
		Assert.True(m.panelCobroDiamante.activeSelf);

		m = MenuConVideo();
		Ads.SkipNextRewardedVideo = true;
		m.panelRewardVideo.GetComponent<panelRewardVideo>().videoXdiamante();
		Assert.Empty(Ads.AchievementSteps);

		m = MenuConVideo();
		Ads.SkipNextRewardedVideo = true;
		// A skipped money video shows the not-finished panel, keeps tipoDeReward at 1 and pays
		// nothing. A later video with that key deleted pays nothing either.
		m.panelRewardVideo.GetComponent<panelRewardVideo>().videoXdinero();
		Frames(1);
		Assert.True(m.panelNoTerminoVideo.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("tipoDeReward", -1));
		Assert.Equal(0, PlayerPrefs.GetInt("dinero"));

		PlayerPrefs.DeleteKey("tipoDeReward");
		Ads.ShowRewardedAd();
		Frames(1);
		Assert.Equal(0, PlayerPrefs.GetInt("dinero"));
		Assert.False(m.panelCobroDinero.activeSelf);
	}

	[Fact]
	public void SinAnuncio_AbreLaTienda_YCierres()
	{
		var m = MenuConVideo();
		var panel = m.panelRewardVideo.GetComponent<panelRewardVideo>();
		// The store button closes the panel and opens the store, and closing clears
		// mostrandoAlgunCartel. Without an available ad, addButton opens the store directly.
		panel.storeButton();
		Assert.False(m.panelRewardVideo.activeSelf);
		Assert.True(canvasSTORE.STOREhabilitado);
		m.addButton();
		panel.cerrarButton();
		Assert.False(m.panelRewardVideo.activeSelf);
		Assert.False(menu1Manager.mostrandoAlgunCartel);

		canvasSTORE.STOREhabilitado = false;
		Ads.RewardedAdAvailable = false;
		m.addButton();
		Assert.False(m.panelRewardVideo.activeSelf);
		Assert.True(canvasSTORE.STOREhabilitado);
	}

	[Fact]
	public void MenuPlata_VideoPagaMonedas()
	{
		Nuevo();
		Arrancar();
		var d = Add<managerMenuNivDinero>("plata");
		Frames(1);
		// The money-level menu's video pays 50, starts the reward sign timer above 0.9 and shows
		// "50".
		d.mostrarRewardedVideo();
		Frames(1);
		Assert.Equal(50, PlayerPrefs.GetInt("dinero"));
		Assert.True(d.tiempoCartelRecompensa > 0.9f);
		Assert.Equal("50", d.textoDinero.text);
	}
}
