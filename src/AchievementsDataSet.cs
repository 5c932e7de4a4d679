/*
 * Fills ten TextMesh labels with achievement totals when the scene starts. Each label's caption
 * comes from a per-language string array indexed by GameControl.control.language. Each value comes
 * from the achievements object on GameControl.control, except the star total, which Stars() sums
 * over the saved levels. The text is written once in Start, so later changes to the counts are not
 * shown until the object starts again.
 */
using UnityEngine;

public class AchievementsDataSet : MonoBehaviour 
{	
	public TextMesh tables;
	public TextMesh coins;
	public TextMesh lettuces;
	public TextMesh stars;
	public TextMesh enemies;
	public TextMesh foodTxt;
	public TextMesh heroesTxt;
	public TextMesh objectsTxt;
	public TextMesh proyectiles;
	public TextMesh hits;

	/// <summary>
	/// Each caption array is indexed by the language number, so every array needs an entry at each
	/// language index that can be selected.
	/// </summary>
	public string[] hitted_tables;
	public string[] coins_used;
	public string[] lettuces_used;
	public string[] stars_earned;
	public string[] sent_back_enemies;
	public string[] food;
	public string[] created;
	public string[] consumed;
	public string[] lost;
	public string[] heroes;
	public string[] called;
	public string[] tired;
	public string[] sent_back;
	public string[] objects;
	public string[] placed;
	public string[] destroyed;
	public string[] removed;
	public string[] launched_projectiles;
	public string[] given_punches;

	/// <summary>
	/// Looks up the language once, then writes each label as a caption plus a count. The three-part
	/// lines join a heading with three captioned counts: heading Food, captions Created, Consumed
	/// and Lost, and counts 12, 9 and 3 would read "Food - Created: 12 Consumed: 9 Lost: 3".
	/// </summary>
	void Start () 
	{
		// Language
		int i = GameControl.control.language;

		// Achievements Table
		tables.text = string.Format(
			"{0}: {1}", 
			hitted_tables[i],
			GameControl.control.achievements.getTableHits().ToString()
			);

		// Achievements coins
		coins.text = string.Format(
			"{0}: {1}", 
			coins_used[i],
			GameControl.control.achievements.getCoinsUsed().ToString()
			);

		// Achievements lettuces
		lettuces.text = string.Format(
			"{0}: {1}", 
			lettuces_used[i],
			GameControl.control.achievements.getLettucesUsed().ToString()
			);

		//Achievements Starts
		stars.text = string.Format(
			"{0}: {1}", 
			stars_earned[i],
			Stars().ToString()
			);

		//Achievements Enemies
		enemies.text = string.Format(
			"{0}: {1}", 
			sent_back_enemies[i],
			GameControl.control.achievements.total_enemies_tired().ToString()
			);

		//Achievements Food
		foodTxt.text = string.Format(
			"{0} - {1}: {2} {3}: {4} {5}: {6}",
			food[i],
			created[i],
			GameControl.control.achievements.getFoodCreated().ToString(),
			consumed[i],
			GameControl.control.achievements.getFoodConsumed().ToString(),
			lost[i],
			GameControl.control.achievements.getFoodLost().ToString()
			);

		//Achievements Heroes
		heroesTxt.text = string.Format(
			"{0} - {1}: {2} {3}: {4} {5}: {6}",
			heroes[i], 
			called[i],
			GameControl.control.achievements.total_guarimberos_created().ToString(),
			tired[i],
			GameControl.control.achievements.total_guarimberos_tired().ToString(),
			sent_back[i],
			GameControl.control.achievements.total_guarimberos_retired().ToString()
			);
		
		//Achievements Objects
		objectsTxt.text = string.Format(
			"{0} - {1}: {2} {3}: {4} {5}: {6}",
			objects[i], 
			placed[i],
			GameControl.control.achievements.total_objects_created().ToString(),
			destroyed[i],
			GameControl.control.achievements.total_objects_destruyed().ToString(),
			removed[i],
			GameControl.control.achievements.total_objects_retired().ToString()
			);

		// Achievements Proyectils
		proyectiles.text = string.Format(
			"{0}: {1}", 
			launched_projectiles[i],
			GameControl.control.achievements.total_guarimberos_shoots().ToString()
			);

		// Achievements Hits
		hits.text = string.Format(
			"{0}: {1}", 
			given_punches[i],
			GameControl.control.achievements.total_guarimberos_hits().ToString()
			);

	}

	/// <summary>
	/// Counts one star for each rewarded tier of each level, checking each tier on its own; two
	/// levels, one with the first two stars and one with all three, give 5.
	/// </summary>
	int Stars()
	{
		int t = 0;

		for (int i = 0; i < GameControl.control.levels.Length; ++i)
		{
			if (GameControl.control.levels[i].oneStarRewarded())
				++t;
			if (GameControl.control.levels[i].twoStarRewarded())
				++t;
			if (GameControl.control.levels[i].threeStarRewarded())
				++t;
		}

		return t;
	}
}
