// The scenes, built in code from the scripts of src/ and wired as the Inspector would: each object
// is named after the field that it is wired to. Missing art is a blank placeholder with a name.
using UnityEngine;

public static partial class Scenes
{
	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject g = new GameObject(name);
		if (parent != null)
		{
			g.transform.parent = parent.transform;
		}
		g.transform.localPosition = new Vector3(x, y, z);
		g.transform.localRotation = Quaternion.identity;
		return g;
	}

	static T Asset<T>(string name) where T : Object, new()
	{
		return new T { name = name };
	}

	static T[] Assets<T>(string name, int count) where T : Object, new()
	{
		T[] all = new T[count];
		for (int i = 0; i < count; i++)
		{
			all[i] = Asset<T>(name + i);
		}
		return all;
	}

	static GameObject[] Makes(string name, int count, GameObject parent)
	{
		GameObject[] all = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			all[i] = Make(name + i, parent);
		}
		return all;
	}

	static TextMesh Text(string name)
	{
		return Make(name).AddComponent<TextMesh>();
	}

	/// <summary>A placeholder that is drawn: an object with a MeshRenderer.</summary>
	static GameObject Shape(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject g = Make(name, parent, x, y, z);
		g.AddComponent<MeshRenderer>();
		return g;
	}

	static BoxCollider Box(GameObject g, float width, float height, float depth, string tag = "Untagged")
	{
		BoxCollider box = g.AddComponent<BoxCollider>();
		box.size = new Vector3(width, height, depth);
		box.center = new Vector3(0, height / 2, 0);
		g.tag = tag;
		return box;
	}

	/// <summary>Each button is named after the method that it calls on the scene's script object.</summary>
	static void Buttons(GameObject panel, params string[] names)
	{
		foreach (string name in names)
		{
			Host.buttons.Add(Make(name, panel));
		}
	}

	static void Begin(GameObject scriptObject)
	{
		Host.buttons.Clear();
		Host.target = scriptObject;
		scriptObject.AddComponent<AudioSource>();
	}

	static GameObject MainCamera(GameObject parent, float x, float y, float z)
	{
		GameObject camera = Make("MainCamera", parent, x, y, z);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		return camera;
	}

	/// <summary>Scene 0: the menu, its upgrade panel and the character turntable.</summary>
	public static void Menu()
	{
		GameObject o = Make("menu");
		Begin(o);
		menu m = o.AddComponent<menu>();
		m.menu1 = Make("menu1");
		m.menu2 = Make("menu2");
		m.ustButtonlar = Make("ustButtonlar");
		m.silahAktif = Makes("silahAktif", 5, m.menu2);
		m.silahPasif = Makes("silahPasif", 5, m.menu2);
		m.DamageBar = Make("DamageBar", m.menu2).transform;
		m.RateBar = Make("RateBar", m.menu2).transform;
		m.CapacityBar = Make("CapacityBar", m.menu2).transform;
		m.DamageLevel = 1;
		m.RateLevel = 2;
		m.CapacityLevel = 1;
		m.para = Text("para");
		m.nextUpgradePara = Text("nextUpgradePara");
		m.uyariYazi = Text("uyariYazi");
		m.silah = Shape("silah", m.menu2);
		m.silah.renderer.material = Asset<Material>("silah");
		m.silahTexture = Assets<Texture>("silahTexture", 5);
		m.ses = Assets<AudioClip>("ses", 4);
		m.loadingTexture = Asset<Texture>("loadingTexture");

		GameObject table = Make("karakter");
		Make("kaydir").AddComponent<kaydir>().karakter = table;
		m.karakter = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			m.karakter[i] = Shape("karakter" + i, table);
			Box(m.karakter[i], 1, 2, 1);
		}
		MainCamera(null, 0, 1, -5);

		Buttons(m.menu1, "sagOk", "solOk", "startWar", "upgrade");
		Buttons(m.ustButtonlar, "freeCoins", "quit", "rate", "like");
		Buttons(m.menu2, "silah1", "silah2", "silah3", "silah4", "silah5", "BuyUpgrade", "back");
		m.menu2.SetActive(false);
	}

	/// <summary>Scene 1, "oyunSonu": the game over, with the interstitial shown at the end of a game.</summary>
	public static void GameOver()
	{
		GameObject o = Make("oyunSonu");
		Begin(o);
		oyunSonu end = o.AddComponent<oyunSonu>();
		end.yazi = new TextMesh[] { Text("yazi0"), Text("yazi1"), Text("yazi2") };
		end.loadingTexture = Asset<Texture>("loadingTexture");
		end.buttonlar = Make("buttonlar");
		Buttons(end.buttonlar, "mainMenu", "retry");
		Make("admobReklam").AddComponent<admobReklam>();
	}
}
