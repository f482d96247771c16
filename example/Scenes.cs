// The scenes' part of the example, doing what the engine's scene files would: builds each scene the
// scripts load by name, with only the objects they look up (named as they name them) and the prefabs
// their fields take. Prefabs, sprites and sounds are blank placeholders named after the field they fill.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Host.Load clears the old scene, runs the registered builder, then starts its scripts. Every
/// GameObject made here joins Host.scene in its constructor, and Host.Prefab takes templates back
/// out of it.
/// </summary>
public static class Scenes
{
	/// <summary>The Arrow prefab of a scene with rounds; null in the others.</summary>
	public static GameObject Arrow;

	public static void Register()
	{
		// Each builder first sets Arrow to null. A scene built without Round then keeps no prefab
		// from an earlier scene, so Player's Shot prints its error instead of cloning a stale
		// arrow.
		void Scene(string name, Action build) => Host.Register(name, () => { Arrow = null; build(); });
		Scene("home", Home);
		// For selectlevel the arguments give lock1…lock105, medal1…medal106 (each with an
		// Animator) and list1…list7.
		Scene("selectlevel", () => Select<control_level>(105, 106, 7));
		Scene("selectlevel2", () => Select<control_level2>(75, 76, 6));
		Scene("play", Play);
		Scene("play2", Play2);
		Scene("play3", Play3);
		Scene("playai", PlayAi);
	}

	static void Home()
	{
		Script<loadmenu>("loadmenu");
		Script<exitesc>("exitesc");
		Script<random_ground_home>("random_ground_home");
		Script<GameManager>("GameManager");
		Script<hidden>("hidden");
		Button<clickToHideBanner>();
		Button<clickToShowBanner>();
		Button<clickToShowMargin>();
		Button<clickToShowMarginAndThenAlign>();
		Button<clickToShowRules>();
		Button<clicktoloadinterstitial>();
		Animators(null, "menu", "setting");
		// Zero scale hides the object from Host.Screen but leaves it active, so GameObject.Find,
		// which sees only active objects, still finds it.
		Obj("ButtonShow", hidden: true);
		Objs(null, false, "on_weather", "off_weather", "onmusic", "mute");
		Texts(null, "TextChallenge", "TextMaster");
		Obj("exit_panel", hidden: true);
		Obj("menu_panel");
		for (int i = 1; i <= 6; i++) Obj("ground" + i);
		GameObject ground8 = Obj("ground8");
		Script<ground8_control>(ground8);
		Objs(ground8, true, "winter2", "winter3");
		Obj("sun");
		Rain("rainmod");
		Obj("snowmod");
		GameObject plane = Obj("plane");
		Script<maybay>(plane);
		// With a Collider2D the plane can be passed as the other collider by Player's touch, and
		// Host.Send will hand it OnMouseDown.
		plane.AddComponent<Collider2D>();
		Obj("BGLooper").AddComponent<Collider2D>();
		Ads();
	}

	static void Select<T>(int locks, int medals, int lists) where T : MonoBehaviour, new()
	{
		Script<T>(typeof(T).Name);
		for (int i = 1; i <= locks; i++) Obj("lock" + i);
		for (int i = 1; i <= medals; i++) Animators(null, "medal" + i);
		for (int i = 1; i <= lists; i++) Obj("list" + i);
	}

	static void Play()
	{
		Round(false);
		GameObject panel = Obj("controlpanel");
		// This adds the script to the existing panel rather than making an object named after the
		// type, so the texts below become its children.
		Script<controlpanel>(panel);
		Texts(panel, "Score_Text", "Best_Text");
		Animators(panel, "new_bt");
		Objs(null, false, "UIArchery", "last_arrow");
	}

	static void Play2()
	{
		Round(true);
		Timer();
		control_man man = Script<control_man>("control_man");
		foreach (FieldInfo field in typeof(control_man).GetFields().Where(f => f.FieldType == typeof(GameObject)))
			field.SetValue(man, Host.Prefab(Target(field.Name)));
		Texts(Script<intro_panel>("intro_panel").gameObject, "StageText");
		MedalsPanel(Script<control_levelpanel>("control_levelpanel").gameObject);
		Obj("complete_noti", hidden: true);
	}

	static void Play3()
	{
		// Here Bow and HandParent start hidden and no Target is built.
		Round(true, false);
		Timer();
		control_man2 man = Script<control_man2>("control_man2");
		// All 77 entries are the same reference to one layout prefab, which Layout builds only
		// once.
		man.man = Enumerable.Repeat(Host.Prefab(Layout()), 77).ToArray();
		foreach (string side in new[] { "bird_phai", "bird_trai" })
			typeof(control_man2).GetField(side, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(man, Enumerable.Repeat(Bird(side), 11).ToArray());
		Texts(Script<intro_panel2>("intro_panel2").gameObject, "StageText", "tutoText");
		GameObject target = Script<control_level_target>("control_level_target").gameObject;
		target.AddComponent<AudioSource>();
		Texts(target, "txt_target", "txt_score");
		Texts(null, "FruitText", "ScoreGoal");
		Animators(null, "hetgio_noti", "hetten_noti", "hetbom_noti", "complete_noti");
		Results();
		Obj("pauseButton");
		Obj("BGLooper2").AddComponent<Collider2D>();
		Script<guiScore>("guiScore");
		Texts(null, "BestText");
		Objs(null, true, "new", "bronze", "silver", "gold");
	}

	static void PlayAi()
	{
		Round(false);
		GameObject panel = Obj("tiso_control_panel");
		Script<tiso_control_panel>(panel);
		panel.AddComponent<AudioSource>();
		Texts(panel, "you_score1", "com_score1", "matchText", "winText", "drawText", "lostText");
		Objs(panel, true, "win_noti", "draw_noti", "lost_noti");
		Texts(Obj("panel"), "you_score", "com_score");
	}

	/// <summary>What every scene with rounds holds; Bow and HandParent hidden until the intro's begin.</summary>
	static void Round(bool intro, bool target = true)
	{
		Script<score>("score");
		Texts(null, "ScoreText");
		Animators(null, "new_update");
		Script<ten>("ten");
		Texts(null, "ArrowText");
		Animators(null, "last_shoot");
		Script<loadmenu>("loadmenu");
		Obj("PausePanel", hidden: true);
		Script<bg_control>("bg_control");
		Objs(null, true, "bg_blue1", "bg_scape1", "bg_scape2", "bg_night");
		Obj("sun");
		// The tag lets the objects be found with FindGameObjectsWithTag. The SpriteRenderer gives
		// Host.Screen a colour to show.
		for (int i = 1; i <= 2; i++) Obj("thaymau" + i).AddComponent<SpriteRenderer>().tag = "thaymau";
		Rain("rain");
		foreach (string name in new[] { "PlusScoreEffect", "PlusArrowEffect" })
		{
			GameObject effect = Obj(name);
			effect.AddComponent<Animator>();
			effect.AddComponent<SpriteRenderer>();
			effect.AddComponent<GameEffect>();
		}
		Texts(null, "AddText");
		Animators(null, "new_arrow");
		// They are hidden (zero scale) only when the scene has an intro.
		Objs(null, intro, "Bow", "HandParent");
		if (target) Target("Target");
		GameObject arrow = Obj("Arrow");
		arrow.AddComponent<Animator>();
		arrow.AddComponent<Rigidbody2D>();
		// Player's Shot finds the head through transform.Find("ArrowHead") on the clone, so this
		// name and the parent link must stay.
		GameObject head = Obj("ArrowHead", arrow);
		head.tag = "arrowhead";
		head.AddComponent<Collider2D>();
		// There are six sprites, plusScore0 to plusScore5.
		Script<ArrowHead>(head).plusScore = Enumerable.Range(0, 6).Select(i => new Sprite { name = "plusScore" + i }).ToArray();
		// Prefab removes the arrow and its head from the scene. They remain only as the template
		// that Player's Shot instantiates at a position.
		Arrow = Host.Prefab(arrow);
		Ads();
	}

	static void Timer()
	{
		Script<timer>("timer");
		Texts(null, "TimeText");
	}

	/// <summary>control_levelpanel's objects.</summary>
	static void MedalsPanel(GameObject panel)
	{
		panel.AddComponent<AudioSource>();
		// The status animators become children of the zero-scaled MedalsPanel. Host.Visible checks
		// parents too, so they stay off the screen until the panel is scaled up.
		Animators(Results(), "bronze_status", "silver_status", "gold_status");
		// These are UI objects with a RectTransform, hidden and parented to the panel.
		foreach (string medal in new[] { "bronze", "silver", "gold" }) Obj(medal + "_result", panel, true, true);
		Texts(panel, "Score_Text", "txt_bronze", "txt_bronze0", "txt_silver", "txt_silver0", "txt_gold", "txt_gold0");
		Obj("fail_noti", hidden: true);
	}

	/// <summary>What the intro panels and the round-end panels of play2 and play3 look up; returns MedalsPanel.</summary>
	static GameObject Results()
	{
		Obj("ScorePanel", hidden: true);
		Texts(null, "thuong_text", "sumtien");
		Objs(null, true, "next_bt", "coin_ko");
		Obj("result");
		return Obj("MedalsPanel", hidden: true);
	}

	static GameObject Target(string name)
	{
		GameObject target = Obj(name);
		// This makes six children, 10Point-Collider down to 5Point-Collider, each tagged
		// TargetCollider. Player's hit takes one of these names.
		for (int points = 10; points >= 5; points--)
		{
			GameObject ring = Obj(points + "Point-Collider", target);
			ring.tag = "TargetCollider";
			ring.AddComponent<Collider2D>();
		}
		return target;
	}

	/// <summary>play3's level layout: balloon1 … balloon60, rising balloon, fruit, bomb, and a group holding a `no`.</summary>
	static GameObject Layout()
	{
		GameObject level = Obj("level");
		for (int i = 1; i <= 60; i++) Balloon(Obj("balloon" + i, level));
		GameObject[] rising = { Host.Prefab(Rising(null)), Host.Prefab(Rising(null)) };
		// The loop covers the two templates plus the one in the level, and all three get the same
		// two-element array. Append does not add to the array itself.
		foreach (GameObject r in rising.Append(Rising(level))) r.GetComponent<ballon_move2>().balloon = rising;
		GameObject fruit = Obj("fruit", level);
		fruit.AddComponent<Collider2D>();
		drop cut = Script<drop>(fruit);
		cut.blast = Empty("blast");
		cut.blast_no = Empty("blast_no");
		cut.s1 = Piece("s1");
		cut.s2 = Piece("s2");
		GameObject bomb = Obj("bomb", level);
		bomb.AddComponent<Collider2D>();
		GameObject bomroi = Piece("bomroi");
		bomroi.AddComponent<bom_roi>();
		Script<bom_in_level>(bomb).bomroi = bomroi;
		// The object "no" sits under "group", which sits under the level.
		GameObject no = Obj("no", Obj("group", level));
		no.AddComponent<Collider2D>();
		Script<no_in_level>(no)._no = Empty("_no");
		return level;
	}

	static void Balloon(GameObject balloon)
	{
		balloon.AddComponent<Collider2D>();
		Script<balloon_in_level>(balloon).blast = Empty("blast");
	}

	static GameObject Rising(GameObject parent)
	{
		GameObject rising = Obj("rising", parent);
		Script<ballon_move2>(rising);
		Balloon(rising);
		return rising;
	}

	static GameObject Bird(string name)
	{
		GameObject bird = Obj(name);
		bird.AddComponent<Rigidbody2D>();
		bird.AddComponent<Collider2D>();
		chim_in hit = Script<chim_in>(bird);
		hit.blood = Empty("blood");
		hit.long_roi = Empty("long_roi");
		hit.long_roi2 = Empty("long_roi2");
		GameObject fall = Obj("chim_roi");
		fall.AddComponent<Rigidbody2D>();
		Script<chimdestroy>(fall);
		// The falling bird is not a child of the bird, so it needs its own Prefab call before the
		// bird is taken out.
		hit.chim_roi = Host.Prefab(fall);
		return Host.Prefab(bird);
	}

	/// <summary>A falling piece: Rigidbody2D and end_mat.</summary>
	static GameObject Piece(string name)
	{
		GameObject piece = Obj(name);
		piece.AddComponent<Rigidbody2D>();
		Script<end_mat>(piece);
		return Host.Prefab(piece);
	}

	/// <summary>
	/// This is a template holding only a Transform.
	/// </summary>
	static GameObject Empty(string name) => Host.Prefab(Obj(name));

	static void Rain(string name)
	{
		GameObject rain = Obj(name);
		rain_control control = Script<rain_control>(rain);
		// Script has already filled the AudioClip fields. This field is an AudioSource, so it is
		// set here, and its clip is named by hand.
		control.rainsound = rain.AddComponent<AudioSource>();
		control.rainsound.clip = new AudioClip { name = "rainsound" };
		Obj("FX_Rain", rain).AddComponent<ParticleEmitter>();
	}

	static void Ads()
	{
		Script<AdmobMIRETRA>("AdmobMIRETRAObject");
		Script<AdmobMIRETRA_Interstitial>("AdmobMIRETRAInterstitialObject");
	}

	/// <summary>
	/// The object is named after the type. Host.Send drops OnMouseDown on objects without a
	/// Collider2D, so a click needs one.
	/// </summary>
	static void Button<T>() where T : MonoBehaviour, new() => Script<T>(typeof(T).Name).gameObject.AddComponent<Collider2D>();

	static GameObject Obj(string name, GameObject parent = null, bool hidden = false, bool ui = false)
	{
		GameObject go = new GameObject(name);
		// The RectTransform replaces the Transform before SetParent. Done the other way round, the
		// parent link would stay on the discarded Transform.
		if (ui) go.AddComponent<RectTransform>();
		if (parent != null) go.transform.SetParent(parent.transform);
		if (hidden) go.transform.localScale = Vector3.zero;
		return go;
	}

	static void Objs(GameObject parent, bool hidden, params string[] names)
	{
		foreach (string name in names) Obj(name, parent, hidden);
	}

	static void Texts(GameObject parent, params string[] names)
	{
		foreach (string name in names) Obj(name, parent, false, true).AddComponent<Text>();
	}

	static void Animators(GameObject parent, params string[] names)
	{
		foreach (string name in names) Obj(name, parent).AddComponent<Animator>();
	}

	/// <summary>A script on its object, each AudioClip field holding a clip named after the field.</summary>
	static T Script<T>(GameObject go) where T : MonoBehaviour, new()
	{
		T script = go.AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			if (field.FieldType == typeof(AudioClip)) field.SetValue(script, new AudioClip { name = field.Name });
		return script;
	}

	/// <summary>
	/// This makes a new object named by the argument and puts the script on it.
	/// </summary>
	static T Script<T>(string name) where T : MonoBehaviour, new() => Script<T>(Obj(name));
}
