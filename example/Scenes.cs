using UnityEngine;

/// <summary>
/// The engine's part, which the Unity editor's scenes and prefabs do in the game: builds each scene
/// in code with the objects, names, components and prefabs that the scripts look up. Art is blank
/// placeholders. The camera stands 300 units before the origin, looking along +z.
/// </summary>
public static class Scenes
{
	static readonly AudioClip click = new AudioClip("click", 0.1f);
	static GameObject textPrefab, ringPrefab;

	public static void Register()
	{
		textPrefab = new GameObject("text");
		textPrefab.AddComponent<TextMesh>();
		Engine.MakePrefab(textPrefab);
		ringPrefab = Engine.MakePrefab(Quad("ring", null, 0, 0, 0, 1, 1));

		Add("Splash", Splash);
		Add("Title", Title);
		Add("Info", Info);
		Add("Alphabe", Alphabe);
		Add("TipuDeng", TipuDeng);
		Add("TipuWene", TipuWene);
	}

	static void Add(string name, System.Action build)
	{
		Engine.AddScene(name, () =>
		{
			build();
			System.Console.WriteLine("scene " + name);
		});
	}

	static void Splash()
	{
		Camera<Camera_Splash>();
		GameObject logo = Picture(Quad("logo", null, 0, 0, 0, 200, 200), "logo");
		logo.AddComponent<Logo_Scene>().soundClip = new AudioClip("logo", 1f);
	}

	static void Title()
	{
		Camera<Camera_Title>();
		Picture(Button<ClickableValue>("TitleButtonInfo", null, 170, 120, 0, 40).gameObject, "info");
		string[] games = { "Alphabe", "TipuDeng", "TipuWene" };
		for (int i = 0; i < games.Length; i++)
		{
			SceneButton("Button" + games[i], null, -140 + 140 * i, -20, 0, 100, games[i], games[i]);
		}
	}

	static void Info()
	{
		Camera_Info camera = Camera<Camera_Info>();
		GameObject textbox = new GameObject("textbox");
		// The text's top left corner; the box grows below it. TOPLEFT leaves the text where
		// dragging has scrolled it.
		textbox.transform.position = new Vector3(-170, 83, -10);
		GameObject text = new GameObject("text");
		text.AddComponent<TextMesh>();
		text.transform.parent = textbox.transform;
		text.transform.localScale = new Vector3(8, 8, 1);
		DynamicTextboxScrollable box = textbox.AddComponent<DynamicTextboxScrollable>();
		box.dialoguePosition = DynamicTextBox.DialoguePositions.TOPLEFT;
		box.dialogueOption = DynamicTextBox.DialogueOptions.NONE;
		box.maxCharsOnLine = 40;
		box.Plain_1x1x1_Prefab = Engine.MakePrefab(Quad("plain", null, 0, 0, 0, 1, 1));
		box.anyAlphaTextureToCopyShader = new Material();
		camera.textboxPrefab = Engine.MakePrefab(textbox);

		Picture(Quad("menu", null, 0, 0, 5, 460, 340), "menu");
		// In front of the open text box, so that it stays in reach.
		Picture(Button<ClickableValue>("backbutton", null, 170, -120, -40, 40).gameObject, "back");
		string[] languages = { "infoEng", "infoKurdi", "infoSv" };
		for (int i = 0; i < languages.Length; i++)
		{
			Picture(Button<ClickableValue>(languages[i], null, -120 + 120 * i, 120, 0, 60).gameObject, languages[i]);
		}
	}

	static void Alphabe()
	{
		Camera_Alphabe camera = Camera<Camera_Alphabe>();
		GameObject pad = Quad("pad", null, 0, 0, 0, 240, 300);
		pad.AddComponent<Alphabe_ScrolPad>();
		Alphabe_PictureClick picture = Button<Alphabe_PictureClick>("picture", pad.transform, 0, 40, -1, 170, 150);
		picture.images = LetterImages();
		picture.OptionalTextPrefab = textPrefab;
		Button<ClickableValue>("letter", pad.transform, 0, -100, -1, 80, 60).OptionalTextPrefab = textPrefab;
		camera.scrollerPrefab = Engine.MakePrefab(pad);
		BackButton();
	}

	static void TipuDeng()
	{
		Camera_TipuDeng camera = Camera<Camera_TipuDeng>();
		GameObject question = Question(new[] { "TL", "TR", "BR", "BL" }, new float[] { -70, 70, 70, -70 }, new float[] { 50, 50, -50, -50 });
		question.AddComponent<TipuDeng_Question>().baloonsPrefab = BalloonsPrefab();
		camera.questionPrefab = Engine.MakePrefab(question);
		BackButton();
	}

	static void TipuWene()
	{
		Camera_TipuWene camera = Camera<Camera_TipuWene>();
		GameObject question = Question(new[] { "TOP", "BL", "BR" }, new float[] { 80, 20, 110 }, new float[] { 50, -60, -60 });
		Button<Alphabe_PictureClick>("PIC", question.transform, -80, 0, 0, 120).images = LetterImages();
		question.AddComponent<TipuWene_Question>().baloonsPrefab = BalloonsPrefab();
		camera.questionPrefab = Engine.MakePrefab(question);
		BackButton();
	}

	// A question card with a ring button for each letter, each with a text display.
	static GameObject Question(string[] names, float[] x, float[] y)
	{
		GameObject question = new GameObject("question");
		Quad("card", question.transform, 0, 0, 1, 300, 240);
		for (int i = 0; i < names.Length; i++)
		{
			Button<ClickableRingFeedBack>(names[i], question.transform, x[i], y[i], 0, 70).OptionalTextPrefab = textPrefab;
		}
		return question;
	}

	static GameObject BalloonsPrefab()
	{
		GameObject root = new GameObject("balloons");
		root.transform.position = new Vector3(0, 0, -30);
		SceneButton("back", root.transform, -80, -100, -30, 60, "Title", "back");
		SceneButton("again", root.transform, 80, -100, -30, 60, "", "again");
		Balloons balloons = root.AddComponent<Balloons>();
		balloons.baloonPrefab = Engine.MakePrefab(Quad("balloon", null, 0, -150, 0, 30, 40));
		balloons.balloonTextures = new Texture[4];
		for (int i = 0; i < 4; i++)
		{
			balloons.balloonTextures[i] = new Texture { name = "balloon" + (i + 1) };
		}
		return Engine.MakePrefab(root);
	}

	static void BackButton()
	{
		SceneButton("ButtonBack", null, -170, 120, -20, 40, "Title", "back");
	}

	// A ring button with a picture, which loads the scene (if any) when its ring has grown.
	static void SceneButton(string name, Transform parent, float x, float y, float z, float size, string scene, string picture)
	{
		ClickableRingFeedBack button = Button<ClickableRingFeedBack>(name, parent, x, y, z, size);
		button.gotoSceneWhenClicked = scene;
		Picture(button.gameObject, picture);
	}

	// The scene's camera with its script and the black fader in front of the view.
	static T Camera<T>() where T : Camera_Base
	{
		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0, 0, -300);
		camera.AddComponent<Camera>();
		Quad("fader", camera.transform, 0, 0, -299, 10, 10).renderer.material.color = Color.black;
		return camera.AddComponent<T>();
	}

	// A clickable quad; a ring button gets its ring and a placeholder sound.
	static T Button<T>(string name, Transform parent, float x, float y, float z, float width, float height = 0) where T : ClickableValue
	{
		GameObject go = Quad(name, parent, x, y, z, width, height > 0 ? height : width);
		go.AddComponent<BoxCollider>();
		T button = go.AddComponent<T>();
		ClickableRingFeedBack ring = button as ClickableRingFeedBack;
		if (ring != null)
		{
			ring.particlePrefab = ringPrefab;
			ring.actionSound = click;
		}
		return button;
	}

	// A plain quad of the given world size, at a world position; under a parent whose own
	// parent is not scaled.
	static GameObject Quad(string name, Transform parent, float x, float y, float z, float width, float height)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<Renderer>();
		go.transform.parent = parent;
		go.transform.position = new Vector3(x, y, z);
		Vector3 parentScale = parent == null ? new Vector3(1, 1, 1) : parent.localScale;
		go.transform.localScale = new Vector3(width / parentScale.x, height / parentScale.y, 1);
		return go;
	}

	static GameObject Picture(GameObject go, string textureName)
	{
		go.renderer.material.SetTexture("_MainTex", new Texture { name = textureName });
		return go;
	}

	static Texture[] LetterImages()
	{
		Texture[] images = new Texture[CharTool.Letters.Length];
		for (int i = 0; i < images.Length; i++)
		{
			images[i] = new Texture { name = CharTool.Letters[i] };
		}
		return images;
	}
}
