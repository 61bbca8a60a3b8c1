// Does the editor's part: builds the scene that the scripts imply, links their fields,
// runs the frames and plays the mouse. The art is blank: a renderer with nothing to draw.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Scene
{
	public const float FrameTime = 1f / 60;

	// The category's tab, the names of its items, the doll's script, the icons' script,
	// the rows of icons (two a row) and the distance between rows (Game's scroll step).
	static readonly object[][] Categories =
	{
		new object[] { "select_accessories", "acs_", typeof(HS_Acs), typeof(Hide_Show_D), 6, 1.7f },
		new object[] { "select_bag", "bag_", typeof(HS_Bag), typeof(Hide_Show_D), 1, 0f },
		new object[] { "select_eyes", "eyes_", typeof(HS_Eyes), typeof(Hide_Show_D), 6, 1.7f },
		new object[] { "select_jacket", "jacket_", typeof(HS_Jacket), typeof(Hide_Show_D1), 2, 2.5f },
		new object[] { "select_costume", "costume_", typeof(HS_Costume), typeof(Hide_Show_D1), 3, 4.4f },
		new object[] { "select_dress", "dress_", typeof(HS_Dress), typeof(Hide_Show_D1), 4, 4.4f },
		new object[] { "select_hair", "hair_", typeof(HS_Hair), typeof(Hide_Show_D1), 4, 4.4f },
		new object[] { "select_leggings", "leggings_", typeof(HS_Leggings), typeof(Hide_Show_D1), 2, 4.4f },
		new object[] { "select_lips", "lips_", typeof(HS_Lips), typeof(Hide_Show_D), 5, 1.2f },
		new object[] { "select_pants", "pants_", typeof(HS_Pants), typeof(Hide_Show_D1), 3, 4.4f },
		new object[] { "select_shoes", "shoes_", typeof(HS_Shoes), typeof(Hide_Show_D), 4, 1.2f },
		new object[] { "select_skin", "skin_", typeof(HS_Skin), typeof(Hide_Show_D_Skin), 1, 0f },
		new object[] { "select_stockings", "stockings_", typeof(HS_Stockings), typeof(Hide_Show_D), 1, 0f },
		new object[] { "select_top", "top_", typeof(HS_Top), typeof(Hide_Show_D), 1, 0f },
		new object[] { "select_tshirt", "tshirt_", typeof(HS_Tshirt), typeof(Hide_Show_D1), 2, 4.4f },
		new object[] { "select_bikini", "b", typeof(HS_Bikini), typeof(Hide_Show_D2), 2, 1.7f },
	};

	public Game game;
	/// <summary>
	/// The doll's renderers in the order their items were made, which is the order Categories lists
	/// them; Worn keeps that order.
	/// </summary>
	public readonly List<Renderer> doll = new List<Renderer>();
	public float smallest;

	public static Scene Build()
	{
		Engine.NewScene();
		Scene scene = new Scene();
		// The only Camera, at the origin, so Camera.main finds it and OnScreen measures from the
		// origin.
		New("Main Camera", null, 0, 0, typeof(Camera));
		GameObject selectObj = New("selectObj", null, 1, 4);
		GameObject acesObj = New("acesObj", null, 2.7f, 0);
		// Game first, so that it reads the mouse before the scripts that act on the click.
		scene.game = New("Game", null, 0, 0, typeof(AudioSource), typeof(Game)).GetComponent<Game>();
		scene.game.selectObj = selectObj;
		scene.game.acesObj = acesObj;
		AddButton("sound_btn", -6, 4.5f);
		AddButton("restart_btn", -6, 3.3f);
		AddButton("arrow_btnC_L", -0.3f, 4);
		AddButton("arrow_btnC_R", 5.6f, 4);
		AddButton("arrow_btnA_T", 2.7f, 1.5f);
		AddButton("arrow_btnA_B", 2.7f, -3.3f);
		for (int c = 0; c < Categories.Length; c++)
		{
			object[] category = Categories[c];
			string tab = (string)category[0];
			// Tabs sit 1.7 apart on the strip by their index: the jacket tab, index 3, is at local
			// x 5.1, world x 6.1 while selectObj stays at 1.
			GameObject tabObj = New(tab, selectObj.transform, 1.7f * c, 0, typeof(Collider), typeof(Renderer), typeof(Hide_Show_S), typeof(Max_Min));
			tabObj.GetComponent<Collider>().size = new Vector3(1.6f, 1, 1);
			tabObj.GetComponent<Max_Min>().sizeMin = 0.8f;
			// The panel takes the tab's name but has no collider, so Clickable by that name finds
			// only the tab.
			GameObject panel = New(tab, acesObj.transform, 0, 0, typeof(HS_Select));
			panel.GetComponent<HS_Select>().acesObj = acesObj;
			// Two icons a row: accessories, with 6 rows, get acs_1 to acs_12.
			for (int i = 0; i < 2 * (int)category[4]; i++)
				scene.AddItem((string)category[1] + (i + 1), panel.transform, 1.2f * (i % 2) - 0.6f, -(float)category[5] * (i / 2), (Type)category[2], (Type)category[3]);
		}
		return scene;
	}

	// An icon in the panel and the doll's item of the same name.
	void AddItem(string name, Transform panel, float x, float y, Type dollScript, Type iconScript)
	{
		GameObject icon = New(name, panel, x, y, typeof(Collider));
		// The doll's items share one spot at x -3, outside any panel.
		GameObject item = New(name, null, -3, 0);
		if (dollScript == typeof(HS_Bikini))
		{
			HS_Bikini bikini = (HS_Bikini)item.AddComponent(dollScript);
			// A bikini item has no renderer of its own; its top and bottom parts are what the doll
			// lists.
			bikini.bikini1 = Part(item, "top");
			bikini.bikini2 = Part(item, "bottom");
			doll.Add(bikini.bikini1.renderer);
			doll.Add(bikini.bikini2.renderer);
			Hide_Show_D2 shown = icon.AddComponent<Hide_Show_D2>();
			shown.bikini1 = Part(icon, "top");
			shown.bikini2 = Part(icon, "bottom");
			return;
		}
		doll.Add(item.AddComponent<Renderer>());
		item.AddComponent(dollScript);
		icon.AddComponent<Renderer>();
		// Only the skin icon's script is a Hide_Show_D_Skin; for the others the cast gives null
		// and no parts are made.
		Hide_Show_D_Skin skin = icon.AddComponent(iconScript) as Hide_Show_D_Skin;
		if (skin != null)
		{
			skin.hair = Part(icon, "hair");
			skin.eyes = Part(icon, "eyes");
			skin.lips = Part(icon, "lips");
			skin.bikini1 = Part(icon, "top");
			skin.bikini2 = Part(icon, "bottom");
		}
	}

	static GameObject New(string name, Transform parent, float x, float y, params Type[] components)
	{
		GameObject obj = new GameObject(name);
		// Parent first: localPosition is then taken relative to it, since position adds the
		// parent's.
		obj.transform.parent = parent;
		obj.transform.localPosition = new Vector3(x, y, 0);
		foreach (Type type in components) obj.AddComponent(type);
		return obj;
	}

	static GameObject Part(GameObject owner, string part)
	{
		return New(owner.name + "_" + part, owner.transform, 0, 0, typeof(Renderer));
	}

	static void AddButton(string name, float x, float y)
	{
		// Buttons get a 0.8 square box, smaller than the default of 1.
		New(name, null, x, y, typeof(Collider), typeof(Renderer), typeof(Button)).GetComponent<Collider>().size = new Vector3(0.8f, 0.8f, 1);
	}

	// The object of that name whose collider is on and on the screen, or null.
	public static GameObject Clickable(string name)
	{
		// With several on-screen matches this gives the first, in the order the colliders were
		// added.
		return AllClickable().Where(c => c.name == name).Select(c => c.gameObject).FirstOrDefault();
	}

	public static IEnumerable<Collider> AllClickable()
	{
		return UnityEngine.Object.FindObjectsOfType<Collider>().Where(c => c.enabled && OnScreen(c));
	}

	static bool OnScreen(Component c)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(c.transform.position);
		// Edges count. With the 800 by 600 screen and orthographicSize 5, that is |x| ≤ 6.67 and
		// |y| ≤ 5 around the camera.
		return p.x >= 0 && p.x <= Camera.main.pixelWidth && p.y >= 0 && p.y <= Camera.main.pixelHeight;
	}

	public IEnumerable<string> Worn()
	{
		return doll.Where(r => r.enabled).Select(r => r.name);
	}

	// Clicks the object, if it is on the screen; false if not.
	public bool Click(string name)
	{
		GameObject target = Clickable(name);
		if (target == null) return false;
		// Reset on each click, so smallest records only this press; a scale that never drops below
		// 1 leaves it at 1.
		smallest = 1;
		Click(Camera.main.WorldToScreenPoint(target.transform.position), () => smallest = Math.Min(smallest, target.transform.localScale.x));
		return true;
	}

	// Holds the mouse button over the point for a few frames, releases it and runs frames until the glides end.
	public void Click(Vector3 screenPoint, Action afterFrame = null)
	{
		Input.mousePosition = screenPoint;
		// At least 30 frames, with the button down for the first 10, then more while either glide
		// is still moving.
		for (int frame = 0; frame < 30 || game.moveX || game.moveY; frame++)
		{
			Input.mouseButtons[0] = frame < 10;
			Engine.Frame(FrameTime);
			if (afterFrame != null) afterFrame();
		}
	}
}
