using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as a user does, through the example's levels and commands, with a saved-game
// file of its own and pinfo at its starting values.
public class jobs : IDisposable {
	readonly StringWriter output = new StringWriter();
	readonly string prefs = Path.GetTempFileName();

	public jobs() {
		PlayerPrefs.file = prefs;
		typeof(pinfo).TypeInitializer.Invoke(null, null);
		Console.SetOut(output);
		host.start();
	}
	public void Dispose() { File.Delete(prefs); }

	string run(params string[] lines) {
		output.GetStringBuilder().Clear();
		foreach (var l in lines) host.run(l);
		return output.ToString();
	}
	void play() { run("wait 2.1", "click camera abshurukar", "wait 0.1"); }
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
		host.start();
		play();
		Assert.Equal(saved, items);
		Assert.Equal("cloth,helmet,cloth,sword,buckler", names(equips.equipment));
	}
}
