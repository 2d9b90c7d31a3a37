using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Test helpers: a fresh game on a fresh engine, scenes built the way the example builds them.</summary>
static class Juego
{
	static Dictionary<FieldInfo, object> inicial;

	/// <summary>Empty scene, empty save, a new ad service and the game's statics as at launch.</summary>
	public static void Nuevo()
	{
		var campos = typeof(menu0).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly);
		if (inicial == null) inicial = campos.ToDictionary(f => f, f => f.GetValue(null));
		foreach (var c in inicial) c.Key.SetValue(null, c.Value);
		Host.Reset();
		PlayerPrefs.DeleteAll();
		BxLib.BxAds.BxAds.ResetInstance();
	}

	public static BxLib.BxAds.BxAds Ads { get { return BxLib.BxAds.BxAds.GetInstance(); } }

	public static GameObject Obj(string nombre, GameObject padre = null) { return Host.NewObject(nombre, padre); }
	public static GameObject O(string nombre) { return Host.Get(nombre); }
	public static T Add<T>(string nombre) where T : Component { return Host.Add<T>(Host.Get(nombre) ?? Host.NewObject(nombre)); }
	public static void Frames(int n, float paso = 1f / 60f) { Host.RunFrames(n, paso); }
	public static void Segundos(float s) { Host.RunSeconds(s); }
	public static string Nivel { get { return Application.loadedLevelName; } }
	public static List<string> Sonidos(string nombre) { return O(nombre).GetComponent<AudioSource>().played.Select(c => c.name).ToList(); }

	/// <summary>The loading screen's objects, heading for menu1; idioma: it detects the system language.</summary>
	public static menu0 PantallaCarga(bool idioma = true)
	{
		Add<AudioSource>("indestructible");
		Add<indestructible>("indestructible");
		var m = Add<menu0>("menu");
		m.habDeteccionLenguaje = idioma;
		m.playHacia = "menu1";
		return m;
	}

	/// <summary>The loading screen as the game starts: it registers the ad listener and loads menu1.</summary>
	public static void Arrancar()
	{
		PantallaCarga(false);
		Segundos(4f);
		Assert.Equal("menu1", Nivel);
	}

	/// <summary>The sound manager as each scene has it.</summary>
	public static manejadorSonidosCamara Sonido()
	{
		Add<AudioSource>("sonidos");
		return Add<manejadorSonidosCamara>("sonidos");
	}

	public static void SinErrores() { Assert.Empty(Host.Errors); }
}
