/*
 * Gates the next scene behind a touch pattern. Start clears the progress and calls Load, which
 * loads scene 1 if a saved file records the lock as off. Completing the pattern saves that
 * unlocked state and loads scene 1, so later launches skip the pattern.
 */
using UnityEngine;

public class DevelopmentLock : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		for(int i = 0; i <= 6; i++)
		{
			this.p[i] = false;
		}
		this.Load();
	}
	
	// para el patron, toque 1-6-4-2-5-7-6
	bool[] p = new bool[7];
	/// <summary>
	/// Touches must arrive as indices 0 through 6 in order: index 0 always starts the pattern, each
	/// later index counts only if the one before it is set, and any touch out of order clears all
	/// progress.
	/// </summary>
	public void Touch(int i)
	{
		if (i == 6 && this.p[5])
		{
			this.Unlock();
		}
		else if(i == 0)
		{
			this.p[0] = true;
		}
		else if(i > 0 && this.p[i-1])
		{
			this.p[i] = true;
		}
		else
		{
			for(int j = 0; j <= 6; j++)
			{
				this.p[j] = false;
			}
		}
	}

	private void Unlock()
	{
		Save();
		new WaitForSeconds(1);
		Application.LoadLevel(1);
	}
	
	public void Save()
	{
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
		System.IO.FileStream file = System.IO.File.Create(Application.persistentDataPath + "/develop_lock.dat");
		Lock data = new Lock();
		data.locked = false;

		bf.Serialize(file, data);
		file.Close();
		/*" Done! "*/
	}
	
	public void Load()
	{
		if (System.IO.File.Exists(Application.persistentDataPath + "/develop_lock.dat"))
        {
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            // The binder admits only the Lock type; any other type name in the file throws
            // SerializationException, so Deserialize fails instead of building that type.
            bf.Binder = new LockBinder();
            System.IO.FileStream file = System.IO.File.Open(Application.persistentDataPath + "/develop_lock.dat", System.IO.FileMode.Open);
            Lock data = (Lock)bf.Deserialize(file);
            file.Close();

			if(!data.locked)
			{
				Application.LoadLevel(1);
			}
			/*" Done! "*/
		}
	}

	// Only the lock data type may be read back from the file
	private sealed class LockBinder : System.Runtime.Serialization.SerializationBinder
	{
		public override System.Type BindToType(string assemblyName, string typeName)
		{
			if (typeName == typeof(Lock).FullName)
			{
				return typeof(Lock);
			}
			throw new System.Runtime.Serialization.SerializationException(typeName);
		}
	}
}
