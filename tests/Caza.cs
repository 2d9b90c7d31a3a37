/*
 * Builds the hunting level and tests it end to end. The tests aim and fire through
 * JUGADORmanager's buttons and cover bullets and slow-motion bullets reaching prey, the bonus for
 * hitting an organ, winning, losing, pausing with Escape, the exit scene for each level mode, the
 * infrared light and the slow bullet's bleeding. Escenario, Presa and Lobo are public, so Animales
 * builds its levels with them. Tests drive time with Frames and Segundos and press keys and click
 * screen points through Host. Results are read from static fields, PlayerPrefs, the drawn labels
 * and the loaded levels.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Juego;

/// <summary>The hunting level and its animals.</summary>
public class Caza
{
	/// <summary>A level as hunt.txt builds it: player, muzzle, bullet prefab, flash, level rules, sound.</summary>
	public static vidasYpuntos Escenario(int presas = 1)
	{
		// The bullet is a prefab, so it stays out of the live scene and each shot works on a copy
		// of it.
		GameObject prefab = Host.NewPrefab("bala");
		Host.Add<bala>(prefab);
		Host.Add<Collider>(prefab).isTrigger = true;
		prefab.tag = "balaJugador";
		Add<JUGADORmanager>("Player").tiempoQpierdeJugadorDisparo = 2;
		Add<Camera>("camara");
		// 256 is 1 << 8 and 512 is 1 << 9. These are the layers Presa puts animals on and
		// VolverDeLaMira puts organ parts on.
		var d = Host.Add<disparadorJugador>(Obj("canon", O("Player")));
		d.balaJugador = prefab;
		d.layerPresas = 256;
		d.partesBonus = 512;
		Add<destellador>("fogonazo");
		Sonido();
		var v = Add<vidasYpuntos>("nivel");
		v.presasParaGanarNivel = presas;
		v.tiempoDeNivel = 90;
		v.trofeosAdarGanaMenu1 = 3;
		return v;
	}

	public static GameObject Presa<T>(string nombre, float z) where T : Component
	{
		// Tag presa and layer 8 are what the shooter's layerPresas of 256 selects.
		Add<AudioSource>(nombre);
		Add<CharacterController>(nombre);
		Add<T>(nombre);
		GameObject o = O(nombre);
		o.tag = "presa";
		o.layer = 8;
		o.transform.position = new Vector3(0, 0, z);
		return o;
	}

	public static WolfManager Lobo(float z = 12)
	{
		var w = Presa<WolfManager>("lobo", z).GetComponent<WolfManager>();
		w.gravity = 0;
		return w;
	}

	static void Disparar()
	{
		Frames(1);
		var j = O("Player").GetComponent<JUGADORmanager>();
		j.botonApuntar();
		Frames(10);
		j.botonDisparar();
		Frames(150, 0.002f);
	}

	/// <summary>
	/// The reward and level number are stored before the level is built. NivelDeCaza then expects
	/// "Reward: $ 500" and nivel rising from 1 to 2.
	/// </summary>
	static void Comenzar(int presas = 1)
	{
		Nuevo();
		Arrancar();
		PlayerPrefs.SetInt("recompensaDeNivel", 500);
		PlayerPrefs.SetInt("nivel", 1);
		Escenario(presas);
	}

	[Fact]
	public void NivelDeCaza_ApuntarDispararGanarYSalir()
	{
		Comenzar();
		PlayerPrefs.SetInt("energia", 4);
		var lobo = Lobo();
		Frames(60);
		// Sixty frames at the default step of 1/60 make one second, so the 90-second clock reads
		// 89.
		Assert.Equal(89f, vidasYpuntos.tiempoHastaPerder, 0);
		Assert.Contains("89.0", Host.Labels);
		var j = O("Player").GetComponent<JUGADORmanager>();
		j.tiempoEntreDisparos = 0.2f;
		j.botonApuntar();
		Frames(1);
		Assert.True(j.panelApuntando.activeSelf);
		Assert.False(j.panelNormal.activeSelf);
		Assert.Equal(40f, O("camara").GetComponent<Camera>().fieldOfView);
		j.botonDisparar();
		Frames(1);
		var bala = Host.Objects.Single(o => o.name == "balaJugador" && o.GetComponent<bala>() != null);
		Assert.Single(Host.Objects, o => o.name == "chispa");
		// A shot costs tiempoQpierdeJugadorDisparo, set to 2: about 89 minus 2 minus the frames
		// since, which is under 87.1.
		Assert.True(vidasYpuntos.tiempoHastaPerder < 87.1f);
		Assert.Contains("disparo", Sonidos("sonidos"));
		float tiempo = vidasYpuntos.tiempoHastaPerder;
		// An immediate second shot falls inside tiempoEntreDisparos of 0.2 s, so it costs no time.
		j.botonDisparar();
		Assert.Equal(tiempo, vidasYpuntos.tiempoHastaPerder);
		Frames(150, 0.002f);
		Assert.True(j.botonDispHabilitado);
		Assert.Equal("MURIO", lobo.estado);
		Assert.Equal(1, vidasYpuntos.cantPresasAtrapadas);
		Segundos(2.1f);
		Assert.Equal(5, PlayerPrefs.GetInt("energia"));
		Assert.False(Ads.InGame);
		Assert.Equal(1, Ads.BestScores[GPservicesManejador.IDcantPresasLeaderb]);
		Segundos(1);
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("Hunt summary:", Host.Labels);
		Assert.Contains("Reward: $ 500", Host.Labels);
		// After the summary the game is paused at timeScale 0; this click leads to menu1 being
		// loaded twice, 0.6 and 0.8 s later.
		Host.Click(600, 590);
		Segundos(0.6f);
		Assert.Single(Host.LoadedLevels);
		Segundos(0.2f);
		Assert.Equal(new[] { "menu1", "menu1" }, Host.LoadedLevels);
		Assert.Equal(2, PlayerPrefs.GetInt("nivel"));
		Assert.Equal("SI", PlayerPrefs.GetString("ganoNuevoNivel"));
		Assert.Equal(500, PlayerPrefs.GetInt("dineroAcobrar"));
		Assert.Equal(3, PlayerPrefs.GetInt("trofeosAcobrar"));
		SinErrores();
	}

	[Fact]
	public void VolverDeLaMira_YBonusPorOrgano()
	{
		// Only the lung matches bonusSiDisparoAl, so it adds bonusDeNivel: 3400 + 100 = 3500,
		// while the heart leaves 3400.
		foreach (var (organo, cuenta) in new[] { ("pulmon", true), ("corazon", false) })
		{
			Comenzar();
			PlayerPrefs.SetInt("recompensaDeNivel", 3400);
			PlayerPrefs.SetInt("bonusDeNivel", 100);
			indestructible.bonusSiDisparoAl = "disparoPulmon";
			var v = O("nivel").GetComponent<vidasYpuntos>();
			v.entregarDiamanteGana = true;
			Lobo();
			GameObject parte = Obj(organo);
			Host.Add<Collider>(parte);
			parte.tag = organo;
			parte.layer = 9;
			// At z 11 the organ lies in front of the wolf at z 12, on layer 9, which partesBonus
			// selects.
			parte.transform.position = new Vector3(0, 0, 11);
			Disparar();
			Assert.Equal("disparo" + char.ToUpper(organo[0]) + organo.Substring(1), vidasYpuntos.bonusXTiroAl);
			Segundos(7);
			Assert.Contains(cuenta ? "Total: $3500" : "Total: $3400", Host.Labels);
			Host.PressKey(KeyCode.Escape);
			Segundos(1);
			Assert.Equal(cuenta ? 3500 : 3400, PlayerPrefs.GetInt("dineroAcobrar"));
			Assert.Equal("SI", PlayerPrefs.GetString("ganoDiamantes"));
		}
		// Leaving the aim view restores a field of view of 60, and firing without aiming creates
		// no bullet.
		Comenzar();
		var j = O("Player").GetComponent<JUGADORmanager>();
		j.botonApuntar();
		Frames(1);
		j.botonVolverNormal();
		Frames(1);
		Assert.Equal(60f, O("camara").GetComponent<Camera>().fieldOfView);
		Assert.True(j.panelNormal.activeSelf);
		Assert.True(manejadorCamaraConTouch.prenderCamaraGeneral);
		j.botonDisparar();
		Frames(1);
		Assert.DoesNotContain(Host.Objects, o => o.name == "balaJugador" && o.GetComponent<bala>() != null);
	}

	[Fact]
	public void Perder_SalirOReintentar()
	{
		// x 800 exits to menuMuestraPresa, while x 300 retries; the retried level's name is area
		// plus nivel, "CANADA" + 3 = CANADA3.
		foreach (var (x, escena) in new[] { (800f, "menuMuestraPresa"), (300f, "CANADA3") })
		{
			Comenzar();
			PlayerPrefs.SetString("area", "CANADA");
			PlayerPrefs.SetInt("nivel", 3);
			Frames(1);
			vidasYpuntos.perdioNivel = true;
			Segundos(1.5f);
			Assert.Contains("Hunt lost:", Host.Labels);
			Assert.Contains("Reward: $ 0", Host.Labels);
			Assert.Contains("Total: $ 0", Host.Labels);
			Host.Click(x, 590);
			Segundos(1);
			Assert.Equal(escena, Nivel);
		}
	}

	[Fact]
	public void PausaConEscape_YSalidaConSi()
	{
		Comenzar();
		Frames(1);
		Host.PressKey(KeyCode.Escape);
		Frames(1);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(vidasYpuntos.cartelSalir);
		Assert.Contains("Exit level ?", Host.Labels);
		// While paused, a caught prey must not win the level in three seconds. The count is reset
		// before resuming.
		vidasYpuntos.cantPresasAtrapadas = 1;
		Segundos(3);
		Assert.False(vidasYpuntos.ganoNivel);
		vidasYpuntos.cantPresasAtrapadas = 0;
		Host.PressKey(KeyCode.Escape);
		Frames(1);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(vidasYpuntos.cartelSalir);
		Host.PressKey(KeyCode.Escape);
		Frames(1);
		Host.Click(450, 400);
		Segundos(1);
		Assert.Equal("menuMuestraPresa", Nivel);
	}

	[Fact]
	public void SalidasPorModoDeNivel()
	{
		// Each level mode leads to its own exit scene. Every mode but fantasy pays recompensa into
		// dinero, while fantasy counts nivelFantasy and leaves the reward in dineroAcobrar.
		foreach (var (modo, escena) in new[] { ("plata", "menuNivelesPlata"), ("diario", "menuMisionesDiarias"), ("especial", "menuEspecial1"), ("fantasy", "menu1") })
		{
			Nuevo();
			var v = Add<vidasYpuntos>("nivel");
			v.soyNivelPorDinero = modo != "fantasy";
			v.soyNivelDiario = modo == "diario";
			v.soyMisionEspecial = modo == "especial";
			v.soyNivelFantasy = modo == "fantasy";
			v.nombreMenuVolver = "menuEspecial1";
			v.prefabGaneMision = "Aves";
			v.recompensa = 300;
			v.presasParaGanarNivel = 5;
			Frames(1);
			vidasYpuntos.ganoNivel = true;
			v.StartCoroutine(v.salir());
			Segundos(0.8f);
			Assert.Equal(escena, Nivel);
			Assert.Equal(modo == "fantasy" ? 0 : 300, PlayerPrefs.GetInt("dinero"));
			if (modo == "fantasy") { Assert.Equal(1, PlayerPrefs.GetInt("nivelFantasy")); Assert.Equal(300, PlayerPrefs.GetInt("dineroAcobrar")); }
			if (modo == "diario") Assert.Equal("SI", PlayerPrefs.GetString("ganeNivelDiario"));
			if (modo == "especial") Assert.Equal("SI", PlayerPrefs.GetString("ganeNivelAves"));
		}
	}

	[Fact]
	public void InfrarrojoSeGastaYSeApaga()
	{
		Comenzar();
		PlayerPrefs.SetInt("tiempoDeInfrarrojo", 3);
		var j = O("Player").GetComponent<JUGADORmanager>();
		Frames(1);
		j.activarInfrarrojo();
		Assert.True(manejadorLuzInfrarrojo.activar);
		Segundos(2.9f);
		Assert.True(j.achicarBarraInfra);
		// Clearing desactivar here proves the later true was set when the three seconds ran out.
		manejadorLuzInfrarrojo.desactivar = false;
		Segundos(0.2f);
		Assert.False(j.achicarBarraInfra);
		Assert.True(manejadorLuzInfrarrojo.desactivar);
	}

	[Fact]
	public void UltimaPresaEnCamaraLenta_SegunDistancia()
	{
		// The prey's distance picks the slow bullet: z 10, 21 and 30 give three prefabs, lasting
		// 8, 8 and 11.
		foreach (var (z, nombre, dura) in new[] { (10f, "balaSLOWMOcerca", 8f), (21f, "balaSlowmoRapi", 8f), (30f, "balaSlowmoRapiLejos", 11f) })
		{
			Nuevo();
			Arrancar();
			var ind = O("indestructible").GetComponent<indestructible>();
			foreach (var (campo, lejos) in new[] { ("balaSLOWMOTION", false), ("balaSLOWMOTIONrapi", false), ("balaSLOWMOTIONrapiLej", true) })
			{
				GameObject p = Host.NewPrefab(campo);
				var b = Host.Add<bala>(p);
				b.soyBalaSlow = true;
				b.valorSlowmotion = 0.5f;
				b.balaParaPresaLejos = lejos;
				Host.Add<AudioSource>(p);
				// The prefabs are put into indestructible's fields by name, and Start runs again
				// so it reads them.
				typeof(indestructible).GetField(campo).SetValue(ind, p);
			}
			ind.Start();
			Escenario().SLOWMOTIONactivado = true;
			Lobo(z);
			Frames(40);
			O("Player").GetComponent<JUGADORmanager>().botonApuntar();
			Frames(10);
			O("Player").GetComponent<JUGADORmanager>().botonDisparar();
			Frames(2);
			Assert.NotNull(Host.Get(nombre));
			Assert.Equal(0.5f, Time.timeScale);
			Assert.True(JUGADORmanager.ocultarBotonera);
			// For dura 8 the bullet must still exist after 958 frames and be gone after 978, with
			// time back at normal speed.
			Frames((int)(dura * 120) - 10);
			Assert.NotNull(Host.Get(nombre));
			Frames(20);
			Assert.Null(Host.Get(nombre));
			Assert.Equal(1f, Time.timeScale);
			Assert.False(JUGADORmanager.ocultarBotonera);
		}
	}

	[Fact]
	public void SangradoDeLaBalaLenta()
	{
		Nuevo();
		var s = Add<sangradorBalaSlow>("balaLenta");
		Add<Collider>("balaLenta").isTrigger = true;
		Frames(1);
		// Setting the static flag makes the slow bullet spawn its collider, spark and stain, then
		// vanish within 0.15 s.
		sangradorBalaSlow.destruirYsangrar = true;
		Frames(1);
		Assert.NotNull(Host.Get("colisionadorBalaJug"));
		Assert.NotNull(Host.Get("chispazoSlow"));
		Assert.NotNull(Host.Get("manche"));
		Segundos(0.15f);
		Assert.Null(Host.Get("balaLenta"));
	}
}
