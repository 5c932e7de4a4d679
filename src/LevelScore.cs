/// <summary>
/// A level's scoring constants: the star thresholds, the coin and score bases, and the one-time
/// lettuce reward of each star.
/// </summary>
public class LevelScore {

	private int star1, star2, star3;
	private int moneyBase, scoreBase;
	private int lettuce1, lettuce2, lettuce3;

	public LevelScore(int star1, int star2, int star3, int moneyBase, int scoreBase, int lettuce1, int lettuce2, int lettuce3)
	{
		this.star1 = star1;
		this.star2 = star2;
		this.star3 = star3;
		this.moneyBase = moneyBase;
		this.scoreBase = scoreBase;
		this.lettuce1 = lettuce1;
		this.lettuce2 = lettuce2;
		this.lettuce3 = lettuce3;
	}

	public int getStar1Score() { return star1; }
	public int getStar2Score() { return star2; }
	public int getStar3Score() { return star3; }
	public int getMoneyBase() { return moneyBase; }
	public int getScoreBase() { return scoreBase; }
	public int getLettuce1Reward() { return lettuce1; }
	public int getLettuce2Reward() { return lettuce2; }
	public int getLettuce3Reward() { return lettuce3; }

	public int GetTotalLettucesToEarn()
	{
		return lettuce1 + lettuce2 + lettuce3;
	}
}
