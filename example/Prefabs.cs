using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The prefabs a level uses, built in code as assets (never awake; Instantiate copies them): the
/// seven heroes with their drag shadows, the seven enemies, projectiles and food. Art is blank.
/// </summary>
public static class Prefabs
{
	/// <summary>Lane heights of the five tile rows, top to bottom.</summary>
	public static readonly float[] Lanes = { 2.32f, 0.80f, -0.70f, -2.20f, -3.70f };

	public static readonly string[] HeroNames = { "cacerola", "punnorocas", "resortero", "koctel", "mole", "piro", "indignaito" };
	static readonly Type[] heroData = { typeof(CacerolaData), typeof(PunnoRocasData), typeof(ResorteroData), typeof(ProfKoctelData), typeof(MoleData), typeof(PiroData), typeof(IndignaitoData) };

	public static readonly string[] EnemyNames = { "rolitranco", "poligroso", "peonterror", "destrozo", "lacramogenas", "mototerror", "tanqueta" };
	static readonly Type[] enemyData = { typeof(RolitrancoData), typeof(PoligrosoData), typeof(PeonTerrorData), typeof(DestrozoData), typeof(LacramogenasData), typeof(MotoTerrorData), typeof(TanquetaData) };

	public static readonly string[] ObjectNames = { "tronco1", "bolsa-basura", "bolsas-basuras", "caucho1", "tronco2", "caucho2", "tronco3", "caucho3", "arena-puyas" };
	static readonly Type[] objectData = { typeof(Tronco1Data), typeof(BolsaBasuraData), typeof(BolsasBasurasData), typeof(Caucho1Data), typeof(Tronco2Data), typeof(Caucho2Data), typeof(Tronco3Data), typeof(Caucho3Data), typeof(ArenaPuyasData) };

	/// <summary>
	/// Gives every script of an object what the inspector would: each unset public field of a
	/// component type the object's own component of that type, each unset array an empty one
	/// (captions: an English and a Spanish text), each unset TextMesh a label of its own.
	/// </summary>
	public static GameObject Wire(GameObject go)
	{
		foreach (Component c in go.GetComponents<Component>())
		{
			if (!(c is MonoBehaviour)) continue;
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (f.GetValue(c) != null) continue;
				if (f.FieldType == typeof(TextMesh) && go.GetComponent<TextMesh>() == null)
				{
					GameObject label = new GameObject(f.Name);
					label.transform.SetParent(go.transform, false);
					f.SetValue(c, label.AddComponent<TextMesh>());
				}
				else if (typeof(Component).IsAssignableFrom(f.FieldType))
					f.SetValue(c, go.GetComponent(f.FieldType));
				else if (f.FieldType == typeof(string[]))
					f.SetValue(c, new[] { f.Name, f.Name + "-es" });
				else if (f.FieldType.IsArray)
					f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
			}
		}
		return go;
	}

	static GameObject Unit(string name, string tag, string layer, Action<GameObject> build)
	{
		return Host.Prefab(name, go =>
		{
			go.tag = tag;
			go.layer = LayerMask.NameToLayer(layer);
			go.AddComponent<SpriteRenderer>();
			go.AddComponent<BoxCollider2D>().size = new Vector2(0.8f, 1.2f);
			go.AddComponent<Animator>();
			go.AddComponent<AudioSource>().clip = new AudioClip("sound", 0.2f);
			build(go);
			Wire(go);
		});
	}

	static T Disabled<T>(GameObject go) where T : Behaviour
	{
		T c = go.AddComponent<T>();
		c.enabled = false;
		return c;
	}

	public static GameObject Projectile(string name, bool enemy)
	{
		return Host.Prefab(name, go =>
		{
			go.tag = "Projectile";
			go.AddComponent<SpriteRenderer>();
			go.AddComponent<BoxCollider2D>().size = new Vector2(0.3f, 0.3f);
			go.AddComponent<AudioSource>().clip = new AudioClip("impact", 0.2f);
			go.AddComponent<ProyectileFly>().faktor = 0.3f;
			if (enemy)
			{
				EnemyProjectile p = go.AddComponent<EnemyProjectile>();
				p.MovementSpeed = 6; p.Damage = 20;
			}
			else
			{
				Projectile p = go.AddComponent<Projectile>();
				p.MovementSpeed = 8; p.Damage = 60;
			}
			Wire(go);
		});
	}

	public static GameObject Food()
	{
		return Host.Prefab("IncomeShoot", go =>
		{
			go.tag = "Income";
			go.AddComponent<SpriteRenderer>();
			go.AddComponent<BoxCollider2D>().size = new Vector2(0.8f, 0.8f);
			go.AddComponent<Animator>();
			go.AddComponent<AudioSource>();
			IncomeShoot food = go.AddComponent<IncomeShoot>();
			food.lifeTime = 8; food.income = 25;
			go.AddComponent<DestroyAnimation>();
			go.AddComponent<Clips>().Add("touch", 1, 0.5f, 0.49f, "Destroy");
			Wire(go);
		});
	}

	/// <summary>A hero (store index 0..6): walks in, then hits, shoots or makes food at its post.</summary>
	public static GameObject Hero(int index, GameObject projectile, GameObject food)
	{
		bool shooter = index > 0;
		return Unit(HeroNames[index], "Guarimbero", "Guarimbero", go =>
		{
			go.collider2D.enabled = false;
			// The feet, always on, meet the bridge and enemies while walking; the lane's stones fly above them.
			BoxCollider2D feet = go.AddComponent<BoxCollider2D>();
			feet.size = new Vector2(0.6f, 0.2f); feet.center = new Vector2(0, -0.5f);
			go.AddComponent<Health>(); go.AddComponent<Hurt>(); go.AddComponent<Price>(); go.AddComponent<Tile>();
			go.AddComponent<Index>().store_index = index;
			if (shooter)
			{
				Shoot shoot = Disabled<Shoot>(go);
				shoot.projectile = projectile;
				shoot.proyectilePositionFix = new Vector2(0.5f, 0.5f);
			}
			else Disabled<IncomeIncrease>(go).incomeObject = food;
			go.AddComponent<Hit>();
			go.AddComponent<GuarimberoMovement>().MovementSpeed = 3;
			PassTheBridge bridge = go.AddComponent<PassTheBridge>();
			bridge.delay = 0.2f; bridge.updownTime = 0.3f; bridge.overTime = 0.3f; bridge.overY = 0.5f;
			// Retire turns the hero round: it goes back left, over its bridge.
			Disabled<Retire>(go).speed = -3;
			go.AddComponent<YaxisPosition>().pos = (float[])Lanes.Clone();
			go.AddComponent(heroData[index]);
			go.AddComponent<Clips>()
				.Add("state", 2, 0.6f, 0.3f, "InstantiateProyectile", 0.59f, "SetIdleState")
				.Add("state", 3, 0.8f, 0.4f, "HitEnemy");
		});
	}

	/// <summary>The blank preview dragged over the tiles.</summary>
	public static GameObject Shadow(string name)
	{
		return Host.Prefab(name + "-shadow", go =>
		{
			go.AddComponent<SpriteRenderer>();
			go.AddComponent<YaxisPosition>().pos = (float[])Lanes.Clone();
		});
	}

	/// <summary>An enemy (EnemiesSet order 0..6): walks left in steps, hits, and for some types shoots.</summary>
	public static GameObject Enemy(int index, GameObject projectile)
	{
		bool shooter = enemyData[index].GetField("shootScr") != null;
		return Unit(EnemyNames[index], "Enemy", "Enemy", go =>
		{
			go.collider2D.enabled = false;
			go.AddComponent<Health>(); go.AddComponent<Hurt>(); go.AddComponent<EnemyMove>();
			go.AddComponent<EnemyHit>(); go.AddComponent<EnemyStats>(); go.AddComponent<EnterToWarZone>();
			go.AddComponent<EnergyBarEnemy>();
			if (shooter) Disabled<EnemyShoot>(go).projectile = projectile;
			Disabled<Retire>(go).speed = 2;
			go.AddComponent<Index>().store_index = index + 1;
			// Enemy lanes count from the front row; the tank has two lanes of its own.
			float[] lanes = (float[])Lanes.Clone();
			Array.Reverse(lanes);
			go.AddComponent<YaxisPosition>().pos = index == 6 ? new[] { Lanes[1], Lanes[3] } : lanes;
			go.AddComponent(enemyData[index]);
			go.AddComponent<Clips>()
				.Add("state", 1, 0.5f, 0.49f, "Steps")
				.Add("state", 2, 1f, 0.5f, "HitGuarimbero")
				.Add("state", 4, 0.8f, 0.4f, "InstantiateProyectile", 0.79f, "SetIdleState");
		});
	}

	/// <summary>A barricade (objectsOwned index 0..8), placed straight onto its tile.</summary>
	public static GameObject Barricade(int index)
	{
		return Unit(ObjectNames[index], "Guarimbero", "Guarimbero", go =>
		{
			// The root box stays low, for enemies walking into it; the lane's stones meet the Barricade child.
			BoxCollider2D root = (BoxCollider2D)go.collider2D;
			root.size = new Vector2(0.8f, 0.3f); root.center = new Vector2(0, -0.45f);
			GameObject shield = new GameObject("Barricade");
			shield.tag = "Barricade"; shield.layer = go.layer;
			shield.transform.SetParent(go.transform, false);
			shield.AddComponent<BoxCollider2D>().size = new Vector2(0.8f, 1.2f);
			go.AddComponent<Health>(); go.AddComponent<Hurt>(); go.AddComponent<Tile>();
			go.AddComponent<BarricadeDefenseProbability>();
			go.AddComponent<Index>().store_index = index;
			Disabled<RetireObject>(go);
			go.AddComponent<YaxisPosition>().pos = (float[])Lanes.Clone();
			go.AddComponent(objectData[index]);
		});
	}

	/// <summary>Registers every hero and object with its shadow and icons where Resources finds them.</summary>
	public static void RegisterResources()
	{
		GameObject rock = Projectile("rock", false), food = Food();
		for (int i = 0; i < HeroNames.Length; i++)
		{
			Host.Register("prefabs/guarimberos/" + HeroNames[i], Hero(i, rock, food));
			Host.Register("prefabs/guarimberos/shadow/" + HeroNames[i], Shadow(HeroNames[i]));
			Host.Register("icons/guarimberos/" + HeroNames[i], new Sprite(HeroNames[i], 1, 1));
			Host.Register("icons/guarimberos/" + HeroNames[i] + "_store", new Sprite(HeroNames[i], 1, 1));
		}
		for (int i = 0; i < ObjectNames.Length; i++)
		{
			Host.Register("prefabs/objects/" + ObjectNames[i], Barricade(i));
			Host.Register("prefabs/objects/shadow/" + ObjectNames[i], Shadow(ObjectNames[i]));
			Host.Register("icons/objects/" + ObjectNames[i], new Sprite(ObjectNames[i], 1, 1));
			Host.Register("icons/objects/" + ObjectNames[i] + "_store", new Sprite(ObjectNames[i], 1, 1));
		}
	}
}
