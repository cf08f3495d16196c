/// <summary>
/// The game's tables and fixed values. Unit stat columns are Cung._DAME to Cung._ANIMSKILL.
/// </summary>
public class Define {
	public static int _MaxlevelEachTyleSkill = 5;
	// Column of PlayerSkill that holds the cost shown for the next level.
	public static int _Cost = 5;
	// Column of DataEnemy that holds the walking speed, in tenths of a unit a second.
	public static int _SPEED = 5;
	public static int _CostWorker = 100;
	public static int _CostUpdate = 500;
	// Gold that a worker brings back from each trip to the mine, and its speed in units a second.
	public static int _GoldWorker = 50;
	public static float _SpeedWorker = 2f;
	// An enemy that walks past this x has reached the city.
	public static float _CityX = -4f;
	// A boss has this many times the blood and damage of its tier.
	public static int _BossPower = 8;
	// Seconds of cooldown for the unit types 0 to 5 and, last, the worker.
	public static float[] _CoolDown = {3, 3, 4, 4, 5, 5, 5};

	// Base stats of the six unit types: attack, attack speed (tenths of a second), range, blood,
	// armour.
	public static int[][] Player = {
		new int[] {10, 10, 3, 100, 1},
		new int[] {8, 8, 5, 80, 0},
		new int[] {12, 12, 4, 90, 1},
		new int[] {20, 15, 6, 70, 0},
		new int[] {15, 10, 2, 150, 3},
		new int[] {18, 9, 2, 200, 4}
	};

	// Stats of each unit type at each skill level: 4 tiers of _MaxlevelEachTyleSkill levels.
	public static int[][][] PlayerSkill = MakePlayerSkill();

	// Enemy stats per strength tier: attack, attack speed, range, blood, armour, speed.
	public static int[][] DataEnemy = {
		new int[] {5, 10, 1, 30, 0, 5},
		new int[] {8, 10, 1, 60, 1, 5},
		new int[] {12, 10, 1, 100, 2, 6},
		new int[] {16, 10, 1, 150, 3, 6}
	};

	// The waves of each level table: {total, enemy types...}; a total of 1 is a boss wave.
	public static int[][][] _EnemyWaveLevel = {
		new int[][] {new int[] {3, 0}, new int[] {4, 0, 1}},
		new int[][] {new int[] {4, 0, 1}, new int[] {6, 0, 1}},
		new int[][] {new int[] {5, 0, 1}, new int[] {1, 2}},
		new int[][] {new int[] {6, 0, 1, 2}, new int[] {8, 0, 1}},
		new int[][] {new int[] {8, 0, 1, 2}, new int[] {1, 2}}
	};

	// Each level adds 2 attack, 10 blood and half an armour point to the base stats, and the cost
	// of the next level grows by 250.
	static int[][][] MakePlayerSkill()
	{
		int[][][] table = new int[Player.Length][][];
		for(int i = 0; i < Player.Length; i++)
		{
			int[] p = Player[i];
			table[i] = new int[4 * _MaxlevelEachTyleSkill][];
			for(int level = 0; level < table[i].Length; level++)
			{
				table[i][level] = new int[] {p[0] + 2 * level, p[1], p[2], p[3] + 10 * level, p[4] + level / 2, _CostUpdate + 250 * level, 0, 0};
			}
		}
		return table;
	}
}
