/// <summary>
/// The development lock's saved state (develop_lock.dat, written and read by DevelopmentLock).
/// </summary>
[System.Serializable]
public class Lock {
	public bool locked;
}
