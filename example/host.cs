// The host's part: builds the game's two levels, as Unity would from its scenes, runs the frames and
// reads a user's commands from standard input, one a line (see README).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public static class host {
	public static void Main() {
		start();
		string line;
		// Console.ReadLine gives null at end of input, which ends the loop; an exception from any
		// one command is printed, and the next line is still read.
		while ((line = Console.ReadLine()) != null) {
			try { run(line); }
			catch (Exception e) { Console.WriteLine("error: " + e.Message); }
		}
	}
	public static void start() {
		// Engine.load calls levels with the number it is given, so this must be set before
		// LoadLevel: 0 builds the menu, and any other number builds the game.
		Engine.levels = level => { if (level == 0) menu(); else game(); };
		// Loading clears every object and pending destroy but leaves pinfo and the saved-game file
		// as they are, so calling start again restarts at the menu with the same player state.
		Application.LoadLevel(0);
	}
	public static void run(string line) {
		// Words are split on spaces, so click or touch cannot name an object whose name holds a
		// space, such as "start now".
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		switch (w[0]) {
		case "wait":
			// Runs one frame per Time.deltaTime, rounded up: wait 2.1 at 1/32 s a frame gives
			// 67.2, so 68 frames; zero or a negative time runs none.
			for (int i = (int)Math.Ceiling(float.Parse(w[1]) / Time.deltaTime); i > 0; i--) Engine.frame();
			return;
		case "key":
			// Enum.Parse throws for a name KeyCode lacks, and Main prints the error; the key is
			// held for exactly one frame, so CFInput.GetKey sees it only during that frame's
			// Updates.
			var key = Enum.Parse<KeyCode>(w[1]);
			CFInput.held.Add(key);
			Engine.frame();
			CFInput.held.Remove(key);
			return;
		// w[2] is the message and w[3] picks among objects of that name: click weapons additem 2
		// sends additem to the second active object named weapons.
		case "click": find(w, 3).SendMessage(w[2]); break;
		// The named object's Collider goes as the argument of OnTriggerEnter on the first object
		// tagged Player; w[2] picks among objects of that name.
		case "touch": GameObject.FindWithTag("Player").SendMessage("OnTriggerEnter", find(w, 2).GetComponent<Collider>()); break;
		case "select":
			// First throws when no active slot has that number; objects without a slot compare as
			// null and are passed over.
			GameObject.FindWithTag("Finish").GetComponent<EventSystem>().currentSelectedGameObject = Engine.scene.First(o => o.GetComponent<slot>()?.slotnumber == int.Parse(w[1]));
			break;
		case "show":
			foreach (var o in Engine.scene) {
				var t = o.GetComponent<Text>();
				var i = o.GetComponent<Image>();
				if (t != null) Console.WriteLine(o.name + ": \"" + t.text.Replace("\n", " | ") + "\"");
				if (i != null) Console.WriteLine(o.name + ": image " + (i.sprite == null ? "none" : i.sprite.name) + ", fill " + i.fillAmount + ", colour " + i.color);
			}
			return;
		default: Console.WriteLine("unknown command: " + w[0]); return;
		}
		// Only click, touch and select reach here; the one frame lets scripts act on the message
		// or selection before the next command.
		Engine.frame();
	}
	// The N-th active object named w[1], N from w[n] (from 1, default 1).
	static GameObject find(string[] w, int n) => Engine.scene.Where(o => o.name == w[1]).ElementAt(w.Length > n ? int.Parse(w[n]) - 1 : 0);

	static GameObject obj(string name, GameObject parent = null, string tag = "Untagged") {
		var g = new GameObject(name) { tag = tag };
		if (parent != null) g.transform.SetParent(parent.transform);
		return g;
	}
	static GameObject image(string name, GameObject parent, string pic = null) {
		var g = obj(name, parent);
		g.AddComponent<Image>().sprite = pic == null ? null : new Sprite { name = pic };
		return g;
	}
	static GameObject text(string name, GameObject parent, string s = "") {
		var g = obj(name, parent);
		g.AddComponent<Text>().text = s;
		return g;
	}
	static AudioClip clip(string name) => new AudioClip { name = name };

	static void menu() {
		var camera = obj("camera");
		camera.AddComponent<AudioSource>();
		var m = camera.AddComponent<main_mng>();
		m.windsound = clip("wind");
		m.buttonsound = clip("button");
		m.lerppos1 = obj("target");
		m.lerppos1.transform.position = new Vector3(0, 5, -10);
		m.speed = 2;
		m.spamfun = image("splash", null, "splash");
		m.choices = obj("choices");
		foreach (var s in new[] { "start now", "sign in", "leaderboard", "multiplayer" }) text(s, m.choices, s);
		obj("playgames").AddComponent<gpsyn>();
		obj("notyet").AddComponent<notyet>();
		obj("ad").AddComponent<showthead>();
	}

	static void game() {
		var db = obj("itembase", null, "itembase").AddComponent<inven>().database;
		var kinds = new (string name, eq_type kind, int value, int a, int b)[] {
			("sword", eq_type.weapon, 20, 3, 6), ("helmet", eq_type.head, 15, 2, 1), ("armour", eq_type.body, 30, 4, 2),
			("shield", eq_type.shield, 25, 3, 1), ("meat", eq_type.none, 5, 0, 0), ("axe", eq_type.weapon, 40, 5, 9),
			("iron helmet", eq_type.head, 35, 4, 2), ("stick", eq_type.weapon, 2, 1, 2), ("cap", eq_type.head, 2, 1, 0),
			("cloth", eq_type.body, 2, 1, 0), ("buckler", eq_type.shield, 2, 1, 0) };
		foreach (var k in kinds) {
			bool weapon = k.kind == eq_type.weapon, worn = k.kind != eq_type.none;
			// ITEM_NUMBER is the item's index in the database, from sword 0 to buckler 10. For
			// weapons, a and b are the damage range; for other kinds they are physical and magic
			// defence; a kind of none makes a consumable.
			db.Add(new item { ITEM_NUMBER = db.Count, name = k.name, description = "the " + k.name, pic = new Sprite { name = k.name }, valu = k.value,
				type = worn ? whattype.equipment : whattype.consumable, equiptype = k.kind,
				mindmg = weapon ? k.a : 0, maxdmg = weapon ? k.b : 0, pdef = weapon ? 0 : k.a, mdef = weapon ? 0 : k.b });
		}

		var ui = obj("playerui");
		var shop = obj("shop", null, "shop");
		var player = obj("player", null, "Player");
		player.AddComponent<AudioSource>();
		player.AddComponent<Collider>();
		var inv = player.AddComponent<actualinventory>();
		// The slot template is a prefab, kept out of Engine.scene until copied; its slot's picture
		// is the sprite named empty.
		inv.slots = image("slot", null);
		inv.slots.prefab = true;
		inv.slots.AddComponent<slot>().slpic = new Sprite { name = "empty" };
		inv.panent = obj("inventory", ui);
		inv.gotanitem = clip("pickup");
		inv.buyui = shop;
		inv.playerui = ui;
		// Tagged Finish because select looks up the event system by that tag.
		obj("eventsystem", null, "Finish").AddComponent<EventSystem>();

		var equips = obj("equipment", ui);
		var e = equips.AddComponent<all_equips>();
		// Starting equipment by database index: cloth, cap, cloth, stick, buckler.
		foreach (int n in new[] { 9, 8, 9, 7, 10 }) e.equipment.Add(db[n]);
		e.slot1head = image("head slot", equips);
		e.slot2torso = image("torso slot", equips);
		e.slot3primary = image("primary slot", equips);
		e.slot4secondary = image("secondary slot", equips);
		e.handprimary = obj("hand", equips);
		e.headforhelm = obj("head", equips);
		// Builds one model per weapon or head item, named after it: sword, axe and stick under
		// hand; helmet, iron helmet and cap under head.
		foreach (var i in db) if (i.equiptype == eq_type.weapon || i.equiptype == eq_type.head) image(i.name, i.equiptype == eq_type.weapon ? e.handprimary : e.headforhelm, i.name);

		var tip = obj("tooltip", ui, "tooltip");
		tip.AddComponent<AudioSource>();
		var t = tip.AddComponent<tooltip_manager>();
		t.icon = image("icon", tip);
		t.name = text("name", tip);
		t.des = text("description", tip);
		t.trai = text("trait", tip);
		t.valuetell = text("value", tip);
		t.sell = text("sell", tip, "sell");
		t.use = text("use", tip, "use");
		t.equip = text("equip", tip, "equip");
		t.coinsound = clip("coin");
		tip.AddComponent<char_equip>().e_mng = equips;
		var c = obj("compare", ui).AddComponent<compare_current>();
		c.currente = equips;
		c.icon = image("current icon", c.gameObject);
		c.name = text("current name", c.gameObject);
		c.desc = text("current description", c.gameObject);
		c.pride = text("current trait", c.gameObject);

		image("health bar", ui).AddComponent<healthbar>();
		text("health", ui).AddComponent<healthtext>();
		text("health line", ui).AddComponent<shar_health>();
		image("energy bar", ui).AddComponent<energybar>();
		text("energy", ui).AddComponent<epbar>();
		image("xp bar", ui).AddComponent<xpbar>();
		text("xp", ui).AddComponent<xptell>();
		text("level", ui).AddComponent<leveltell>();
		text("money", ui).AddComponent<showmoneytext>();
		text("attack", ui).AddComponent<stat_att>();
		text("defense", ui).AddComponent<char_defs>();
		image("dissolve", ui, "dissolve").AddComponent<dissolvetest>();
		image("effect", ui, "effect").AddComponent<destoryaftertime>();

		var maker = shop.AddComponent<shop_maker>();
		maker.parent = shop;
		maker.itempref = obj("entry");
		maker.itempref.prefab = true;
		var d = maker.itempref.AddComponent<shop_itemdisplay>();
		d.icon = image("icon", d.gameObject);
		d.name = text("name", d.gameObject);
		d.desc = text("description", d.gameObject);
		d.value = text("price", d.gameObject);
		d.trai = text("trait", d.gameObject);
		// While inactive, the shop and its entries are left out of Engine.scene, so their scripts
		// get no Start or Update.
		shop.SetActive(false);
		var f = obj("shop_function").AddComponent<shop_function>();
		f.shopgui = shop;
		f.playerui = ui;

		// The first enemy becomes the prefab that both spawners copy; the second call leaves a
		// live enemy, the first object tagged enemy in the scene.
		var prefab = enemy();
		prefab.prefab = true;
		enemy();
		var spawner = obj("spawner");
		spawner.transform.position = new Vector3(20, 0, 20);
		spawner.AddComponent<enemy_spawn>().e1_prefab = prefab;
		var jag = obj("spawner jag").AddComponent<spawneny_jag>();
		jag.enemy = prefab;
		jag.sp = Enumerable.Range(0, 4).Select(n => obj("spawn point", jag.gameObject)).ToArray();
		for (int n = 0; n < 4; n++) jag.sp[n].transform.position = new Vector3(n * 10, 0, -30);

		foreach (int n in new[] { 3, 4, 5 }) {
			var drop = image("drop", null, db[n].name);
			drop.tag = "itemdrop";
			drop.AddComponent<itemid>().idno = n;
			drop.AddComponent<totateitem>().si = 90;
			drop.AddComponent<Collider>();
		}
		var merchant = image("merchant", null, "merchant");
		merchant.tag = "merchant";
		merchant.AddComponent<Collider>();
	}
	static GameObject enemy() {
		var g = obj("enemy", null, "enemy");
		var a = g.AddComponent<ai>();
		a.health = a.maxhealth = 120;
		g.AddComponent<walk_direction>();
		// ene points at its own enemy; when the prefab is copied, Instantiate's remap points the
		// copy's ene at the new enemy.
		image("enemy health", g, "health").AddComponent<enemy_health>().ene = g;
		return g;
	}
}
