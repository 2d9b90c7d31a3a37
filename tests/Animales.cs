/*
 * Tests how the prey behaviours (WolfManager, wolfManager2, LeonManager, elefanteManager,
 * InfernalDogManager, patoManager) act on a level built by Caza.Escenario. Each case resets the
 * game and places an animal with Caza.Presa or Caza.Lobo. It then drops trigger colliders to serve
 * as waiting points, bullet hits or the player, and advances frames or seconds. Finally it checks
 * the animal's estado and subEstado strings, its animation, and the static counters of
 * vidasYpuntos. Where the animal types share field names but no shown base type, they are driven
 * through dynamic.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Juego;

/// <summary>The animals, on a level as hunt.txt builds it.</summary>
public class Animales
{
	/// <summary>
	/// Runs one frame after Escenario so the level's own objects have had their first frame before
	/// a test adds an animal.
	/// </summary>
	static void Comenzar()
	{
		Nuevo();
		Arrancar();
		Caza.Escenario();
		Frames(1);
	}

	/// <summary>
	/// Reuses the object of that name when O finds one, otherwise creates it. A trigger Collider is
	/// added only if there is none, so calling again with the same name just retags and moves it.
	/// </summary>
	static GameObject Gatillo(string nombre, Vector3 pos, string tag = "Untagged")
	{
		GameObject o = O(nombre) ?? Obj(nombre);
		if (o.GetComponent<Collider>() == null) Host.Add<Collider>(o).isTrigger = true;
		o.tag = tag;
		o.transform.position = pos;
		return o;
	}

	/// <summary>
	/// The points lie a few units from the origin, where an animal created with z 0 starts.
	/// </summary>
	static void Ronda(string p1 = "puntoEspera1", string p2 = "puntoEspera2", string p3 = "puntoEspera3")
	{
		Gatillo(p1, new Vector3(0, 0, 3));
		Gatillo(p2, new Vector3(3, 0, 4));
		Gatillo(p3, new Vector3(1, 0, -1));
	}

	/// <summary>
	/// Puts a trigger tagged balaJugador, the tag Escenario gives the bullet prefab, at the
	/// animal's spot, so it is hit without a shot being fired.
	/// </summary>
	static GameObject Bala(Vector3 pos) { return Gatillo("impacto", pos, "balaJugador"); }

	[Fact]
	public void Animales_ElLoboRondaEsperaYMuereDeUnTiro()
	{
		Comenzar();
		var w = Caza.Lobo(0);
		w.esperaEnPunto1 = 1;
		w.esperaEnPunto2 = 1;
		Ronda();
		var vistos = new List<int>();
		// Records espera only when it changes. The 1800 frames bound the wait, and stopping at
		// four values limits the comparison to the first points reached in order.
		for (int i = 0; i < 1800 && vistos.Count < 4; i++)
		{
			Frames(1);
			if (vistos.Count == 0 || vistos[^1] != w.espera) vistos.Add(w.espera);
		}
		Assert.Equal(new[] { 0, 1, 2, 3 }, vistos);
		Assert.Contains("walk", w.anim.played);
		// One hit kills: restaBala and the wolf's life are left at their defaults.
		Bala(w.transform.position);
		Frames(1);
		Assert.Equal("MURIO", w.estado);
		Assert.Equal(1, vidasYpuntos.cantPresasAtrapadas);
		Frames(1);
		Assert.Equal("death", w.anim.playing);
		Assert.Contains("aullido", Sonidos("lobo"));

		// After a wait in water the animal goes on to its next point.
		foreach (var crear in new System.Func<GameObject>[] { () => Caza.Presa<WolfManager>("animal", 0), () => Caza.Presa<LeonManager>("animal", 0), () => Caza.Presa<elefanteManager>("animal", 0) })
		{
			Comenzar();
			dynamic a = crear().GetComponent<MonoBehaviour>();
			a.gravity = 0f; a.esperaEnAgua = true; a.esperaEnPunto1 = 1f;
			Ronda();
			Segundos(15);
			Assert.True((int)a.espera >= 2);
		}
		SinErrores();
	}

	[Fact]
	public void LoboQueNoDebeMorir_ySeAcabaElTiempo()
	{
		Comenzar();
		var w = Caza.Lobo(0);
		// With siMeMataPierde, killing this wolf loses the level and the kill is not counted.
		w.siMeMataPierde = true;
		Bala(w.transform.position);
		Frames(1);
		Assert.True(vidasYpuntos.perdioNivel);
		Assert.Equal(0, vidasYpuntos.cantPresasAtrapadas);

		Comenzar();
		w = Caza.Lobo(0);
		w.atacarAlTerminarTiempo = true;
		// The JUGADOR trigger and the Player object both sit at z 6, so the charge that starts
		// when tiempoHastaPerder reaches 0 has a target to reach.
		Gatillo("JUGADOR", new Vector3(0, 0, 6));
		O("Player").transform.position = new Vector3(0, 0, 6);
		Frames(1);
		vidasYpuntos.tiempoHastaPerder = 0;
		Frames(1);
		Assert.Equal("ATACA", w.estado);
		Assert.True(canvasMuerteJugador.cartelAtacando);
		Segundos(3);
		Assert.Equal("MUERDE", w.subEstado);
		Assert.Equal("attack1", w.anim.playing);
		Segundos(2.1f);
		Assert.True(vidasYpuntos.perdioNivel);

		// Waiting at a point when time runs out: the charge outlasts the wait.
		foreach (var crear in new System.Func<GameObject>[] { () => Caza.Presa<WolfManager>("animal", 0), () => Caza.Presa<wolfManager2>("animal", 0),
			() => Caza.Presa<LeonManager>("animal", 0), () => Caza.Presa<InfernalDogManager>("animal", 0), () => Caza.Presa<elefanteManager>("animal", 0) })
		{
			// The animal starts on puntoEspera1 at the origin, so after two frames it is already
			// waiting. Seven seconds, well past the one-second wait, show the charge is not cut
			// off when the wait ends.
			Comenzar();
			dynamic a = crear().GetComponent<MonoBehaviour>();
			a.gravity = 0f; a.atacarAlTerminarTiempo = true; a.esperaEnPunto1 = 1f;
			Gatillo("puntoEspera1", new Vector3(0, 0, 0));
			Gatillo("JUGADOR", new Vector3(0, 0, 6));
			O("Player").transform.position = new Vector3(0, 0, 6);
			Frames(2);
			Assert.Equal(1, (int)a.espera);
			vidasYpuntos.tiempoHastaPerder = 0;
			Frames(1);
			Assert.Equal("ATACA", (string)a.estado);
			Segundos(7);
			Assert.Equal("ATACA", (string)a.estado);
			Assert.True(vidasYpuntos.perdioNivel);
		}
	}

	[Fact]
	public void LeonYElefante_VidaConPausa_CarganYMueren()
	{
		foreach (bool leon in new[] { true, false })
		{
			Comenzar();
			GameObject o = leon ? Caza.Presa<LeonManager>("animal", 0) : Caza.Presa<elefanteManager>("animal", 0);
			Component c = leon ? o.GetComponent<LeonManager>() : o.GetComponent<elefanteManager>();
			dynamic a = c;
			a.gravity = 0f; a.cantVida = 2f; a.restaBala = 1f;
			// With 2 life and 1 per bullet, the first hit starts the charge and leaves 1. A second
			// hit two frames later takes nothing. After 0.4 s a third hit kills. Destroying
			// "impacto" between hits makes the next Bala a new trigger.
			Frames(1);
			Bala(o.transform.position);
			Frames(1);
			Assert.Equal("ATACA", (string)a.estado);
			Assert.Equal(1f, (float)a.cantVida);
			Object.Destroy(O("impacto"));
			Frames(2);
			Bala(o.transform.position);
			Frames(1);
			Assert.Equal(1f, (float)a.cantVida);
			Object.Destroy(O("impacto"));
			Segundos(0.4f);
			Bala(o.transform.position);
			Frames(2);
			Assert.Equal("MURIO", (string)a.estado);
			Assert.Equal(1, vidasYpuntos.cantPresasAtrapadas);
			Assert.Equal("death", ((Animation)a.anim).playing);
			Segundos(2.6f);
			Assert.Null(((Animation)a.anim).playing);
		}

		// Placing the player on top of the lion makes it bite straight away, and the level is lost
		// 2.1 s later.
		Comenzar();
		var l = Caza.Presa<LeonManager>("leon", 0).GetComponent<LeonManager>();
		l.gravity = 0;
		Frames(1);
		Gatillo("JUGADOR", new Vector3(0, 0, 0));
		Frames(2);
		Assert.Equal("MUERDE", l.subEstado);
		Assert.Equal("jumpAttack", l.anim.playing);
		Segundos(2.1f);
		Assert.True(vidasYpuntos.perdioNivel);
	}

	[Fact]
	public void PerroInfernal_MordidaSuenaUnaVez()
	{
		Comenzar();
		// Two dogs reach the player together, yet the bite sound must play only once, both on the
		// first run and after Retry.
		for (int nivel = 1; nivel <= 2; nivel++)	// the level, then the same level again after Retry
		{
			Add<AudioSource>("Canvas");
			Add<canvasFades>("Canvas");
			foreach (string nombre in new[] { "perro1", "perro2" })
			{
				var d = Caza.Presa<InfernalDogManager>(nombre, 0).GetComponent<InfernalDogManager>();
				d.gravity = 0;
			}
			Frames(1);
			Gatillo("JUGADOR", new Vector3(0, 0, 0));
			Frames(2);
			Assert.Equal(new[] { "sonidoMuerde" }, Sonidos("Canvas"));
			Assert.Contains("ataca3", O("perro1").GetComponent<InfernalDogManager>().anim.triggers);
			Segundos(2.1f);
			Assert.True(vidasYpuntos.perdioNivel);
			if (nivel == 2) break;
			Segundos(1.5f);
			// Clicking at x 300 is the retry button. The Perder_SalirOReintentar test in Caza maps
			// it to reloading the level, so Escenario rebuilds the scene objects.
			Host.Click(300, 590);
			Segundos(1);
			Caza.Escenario();
		}

		Comenzar();
		var p = Caza.Presa<InfernalDogManager>("perro", 0).GetComponent<InfernalDogManager>();
		p.gravity = 0; p.cantidadVida = 1; p.restaBala = 1;
		Ronda();
		Segundos(6);
		Assert.Contains(p.espera, new[] { 1, 2 });
		Assert.True(p.anim.bools["caminar"] || p.subEstado == "QUIETO");
		Bala(p.transform.position);
		Frames(2);
		Assert.Equal("MURIO", p.estado);
		// Parenting keeps the local position, rotation and scale, so the object's world pose
		// changes. In Unity, setting parent keeps the world pose and recomputes the local values.
		Assert.Contains("muere", p.anim.triggers);
	}

	[Fact]
	public void Lobo2_AullaHeridoYMuere()
	{
		Comenzar();
		var w = Caza.Presa<wolfManager2>("lobo2", 0).GetComponent<wolfManager2>();
		// The first howl comes at 0.5 s and the wait at point 1 lasts 3 s, so after 5 s the wolf
		// is still at point 1 and has howled.
		w.gravity = 0; w.cantidadVida = 2; w.restaBala = 1; w.tiempPrimerAullido = 0.5f; w.esperaEnPunto1 = 3;
		Ronda();
		Segundos(5);
		Assert.Equal(1, w.espera);
		Assert.Contains("aullar", w.anim.triggers);
		Bala(w.transform.position);
		Frames(1);
		Assert.Equal("ATACA", w.estado);
		Assert.Contains("recibeImpacto", w.anim.triggers);
		Object.Destroy(O("impacto"));
		Segundos(0.4f);
		Bala(w.transform.position);
		Frames(2);
		Assert.Equal("MURIO", w.estado);
		Assert.Contains("muere", w.anim.triggers);
		Assert.Equal(1, vidasYpuntos.cantPresasAtrapadas);
		Segundos(3);
		Assert.Equal("MURIO", w.estado);
	}

	[Fact]
	public void Pato_CaeHastaElSuelo_YEscapa()
	{
		Comenzar();
		var p = Caza.Presa<patoManager>("pato", 0).GetComponent<patoManager>();
		// The duck starts 10 units above a Terrain trigger. After the kill it must fall, land and
		// then stay at the same height.
		p.transform.position = new Vector3(0, 10, 0);
		Gatillo("Terrain", new Vector3(0, 0, 0));
		Frames(1);
		Bala(p.transform.position);
		Frames(2);
		Assert.Equal("MURIO", p.estado);
		Assert.Equal(1, vidasYpuntos.cantPresasAtrapadas);
		Assert.Contains("morir", p.anim.triggers);
		Assert.True(p.colisionadorMuerte.activeSelf);
		Segundos(3);
		Assert.True(p.estoyEnSuelo);
		Assert.True(p.anim.bools["murioPiso"]);
		float y = p.transform.position.y;
		Segundos(1);
		Assert.Equal(y, p.transform.position.y);

		Comenzar();
		// The escape points are renamed so they match the triggers placed below; with
		// tiempoHastaPerder at 0 the duck flies off and the level is lost.
		p = Caza.Presa<patoManager>("pato", 0).GetComponent<patoManager>();
		p.vuelaDirecto = true;
		p.jugadorPierdeFinal = true;
		p.PuntoEscape1.name = "punto1Escape";
		p.PuntoEscape2.name = "punto2Escape";
		p.PuntoEscape3.name = "punto3Escape";
		Gatillo("punto1Escape", new Vector3(0, 0, 2));
		Gatillo("punto2Escape", new Vector3(0, 0, 4));
		Gatillo("punto3Escape", new Vector3(0, 0, 6));
		Frames(1);
		vidasYpuntos.tiempoHastaPerder = 0;
		Frames(1);
		Assert.Equal("ESCAPA", p.estado);
		Segundos(4);
		Assert.True(p.anim.bools["volar"]);
		Assert.True(vidasYpuntos.perdioNivel);
	}
}
