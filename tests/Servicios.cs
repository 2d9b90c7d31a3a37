/*
 * Exercises the game's service components on the test host from Juego. Each test starts with
 * Nuevo(), which restores the launch values of statics, empties PlayerPrefs and replaces the ad
 * service. It then adds components with Add, runs frames so their Start and Update code executes,
 * and checks PlayerPrefs, active flags, records kept by the ad service, and Host.OpenedUrls.
 * Host.Reset between phases clears the scene but keeps PlayerPrefs and statics, so a later
 * component sees what an earlier one stored. Tests share that state, so parallel runs are disabled
 * for the assembly.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Juego;

/// <summary>Settings, rating, info bar, translations, play services, sounds, energy, timed chests, popups, debug tools.</summary>
public class Servicios
{
	[Fact]
	public void Ajustes_SonidoMusicaIdiomaGraficos()
	{
		Nuevo();
		// The graphics buttons change Terrain.activeTerrain (checked below), so a terrain must
		// exist before the settings component.
		Add<Terrain>("Terrain");
		var s = Add<settingsManager>("ajustes");
		s.URLpolicy = "https://example.org/policy";
		// One frame lets the settings component start before its buttons are called.
		Frames(1);
		s.gameSound("no");
		s.gameMusic("yes");
		// Language indexes are 1-based against the codigos table in the next test, so 2 maps to
		// codigos[1], "es".
		s.lenguaje(2);
		s.graficosAlow();
		Frames(1);
		Assert.Equal("NO", PlayerPrefs.GetString("fxSound"));
		Assert.True(s.soundNo.activeSelf);
		Assert.False(s.soundYes.activeSelf);
		Assert.True(s.musicYes.activeSelf);
		Assert.Equal("es", Ads.GetApplicationLanguage());
		Assert.True(s.esp.activeSelf);
		Assert.False(s.eng.activeSelf);
		// Low graphics writes 100 both to the static errorDePixel and to the current terrain; the
		// static is what reaches terrains created later.
		Assert.Equal(100f, redimAutoResolTerreno.errorDePixel);
		Assert.Equal(100f, Terrain.activeTerrain.heightmapPixelError);
		Assert.True(s.graficLow.activeSelf);
		s.privatePolicy();
		Assert.Equal(new[] { "https://example.org/policy" }, Host.OpenedUrls);
		SinErrores();

		foreach (bool elegido in new[] { true, false })	// the next level's terrain, after this choice and on a fresh game
		{
			// Host.Reset keeps the static set to 100 above, so a new terrain gets 100; Nuevo
			// restores launch statics, so on a fresh game it gets 5.
			if (elegido) Host.Reset(); else Nuevo();
			var t = Add<Terrain>("Terrain");
			Add<redimAutoResolTerreno>("Terrain");
			Frames(1);
			Assert.Equal(elegido ? 100f : 5f, t.heightmapPixelError);
		}
	}

	[Fact]
	public void OtrasPalabras_Idiomas_GraficosAltos_Escape_Consentimiento()
	{
		Nuevo();
		Add<Terrain>("Terrain");
		var s = Add<settingsManager>("ajustes");
		Frames(1);
		s.gameSound("yes");
		// Only recognised words change the setting: "yes" stores "SI", "maybe" leaves it, and "tal
		// vez" leaves musica at its empty value from Nuevo.
		s.gameSound("maybe");
		s.gameMusic("tal vez");
		Assert.Equal("SI", PlayerPrefs.GetString("fxSound"));
		Assert.Equal("", PlayerPrefs.GetString("musica"));
		var codigos = new[] { "en", "es", "pt", "it", "fr", "de", "ru" };
		var marcas = new[] { s.eng, s.esp, s.pt, s.it, s.fr, s.ale, s.ru };
		// Each index from 1 to 7 must set codigos[i-1] and leave exactly one flag mark active, the
		// one at i-1.
		for (int i = 1; i <= 7; i++)
		{
			s.lenguaje(i);
			Frames(1);
			Assert.Equal(codigos[i - 1], Ads.GetApplicationLanguage());
			Assert.Equal(new[] { i - 1 }, Enumerable.Range(0, 7).Where(k => marcas[k].activeSelf));
		}
		s.graficosAhight();
		Frames(1);
		Assert.Equal(1f, Terrain.activeTerrain.heightmapPixelError);
		Assert.True(s.graficHight.activeSelf);
		// Escape must close both the settings panel and the consent panel.
		Host.PressKey(KeyCode.Escape);
		Frames(1);
		Assert.False(s.panelSetting.activeSelf);
		Assert.False(s.panelConsent.activeSelf);

		Nuevo();
		var e = Add<europaConcent>("consent");
		Frames(1);
		// Revoking consent is expected to hide menu1's consent button, and Escape then hides the
		// consent object.
		e.revokeConsent();
		Assert.False(Ads.isConsentAccepted());
		var m = Add<menu1Manager>("menu1");
		Frames(1);
		Assert.False(m.consentButton.activeSelf);
		Host.PressKey(KeyCode.Escape);
		Frames(1);
		Assert.False(e.gameObject.activeSelf);
	}

	/// <summary>
	/// Builds a rate manager with a store link and runs one frame so it starts before votes are
	/// cast.
	/// </summary>
	static rateManager Voto()
	{
		var r = Add<rateManager>("rate");
		r.URLmarket = "market://details?id=juego";
		Frames(1);
		return r;
	}

	[Fact]
	public void Valoracion_CincoEstrellasAbreLaTienda()
	{
		Nuevo();
		var r = Voto();
		// A five-star vote leads aceptarValoracion to the rate-now panel; rateNow then sets rate
		// availability to 0, opens the store link once and closes the rate panel.
		r.votoNumero(5);
		Frames(1);
		Assert.True(r.estrella5.activeSelf);
		r.aceptarValoracion();
		Assert.True(r.panelRateNow.activeSelf);
		Assert.False(r.panelEstrellas.activeSelf);
		r.rateNow();
		Assert.Equal(0, Ads.IsRateAvailable());
		Assert.Equal(new[] { "market://details?id=juego" }, Host.OpenedUrls);
		Assert.False(r.panelRate.activeSelf);
		SinErrores();
	}

	[Fact]
	public void PocasEstrellas_Comentario_Cierres()
	{
		Nuevo();
		var r = Voto();
		r.votoNumero(2);
		// An out-of-range vote of 9 is ignored, so the value stays 2 and only stars up to 2 are
		// lit.
		r.votoNumero(9);
		Frames(1);
		Assert.Equal(2, r.valorDeVotacion);
		Assert.True(r.estrella2.activeSelf);
		Assert.False(r.estrella3.activeSelf);
		// A vote below five leads to the feedback panel; sending feedback records it once and
		// shows the thanks panel.
		r.aceptarValoracion();
		Assert.True(r.panelFeedback.activeSelf);
		r.sendFeedback();
		Assert.Equal(1, Ads.FeedbackSent);
		Assert.True(r.panelTanks.activeSelf);
		Assert.False(r.panelFeedback.activeSelf);
		// Each of the three closes (X button, remind later, Escape) is tried on a reopened panel
		// and must hide it.
		foreach (Action<rateManager> cierre in new Action<rateManager>[] { x => x.Xbutton(), x => x.remember_late(), x => { Host.PressKey(KeyCode.Escape); Frames(1); } })
		{
			r.panelRate.SetActive(true);
			cierre(r);
			Assert.False(r.panelRate.activeSelf);
		}
		// None of those closes uses up the rating: availability stays at 1.
		Assert.Equal(1, Ads.IsRateAvailable());
	}

	[Fact]
	public void BarraDeInfo_SaldosEnergiaLicenciasYSocial()
	{
		Nuevo();
		// Seeds the saved balances the info bar displays.
		PlayerPrefs.SetInt("dinero", 120); PlayerPrefs.SetInt("diamantes", 3); PlayerPrefs.SetInt("trofeos", 9);
		PlayerPrefs.SetString("nivelHunter", "3"); PlayerPrefs.SetInt("medallas", 2);
		PlayerPrefs.SetString("basicLicence", "SI"); PlayerPrefs.SetString("africaLicence", "SI"); PlayerPrefs.SetString("birdsLicence", "NO");
		var c = Add<canvasInfoManager>("info");
		c.URLmarket = "market://juego";
		Frames(1);
		// Energy reads 10 because the first run seeds it, and licences read 2 because two of the
		// three licence keys are "SI".
		Assert.Equal(new[] { "120", "3", "9", "3", "2", "10", "2" }, new[] { c.money, c.diamonds, c.tropies, c.levelJugador, c.medallasT, c.energiaT, c.licencias }.Select(t => t.text));
		Assert.Equal(0.4f, c.energiaBarra.transform.localScale.x, 3);
		// Share, achievements and leaderboards go to the ad service; only the rate button opens
		// the market link.
		c.buttonShare();
		c.buttonAchievements();
		c.buttonLeaderboards();
		c.buttonRate();
		Assert.Equal(new[] { "A hunting game|Come and hunt with me!" }, Ads.Shares);
		Assert.True(Ads.AchievementsShown && Ads.LeaderboardsShown);
		Assert.Equal(new[] { "market://juego" }, Host.OpenedUrls);
		c.irALicencias();
		Frames(1);
		Assert.Equal("menuLicencias", Nivel);
		SinErrores();
	}

	[Fact]
	public void EnergiaSembradaUnaVez_YBarraAcotada()
	{
		Nuevo();
		// With the energy and licence labels removed, the first run seeds no energy, so it stays
		// 0.
		var sinEnergia = Add<canvasInfoManager>("info");
		sinEnergia.energiaT = null;
		sinEnergia.licencias = null;
		Frames(1);
		Assert.Equal(0, PlayerPrefs.GetInt("energia"));
		Host.Reset();
		var c = Add<canvasInfoManager>("info");
		Frames(1);
		// With the labels present, the first run seeds energy to 10.
		Assert.Equal(10, PlayerPrefs.GetInt("energia"));
		PlayerPrefs.SetInt("energia", 30);
		Frames(1);
		// The energy bar is clamped: 30 fills it to 1 and -2 empties it to 0.
		Assert.Equal(1f, c.energiaBarra.transform.localScale.x);
		PlayerPrefs.SetInt("energia", -2);
		Frames(1);
		Assert.Equal(0f, c.energiaBarra.transform.localScale.x);
		PlayerPrefs.SetInt("energia", 3);
		// A stored value of 3 survives a new info bar, so seeding happens only when nothing usable
		// is stored.
		Host.Reset();
		Add<canvasInfoManager>("info");
		Frames(1);
		Assert.Equal(3, PlayerPrefs.GetInt("energia"));
	}

	static Manager_textos Etiqueta(string nombre, string texto)
	{
		Add<Text>(nombre).text = texto;
		var m = Add<Manager_textos>(nombre + "Traductor");
		// textoInicial is non-public, so reflection points the translator at the label's Text
		// component.
		typeof(Manager_textos).GetField("textoInicial", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(m, O(nombre).GetComponent<Text>());
		return m;
	}

	[Fact]
	public void Traducciones_SiguenElIdioma()
	{
		Nuevo();
		Etiqueta("volver", "back");
		var cap = Etiqueta("capitulo", "kill");
		// A chapter label shows the translated word followed by its number: "kill" and 2 give
		// "Kill2", unchanged in Spanish.
		cap.soyCapitulo = true; cap.numeroCap = 2;
		var dinero = Etiqueta("saldo", "0");
		// Labels marked particular show saved values instead of translations: money 75 and sniper
		// level "Experto".
		dinero.soyTextoParticular = true; dinero.soyDineroJugador = true;
		var sniper = Etiqueta("sniper", "");
		sniper.soyTextoParticular = true; sniper.soyNivelSniper = true;
		PlayerPrefs.SetInt("dinero", 75);
		PlayerPrefs.SetString("nivelDeSniper", "Experto");
		Frames(1);
		Assert.Equal("Back", O("volver").GetComponent<Text>().text);
		Assert.Equal("Kill2", O("capitulo").GetComponent<Text>().text);
		Assert.Equal("75", O("saldo").GetComponent<Text>().text);
		Assert.Equal("Experto", O("sniper").GetComponent<Text>().text);
		Ads.SetApplicationLanguage("es");
		Frames(1);
		Assert.Equal("Volver", O("volver").GetComponent<Text>().text);
		Assert.Equal("Kill2", O("capitulo").GetComponent<Text>().text);
		// For "de" the expected label is the English "Back", not the Spanish word.
		Ads.SetApplicationLanguage("de");
		Frames(1);
		Assert.Equal("Back", O("volver").GetComponent<Text>().text);
		SinErrores();
	}

	[Fact]
	public void ServiciosDeJuego_LogrosMarcadoresYAnalitica()
	{
		Nuevo();
		Add<GPservicesManejador>("servicios");
		Frames(1);
		// Kill calls add achievement steps one at a time: two deer calls give 2 and one bear call
		// gives 1.
		GPservicesManejador.mateOtroCiervo();
		GPservicesManejador.mateOtroCiervo();
		GPservicesManejador.mateOtroOso();
		GPservicesManejador.mateOtroDinosaurio();
		// Trophies add steps by the amount passed, so 5 gives 5.
		GPservicesManejador.sumoTrofeos(5);
		GPservicesManejador.compreRusK50();
		GPservicesManejador.compreClassicHyR();
		GPservicesManejador.compreLittleJack();
		GPservicesManejador.compreSNIPERS775();
		GPservicesManejador.mateAlGranDino();
		PlayerPrefs.SetInt("cantidadTotalPresas", 40);
		// aumenteCantPresasA(3) adds 3 to the stored total 40, stores 43 and reports 43 to the
		// leaderboard.
		GPservicesManejador.aumenteCantPresasA(3);
		GPservicesManejador.aumenteHunterLevelA(4);
		Assert.Equal(2, Ads.AchievementSteps[GPservicesManejador.IDachievCiervos]);
		Assert.Equal(1, Ads.AchievementSteps[GPservicesManejador.IDachievOSOS]);
		Assert.Equal(5, Ads.AchievementSteps[GPservicesManejador.IDachievTROFEOS]);
		// Exactly five achievements are expected to be unlocked after these calls.
		Assert.Equal(5, Ads.AchievementsUnlocked.Count);
		Assert.Equal(43, PlayerPrefs.GetInt("cantidadTotalPresas"));
		Assert.Equal(43, Ads.BestScores[GPservicesManejador.IDcantPresasLeaderb]);
		Assert.Equal(4, Ads.BestScores[GPservicesManejador.IDhuntLvlLeaderb]);
		// The services object must survive a level load.
		Application.LoadLevel("menu1");
		Frames(1);
		Assert.NotNull(GameObject.Find("servicios"));
		analyticsManager.saveScreen("Main Menu");
		// An event is recorded as category/action/label followed by a value of 1.
		analyticsManager.saveEvent("Money", "Completed", "50");
		analyticsManager.saveCustomDimension(2, "7");
		Assert.Contains("Main Menu", Ads.Screens);
		Assert.Equal(new[] { "Money/Completed/50/1" }, Ads.Events);
		Assert.Equal("7", Ads.CustomDimensions[2]);
		SinErrores();
	}

	[Fact]
	public void Sonidos_BanderasSuenanUnaVez()
	{
		Nuevo();
		PlayerPrefs.SetString("fxSound", "SI");
		PlayerPrefs.SetString("musica", "NO");
		Add<AudioSource>("indestructible");
		Add<indestructible>("indestructible");
		Frames(1);
		var s = Sonido();
		Frames(1);
		// With music set to "NO", the sound object's AudioSource is expected to be muted.
		Assert.True(s.GetComponent<AudioSource>().mute);
		manejadorSonidosCamara.huboDisparo = true;
		manejadorSonidosCamara.compra = true;
		manejadorSonidosCamara.huboEscape = true;
		// Two frames let each flag be handled once: shot and purchase play on the sound source,
		// and escape sets and plays audio1's clip once.
		Frames(2);
		Assert.Equal(new[] { "disparo", "compraS" }, Sonidos("sonidos"));
		Assert.Equal("escapando", s.audio1.clip.name);
		Assert.Single(s.audio1.played);
		PlayerPrefs.SetString("musica", "SI");
		PlayerPrefs.SetString("fxSound", "NO");
		Frames(1);
		// With effects off, the shot flag is cleared without any sound, but the switch flag stays
		// set and plays once effects are back on, followed by the step sound.
		manejadorSonidosCamara.huboDisparo = true;
		manejadorSonidosCamara.huboSwich = true;
		manejadorSonidosCamara.huboPaso = true;
		Frames(1);
		Assert.False(manejadorSonidosCamara.huboDisparo);
		Assert.True(manejadorSonidosCamara.huboSwich);
		PlayerPrefs.SetString("fxSound", "SI");
		Frames(1);
		Assert.Equal(new[] { "disparo", "compraS", "swich", "paso1" }, Sonidos("sonidos"));
		SinErrores();
	}

	[Fact]
	public void MusicaEnNivel_Reanudar_Lobo()
	{
		Nuevo();
		PlayerPrefs.SetString("musica", "SI");
		Add<AudioSource>("indestructible");
		var ind = Add<indestructible>("indestructible");
		Frames(1);
		Assert.False(ind.GetComponent<AudioSource>().mute);
		// The persistent object publishes its step clip and star object through statics.
		Assert.Equal(ind.paso1, indestructible.pasoGlobal);
		Assert.Equal(ind.estrella1, indestructible.estrella);
		// The in-level flag mutes the menu music.
		PlayerPrefs.SetString("estoyEnNivel", "SI");
		Frames(1);
		Assert.True(ind.GetComponent<AudioSource>().mute);
		// The persistent object must survive loading a level.
		Application.LoadLevel("CALIFORNIA1");
		Frames(1);
		Assert.True(O("indestructible"));
		Ads.SetApplicationLanguage("it");
		// Resuming from pause logs the not-paused message and keeps the chosen language.
		Host.Pause(false);
		Assert.Contains("NO ESTA PAUSADO", Host.Log);
		Assert.Equal("it", Ads.GetApplicationLanguage());

		Nuevo();
		Add<AudioSource>("loboMenu");
		var lobo = Add<loboMenu>("loboMenu");
		// The wolf's first howl comes between 4.9 and 5.1 seconds, with its trigger and sound, and
		// a second trigger follows within the next 25 seconds.
		Segundos(4.9f);
		Assert.Empty(lobo.anim.triggers);
		Segundos(0.2f);
		Assert.Equal(new[] { "aullar" }, lobo.anim.triggers);
		Assert.Equal(new[] { "aullido" }, Sonidos("loboMenu"));
		Segundos(25);
		Assert.Equal(2, lobo.anim.triggers.Count);
	}

	[Fact]
	public void Energia_RayosYEtiqueta()
	{
		Nuevo();
		PlayerPrefs.SetString("fxSound", "SI");
		Sonido();
		var e = Add<energiaCanvas>("energia");
		e.rayitoRojo.SetActive(false);
		e.rayitoSeVa.SetActive(false);
		// With energy 0 and animar set, the label reads "0" and the leaving-bolt object shows
		// without the red bolt.
		PlayerPrefs.SetInt("energia", 0);
		energiaCanvas.animar = true;
		Frames(2);
		Assert.Equal("0", e.textoEnergia.text);
		Assert.True(e.rayitoSeVa.activeSelf);
		Assert.False(e.rayitoRojo.activeSelf);
		// Negative energy shows the red bolt, which hides again after about 2 seconds.
		PlayerPrefs.SetInt("energia", -1);
		energiaCanvas.animar = true;
		Frames(2);
		Assert.True(e.rayitoRojo.activeSelf);
		Segundos(2.05f);
		Assert.False(e.rayitoRojo.activeSelf);
		// The noEnergia flag also flashes the red bolt; each of the two flashes plays the blocked
		// sound once.
		energiaCanvas.noEnergia = true;
		Frames(2);
		Assert.True(e.rayitoRojo.activeSelf);
		Segundos(2.05f);
		Assert.False(e.rayitoRojo.activeSelf);
		Assert.Equal(new[] { "bloqueadoS", "bloqueadoS" }, Sonidos("sonidos"));
		SinErrores();
	}

	/// <summary>
	/// Builds a timed chest whose saved keys are prefixed with nombre; horas is read as minutes
	/// when minutos is set.
	/// </summary>
	static bloqueosTemporales Cofre(string nombre, int horas, bool minutos = false)
	{
		var b = Add<bloqueosTemporales>(nombre);
		b.nombreDeObjeto = nombre; b.cadaHoras = horas; b.tiempoEnMinutos = minutos;
		return b;
	}

	[Fact]
	public void CofresConTiempo()
	{
		Nuevo();
		PlayerPrefs.SetInt("energia", 1);
		var b = Cofre("plata1", 4);
		Frames(1);
		Assert.False(b.bloqueadorBotonCofre.activeSelf);
		// Locking a chest for 4 hours stores its set flag and shows a countdown, which starts
		// below four hours, "3:59:".
		b.seteoProximoObjeto();
		Frames(1);
		Assert.Equal("SI", PlayerPrefs.GetString("plata1Seteado"));
		Assert.True(b.bloqueadorBotonCofre.activeSelf);
		Assert.True(b.textoRegre.activeSelf);
		Assert.StartsWith("3:59:", b.regresivaTiempo.text);
		var m = Cofre("cofreMinutos", 30, true);
		// In minutes mode, 30 counts down from "0:29:".
		m.seteoProximoObjeto();
		Frames(1);
		Assert.StartsWith("0:29:", m.regresivaTiempo.text);
		PlayerPrefs.SetString("otroProxHabilitacion", "x");
		// borrarTiempos clears only this chest's keys; another chest's key keeps "x".
		b.borrarTiempos();
		Frames(1);
		Assert.False(b.bloqueadorBotonCofre.activeSelf);
		Assert.Equal("", PlayerPrefs.GetString("plata1ProxHabilitacion"));
		Assert.Equal("x", PlayerPrefs.GetString("otroProxHabilitacion"));

		// With no energy, locking a chest writes neither its flag nor its next-unlock time.
		PlayerPrefs.SetInt("energia", 0);
		var sin = Cofre("plata2", 4);
		sin.seteoProximoObjeto();
		Assert.Equal("", PlayerPrefs.GetString("plata2Seteado"));
		Assert.Equal("", PlayerPrefs.GetString("plata2ProxHabilitacion"));
		SinErrores();
	}

	[Fact]
	public void Areas_CartelDeNivel_BotonesEspeciales()
	{
		Nuevo();
		PlayerPrefs.SetString("area", "CANADA");
		// Four area buttons numbered 1 to 4; with area CANADA only the second is expected to
		// unlock.
		var botones = Enumerable.Range(1, 4).Select(n => { var b = Add<botonAccesoNiveles>("area" + n); b.soyAreaNum = n; return b; }).ToArray();
		PlayerPrefs.SetInt("nivel", 3);
		PlayerPrefs.SetInt("dineroAcobrar", 500);
		PlayerPrefs.SetInt("trofeosAcobrar", 3);
		PlayerPrefs.SetString("ganoDiamantes", "SI");
		var c = Add<cartelNuevoNivel>("cartel");
		foreach (var o in new[] { c.estrella1, c.estrella2, c.estrella3, c.manito, c.panelBrilloAfantasy, c.panelBrilloAdiarias }) o.SetActive(false);
		var e = Add<animaButtEspeciales>("especial");
		e.tiempoImagenes = 1;
		// One frame shows the money reward 500 with the first star; the second star appears within
		// 0.5 seconds.
		Frames(1);
		Assert.Equal(new[] { false, true, false, false }, botones.Select(b => !b.bloquedaor.activeSelf));
		Assert.Equal("500", c.textoRecompensa.text);
		Assert.True(c.PanelDinero.activeSelf);
		Assert.True(c.estrella1.activeSelf);
		Assert.False(c.estrella2.activeSelf);
		Segundos(0.5f);
		Assert.True(c.estrella2.activeSelf);
		// Each step moves to the next reward: money 500, trophies 3, then 1 diamond, which also
		// stores ganoDiamantes "NO"; a further step hides the sign.
		c.proximoEstado();
		Assert.Equal("3", c.textoRecompensa.text);
		c.proximoEstado();
		Assert.Equal("1", c.textoRecompensa.text);
		Assert.Equal("NO", PlayerPrefs.GetString("ganoDiamantes"));
		c.proximoEstado();
		Assert.False(c.gameObject.activeSelf);
		Assert.False(c.manito.activeSelf);

		Host.Reset();
		PlayerPrefs.SetString("area", "CALIFORNIA");
		c = Add<cartelNuevoNivel>("cartel");
		foreach (var o in new[] { c.manito, c.panelBrilloAfantasy, c.panelBrilloAdiarias }) o.SetActive(false);
		Frames(1);
		// ganoDiamantes is now "NO", so the diamond step is skipped and the second step already
		// closes the sign. In CALIFORNIA closing also shows the hand, frees the first chest,
		// lights the fantasy glow and stores 10 in cofre4hsPrimeraVez.
		c.proximoEstado();
		c.proximoEstado();
		Assert.False(c.gameObject.activeSelf);
		Assert.True(c.manito.activeSelf);
		Assert.True(manejador_TIEMPOScofresBonific.liberoPrimerCofre);
		Assert.True(c.panelBrilloAfantasy.activeSelf);
		Assert.False(c.panelBrilloAdiarias.activeSelf);
		Assert.Equal(10, PlayerPrefs.GetInt("cofre4hsPrimeraVez"));

		Host.Reset();
		c = Add<cartelNuevoNivel>("cartel");
		c.manito.SetActive(false);
		Frames(1);
		// The same saved state a second time leaves the hand hidden.
		c.proximoEstado(); c.proximoEstado();
		Assert.False(c.manito.activeSelf);

		Host.Reset();
		e = Add<animaButtEspeciales>("especial");
		e.tiempoImagenes = 1;
		var imagenes = new[] { e.imagen1, e.imagen2, e.imagen3, e.imagen4 };
		var vistas = new System.Collections.Generic.List<int>();
		// Images rotate every tiempoImagenes seconds, 1 to 4, then back to 1.
		for (int i = 0; i < 5; i++) { Segundos(1.01f); vistas.Add(Array.FindIndex(imagenes, x => x.activeSelf) + 1); }
		Assert.Equal(new[] { 1, 2, 3, 4, 1 }, vistas);
		SinErrores();
	}

	[Fact]
	public void HerramientasDeDepuracion()
	{
		Nuevo();
		var d = Add<debug>("debug");
		Frames(1);
		// From an empty save, up, up and down leave level 1; the other buttons give 500 money, 1
		// diamond, 5 trophies and 1 energy.
		d.subirNivel(); d.subirNivel();
		d.bajarNivel();
		d.sumarDinero(); d.sumarDiamantes(); d.sumarTrofeos(); d.aumentarEnergia();
		Assert.Equal(new[] { 1, 500, 1, 5, 1 }, new[] { "nivel", "dinero", "diamantes", "trofeos", "energia" }.Select(k => PlayerPrefs.GetInt(k)));
		// Lowering at level 1 keeps it at 1.
		d.bajarNivel();
		Assert.Equal(1, PlayerPrefs.GetInt("nivel"));
		d.ceroDinero();
		Assert.Equal(0, PlayerPrefs.GetInt("dinero"));
		PlayerPrefs.SetString("area", "ALASKA");
		PlayerPrefs.SetString("basicLicence", "SI");
		PlayerPrefs.SetString("habilitoBotonNivFantasy", "SI");
		PlayerPrefs.SetInt("nivelFantasy", 4);
		// Resetting restores area CALIFORNIA and level 1, and clears licences and fantasy
		// progress.
		d.resetearJuego();
		Assert.Equal("CALIFORNIA", PlayerPrefs.GetString("area"));
		Assert.Equal(1, PlayerPrefs.GetInt("nivel"));
		Assert.Equal("", PlayerPrefs.GetString("basicLicence"));
		Assert.Equal("", PlayerPrefs.GetString("habilitoBotonNivFantasy"));
		Assert.Equal(0, PlayerPrefs.GetInt("nivelFantasy"));

		var m = Add<debugMisionesEspeciales>("debugMisiones");
		m.nombreRecursoText.text = "birdsLicence";
		m.valorRecursoText.text = "SI";
		// condicionSi stores the typed value under the typed key; chequeoContenido reads it back,
		// and resetear clears it.
		m.condicionSi();
		Assert.Equal("SI", PlayerPrefs.GetString("birdsLicence"));
		m.valor.text = "";
		m.chequeoContenido();
		Assert.Equal("SI", m.valor.text);
		m.resetear();
		Assert.Equal("", PlayerPrefs.GetString("birdsLicence"));

		Add<activoDesactivoDebug>("debug1");
		var ultimo = Add<activoDesactivoDebug>("debug2");
		ultimo.gameObject.SetActive(false);
		// The object added last becomes instance, and makeActive reactivates it.
		activoDesactivoDebug.instance.makeActive();
		Assert.True(ultimo.gameObject.activeSelf);
		Assert.Same(ultimo, activoDesactivoDebug.instance);

		// irMision loads the named level.
		d.irMision("LEVEL_day1");
		Frames(1);
		Assert.Equal("LEVEL_day1", Nivel);
		SinErrores();
	}
}
