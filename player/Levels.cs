// The level table: what each level's scene holds that the scripts read; other objects come from GameObject.Find.
using UnityEngine;

static class Levels
{
	/// <summary>
	/// Dispatches on the scene index; indices 0 to 7 each build one scene, and any other value
	/// builds nothing.
	/// </summary>
	internal static void Build(int level)
	{
		switch (level)
		{
			case 0: Launch(); break;
			case 1: Menu(); break;
			case 2: Repair(); break;
			case 3: Washing(); break;
			case 4: Drying(); break;
			case 5: RoomCleaning(); break;
			case 6: ToySetUp(); break;
			case 7: Final(); break;
		}
	}

	static void Launch()
	{
		GameObject splash = new GameObject("Splash");
		splash.AddComponent<Splash>();
		// Both components sit on the same "Splash" object.
		splash.AddComponent<LockInApps>();
	}

	static void Menu()
	{
		// The MainMenu object is created by name, and its public fields are filled from objects
		// already in the scene.
		MainMenu menu = new GameObject("MainMenu").AddComponent<MainMenu>();
		menu.fbtxt1 = Find("fbtxt1");
		menu.fbtxt2 = Find("fbtxt2");
		menu.sd = Find("sd");
		new GameObject("RatingDialog").AddComponent<Rating>();
		new GameObject("bgSound").AddComponent<BgSoundController>();
		new GameObject("AdsScript").AddComponent<AdsScript>();
		// Place moves each named object to a fixed world position, always with z 0.
		Place("RatingDialog", -6f, -0.2920271f);
		Place("fbdialog", -10f, 0f);
		Place("congo1", -15f, 0f);
		Place("congo2", -15f, 0f);
		Place("AdFirst", 0f, -22f);
		Place("AdSecond", 0f, -22f);
		Place("AdThird", 0f, -22f);
	}

	static void Repair()
	{
		GameObject scene = new GameObject("RepairScene");
		RepairScene repair = scene.AddComponent<RepairScene>();
		// The chained assignment makes needle and needleRect the same object, and likewise both
		// magnifier fields, so RepairScene's hit tests and moves each act on one object.
		repair.needle = repair.needleRect = Find("toyNeedle");
		repair.magniFyingGlass = repair.magniFying = Find("toyMagnifyngGlass");
		repair.bunnySew = Find("bunnySew");
		repair.teddySew = Find("teddySew");
		repair.rhinoSew = Find("rhinoSew");
		// Tag "1" marks an object as ready. RepairScene reads these tags with int.Parse, so they
		// have to stay numeric.
		Find("toyNeedle").tag = Find("toyMagnifyngGlass").tag = "1";
		// The toys are laid one unit apart along y -2.2 at x = i - 4.5, from toy1 at -3.5 to toy8
		// at 3.5, and each is tagged ready.
		for (int i = 1; i <= 8; i++) Place("toy" + i, i - 4.5f, -2.2f).tag = "1";
		DragAlphaDECMultiHalf brush = Find("toyBrush").AddComponent<DragAlphaDECMultiHalf>();
		brush.rectSpr = Sprite("toyBrush");
		// The eight toys give nine dust spots, since toy2 supplies two (children 0 and 1);
		// RepairScene's noOfdust counts only the spots of unlocked toys.
		brush.spr1 = Spot("toy1", 0);
		brush.spr2 = Spot("toy2", 0);
		brush.spr3 = Spot("toy2", 1);
		brush.spr4 = Spot("toy3", 0);
		brush.spr5 = Spot("toy4", 0);
		brush.spr6 = Spot("toy5", 0);
		brush.spr7 = Spot("toy6", 0);
		brush.spr8 = Spot("toy7", 0);
		brush.spr9 = Spot("toy8", 0);
		// The brush names "postClothWash" on the scene object, a method that RepairScene declares
		// with a tk2dSprite parameter.
		brush.targetObject = scene;
		brush.actionName = "postClothWash";
		brush.sendObj = true;
		brush.starsOnAlphaDecrease = Find("blue").particleSystem;
		brush.stars = Find("stars").particleSystem;
	}

	static void Washing()
	{
		new GameObject("WashingScene").AddComponent<WashingScene>();
		Tag("btoy", "mtoy");
		Find("surfBox").tag = "1";
	}

	static void Drying()
	{
		new GameObject("DryingScene").AddComponent<DryingScene>();
		Tag("btoyy", "rToy");
		Slots();
	}

	static void RoomCleaning()
	{
		GameObject scene = new GameObject("RoomCleaningScene");
		scene.AddComponent<RoomCleaningScene>();
		Place("toolBar", -4.27f, 0f);
		Place("toolBox", -0.8499999f, 0f);
		// Worked positions: mopeObj1..11 land at x -5..5, y -1.5; dusterObj1..5 at x -2..2, y 1.5;
		// spoungObj1 at (3, 0.5).
		Stains(Tool("mopeTool", scene), "mopeObj", 11, -6f, -1.5f);
		Stains(Tool("duster", scene), "dusterObj", 5, -3f, 1.5f);
		Stains(Tool("spoung", scene), "spoungObj", 1, 2f, 0.5f);
	}

	static void ToySetUp()
	{
		new GameObject("ToySetUp").AddComponent<ToySetUp>();
		Tag("bbtoy");
		Slots();
		// All eight placed-toy sprites start fully transparent; ToySetUp raises a toy's alpha to 1
		// once its bbtoy is dropped in its slot.
		for (int i = 1; i <= 8; i++) Sprite("toy" + i).color = new Color(1f, 1f, 1f, 0f);
	}

	static void Final()
	{
		new GameObject("FinalScene").AddComponent<FinalScene>();
		new GameObject("FSCMainScript").AddComponent<FSCMainScript>();
		Place("fbdialog", 15.17f, 0f);
		Place("congo1", -15f, 0f);
		Place("congo2", -15f, 0f);
	}

	static GameObject Find(string name) { return GameObject.Find(name); }

	static tk2dSprite Sprite(string name) { return Find(name).GetComponent<tk2dSprite>(); }

	/// <summary>
	/// Returns the found object so callers can tag it in the same statement.
	/// </summary>
	static GameObject Place(string name, float x, float y)
	{
		GameObject o = Find(name);
		o.transform.position = new Vector3(x, y, 0f);
		return o;
	}

	/// <summary>
	/// Tags prefix1 through prefix8 ready for every prefix given, so Tag("btoy", "mtoy") touches
	/// sixteen objects.
	/// </summary>
	static void Tag(params string[] toys)
	{
		foreach (string toy in toys)
			for (int i = 1; i <= 8; i++) Find(toy + i).tag = "1";
	}

	// Rack and shelf slot i lies between "point{i}" at (i-5, 1) and "point1{i}" at (i-4, 2).
	static void Slots()
	{
		for (int i = 1; i <= 8; i++)
		{
			// Worked example: slot 3 spans point3 at (-2, 1) to point13 at (-1, 2). For slot 1 the
			// upper corner is "point11", not "point1".
			Place("point" + i, i - 5f, 1f);
			Place("point1" + i, i - 4f, 2f);
		}
	}

	static tk2dSprite Spot(string toy, int child)
	{
		// The child is taken by index, so the order of a toy's children decides which spot is
		// which.
		Transform spot = Find(toy).transform.GetChild(child);
		spot.tag = "1";
		return spot.GetComponent<tk2dSprite>();
	}

	// A tool's stains "{name}1".."{name}N", one unit apart.
	static void Stains(DragAlphaDECMultiHalf tool, string name, int count, float x, float y)
	{
		for (int i = 1; i <= count; i++)
		{
			GameObject stain = Place(name + i, x + i, y);
			stain.tag = "1";
			// The field is chosen by name through reflection, so DragAlphaDECMultiHalf has to
			// declare public fields spr1 up to spr{count}, here up to spr11 for the mop.
			typeof(DragAlphaDECMultiHalf).GetField("spr" + i).SetValue(tool, stain.GetComponent<tk2dSprite>());
		}
	}

	static DragAlphaDECMultiHalf Tool(string name, GameObject scene)
	{
		// Each tool adds its own component to the named object, with "postAlphaRemove" as its
		// action name and the water particles as its effect.
		DragAlphaDECMultiHalf tool = Find(name).AddComponent<DragAlphaDECMultiHalf>();
		tool.rectSpr = Sprite(name);
		tool.targetObject = scene;
		tool.actionName = "postAlphaRemove";
		tool.sendObj = true;
		tool.starsOnAlphaDecrease = Find("waterParticles").particleSystem;
		return tool;
	}
}
