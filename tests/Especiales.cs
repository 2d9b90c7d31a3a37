/*
 * Drives the special-event menus (money levels, fantasy, infernal, Africa, special missions, daily
 * missions and licences). Each case seeds PlayerPrefs, adds the menu component, steps frames or
 * seconds, then checks PlayerPrefs keys, panel visibility, sounds and the loaded level. Small
 * static helpers build each menu with its prices and with its panels hidden, so the first frame's
 * own decisions are what get observed. Several exits are checked on both sides of a delay: nothing
 * is loaded after 0.35 s, and the target is loaded 0.1 s later. Repeated starts after Host.Reset
 * read values saved by earlier starts.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;
using static Juego;

/// <summary>Money, fantasy, infernal, Africa, special and daily menus, licences.</summary>
public class Especiales
{
	[Fact]
	public void CazaPorDinero_EntraAlNivelDePlata()
	{
		Nuevo();
		Sonido();
		PlayerPrefs.SetInt("energia", 2);
		PlayerPrefs.SetString("area", "ALASKA");
		var d = Add<managerMenuNivDinero>("plata");
		Frames(1);
		// ALASKA opens money levels 2 and 3 but keeps level 5 blocked. Without a modoDebug object
		// the debug canvas stays hidden.
		Assert.False(d.bloqueadorLvl2.activeSelf);
		Assert.False(d.bloqueadorLvl3.activeSelf);
		Assert.True(d.bloqueadorLvl5.activeSelf);
		Assert.False(d.canvasDebug.activeSelf);
		// Entering level 3 spends one of the two energy points and records its price, 300, under
		// nivelDine.
		d.salirHaciaNivelPlata(3);
		Frames(1);
		Assert.Equal(1, PlayerPrefs.GetInt("energia"));
		Assert.Equal(300, PlayerPrefs.GetInt("nivelDine"));
		Assert.Equal("NIVELPLATA3", Nivel);
		SinErrores();
	}

	[Fact]
	public void PagosSinEnergiaYSalida()
	{
		// Price per option is 1→50, 2→150, 4→500 and 5→500 (3→300 is checked above). A single
		// energy point is enough for each.
		foreach (var (opcion, pago) in new[] { (1, 50), (2, 150), (4, 500), (5, 500) })
		{
			Nuevo();
			PlayerPrefs.SetInt("energia", 1);
			Add<managerMenuNivDinero>("plata").salirHaciaNivelPlata(opcion);
			Frames(1);
			Assert.Equal(pago, PlayerPrefs.GetInt("nivelDine"));
			Assert.Equal("NIVELPLATA" + opcion, Nivel);
		}
		Nuevo();
		// A modoDebug object makes the debug canvas appear, and TERRANOVA unlocks level 5.
		Obj("modoDebug");
		PlayerPrefs.SetString("area", "TERRANOVA");
		var d = Add<managerMenuNivDinero>("plata");
		Frames(1);
		Assert.True(d.canvasDebug.activeSelf);
		Assert.False(d.bloqueadorLvl5.activeSelf);
		// No energy was set here, so the entry is refused through energiaCanvas.noEnergia and no
		// level loads.
		d.salirHaciaNivelPlata(2);
		Frames(1);
		Assert.True(energiaCanvas.noEnergia);
		Assert.Empty(Host.LoadedLevels);
		// While the store is open, Escape is ignored for at least 0.5 s. Once the store is closed,
		// Escape leaves for MENUespeciales after more than 0.35 s and by 0.45 s.
		canvasSTORE.STOREhabilitado = true;
		Host.PressKey(KeyCode.Escape);
		Segundos(0.5f);
		Assert.Empty(Host.LoadedLevels);
		canvasSTORE.STOREhabilitado = false;
		Host.PressKey(KeyCode.Escape);
		Segundos(0.35f);
		Assert.Empty(Host.LoadedLevels);
		Segundos(0.1f);
		Assert.Equal("MENUespeciales", Nivel);
	}

	[Fact]
	public void MenuDeFilas_YCiervosQueRotan()
	{
		Nuevo();
		PlayerPrefs.SetString("area", "CALIFORNIA");
		var m = Add<menuNivelesArmaOngui>("filas");
		m.menuTipo1 = true;
		m.tiempoCartelRecompensa = -1;
		Frames(1);
		// A click at (300, 340) loads nothing within 0.5 s. One at (300, 240) loads NIVELPLATA1
		// between 0.35 and 0.45 s later.
		Host.Click(300, 340);
		Segundos(0.5f);
		Assert.Empty(Host.LoadedLevels);
		Host.Click(300, 240);
		Segundos(0.35f);
		Assert.Empty(Host.LoadedLevels);
		Segundos(0.1f);
		Assert.Equal("NIVELPLATA1", Nivel);

		Nuevo();
		Add<menuNivelesArmaOngui>("filas").menuTipo1 = true;
		Frames(1);
		// On a fresh menu, a click at (50, 30) leads to menu1 within 0.45 s.
		Host.Click(50, 30);
		Segundos(0.45f);
		Assert.Equal("menu1", Nivel);

		Nuevo();
		var vistos = new System.Collections.Generic.List<int>();
		foreach (bool plata in new[] { true, true, true, true, true, false })
		{
			// The rotation below can only advance if the saved slot survives Host.Reset. Each
			// money-level start is expected to activate exactly one of the four deer.
			Host.Reset();
			Add<vidasYpuntos>("nivel").soyNivelPorDinero = plata;
			var a = Add<aparecedorCiervos>("aparecedor");
			Frames(1);
			if (!plata) break;
			var ciervos = new[] { a.ciervo1, a.ciervo2, a.ciervo3, a.ciervo4 };
			Assert.Single(ciervos, c => c.activeSelf);
			vistos.Add(Array.FindIndex(ciervos, c => c.activeSelf) + 1);
		}
		// After the sequence 1, 2, 3, 4, 1 and one final non-money start, which breaks before its
		// deer are read, lugarAparece holds 2.
		Assert.Equal(new[] { 1, 2, 3, 4, 1 }, vistos);
		Assert.Equal(2, PlayerPrefs.GetInt("lugarAparece"));
	}

	/// <summary>
	/// Hides the three panels first, so whatever is visible after the first frame was turned on by
	/// the menu itself.
	/// </summary>
	static ONGUImenuNivelesFantasy Fantasy()
	{
		var f = Add<ONGUImenuNivelesFantasy>("fantasy");
		f.cartelFaltaRecurso.SetActive(false);
		f.bloqueadorPremio.SetActive(false);
		f.panelAdvertencia.SetActive(false);
		Frames(1);
		return f;
	}

	[Fact]
	public void Fantasia_EntraConEnergiaYDiamantes()
	{
		Nuevo();
		PlayerPrefs.SetInt("energia", 1);
		PlayerPrefs.SetInt("diamantes", 3);
		// Level 2 costs one energy and three diamonds here. Both counts fall to 0, nivelFant
		// becomes 2 and NIVELFANTASY2 loads on the next frame.
		Fantasy().salirHaciaNivelFantasy(2);
		Frames(1);
		Assert.Equal(0, PlayerPrefs.GetInt("energia"));
		Assert.Equal(0, PlayerPrefs.GetInt("diamantes"));
		Assert.Equal(2, PlayerPrefs.GetInt("nivelFant"));
		Assert.Equal("NIVELFANTASY2", Nivel);
		SinErrores();
	}

	[Fact]
	public void FaltaRecurso_Premio_Aviso_Salidas()
	{
		Nuevo();
		PlayerPrefs.SetInt("energia", 1);
		PlayerPrefs.SetInt("diamantes", 2);
		PlayerPrefs.SetString("armaSeleccionada", "sniper");
		var f = Fantasy();
		// With armaSeleccionada "sniper" the warning panel is up from the start; it is expected to
		// be gone by about 7 s.
		Assert.True(f.panelAdvertencia.activeSelf);
		// Two diamonds are one short for level 2. The shortage sign appears, nothing is spent, and
		// the sign hides by 2.05 s.
		f.salirHaciaNivelFantasy(2);
		Assert.True(f.cartelFaltaRecurso.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("energia"));
		Assert.Equal(2, PlayerPrefs.GetInt("diamantes"));
		Segundos(2.05f);
		Assert.False(f.cartelFaltaRecurso.activeSelf);
		// Option 6 pays 2500 money, sets nivelFantasy to 1 and shows the prize blocker.
		f.salirHaciaNivelFantasy(6);
		Assert.Equal(2500, PlayerPrefs.GetInt("dinero"));
		Assert.Equal(1, PlayerPrefs.GetInt("nivelFantasy"));
		Assert.True(f.bloqueadorPremio.activeSelf);
		// Level 1 is refused through energiaCanvas.noEnergia, the diamonds stay at 2, and no level
		// loads during the following 5 s.
		f.salirHaciaNivelFantasy(1);
		Assert.True(energiaCanvas.noEnergia);
		Assert.Equal(2, PlayerPrefs.GetInt("diamantes"));
		Segundos(5);
		Assert.False(f.panelAdvertencia.activeSelf);
		Assert.Empty(Host.LoadedLevels);
		// The debug win raises nivelFantasy from 1 to 2 and loads menuFantasy. On a fresh fantasy
		// menu, the debug reset sets it back to 0.
		f.ganoFantasyDebug();
		Frames(1);
		Assert.Equal(2, PlayerPrefs.GetInt("nivelFantasy"));
		Assert.Equal("menuFantasy", Nivel);
		Fantasy().reseteoFantasyDebug();
		Frames(1);
		Assert.Equal(0, PlayerPrefs.GetInt("nivelFantasy"));

		// Escape and volverMenuButton are expected to share the same exit: nothing is loaded at
		// 0.35 s and MENUespeciales is loaded by 0.45 s.
		foreach (bool escape in new[] { true, false })
		{
			Nuevo();
			f = Fantasy();
			if (escape) Host.PressKey(KeyCode.Escape); else f.volverMenuButton();
			Segundos(0.35f);
			Assert.Empty(Host.LoadedLevels);
			Segundos(0.1f);
			Assert.Equal("MENUespeciales", Nivel);
		}

		Nuevo();
		PlayerPrefs.SetInt("nivelFantasy", 2);
		// Enumerable.Range(2, 3) yields buttons for levels 2, 3 and 4. With nivelFantasy 2, level
		// 2 shows a tick and a blocker, level 3 is open, and level 4 shows a padlock and a
		// blocker.
		var botones = Enumerable.Range(2, 3).Select(n => { var b = Add<botonesFantasyCanvas>("boton" + n); b.level = n; b.tilde.SetActive(false); b.candado.SetActive(false); return b; }).ToArray();
		Frames(1);
		Assert.True(botones[0].tilde.activeSelf && botones[0].bloqueador.activeSelf);
		Assert.False(botones[1].bloqueador.activeSelf);
		Assert.True(botones[2].candado.activeSelf && botones[2].bloqueador.activeSelf);
	}

	/// <summary>
	/// Builds the infernal menu with a 48-hour cycle, three levels and a prize of 100 money, 2
	/// diamonds, 3 trophies and 4 medals, which claimButton is later expected to pay out.
	/// </summary>
	static menuEventoInfernal Infernal()
	{
		Add<AudioSource>("infernal");
		var m = Add<menuEventoInfernal>("infernal");
		m.cadaHoras = 48;
		m.nombreDeObjeto = "eventoInfernal";
		m.cantNiveleInfernales = 3;
		m.dineroApagar = 100; m.diamantesApagar = 2; m.trofeosApagar = 3; m.medallasApagar = 4;
		m.panelPremio.SetActive(false);
		Frames(1);
		return m;
	}

	[Fact]
	public void EventoInfernal_EsperaLibreYJuega()
	{
		Nuevo();
		PlayerPrefs.SetString("fxSound", "SI");
		PlayerPrefs.SetInt("energia", 10);
		// The unlock time is saved under one device language and read under another.
		var cultura = CultureInfo.CurrentCulture;
		// th-TH formats dates with the Thai Buddhist calendar by default. Restoring the culture
		// before the next frame leaves the saved text to be read under a different calendar.
		CultureInfo.CurrentCulture = new CultureInfo("th-TH");
		var m = Infernal();
		CultureInfo.CurrentCulture = cultura;
		Frames(1);
		// A first start sets infLevel to 1, marks the event as set, keeps the play button blocked
		// with a countdown reading "1", and shows lightning with a thunder sound. A growl follows
		// within 3.1 s.
		Assert.Equal(1, PlayerPrefs.GetInt("infLevel"));
		Assert.Equal("SI", PlayerPrefs.GetString("eventoInfernalSeteado"));
		Assert.True(m.bloqueadorBoton.activeSelf);
		Assert.Equal("1", m.regresivaTiempo.text);
		Assert.True(m.relampago.activeSelf);
		Assert.Contains("trueno", Sonidos("infernal"));
		Segundos(3.1f);
		Assert.Contains("grunido", Sonidos("infernal"));
		m.liberarUnCofreDebug();
		Frames(1);
		Assert.False(m.bloqueadorBoton.activeSelf);
		// Entering takes energy from 10 to 0 at once and loads NIVELINFERNAL1 by 0.35 s.
		m.irProxNivel();
		Assert.Equal(0, PlayerPrefs.GetInt("energia"));
		Segundos(0.35f);
		Assert.Equal("NIVELINFERNAL1", Nivel);
		SinErrores();
	}

	[Fact]
	public void GanoNivel_Cobra_Tope_Escape()
	{
		Nuevo();
		PlayerPrefs.SetInt("energia", 15);
		Infernal().liberarUnCofreDebug();
		Frames(1);
		Assert.False(O("bloqueadorBoton").activeSelf);
		// A won flag with infLevel 3 raises the level to 4 and opens the prize panel. A second
		// start without claiming keeps it at 4 rather than raising it again.
		PlayerPrefs.SetInt("infLevel", 3);
		PlayerPrefs.SetString("ganeNivelINFERNAL", "SI");
		Host.Reset();
		var m = Infernal();
		Assert.Equal(4, PlayerPrefs.GetInt("infLevel"));
		Assert.True(m.panelPremio.activeSelf);
		Host.Reset();
		m = Infernal();
		Assert.Equal(4, PlayerPrefs.GetInt("infLevel"));
		Assert.True(m.panelPremio.activeSelf);
		Assert.True(m.bloqueadorBoton.activeSelf);
		// Claiming pays the configured 100, 2, 3 and 4 and sets ganeNivelINFERNAL to "NO".
		m.claimButton();
		Assert.Equal(100, PlayerPrefs.GetInt("dinero"));
		Assert.Equal(2, PlayerPrefs.GetInt("diamantes"));
		Assert.Equal(3, PlayerPrefs.GetInt("trofeos"));
		Assert.Equal(4, PlayerPrefs.GetInt("medallas"));
		Assert.Equal("NO", PlayerPrefs.GetString("ganeNivelINFERNAL"));
		// irProxNivel brings infLevel 4 back to 3, the value of cantNiveleInfernales. The second
		// call is refused through noEnergia, while the level requested by the first call still
		// loads.
		m.irProxNivel();
		Assert.Equal(3, PlayerPrefs.GetInt("infLevel"));
		m.irProxNivel();
		Assert.True(energiaCanvas.noEnergia);
		Segundos(0.35f);
		Assert.Equal("NIVELINFERNAL3", Nivel);

		Nuevo();
		Infernal();
		// Escape from the infernal menu leads to menu1.
		Host.PressKey(KeyCode.Escape);
		Segundos(0.35f);
		Assert.Equal("menu1", Nivel);
	}

	/// <summary>
	/// Prices are read from the label texts: option 1 costs 100 money and 1 diamond, and option 2
	/// costs 300 money and 2 diamonds.
	/// </summary>
	static misionAFRICAmanager Africa()
	{
		Add<AudioSource>("africa");
		var a = Add<misionAFRICAmanager>("africa");
		a.nombreRef = "africa";
		a.textoCantDinero1.text = "100"; a.textoCantDiamantes1.text = "1";
		a.textoCantDinero2.text = "300"; a.textoCantDiamantes2.text = "2";
		a.panelPasaAvion.SetActive(false);
		Frames(1);
		return a;
	}

	[Fact]
	public void Africa_PasajeMapaYNivel()
	{
		Nuevo();
		PlayerPrefs.SetInt("dinero", 100);
		PlayerPrefs.SetInt("diamantes", 1);
		PlayerPrefs.SetInt("energia", 2);
		var a = Africa();
		Assert.True(a.scrollPasajes.activeSelf);
		Assert.True(a.bloqueadorMAPA.activeSelf);
		// With 100 money and 1 diamond, option 2 cannot be paid and the map stays blocked. Option
		// 1 unblocks it, shows the in-Africa panel and starts a countdown just under one hour
		// ("0:59:...").
		a.seteoProximaDesHabilitacion(2);
		Frames(1);
		Assert.True(a.bloqueadorMAPA.activeSelf);
		a.seteoProximaDesHabilitacion(1);
		Frames(1);
		Assert.False(a.bloqueadorMAPA.activeSelf);
		Assert.True(a.panelEnAfrica.activeSelf);
		Assert.StartsWith("0:59:", a.regresiva.text);
		// irNivel spends one energy, sets africaLevel to 1 and loads NIVELAFRICA1 by 0.35 s.
		a.irNivel();
		Assert.Equal(1, PlayerPrefs.GetInt("energia"));
		Assert.Equal(1, PlayerPrefs.GetInt("africaLevel"));
		Segundos(0.35f);
		Assert.Equal("NIVELAFRICA1", Nivel);
		SinErrores();
	}

	[Fact]
	public void Africa_Minutos_Cierre_Ganado_Avion_Logros_Boton()
	{
		Nuevo();
		PlayerPrefs.SetInt("africaLevel", 2);
		PlayerPrefs.SetString("ganeNivelafricaLevel", "SI");
		PlayerPrefs.SetInt("dinero", 100);
		PlayerPrefs.SetInt("diamantes", 1);
		var a = Africa();
		// On start, the won flag raises africaLevel from 2 to 3, and the level label follows.
		Assert.Equal(3, PlayerPrefs.GetInt("africaLevel"));
		Assert.Equal("3", a.textoNivel.text);
		// Option 0 gives a countdown text starting with "0:0:5".
		a.seteoProximaDesHabilitacion(0);
		Frames(1);
		Assert.StartsWith("0:0:5", a.regresiva.text);
		// bloquearMaoa brings back the ticket scroll. The plane panel opened by mostrarAvion is
		// gone by 4.35 s.
		a.bloquearMaoa();
		Frames(1);
		Assert.True(a.scrollPasajes.activeSelf);
		a.mostrarAvion();
		Assert.True(a.panelPasaAvion.activeSelf);
		Segundos(4.35f);
		Assert.False(a.panelPasaAvion.activeSelf);
		// No energy was set, so irNivel is refused. A restart afterwards does not raise
		// africaLevel again.
		a.irNivel();
		Assert.True(energiaCanvas.noEnergia);
		Host.Reset();
		Africa();
		Assert.Equal(3, PlayerPrefs.GetInt("africaLevel"));

		// africaPuntos 5 meets a condition value of 5 but not 6. Collecting sets africaM1 to 2,
		// shows the tick and adds 10 money, 2 trophies, 1 medal and 3 diamonds on top of the 100
		// money and 1 diamond already held.
		PlayerPrefs.SetInt("africaPuntos", 5);
		var logro = Add<managerMisionAfrica>("logro");
		logro.idLogro = "africaM1"; logro.nombreCondicion = "africaPuntos"; logro.valorCondicion = 5;
		logro.textoDinero.text = "10"; logro.textoTrofeos.text = "2"; logro.textoMedallas.text = "1"; logro.textoDiamantes.text = "3";
		var otro = Add<managerMisionAfrica>("logro2");
		otro.idLogro = "africaM2"; otro.nombreCondicion = "africaPuntos"; otro.valorCondicion = 6;
		Frames(1);
		Assert.False(logro.bloqueador.activeSelf);
		Assert.True(otro.bloqueador.activeSelf);
		logro.cobrarRecompensa();
		Frames(1);
		Assert.Equal(2, PlayerPrefs.GetInt("africaM1"));
		Assert.True(logro.tilde.activeSelf);
		Assert.Equal(new[] { 110, 2, 1, 4 }, new[] { "dinero", "trofeos", "medallas", "diamantes" }.Select(k => PlayerPrefs.GetInt(k)));

		// The button is open while africaLevel 3 lies within 2..3 and is blocked after subirNivel.
		// volverAcero resets both africaLevel and africaM1 to 0.
		var boton = Add<botonAfricaManager>("botonAfrica");
		boton.nombreNiveles = "africaLevel"; boton.nivelInferior = 2; boton.nivelSuperior = 3;
		Frames(1);
		Assert.False(boton.bloqueador.activeSelf);
		boton.subirNivel();
		Frames(1);
		Assert.True(boton.bloqueador.activeSelf);
		boton.volverAcero();
		Assert.Equal(0, PlayerPrefs.GetInt("africaLevel"));
		Assert.Equal(0, PlayerPrefs.GetInt("africaM1"));
	}

	/// <summary>
	/// Each condition name is paired with the value "SI". With no names given, both conditions stay
	/// unset.
	/// </summary>
	static misionEspecialManager Mision(string nombre, params string[] condiciones)
	{
		var m = Add<misionEspecialManager>(nombre);
		m.salidaNombre = "LEVEL_" + nombre;
		if (condiciones.Length > 0) { m.NombrePrefsCondicion1 = condiciones[0]; m.ValorCond1 = "SI"; }
		if (condiciones.Length > 1) { m.NombrePrefsCondicion2 = condiciones[1]; m.ValorCond2 = "SI"; }
		m.panelFaltaRecurso.SetActive(false);
		return m;
	}

	[Fact]
	public void MisionesEspeciales_SeAbrenPorProgreso()
	{
		// Level 6 in CALIFORNIA with 45 trophies is expected to meet the birds condition but only
		// one of the two snake conditions. So birds and cumple_siempre open, while snakes and the
		// mission with no conditions stay blocked. The menu writes "SI" to snakesTrophies but
		// leaves carnivoresTrophies empty.
		Nuevo();
		PlayerPrefs.SetString("area", "CALIFORNIA");
		PlayerPrefs.SetInt("nivel", 6);
		PlayerPrefs.SetInt("trofeos", 45);
		Add<menuEspecialesManager>("especiales");
		var aves = Mision("aves", "birdsNeedsLevels");
		var serpientes = Mision("serpientes", "snakesTrophies", "snakesNeedsLevels");
		var siempre = Mision("siempre", "cumple_siempre");
		var vacia = Mision("vacia");
		Frames(1);
		Assert.False(aves.bloqueador.activeSelf);
		Assert.True(serpientes.bloqueador.activeSelf);
		Assert.False(siempre.bloqueador.activeSelf);
		Assert.True(vacia.bloqueador.activeSelf);
		Assert.Equal("SI", PlayerPrefs.GetString("snakesTrophies"));
		Assert.Equal("", PlayerPrefs.GetString("carnivoresTrophies"));
		SinErrores();
		// salirHacia loads the configured LEVEL_aves by 0.35 s.
		aves.salirHacia();
		Segundos(0.35f);
		Assert.Equal("LEVEL_aves", Nivel);
		SinErrores();
	}

	[Fact]
	public void FaltaRecursoTragaUnEscape_YPremioDelMenu()
	{
		Nuevo();
		var e = Add<menuEspecialesManager>("especiales");
		var m = Mision("aves", "birdsNeedsLevels");
		Frames(1);
		Assert.False(e.canvasDebug.activeSelf);
		// With the shortage panel open, the first Escape only closes it and loads nothing for 0.5
		// s. The second Escape leads to menu1.
		m.avisarFaltaRecurso();
		Assert.True(m.panelFaltaRecurso.activeSelf);
		Host.PressKey(KeyCode.Escape);
		Segundos(0.5f);
		Assert.False(m.panelFaltaRecurso.activeSelf);
		Assert.Empty(Host.LoadedLevels);
		Host.PressKey(KeyCode.Escape);
		Segundos(0.35f);
		Assert.Equal("menu1", Nivel);

		Nuevo();
		// nivelAves 10 does not yet pass numMaxNiveles 10; 11 does, and the reward sign shows on
		// the next frame. Collecting pays 7 medals, saves premioAves as 1 and replaces the sign
		// with the won notice.
		PlayerPrefs.SetInt("nivelAves", 10);
		var w = Add<menuEspecialWin>("premio");
		w.idPremio = "premioAves"; w.nombreNiveles = "nivelAves"; w.numMaxNiveles = 10; w.medallasApagar = 7;
		Frames(1);
		Assert.False(w.cartelRecompensa.activeSelf);
		PlayerPrefs.SetInt("nivelAves", 11);
		Frames(1);
		Assert.True(w.cartelRecompensa.activeSelf);
		w.cobrarRecompensa();
		Frames(1);
		Assert.Equal(7, PlayerPrefs.GetInt("medallas"));
		Assert.Equal(1, PlayerPrefs.GetInt("premioAves"));
		Assert.True(w.avisoMenuGanado.activeSelf);
		Assert.False(w.cartelRecompensa.activeSelf);
	}

	[Fact]
	public void MisionesDiarias_CobranYJuegan()
	{
		Nuevo();
		PlayerPrefs.SetString("fxSound", "SI");
		Add<AudioSource>("diarias");
		// Collecting 200 plays sonidoDinero because fxSound is "SI". It pays on the next frame,
		// sets misionesDiariasSeteado to "NO" and reloads menuMisionesDiarias.
		var d = Add<misionesDiarias>("diarias");
		Frames(1);
		d.cobrarMaletin(200);
		Assert.Equal(new[] { "sonidoDinero" }, Sonidos("diarias"));
		Frames(1);
		Assert.Equal(200, PlayerPrefs.GetInt("dinero"));
		Assert.Equal("NO", PlayerPrefs.GetString("misionesDiariasSeteado"));
		Assert.Equal("menuMisionesDiarias", Nivel);
		// With fxSound "NO" the weapon reward is silent. It stores 10 under rifle_comprada and
		// also reloads the daily menu.
		PlayerPrefs.SetString("fxSound", "NO");
		Add<AudioSource>("diarias2");
		d = Add<misionesDiarias>("diarias2");
		d.cobrarArma("rifle");
		Assert.Empty(Sonidos("diarias2"));
		Frames(1);
		Assert.Equal(10, PlayerPrefs.GetInt("rifle_comprada"));
		Assert.Equal("menuMisionesDiarias", Nivel);
		// jugarMisionDiaria(3) loads LEVEL_day3.
		Add<misionesDiarias>("diarias3").jugarMisionDiaria(3);
		Frames(1);
		Assert.Equal("LEVEL_day3", Nivel);
		SinErrores();
	}

	/// <summary>
	/// The price comes from the labels: 800 money and 1 diamond for birdsLicence.
	/// </summary>
	static compraLicencia Licencia()
	{
		var l = Add<compraLicencia>("licencia");
		l.idLicencia = "birdsLicence";
		l.costoTexto.text = "800";
		l.diamantesTexto.text = "1";
		return l;
	}

	[Fact]
	public void Licencias_CompraConDineroYDiamantes()
	{
		Nuevo();
		PlayerPrefs.SetString("fxSound", "SI");
		Sonido();
		PlayerPrefs.SetInt("dinero", 1000);
		PlayerPrefs.SetInt("diamantes", 2);
		var l = Licencia();
		Frames(1);
		Assert.True(l.botonComprar.activeSelf);
		// Buying takes 800 money and 1 diamond, saves "SI" under the licence id, replaces the buy
		// button with the tick and plays compraS on the sonidos object.
		l.comproLicencia();
		Frames(1);
		Assert.Equal("SI", PlayerPrefs.GetString("birdsLicence"));
		Assert.Equal(200, PlayerPrefs.GetInt("dinero"));
		Assert.Equal(1, PlayerPrefs.GetInt("diamantes"));
		Assert.True(l.tilde.activeSelf);
		Assert.False(l.botonComprar.activeSelf);
		Assert.Contains("compraS", Sonidos("sonidos"));
		SinErrores();
	}

	[Fact]
	public void SinRecursos_Condiciones_Escape_Mano()
	{
		// Each case fails on one resource: 700 is short of 800 money, and 5000 money comes with no
		// diamonds. Nothing is spent, the licence stays unset and bloqueadoS plays.
		foreach (var (dinero, diamantes) in new[] { (700, 5), (5000, 0) })
		{
			Nuevo();
			PlayerPrefs.SetString("fxSound", "SI");
			Sonido();
			PlayerPrefs.SetInt("dinero", dinero);
			PlayerPrefs.SetInt("diamantes", diamantes);
			var l = Licencia();
			Frames(1);
			l.comproLicencia();
			Frames(1);
			Assert.Equal(dinero, PlayerPrefs.GetInt("dinero"));
			Assert.Equal(diamantes, PlayerPrefs.GetInt("diamantes"));
			Assert.Equal("", PlayerPrefs.GetString("birdsLicence"));
			Assert.Contains("bloqueadoS", Sonidos("sonidos"));
		}
		var c = Licencia();
		// With conditions on, nivel 2 in CANADA stays blocked against condicionNivel 3, and nivel
		// 3 opens it. Switching to CALIFORNIA with condicionArea 4 afterwards is expected to leave
		// it open.
		c.conCondiciones = true; c.condicionNivel = 3; c.condicionArea = 2;
		PlayerPrefs.SetString("area", "CANADA");
		PlayerPrefs.SetInt("nivel", 2);
		Frames(1);
		Assert.True(c.bloqueador.activeSelf);
		PlayerPrefs.SetInt("nivel", 3);
		Frames(1);
		Assert.False(c.bloqueador.activeSelf);
		PlayerPrefs.SetString("area", "CALIFORNIA");
		c.condicionArea = 4;
		Frames(1);
		Assert.False(c.bloqueador.activeSelf);
		// Escape from a licence leads to armeria.
		Host.PressKey(KeyCode.Escape);
		Segundos(0.35f);
		Assert.Equal("armeria", Nivel);

		Nuevo();
		var menu = Add<menuLicencias>("licencias");
		Frames(1);
		// The pointing hand shows until basicLicence is "SI".
		Assert.True(menu.manito.activeSelf);
		PlayerPrefs.SetString("basicLicence", "SI");
		Frames(1);
		Assert.False(menu.manito.activeSelf);
	}
}
