// The example host's scenes: each is built in code out of the game's own scripts, on objects
// named as the scripts look them up, with their public fields set as the scene would set them.
// Clicked objects get a BoxCollider and an Animation. The camera stands behind everything, so
// the scripts' ray lengths (30, 70) reach what they click.
using UnityEngine;

public static partial class Scenes
{
	public static void Register()
	{
		// Engine.Start(0) in Program looks up the index given here and runs the builder under that
		// name, so index 0 must stay the Logo scene; the name also becomes
		// Application.loadedLevelName.
		Engine.RegisterScene(0, "Logo", LogoScene);
		Engine.RegisterScene(1, "Strip", StripScene);
		Engine.RegisterScene(2, "PrvaScena", MenuScene);
		Engine.RegisterScene(3, "PreloaderScena", PreloaderScene);
		Engine.RegisterScene(4, "Glavna2", LevelScene);
	}

	static GameObject O(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		// The parent is set before the position, so x, y and z are local to the parent; with no
		// parent they are world coordinates.
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static GameObject Hidden(GameObject go)
	{
		// Deactivated while the scene is still being built, so Engine.Enliven skips the object and
		// its children, and their Awake and OnEnable wait until a script activates it.
		go.SetActive(false);
		return go;
	}

	static GameObject Button(string name, GameObject parent, float x, float y, float z = 0)
	{
		GameObject go = O(name, parent, x, y, z);
		// The BoxCollider keeps its default 1×1×1 size, centred on the object, which is the box
		// Physics.Raycast tests.
		go.AddComponent<BoxCollider>();
		go.AddComponent<Animation>();
		go.AddComponent<Renderer>();
		return go;
	}

	static TextMesh Text(string name, GameObject parent, string text = "", float x = 0, float y = 0)
	{
		GameObject go = O(name, parent, x, y);
		go.AddComponent<Renderer>();
		TextMesh mesh = go.AddComponent<TextMesh>();
		mesh.text = text;
		return mesh;
	}

	static TextMesh[] Texts(string prefix, GameObject parent, int count)
	{
		TextMesh[] texts = new TextMesh[count];
		// Names run from prefix plus 0 upward; Texts("Tekst", go, 13) gives Tekst0 to Tekst12.
		for (int i = 0; i < count; i++) texts[i] = Text(prefix + i, parent);
		return texts;
	}

	/// <summary>The highlight markers that keyboard focus switches on, one at a time.</summary>
	static GameObject[] Highlights(GameObject parent, int count)
	{
		GameObject[] marks = new GameObject[count];
		for (int i = 0; i < count; i++) marks[i] = Hidden(O("Moga" + i, parent));
		return marks;
	}

	static AudioSource[] Sounds(GameObject go, int count)
	{
		AudioSource[] sounds = new AudioSource[count];
		// All count sources sit on the one object, in the order they were added.
		for (int i = 0; i < count; i++) sounds[i] = go.AddComponent<AudioSource>();
		return sounds;
	}

	static GameObject Kamera(string name, GameObject parent, float z)
	{
		// The camera looks along +z from this z; a click ray starts at the camera's plane. With z
		// = -60, a default box at z = 0 is entered at distance 59.5.
		GameObject go = O(name, parent, 0, 0, z);
		go.AddComponent<Camera>();
		return go;
	}

	static GameObject Tile<T>(string name, GameObject parent, float x, float y) where T : Component, new()
	{
		GameObject go = O(name, parent, x, y);
		go.AddComponent<MeshFilter>();
		go.AddComponent<T>();
		return go;
	}

	static void LogoScene()
	{
		Kamera("Kamera", null, -60);
		GameObject go = O("Logo");
		Logo logo = go.AddComponent<Logo>();
		logo.Klip1 = go.AddComponent<AudioSource>();
		logo.Klip2 = go.AddComponent<AudioSource>();
		logo.NarandzastaPoz = O("NarandzastaPoz", go);
		logo.NarandzastaPoz.AddComponent<Animation>();
		logo.BelaPozadina = Hidden(O("BelaPozadina", go));
		// At z = -40 this button is entered at distance 19.5 from the camera at -60, ahead of
		// anything at z = 0, and Raycast returns the nearest box.
		logo.Y8Logo = Hidden(Button("Y8Logo", go, 0, 0, -40));
		logo.Finalna = Hidden(O("Finalna", go));
		// Kockica is a child of the hidden Finalna, so it stays inactive in the hierarchy until
		// Finalna is shown; the Linija objects under Linije work the same way.
		logo.Kockica = O("Kockica", logo.Finalna);
		logo.Kockica.AddComponent<Animation>();
		logo.Prekriveno = Hidden(O("Prekriveno", go));
		logo.Prekriveno.AddComponent<Animation>();
		logo.zvezdica1 = Hidden(O("Zvezdica1", go));
		logo.zvezdica2 = Hidden(O("Zvezdica2", go));
		logo.Linije = Hidden(O("Linije", go));
		logo.Linija1 = O("Linija1", logo.Linije);
		logo.Linija2 = O("Linija2", logo.Linije);
		logo.Linija3 = O("Linija3", logo.Linije);
		logo.Linija4 = O("Linija4", logo.Linije);
		logo.Linija5 = O("Linija5", logo.Linije);
		logo.Linija6 = O("Linija6", logo.Linije);
		logo.Linija7 = O("Linija7", logo.Linije);
	}

	static void StripScene()
	{
		GameObject kamera = Kamera("Kamera", null, -45);
		kamera.AddComponent<Animation>();
		KameraStrip strip = kamera.AddComponent<KameraStrip>();
		strip.Slike = O("Slike");
		strip.Slike.AddComponent<Animation>();
		strip.tekst1 = Text("Uputstvo", strip.Slike, "Tap to go on").gameObject;
		// DugmeSkip sits at the origin of its own parent object, Skip.
		strip.SkipDugme = Button("DugmeSkip", O("Skip"), 0, 0);
		Button("Ostalo", null, 0, -3, -30);
		GameObject go = O("XMLParser");
		XMLParserStrip parser = go.AddComponent<XMLParserStrip>();
		parser.Tekstovi = Texts("Tekst", go, 13);
		// The fonts and materials here carry only a name.
		parser.chaparal = new Font { name = "chaparal" };
		parser.govnjiviariel = new Font { name = "ariel" };
		parser.zatajlandski = new Font { name = "tajlandski" };
		parser.materijalzachap = new Material { name = "chaparal" };
		parser.materijalzaariel = new Material { name = "ariel" };
		parser.materijalzatajlandski = new Material { name = "tajlandski" };
	}

	static void PreloaderScene()
	{
		// PreloaderKamera goes on the same object as the Camera.
		Kamera("Kamera", null, -60).AddComponent<PreloaderKamera>();
		O("PreloaderScena").AddComponent<PreloaderScena>();
	}
}
