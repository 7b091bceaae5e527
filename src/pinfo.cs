// The player's state, kept across levels and read and written by most scripts.
public static class pinfo {
	/// <summary>
	/// These initial values are set once per process; Engine.load does not reset them.
	/// </summary>
	public static int level = 1;
	public static float health = 100;
	public static float maxhealth = 100;
	public static float energy = 50;
	public static float maxenergy = 50;
	public static float xp = 0;
	public static float maxxp = 100;
	public static int money = 100;
	public static float mindmg;
	public static float maxdmg;
	public static float weapmin;
	public static float weapmax;
	public static float headdef;
	public static float torsodef;
	/// <summary>
	/// Summed on each read, so it follows headdef and torsodef with no update step: a head of 2 and
	/// a torso of 1 give 3.
	/// </summary>
	public static float totaldef { get { return headdef + torsodef; } }
	public static int button;
	public static int comparewhat;
	public static bool shop4weapons;
	public static bool shop4head;
}
