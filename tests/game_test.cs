/*
 * xUnit tests that play the example as a user would, through host.start and host.run, and check
 * what is printed, what Engine.scene holds and what pinfo reads. Each test runs on a new instance.
 * Its constructor points PlayerPrefs at a new temporary file, puts every pinfo field back to the
 * value read when the class's statics were set up, captures the console and loads the menu, and
 * Dispose deletes the file. pinfo, Engine, PlayerPrefs.file and Console.Out are all static, so the
 * assembly attribute turns off parallel runs to keep tests from overwriting each other's state.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as a user does, through the example's levels and commands, with a saved-game
// file of its own and pinfo at its starting values.
public class game_test : IDisposable {
	readonly StringWriter output = new StringWriter();
	/// <summary>
	/// GetTempFileName creates the file empty, and an empty file reads as a save with no keys.
	/// </summary>
	readonly string prefs = Path.GetTempFileName();
	/// <summary>
	/// Read when the class's statics are first set up, before any test has changed pinfo; GetFields
	/// gives only the public fields, so the totaldef property is left out and follows from them.
	/// </summary>
	static readonly (System.Reflection.FieldInfo field, object value)[] start = typeof(pinfo).GetFields().Select(f => (f, f.GetValue(null))).ToArray();

	public game_test() {
		PlayerPrefs.file = prefs;
		foreach (var p in start) p.field.SetValue(null, p.value);
		// Set before start so that the Debug.Log lines from the first frames land in output.
		Console.SetOut(output);
		host.start();
	}
	public void Dispose() { File.Delete(prefs); }

	string run(params string[] lines) {
		// Cleared first, so each run returns only what its own commands printed.
		output.GetStringBuilder().Clear();
		foreach (var l in lines) host.run(l);
		return output.ToString();
	}
	/// <summary>
	/// 2.1 s is 68 frames, long enough for the menu's choices to be up (see the menu test);
	/// abshurukar then leads to the game level, and 0.1 s (4 frames) lets its scripts start.
	/// </summary>
	void play() { run("wait 2.1", "click camera abshurukar", "wait 0.1"); }
	/// <summary>
	/// Gives the first active object of that name, or null, so shown is false for inactive objects
	/// and prefabs.
	/// </summary>
	static GameObject find(string name) => Engine.scene.FirstOrDefault(o => o.name == name);
	static bool shown(string name) => find(name) != null;
	static string text(string name) => find(name).GetComponent<Text>().text;
	static Image image(string name) => find(name).GetComponent<Image>();
	static string names(System.Collections.Generic.IEnumerable<item> list) => string.Join(",", list.Select(i => i.name));
	static actualinventory inv => GameObject.FindWithTag("Player").GetComponent<actualinventory>();
	static string items => names(inv.inventory);
	static all_equips equips => find("equipment").GetComponent<all_equips>();

	[Fact]
	public void shop_opens_at_the_merchant_and_by_its_buttons() {
		play();
		run("touch merchant");
		Assert.True(shown("shop") && !shown("playerui"));
		run("click shop_function closeshop");
		Assert.True(!shown("shop") && shown("playerui"));
		run("click shop_function showshop");
		Assert.True(shown("shop") && !shown("playerui"));
	}

	[Fact]
	public void spawners_spawn_below_the_enemy_limit() {
		run("wait 2.1", "click camera abshurukar");
		// Skip(1) passes over the enemy the level builds; the clones come first from the spawner
		// at (20, 20), then from the four spawn points in order.
		var spawned = GameObject.FindGameObjectsWithTag("enemy").Skip(1).Select(e => (e.transform.position.x, e.transform.position.z));
		Assert.Equal(new[] { (20f, 20f), (0f, -30f), (10f, -30f), (20f, -30f), (30f, -30f) }, spawned);
		run("wait 1");
		Assert.Equal(11, GameObject.FindGameObjectsWithTag("enemy").Length);
	}

	[Fact]
	public void save_and_restart_restore_inventory_helmet_and_weapon() {
		play();
		run("key K", "select 0", "click tooltip equipit", "select 0", "click tooltip equipit", "click player save", "click equipment save");
		var saved = items;
		// Restarts with the same saved-game file and unchanged pinfo, so the items and equipment
		// found afterwards must come from the save.
		host.start();
		play();
		Assert.Equal(saved, items);
		Assert.Equal("cloth,helmet,cloth,sword,buckler", names(equips.equipment));
	}

	[Fact]
	public void menu_opens_with_the_splash_then_the_choices() {
		// 1 s runs 32 frames, and 1.1 s more runs 36 (35.2 rounded up), 68 in all, the same count
		// play waits.
		var s = run("wait 1", "show");
		Assert.Contains("splash", s);
		Assert.DoesNotContain("start now", s);
		s = run("wait 1.1", "show");
		Assert.DoesNotContain("splash", s);
		Assert.Contains("start now", s);
	}

	[Fact]
	public void menu_buttons_sound_ease_the_camera_and_start() {
		var s = run("click camera playwingsound", "click camera playbuttonsound");
		Assert.Contains("sound: wind", s);
		Assert.Contains("sound: button", s);
		var camera = find("camera").transform;
		run("click camera gotloadlevel", "wait 1");
		// The camera starts at the origin and its target sits at z -10, so after a second it has
		// moved but not arrived.
		Assert.InRange(camera.position.z, -9.9f, -5f);
		run("click camera abshurukar");
		Assert.NotNull(GameObject.FindWithTag("Player"));
	}

	[Fact]
	public void play_games_sign_in_fails_and_the_leaderboard_shows_the_saved_level() {
		Assert.Contains("dialog: sorry,not able to connect", run("click playgames syc"));
		play();
		pinfo.level = 42;
		run("click player save");
		host.start();
		Assert.Contains("leaderboard LEADERBOARD_ID: 42", run("wait 0.1", "click playgames showlb"));
	}

	[Fact]
	public void not_available_yet_shows_its_notice() {
		Assert.Contains("dialog: sorry, this content is not avalible yet", run("click notyet notavailible"));
	}

	[Fact]
	public void interstitial_is_shown_once_and_gone_after_15_seconds() {
		// 14.9 s runs 477 frames (14.906 s since the level loaded), and 0.2 s more adds 7 (15.125
		// s), so the two checks straddle fifteen seconds.
		var s = run("wait 14.9");
		Assert.Contains("ad: started", s);
		Assert.Single(s.Split('\n'), l => l == "ad: interstitial shown");
		Assert.True(shown("ad"));
		run("wait 0.2");
		Assert.False(shown("ad"));
	}

	[Fact]
	public void inventory_restores_saved_items_and_builds_twenty_numbered_slots() {
		// Written before play so that the inventory finds them at start: two saved items, database
		// numbers 5 (axe) and 4 (meat).
		PlayerPrefs.SetInt("length", 2);
		PlayerPrefs.SetInt("itemno0", 5);
		PlayerPrefs.SetInt("itemno1", 4);
		play();
		Assert.Equal("axe,meat", items);
		Assert.Equal(Enumerable.Range(0, 20), find("inventory").transform.Cast<Transform>().Select(t => t.GetComponent<slot>().slotnumber));
	}

	[Fact]
	public void k_key_adds_six_items_to_a_new_game() {
		play();
		run("key K");
		Assert.Equal("sword,helmet,armour,iron helmet,axe,meat", items);
	}

	[Fact]
	public void pickup_adds_the_item_until_twenty_are_held() {
		play();
		Assert.Contains("sound: pickup", run("touch drop"));
		Assert.Equal("shield", items);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("itemdrop").Length);
		// The first pickup left one item; three K presses add 18, and the next drop makes 20, so
		// the last touch is refused and that drop stays.
		run("key K", "key K", "key K", "touch drop");
		Assert.Contains("dialog: sorry, your inventory is filled", run("touch drop"));
		Assert.Equal(20, inv.inventory.Count);
		Assert.True(shown("drop"));
	}

	[Fact]
	public void slots_show_their_items_and_the_selected_one_is_chosen() {
		play();
		run("key K", "select 4");
		var slots = find("inventory").transform.Cast<Transform>().ToList();
		// K adds sword, helmet, armour, iron helmet, axe and meat, so slot 4 holds the axe and
		// slot 6 lies past the six items.
		Assert.Equal("axe", slots[4].name);
		Assert.Equal("axe", slots[4].GetComponent<Image>().sprite.name);
		Assert.Equal("empty", slots[6].GetComponent<Image>().sprite.name);
		Assert.Equal(4, pinfo.button);
	}

	[Fact]
	public void item_details_follow_the_kind_with_the_worn_item_beside() {
		play();
		run("key K", "select 0");
		var details = new[] { "name", "description", "value", "trait", "current name", "current trait" }.Select(text);
		// The stick is the starting weapon, so the compare panel shows it beside the sword.
		Assert.Equal(new[] { "sword", "the sword", "Value :  20$", "attack : 3-6", "stick", "attack : 1-2" }, details);
		Assert.Equal("sword", image("icon").sprite.name);
		Assert.True(shown("equip") && shown("sell") && !shown("use"));
		run("select 1");
		// Slot 1 is the helmet, with pdef 2 and mdef 1, shown against the starting cap.
		Assert.Equal("P.defense : 2\nM.defense : 1", text("trait"));
		Assert.Equal("cap", text("current name"));
		run("select 5");
		Assert.True(shown("use") && shown("sell") && !shown("equip") && !shown("trait"));
	}

	[Fact]
	public void selling_credits_the_value_and_removes_the_first_copy() {
		play();
		// Two K presses give twelve items and slot 6 is the second sword, yet the first sword is
		// the one removed, and money rises by its value of 20, from 100 to 120.
		run("key K", "key K", "select 6");
		Assert.Contains("sound: coin", run("click tooltip sold"));
		Assert.Equal(120, pinfo.money);
		Assert.Equal("helmet,armour,iron helmet,axe,meat,sword,helmet,armour,iron helmet,axe,meat", items);
	}

	[Fact]
	public void equipping_each_kind_and_using_meat() {
		play();
		pinfo.health = 20;
		run("key K", "touch drop", "select 0", "click tooltip equipit");
		Assert.Equal("helmet,armour,iron helmet,axe,meat,shield,stick", items);
		run("click tooltip equipit", "click tooltip equipit");
		// Equipping whatever sits in slot 0 three times swaps in sword, helmet and armour, and
		// appends the stick, cap and cloth they replace.
		Assert.Equal("iron helmet,axe,meat,shield,stick,cap,cloth", items);
		run("select 3", "click tooltip equipit", "select 2", "click tooltip equipit");
		// Slot 3 is then the shield, which gives back the buckler; slot 2 is the meat, which is
		// used up.
		Assert.Equal("iron helmet,axe,stick,cap,cloth,buckler", items);
		// Entry 0 (cloth) is left as it was; entries 1 to 4 hold head, body, weapon and shield.
		Assert.Equal("cloth,helmet,armour,sword,shield", names(equips.equipment));
		// Using the meat raised health by 50, from 20.
		Assert.Equal(70, pinfo.health);
	}

	[Fact]
	public void equipment_shows_what_is_worn_and_sets_attack_and_defence() {
		play();
		var slots = new[] { "head slot", "torso slot", "primary slot", "secondary slot" };
		Assert.Equal(new[] { "cap", "cloth", "stick", "buckler" }, slots.Select(n => image(n).sprite.name));
		Assert.Equal("Attack  : 1-2", text("attack"));
		// Defence matches the pdef of the worn head and body items: cap 1 + cloth 1 = 2 here, then
		// helmet 2 + cloth 1 = 3 below.
		Assert.Equal("Defense   2", text("defense"));
		run("key K", "select 0", "click tooltip equipit", "click tooltip equipit", "wait 0.1");
		Assert.Equal("Attack  : 3-6", text("attack"));
		Assert.Equal("Defense   3", text("defense"));
		var models = new[] { "hand", "head" }.SelectMany(n => find(n).transform.Cast<Transform>()).Where(t => t.gameObject.activeSelf);
		Assert.Equal(new[] { "sword", "helmet" }, models.Select(t => t.name));
	}

	[Fact]
	public void shop_lists_weapons_then_head_items() {
		play();
		var s = run("touch merchant", "click shop displayweapons", "wait 0.1", "show");
		// The database holds three weapons (sword, axe, stick), so there are three entries named
		// weapons.
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("shop").Single().transform.Cast<Transform>().Count(t => t.name == "weapons"));
		Assert.Contains("icon: image axe, fill 1, colour RGBA(1, 1, 1, 1)\nname: \"axe\"\ndescription: \"the axe\"\nprice: \"40$\"\ntrait: \"attack : 5-9\"", s);
		s = run("click shop displayhead", "wait 0.1", "show");
		Assert.Equal(new[] { "head", "head", "head" }, find("shop").transform.Cast<Transform>().Select(t => t.name));
		// The show command prints the trait's line break as " | ".
		Assert.Contains("name: \"iron helmet\"\ndescription: \"the iron helmet\"\nprice: \"35$\"\ntrait: \"P.defense : 4 | M.defense : 2\"", s);
	}

	[Fact]
	public void buying_pays_the_price_or_shows_a_dialog() {
		play();
		// The second weapons entry is the axe, bought for 40: 100 - 40 = 60.
		run("touch merchant", "click shop displayweapons", "wait 0.1", "click weapons additem 2");
		Assert.Equal("axe", items);
		Assert.Equal(60, pinfo.money);
		pinfo.money = 30;
		Assert.Contains("dialog: sorry, you dont have enough money", run("click weapons additem 2"));
		Assert.Equal("axe", items);
		Assert.Equal(30, pinfo.money);
	}

	[Fact]
	public void hud_follows_pinfo() {
		play();
		pinfo.health = 25;
		pinfo.energy = 10;
		pinfo.xp = 150;
		pinfo.level = 3;
		pinfo.money = 7;
		run("wait 0.1");
		// 25/100 and 10/50 fill a quarter and a fifth; xp of 150 against 100 shows as 1 because
		// the Image stub clamps fillAmount to 0..1.
		Assert.Equal(new[] { 0.25f, 0.2f, 1f }, new[] { "health bar", "energy bar", "xp bar" }.Select(n => image(n).fillAmount));
		var texts = new[] { "health", "health line", "energy", "xp", "level", "money" }.Select(text);
		Assert.Equal(new[] { "25 /100", "Health - 25/100", "10 /50", "150 /100", "3", "7$" }, texts);
	}

	[Fact]
	public void spawned_enemy_health_bar_fills_by_its_health() {
		play();
		// The clone's own health bar follows the clone: 30 of 120 is 0.25, while the level's enemy
		// stays full.
		find("enemy(Clone)").GetComponent<ai>().health = 30;
		run("wait 0.1");
		var bars = GameObject.FindGameObjectsWithTag("enemy").Take(2).Select(e => e.transform.Cast<Transform>().Single().GetComponent<Image>().fillAmount);
		Assert.Equal(new[] { 1f, 0.25f }, bars);
	}

	[Fact]
	public void roam_picks_a_waypoint_on_the_ground_within_47() {
		play();
		var walk = find("enemy").GetComponent<walk_direction>();
		for (int i = 0; i < 20; i++) {
			run("click enemy roam");
			Assert.Equal(0, walk.waypoint.y);
			// x² + z² must lie between a hair above 0 and 47², with y on the ground.
			Assert.InRange(walk.waypoint.x * walk.waypoint.x + walk.waypoint.z * walk.waypoint.z, 1e-6f, 47f * 47);
		}
	}

	[Fact]
	public void pickups_turn_si_degrees_a_second_about_up() {
		play();
		var drop = find("drop").transform;
		float before = yaw(drop.rotation);
		run("wait 1");
		// 32 frames at 90 degrees a second turn 90 degrees, checked to two decimal places, with no
		// tilt in x.
		Assert.Equal(90, yaw(drop.rotation) - before, 2);
		Assert.Equal(0, drop.rotation.x);
	}
	static float yaw(Quaternion q) => 2 * MathF.Atan2(q.y, q.w) * 180 / MathF.PI;

	[Fact]
	public void timed_object_is_gone_three_seconds_after_it_starts() {
		// Its Start runs in the click's frame; 93 more frames (2.906 s) leave it in place, and 7
		// more (3.125 s) pass the three seconds.
		run("wait 2.1", "click camera abshurukar", "wait 2.9");
		Assert.True(shown("effect"));
		run("wait 0.2");
		Assert.False(shown("effect"));
	}

	[Fact]
	public void dissolve_sets_its_colour_every_frame() {
		play();
		image("dissolve").color = default(Color);
		run("wait 0.05");
		// default(Color) is all zeros; the two frames of 0.05 s (1.6 rounded up) must set it back
		// to white.
		Assert.Equal(Color.white, image("dissolve").color);
	}
}
