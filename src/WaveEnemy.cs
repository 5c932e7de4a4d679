using UnityEngine;

/// <summary>
/// One enemy type of a wave's spawn pool with its weight. In the campaign the weight is fixed; in
/// resistance it moves from its first value to its last between two wave numbers.
/// </summary>
public class WaveEnemy {

	private GameObject prefab;
	private float percentageActual;
	private float percentageInit, percentageFinal;
	private int fromWave, toWave;

	public WaveEnemy(GameObject prefab, int percentage)
	{
		this.prefab = prefab;
		percentageActual = percentage;
	}

	public WaveEnemy(GameObject prefab)
	{
		this.prefab = prefab;
	}

	public GameObject getPrefab() { return prefab; }
	public float getPercentageActual() { return percentageActual; }
	public void setPercentageActual(float value) { percentageActual = value; }
	public void setPercentageInit(float value) { percentageInit = value; }
	public void setPercentageFinal(float value) { percentageFinal = value; }
	public void setFromWave(int value) { fromWave = value; }
	public void setToWave(int value) { toWave = value; }

	/// <summary>
	/// No share before fromWave, the first value at fromWave, the last one from toWave on, and a
	/// straight line in between.
	/// </summary>
	public void updateActualPercentage(int wave)
	{
		if (wave < fromWave)
			percentageActual = 0;
		else if (wave >= toWave)
			percentageActual = percentageFinal;
		else
			percentageActual = percentageInit + (percentageFinal - percentageInit) * (wave - fromWave) / (toWave - fromWave);
	}
}
