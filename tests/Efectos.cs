/*
 * Builds one scene holding every weapon, camera, mover, spawner and menu-animation component, sets
 * the static triggers they read, then steps frames and seconds and checks each object's transform,
 * material, animation or lifetime at fixed points on a single shared timeline. All checks share
 * that clock, so each expectation depends on the time already advanced by the steps above it.
 * Inserting or lengthening a step shifts every later assertion.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Juego;

/// <summary>Weapon and camera effects, each moving, turning, scaling, swapping, playing, spawning or destroying as its code says.</summary>
public class Efectos
{
	[Fact]
	public void EfectosDeArmaYCamara()
	{
		Nuevo();
		var patea = Add<aPatea>("rifle"); patea.efectoActivado = true; patea.soyRifleDBS = true;
		var caminar = Add<efectoArmaAlCaminar>("sniper"); caminar.soySniper = true;
		var mira = Add<efectoArmaaMira>("armaMira");
		var camina = Add<efectoCamaraCamina>("camaraCamina");
		var muestra = Add<efectoCamaraMenuMuestra>("camaraMenu"); muestra.soyMenu1 = true;
		Add<Camera>("camaraSlow"); var slow = Add<camaraSLOW>("camaraSlow"); slow.velocidadField1 = 100;
		var mirador = Add<camaraMiraUnPunto>("camaraMira"); mirador.puntoQquieroMirar.position = new Vector3(10, 0, 0);
		var rota = Add<rotadorBala>("rotador"); rota.rotarEnY = true; rota.velocidadRota = 90;
		Add<Renderer>("ciervo"); var rayos = Add<efectoRayosXTextura>("ciervo");
		var corazon = Add<efectoCorazonPulmon>("corazon"); corazon.soyCorazon = true; corazon.deCiervoViejo = true;
		var agua = Add<efectoAguaLOW>("agua");
		var mueve = Add<movedorObjeto>("movil"); mueve.enX = true; mueve.velocidad = 2; mueve.destruirEn = 1.5f;
		Add<CharacterController>("jugadorLados"); var lados = Add<movedorLadosJugador>("jugadorLados"); lados.gravity = 0; lados.limiteSupMovimiento = 5;
		// The template is renamed so that only spawned copies carry the name "objetoGenerado" in
		// the later counts.
		var gen = Add<generadorObjectos>("generador"); gen.empezarDespuesDeSeg = 1; gen.generarObjectosCada = 0.5f; gen.objetoGenerado.name = "plantilla";
		var destruir = Add<destruirObjetoEn>("efimero"); destruir.avanzar = true; destruir.velocidad = 1; destruir.destruirEn = 0.5f;
		Add<Animation>("ciervoMenu"); var ciervo = Add<animaCiervoMenu>("ciervoMenu"); ciervo.soyCiervo1 = true;
		Add<Animation>("jabaliMenu"); Add<aaaaaaaaaaaaa>("jabaliMenu");
		menuArmeria.poderArma = "30"; menuArmeria.nombreArma = "Sniper S775";
		var barra = Add<barraValorArma>("barraPoder"); barra.soyPower = true;
		var nombre = Add<barraValorArma>("nombreArma"); nombre.soyNombreArma = true;

		// The three static triggers are set before the first frame. hacerTransparente is expected
		// to be cleared again once the effect has applied it, as checked after 0.35 s.
		aPatea.fuerzaPatada = 5;
		efectoArmaaMira.cambiaron = true;
		efectoRayosXTextura.hacerTransparente = true;
		Frames(1);
		// On the first frame the X-ray effect is expected to swap in ciervoTransparente at alpha
		// 0.4; hacerComun later swaps ciervoComun back in.
		Assert.Equal(rayos.ciervoTransparente, O("ciervo").GetComponent<Renderer>().material);
		Assert.Equal(0.4f, rayos.ciervoTransparente.color.a, 3);
		Segundos(0.35f);
		Assert.NotEqual(-0.266f, mira.transform.localPosition.y, 3);
		Assert.False(efectoRayosXTextura.hacerTransparente);
		efectoRayosXTextura.hacerComun = true;
		movedorLadosJugador.moverDerecha = true;
		Frames(1);
		// After one frame of moverDerecha, with gravity 0, x is expected at exactly 7/60.
		Assert.Equal(7f / 60f, lados.transform.position.x, 3);
		Assert.Equal(rayos.ciervoComun, O("ciervo").GetComponent<Renderer>().material);
		Segundos(0.14f);
		// The kick angle is expected to be 273 minus a term that shrinks as game time grows; for
		// example, at Host.GameTime 0.5 it is 273 − 2.5 = 270.5.
		Assert.Equal(273f - (5f - 5f * Host.GameTime), patea.transform.localEulerAngles.x, 1);
		Assert.InRange(O("camaraSlow").GetComponent<Camera>().fieldOfView, 15f, 80f - 40f);
		Segundos(0.25f);
		Assert.False(efectoArmaaMira.cambiaron);
		// By about 0.74 s the sight effect is expected to have settled at this rest pose and
		// cleared cambiaron.
		Assert.Equal(new Vector3(-0.2f, -0.266f, 0.77f), mira.transform.localPosition);
		// poderArma "30" is expected to show as a bar scale of 0.3.
		Assert.Equal(0.3f, barra.barra.transform.localScale.x, 1);
		Assert.Equal("Sniper S775", nombre.nombreArma.text);
		Assert.Null(Host.Get("efimero"));
		Assert.Equal(90f * Host.GameTime, rota.transform.localEulerAngles.y, 1);
		Assert.Equal(1f, camina.transform.localPosition.y);
		Assert.Equal(-11.71f, muestra.transform.position.z, 2);
		Assert.Equal(1f, mirador.transform.forward.x, 3);
		Assert.InRange(corazon.transform.localScale.x, 0.985f, 1.015f);
		Assert.NotEqual(1f, agua.transform.localScale.x);
		Assert.InRange(agua.transform.localScale.x, 0.9f, 1.1f);
		Assert.InRange(caminar.transform.localPosition.x, -0.2f, -0.18f);
		Assert.Equal(new[] { "walk" }, O("ciervoMenu").GetComponent<Animation>().played);
		Assert.Equal("walkBoar", O("jabaliMenu").GetComponent<Animation>().playing);
		// Spawn timeline with empezarDespuesDeSeg 1 and generarObjectosCada 0.5: no copy by about
		// 0.74 s or 1.34 s, one copy by about 1.49 s and two by about 1.99 s. By then "movil",
		// with destruirEn 1.5, is also gone.
		Assert.DoesNotContain(Host.Objects, o => o.name == "objetoGenerado");
		Segundos(0.6f);
		Assert.Equal(2f * Host.GameTime, mueve.transform.position.x, 2);
		Assert.DoesNotContain(Host.Objects, o => o.name == "objetoGenerado");
		Segundos(0.15f);
		Assert.Single(Host.Objects, o => o.name == "objetoGenerado");
		Segundos(0.5f);
		Assert.Equal(2, Host.Objects.Count(o => o.name == "objetoGenerado"));
		Assert.Null(Host.Get("movil"));
		Assert.InRange(O("camaraSlow").GetComponent<Camera>().fieldOfView, 13f, 15f);
		SinErrores();
	}
}
