/// <summary>
/// The scoring constants of levels 0 (tutorial) to 24.
/// </summary>
public static class LevelScores {

	// No file gives values for this game data; these are the plainest that give each
	// level reachable stars. A campaign score is scoreBase·15 / the average enemy lifetime
	// (Stars.cs), so with a score base of 1000 the stars come at an average of 20 s, 15 s and
	// 10 s. Clean Da City (12) scores 40 per piece of garbage cleaned in 60 s
	// (GamelogicCleanDaCity.cs): 75, 125 and 200 pieces.
	//                 star1, star2, star3, money base, score base, lettuces 1, 2, 3
	private static readonly int[,] table = {
		{  750, 1000, 1500, 100, 1000,  5,  5, 10 }, // 0 tutorial
		{  750, 1000, 1500, 110, 1000,  5,  5, 10 },
		{  750, 1000, 1500, 120, 1000,  5,  5, 10 },
		{  750, 1000, 1500, 130, 1000,  5,  5, 10 },
		{  750, 1000, 1500, 140, 1000,  5, 10, 10 },
		{  750, 1000, 1500, 150, 1000,  5, 10, 10 },
		{  750, 1000, 1500, 160, 1000,  5, 10, 10 },
		{  750, 1000, 1500, 170, 1000,  5, 10, 10 },
		{  750, 1000, 1500, 180, 1000,  5, 10, 15 },
		{  750, 1000, 1500, 190, 1000, 10, 10, 15 },
		{  750, 1000, 1500, 200, 1000, 10, 10, 15 },
		{  750, 1000, 1500, 210, 1000, 10, 10, 15 },
		{ 3000, 5000, 8000, 220,    0, 10, 15, 15 }, // 12 Clean Da City
		{  750, 1000, 1500, 230, 1000, 10, 15, 15 },
		{  750, 1000, 1500, 240, 1000, 10, 15, 15 },
		{  750, 1000, 1500, 250, 1000, 10, 15, 20 },
		{  750, 1000, 1500, 260, 1000, 15, 15, 20 },
		{  750, 1000, 1500, 270, 1000, 15, 15, 20 },
		{  750, 1000, 1500, 280, 1000, 15, 15, 20 },
		{  750, 1000, 1500, 290, 1000, 15, 20, 20 },
		{  750, 1000, 1500, 300, 1000, 15, 20, 20 },
		{  750, 1000, 1500, 310, 1000, 15, 20, 25 },
		{  750, 1000, 1500, 320, 1000, 20, 20, 25 },
		{  750, 1000, 1500, 330, 1000, 20, 20, 25 },
		{  750, 1000, 1500, 340, 1000, 20, 25, 25 }, // 24 last level
	};

	public static LevelScore getLevelScore(int level)
	{
		return new LevelScore(table[level, 0], table[level, 1], table[level, 2], table[level, 3],
			table[level, 4], table[level, 5], table[level, 6], table[level, 7]);
	}
}
