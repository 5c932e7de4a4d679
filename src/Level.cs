/// <summary>
/// A campaign level's progress (GameControl.levels, 0 tutorial to 24): its name per language, the
/// best score with the star thresholds it was played with, and which star rewards were paid.
/// </summary>
[System.Serializable]
public class Level {

	public string[] name;
	private int number;
	private bool completed;
	private int score;
	private int oneStarScore, twoStarScore, threeStarScore;
	private float time;
	private bool oneStar, twoStar, threeStar;

	public Level(int number, string english, string spanish)
	{
		this.number = number;
		name = new string[] { english, spanish };
	}

	public bool isCompleted() { return completed; }
	public int getScore() { return score; }
	public int getOneStarScore() { return oneStarScore; }
	public int getTwoStarScore() { return twoStarScore; }
	public int getThreeStarScore() { return threeStarScore; }

	/// <summary>
	/// A win: the level is completed, and the best score is kept with the time it took.
	/// </summary>
	public void UpdateLevelData(int score, int star1, int star2, int star3, float time)
	{
		completed = true;
		oneStarScore = star1;
		twoStarScore = star2;
		threeStarScore = star3;
		if (score > this.score)
		{
			this.score = score;
			this.time = time;
		}
	}

	// Each RewardStar is true once: the first time the best score reaches the star, whose reward
	// is then marked as paid.
	public bool RewardStar1()
	{
		if (oneStar || score < oneStarScore) return false;
		return oneStar = true;
	}

	public bool RewardStar2()
	{
		if (twoStar || score < twoStarScore) return false;
		return twoStar = true;
	}

	public bool RewardStar3()
	{
		if (threeStar || score < threeStarScore) return false;
		return threeStar = true;
	}

	public bool oneStarRewarded() { return oneStar; }
	public bool twoStarRewarded() { return twoStar; }
	public bool threeStarRewarded() { return threeStar; }

	/// <summary>
	/// The lettuces paid so far for this level's stars.
	/// </summary>
	public int getLettucesEarned()
	{
		LevelScore rewards = LevelScores.getLevelScore(number);
		return (oneStar ? rewards.getLettuce1Reward() : 0)
			+ (twoStar ? rewards.getLettuce2Reward() : 0)
			+ (threeStar ? rewards.getLettuce3Reward() : 0);
	}
}
