// The stage scene, built in code where Unity would load it: the camera, the loading screen, the
// music object, the backdrop with its controller, and the prefabs that the controller's fields name.
// The art is blank: every Material field gets a blank material of a plausible size, and every
// AudioClip field a clip named after the field.
using System.Reflection;
using UnityEngine;

public static class Stage
{
	public static void Build()
	{
		Host.Clear();
		GameObject cam = new GameObject("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera>();
		cam.transform.position = new Vector3(0, 0, -10);
		GameObject loading = new GameObject("loadingMC");
		loading.transform.position = new Vector3(0, 0, -5);
		loading.AddComponent<Renderer>().material = blank("loading", 640, 1136);
		GameObject music = new GameObject("music");
		music.AddComponent<AudioSource>();
		art(music.AddComponent<musicScript>(), 0, 0);

		// Two screens tall, so that its box holds any press on the screen at any scroll position.
		GameObject back = new GameObject("background");
		back.transform.position = new Vector3(0, 0, 1);
		back.transform.localScale = new Vector3(640, 1, 2272);
		back.AddComponent<Renderer>();
		back.AddComponent<Collider>();
		background stage = art(back.AddComponent<background>(), 640, 2272);

		shadow nShadow = prefab<shadow>("shadow", 60, 60, false);
		explosion nExplo = prefab<explosion>("explosion", 100, 100, false);
		bullet nBullet = prefab<bullet>("bullet", 10, 24, true);
		nBullet.nHit = prefab<bulletHit>("bulletHit", 24, 24, false).transform;
		heroe hero = prefab<heroe>("heroC", 80, 80, true);
		hero.nShadow = nShadow.transform;
		hero.nExplo = nExplo.transform;
		hero.nBullet = nBullet.transform;
		enemy ene = prefab<enemy>("enemyC", 50, 50, true);
		ene.nBullet = nBullet.transform;
		ene.nExplo = nExplo.transform;
		ene.nShadow = nShadow.transform;
		ene.nPowerU = prefab<powerUp>("powerUp", 36, 36, true).transform;
		ene.nCoin = prefab<coin>("coin", 20, 20, true).transform;

		stage.nExplo = nExplo.transform;
		stage.nEne = ene.transform;
		stage.nHero = hero.transform;
		stage.backB = prefab<backObj>("backObj", 150, 150, true).transform;
		stage.panelMC = panelPrefab().transform;
		stage.newWinDiag = prefab<diag>("winDiag", 480, 360, true).transform;
		stage.newLoseDiag = prefab<diag>("loseDiag", 480, 360, true).transform;
	}

	// The HUD: the bomb button bottom left with its counter, the pause button top right, and the
	// pause sign, hidden until the stage is paused.
	static panel panelPrefab()
	{
		panel hud = prefab<panel>("panel", 640, 1136, false);
		child(hud, "butPause", 270, 518, 80).AddComponent<Collider>();
		child(hud, "butBomb", -270, -518, 80).AddComponent<Collider>();
		hud.bombas = child(hud, "bombas", -200, -518, 40).AddComponent<TextMesh>();
		hud.pausa = child(hud, "pausa", 0, 0, 300);
		hud.pausa.SetActive(false);
		return hud;
	}

	static GameObject child(Component parent, string name, float x, float y, int size)
	{
		GameObject part = Host.Prefab(name);
		part.transform.parent = parent.transform;
		part.transform.position = new Vector3(x, y, -1);
		part.transform.localScale = new Vector3(size, 1, size);
		part.AddComponent<Renderer>().material = blank(name, size, size);
		return part;
	}

	// A prefab of w x h units with blank art, the component T and, if it is hit, a collider.
	static T prefab<T>(string name, int w, int h, bool hit) where T : Component, new()
	{
		GameObject p = Host.Prefab(name);
		p.transform.localScale = new Vector3(w, 1, h);
		p.AddComponent<Renderer>().material = blank(name, w, h);
		if (hit) p.AddComponent<Collider>();
		return art(p.AddComponent<T>(), w, h);
	}

	static T art<T>(T script, int w, int h) where T : Component
	{
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
			if (f.FieldType == typeof(Material)) f.SetValue(script, blank(f.Name, w, h));
			else if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip(f.Name));
		return script;
	}

	static Material blank(string name, int w, int h)
	{
		return new Material { name = name, mainTexture = new Texture2D(w, h) };
	}
}
