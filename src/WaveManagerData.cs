/*
 * Builds the spawn schedule for whatever level GameControl.control reports as current.
 * getWaveEnemies switches on that level number and returns a newly built array of WaveEnemiesData,
 * one element per wave, in play order. Each element pairs an enemy count with a weighted pool of
 * WaveEnemy entries and two float timings. Every pool fetches its enemy definitions from
 * EnemiesSet.control while it is being built, so both singletons must be assigned before the first
 * call. Nothing is cached: every call allocates a fresh set of arrays, and a level with no case
 * yields null.
 */
using UnityEngine;

/// <summary>
/// Holds no instance state: the public constructor is empty and every lookup is static, so callers
/// go through the class name rather than an instance.
/// </summary>
public class WaveManagerData{
	/// <summary>
	/// Read-only record for a single wave. All four fields are private, set once in the constructor
	/// and exposed only through getters, so a wave's figures can't be changed after it is built.
	/// The enemy array, however, is stored and returned by reference. Records built from one array,
	/// as in Wave0, Wave1, Wave2 and Wave18, all see any change made to its elements.
	/// </summary>
	public class WaveEnemiesData{
		/// <summary>
		/// Number of enemies the wave contributes. Across these tables it runs from 0 (the first
		/// entry of Wave0) up to 19 (the fourth entry of Wave24).
		/// </summary>
		private int quantity;
		/// <summary>
		/// Weighted pool. Each WaveEnemy pairs an enemy from EnemiesSet with an integer, and in
		/// every table of this file those integers add up to exactly 100.
		/// </summary>
		private WaveEnemy[] enemies;
		/// <summary>
		/// First of the two timings. In these tables it ranges from 0 to 26. It usually steps down
		/// 10, 9, 8, 7 over a level's first four waves; Wave18 is the one level where it climbs
		/// instead.
		/// </summary>
		private float inipause;
		/// <summary>
		/// Second timing, ranging from 0 to 20 in these tables. It is the only field given a
		/// non-integer value anywhere here, namely 5.5f.
		/// </summary>
		private float cooldown;

		/// <summary>
		/// Stores the arguments exactly as given, with no range or null checks, so a null pool or a
		/// quantity of 0 is accepted as is. Argument order is quantity, pool, inipause, cooldown.
		/// In new WaveEnemiesData(4,enemies3,8,6), the 8 is inipause and the 6 is cooldown.
		/// </summary>
		public WaveEnemiesData(int quantity,WaveEnemy[] enemies, float inipause,float cooldown){
			this.quantity=quantity;
			this.enemies=enemies;
			this.inipause=inipause;
			this.cooldown=cooldown;
		}
		
		public int getQuantity(){
			return quantity;
		}
		/// <summary>
		/// Returns the stored array itself, not a copy. Writing into it changes the pool for every
		/// wave that was built from the same array.
		/// </summary>
		public WaveEnemy[] getEnemies(){
			return enemies;
		}
		public float getInipause(){
			return inipause;
		}
		public float getCooldown(){
			return cooldown;
		}
	}


	/// <summary>
	/// Nothing to initialise: the class keeps no fields of its own, and getWaveEnemies is static.
	/// </summary>
	public WaveManagerData(){}

	/// <summary>
	/// Reads the current level from GameControl.control and returns the matching WaveN builder's
	/// result unchanged, so the array's length is the level's wave count. That is 3 for levels 0 to
	/// 8 and 18, 4 for levels 9 to 11 and 13 to 16, and 5 for levels 17 and 19 to 24. Because each
	/// call rebuilds everything, calling it twice gives two independent arrays.
	/// </summary>
	public static WaveEnemiesData[] getWaveEnemies(){

		// Each case maps level n to builder Wave n. Level 12 has no case, so it reaches default
		// and gets null, as do negative levels and anything above 24.
		switch(GameControl.control.getCurrentLevel()){
		case 0:return Wave0();
		case 1:return Wave1();
		case 2:return Wave2();
		case 3:return Wave3();
		case 4:return Wave4();
		case 5:return Wave5();
		case 6:return Wave6();
		case 7:return Wave7();
		case 8:return Wave8();
		case 9:return Wave9();
		case 10:return Wave10();
		case 11:return Wave11();
		case 13:return Wave13();
		case 14:return Wave14();
		case 15:return Wave15();
		case 16:return Wave16();
		case 17:return Wave17();
		case 18:return Wave18();
		case 19:return Wave19();
		case 20:return Wave20();
		case 21:return Wave21();
		case 22:return Wave22();
		case 23:return Wave23();
		case 24:return Wave24();
		// Returns null rather than an empty array, so a caller that indexes the result or reads
		// its Length has to test for null first.
		default :return null;

		}
	}


	

	#region WavesSecciones


	/// <summary>
	/// Level 0: three waves with counts 0, 1 and 1, so two enemies in all, each drawn from a single
	/// ROLITRANCO entry.
	/// </summary>
	static WaveEnemiesData[] Wave0(){
		
		// The array size fixes the level's wave count. Every slot has to be filled below, because
		// an element left unassigned stays null.
		WaveEnemiesData[] waveenemies=new WaveEnemiesData[3];
		
		// 1º
		WaveEnemy[] enemies=new WaveEnemy[1];
		// Weight 100 gives this one entry the whole pool. Levels 0 to 2 never add a second enemy
		// type.
		enemies[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),100);

		// This first wave has a quantity of 0 and zero pause and cooldown, so it spawns nothing
		// and GameLogic passes straight on to wave 2. The two later waves reuse the same
		// single-entry array, which gives each of them a 100% ROLITRANCO pool.
		waveenemies[0]=new WaveEnemiesData(0,enemies,0,0);

		// 2º
		waveenemies[1]=new WaveEnemiesData(1,enemies,9,7);

		// 3º
		waveenemies[2]=new WaveEnemiesData(1,enemies,8,6);
		
		// The element order of this array is the order in which the waves are listed to the
		// caller.
		return waveenemies;
				
	}

	/// <summary>
	/// Level 1 keeps the single-type ROLITRANCO pool of level 0 but makes the first wave real:
	/// counts 1, 1, 2, for a total of 4. Inipause steps 10, 9, 8 and cooldown 8, 7, 6, and most
	/// later levels reuse this timing ladder for their first three waves.
	/// </summary>
	static WaveEnemiesData[] Wave1(){
		
		WaveEnemiesData[] waveenemies=new WaveEnemiesData[3];
		
		// 1º
		WaveEnemy[] enemies=new WaveEnemy[1];
		enemies[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),100);
		
		// One array backs all three waves of this level, so the three records share a single
		// WaveEnemy object.
		waveenemies[0]=new WaveEnemiesData(1,enemies,10,8);
		
		// 2º
		waveenemies[1]=new WaveEnemiesData(1,enemies,9,7);
		
		// 3º
		waveenemies[2]=new WaveEnemiesData(2,enemies,8,6);

		return waveenemies;
		
	}

	/// <summary>
	/// Level 2 uses the same single-type pool and timing ladder as level 1, with counts growing 1,
	/// 2, 3 for a total of 6.
	/// </summary>
	static WaveEnemiesData[] Wave2(){
		
		WaveEnemiesData[] waveenemies=new WaveEnemiesData[3];
		
		// 1º
		WaveEnemy[] enemies=new WaveEnemy[1];
		enemies[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),100);
		
		waveenemies[0]=new WaveEnemiesData(1,enemies,10,8);
		
		// 2º
		waveenemies[1]=new WaveEnemiesData(2,enemies,9,7);
		
		// 3º
		waveenemies[2]=new WaveEnemiesData(3,enemies,8,6);

		return waveenemies;
		
	}

	/// <summary>
	/// Level 3 is the first with a mixed pool. Waves 1 and 2 are all ROLITRANCO with 2 enemies
	/// each, and wave 3 brings in POLIZONTE with 4 enemies, for a total of 8.
	/// </summary>
	static WaveEnemiesData[] Wave3(){
		
		WaveEnemiesData[] waveenemies=new WaveEnemiesData[3];
		
		// 1º
		WaveEnemy[] enemies=new WaveEnemy[1];
		enemies[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),100);
		
		waveenemies[0]=new WaveEnemiesData(2,enemies,10,8);
		

		// 2º
		WaveEnemy[] enemies2=new WaveEnemy[1];
		enemies2[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),100);

		waveenemies[1]=new WaveEnemiesData(2,enemies2,9,7);

		// 3º
		WaveEnemy[] enemies3=new WaveEnemy[2];
		// The weights 70 and 30 add to 100, as every pool's weights do. Raising one share means
		// lowering another to keep that total.
		enemies3[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),70);
		enemies3[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),30);

		waveenemies[2]=new WaveEnemiesData(4,enemies3,8,6);
		
		return waveenemies;
		
	}

	/// <summary>
	/// Level 4: counts 2, 3, 5 for a total of 10. The third wave's POLIZONTE weight rises to 40, up
	/// from 30 in level 3.
	/// </summary>
	static WaveEnemiesData[] Wave4(){
		
		WaveEnemiesData[] waveenemies=new WaveEnemiesData[3];
		
		// 1º
		WaveEnemy[] enemies=new WaveEnemy[1];
		enemies[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),100);
		
		waveenemies[0]=new WaveEnemiesData(2,enemies,10,8);
		
		
		// 2º
		WaveEnemy[] enemies2=new WaveEnemy[1];
		enemies2[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),100);
		
		waveenemies[1]=new WaveEnemiesData(3,enemies2,9,7);
		
		// 3º
		WaveEnemy[] enemies3=new WaveEnemy[2];
		enemies3[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),60);
		enemies3[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),40);
		
		waveenemies[2]=new WaveEnemiesData(5,enemies3,8,6);
		
		return waveenemies;
		
	}

	/// <summary>
	/// Level 5 matches level 4 except that the first two waves each hold one more enemy: counts 3,
	/// 4, 5, total 12.
	/// </summary>
	static WaveEnemiesData[] Wave5(){
		
		WaveEnemiesData[] waveenemies=new WaveEnemiesData[3];
		
		// 1º
		WaveEnemy[] enemies=new WaveEnemy[1];
		enemies[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),100);
		
		waveenemies[0]=new WaveEnemiesData(3,enemies,10,8);
		
		
		// 2º
		WaveEnemy[] enemies2=new WaveEnemy[1];
		enemies2[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),100);
		
		waveenemies[1]=new WaveEnemiesData(4,enemies2,9,7);
		
		// 3º
		WaveEnemy[] enemies3=new WaveEnemy[2];
		enemies3[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),60);
		enemies3[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),40);
		
		waveenemies[2]=new WaveEnemiesData(5,enemies3,8,6);
		
		return waveenemies;
		
	}

	/// <summary>
	/// Level 6 brings POLIZONTE into the second wave at weight 20 and adds COLECTIVO in the third,
	/// split 50/30/20. Counts are 4, 5, 5, total 14.
	/// </summary>
	static WaveEnemiesData[] Wave6(){
		
		WaveEnemiesData[] waveenemies=new WaveEnemiesData[3];
		
		// 1º
		WaveEnemy[] enemies=new WaveEnemy[1];
		enemies[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),100);
		
		waveenemies[0]=new WaveEnemiesData(4,enemies,10,8);
		
		
		// 2º
		WaveEnemy[] enemies2=new WaveEnemy[2];
		enemies2[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),80);
		enemies2[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),20);
		
		waveenemies[1]=new WaveEnemiesData(5,enemies2,9,7);
		
		// 3º
		WaveEnemy[] enemies3=new WaveEnemy[3];
		enemies3[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),50);
		enemies3[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),30);
		enemies3[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),20);
		
		waveenemies[2]=new WaveEnemiesData(5,enemies3,8,6);
		
		return waveenemies;
		
	}

	/// <summary>
	/// Level 7: counts 4, 6, 6, total 16. The second wave's POLIZONTE share rises to 30, while the
	/// third wave keeps level 6's 50/30/20 split.
	/// </summary>
	static WaveEnemiesData[] Wave7(){
		
		WaveEnemiesData[] waveenemies=new WaveEnemiesData[3];
		
		// 1º
		WaveEnemy[] enemies=new WaveEnemy[1];
		enemies[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),100);
		
		waveenemies[0]=new WaveEnemiesData(4,enemies,10,8);
		
		
		// 2º
		WaveEnemy[] enemies2=new WaveEnemy[2];
		enemies2[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),70);
		enemies2[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),30);
		
		waveenemies[1]=new WaveEnemiesData(6,enemies2,9,7);
		
		// 3º
		WaveEnemy[] enemies3=new WaveEnemy[3];
		enemies3[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),50);
		enemies3[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),30);
		enemies3[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),20);
		
		waveenemies[2]=new WaveEnemiesData(6,enemies3,8,6);
		
		return waveenemies;

		
	}

	/// <summary>
	/// Level 8 is the first whose opening wave is mixed (80/20), and the last three-wave level
	/// before level 18. Counts are 4, 6, 8, total 18.
	/// </summary>
	static WaveEnemiesData[] Wave8(){
		
		WaveEnemiesData[] waveenemies=new WaveEnemiesData[3];
		
		// 1º
		WaveEnemy[] enemies=new WaveEnemy[2];
		enemies[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),80);
		enemies[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),20);
		
		waveenemies[0]=new WaveEnemiesData(4,enemies,10,8);
		
		
		// 2º
		WaveEnemy[] enemies2=new WaveEnemy[3];
		enemies2[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),55);
		enemies2[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),30);
		enemies2[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),15);
		
		waveenemies[1]=new WaveEnemiesData(6,enemies2,9,7);
		
		// 3º
		WaveEnemy[] enemies3=new WaveEnemy[3];
		enemies3[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),40);
		enemies3[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),40);
		enemies3[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),20);
		
		// Eight enemies from a 40/40/20 pool, the largest single wave of any level so far.
		waveenemies[2]=new WaveEnemiesData(8,enemies3,8,6);

		return waveenemies;
		
		
	}

	/// <summary>
	/// Level 9 grows to four waves and adds ANTIMOTIN in the last one. Counts are 4, 4, 4, 6, total
	/// 18, the same total as level 8 spread over one more wave.
	/// </summary>
	static WaveEnemiesData[] Wave9(){
		
		// Four slots here, so the caller gets one more wave than in levels 0 to 8.
		WaveEnemiesData[] waveenemies=new WaveEnemiesData[4];
		
		// 1º
		WaveEnemy[] enemies=new WaveEnemy[2];
		enemies[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),70);
		enemies[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),30);
		
		waveenemies[0]=new WaveEnemiesData(4,enemies,10,8);
		
		
		// 2º
		WaveEnemy[] enemies2=new WaveEnemy[3];
		enemies2[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),50);
		enemies2[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),30);
		enemies2[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),20);
		
		waveenemies[1]=new WaveEnemiesData(4,enemies2,9,7);
		
		// 3º
		WaveEnemy[] enemies3=new WaveEnemy[3];
		enemies3[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),45);
		enemies3[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),30);
		enemies3[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),25);
		
		waveenemies[2]=new WaveEnemiesData(4,enemies3,8,6);

		// 4º
		WaveEnemy[] enemies4=new WaveEnemy[4];
		enemies4[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),40);
		enemies4[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),15);
		enemies4[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),20);
		enemies4[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),25);
		
		// The fourth wave takes the ladder's next step: inipause 7 and cooldown 5.5f. The f suffix
		// is required because the constructor takes a float, and C# does not convert a bare 5.5 (a
		// double) to float implicitly.
		waveenemies[3]=new WaveEnemiesData(6,enemies4,7,5.5f);
		
		return waveenemies;


		
	}

	/// <summary>
	/// Level 10 puts all four enemy types into every wave. ANTIMOTIN rises from 5 to 40 by the
	/// third wave, then eases to 30. Counts are 4, 5, 5, 6, total 20.
	/// </summary>
	static WaveEnemiesData[] Wave10(){
		
		WaveEnemiesData[] waveenemies=new WaveEnemiesData[4];
		
		// 1º
		WaveEnemy[] enemies=new WaveEnemy[4];
		enemies[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),60);
		enemies[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),20);
		enemies[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),15);
		enemies[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),5);
		
		waveenemies[0]=new WaveEnemiesData(4,enemies,10,8);
		
		
		// 2º
		WaveEnemy[] enemies2=new WaveEnemy[4];
		enemies2[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),40);
		enemies2[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),10);
		enemies2[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),30);
		enemies2[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),20);
		
		waveenemies[1]=new WaveEnemiesData(5,enemies2,9,7);
		
		// 3º
		WaveEnemy[] enemies3=new WaveEnemy[4];
		enemies3[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),20);
		enemies3[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),20);
		enemies3[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),20);
		enemies3[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),40);
		
		waveenemies[2]=new WaveEnemiesData(5,enemies3,8,6);
		
		// 4º
		WaveEnemy[] enemies4=new WaveEnemy[4];
		enemies4[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),25);
		enemies4[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),25);
		enemies4[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),20);
		enemies4[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),30);
		
		waveenemies[3]=new WaveEnemiesData(6,enemies4,7,5.5f);

		return waveenemies;
		
		
		
	}

	/// <summary>
	/// Level 11: counts 5, 5, 7, 7, total 24. The third wave splits evenly at 25 for each of its
	/// four types.
	/// </summary>
	static WaveEnemiesData[] Wave11(){
		
		WaveEnemiesData[] waveenemies=new WaveEnemiesData[4];
		
		// 1º
		WaveEnemy[] enemies=new WaveEnemy[4];
		enemies[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),50);
		enemies[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),20);
		enemies[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),20);
		enemies[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),10);
		
		waveenemies[0]=new WaveEnemiesData(5,enemies,10,8);
		
		
		// 2º
		WaveEnemy[] enemies2=new WaveEnemy[4];
		enemies2[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),25);
		enemies2[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),15);
		enemies2[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),40);
		enemies2[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),20);
		
		waveenemies[1]=new WaveEnemiesData(5,enemies2,9,7);
		
		// 3º
		WaveEnemy[] enemies3=new WaveEnemy[4];
		enemies3[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),25);
		enemies3[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),25);
		enemies3[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),25);
		enemies3[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),25);
		
		waveenemies[2]=new WaveEnemiesData(7,enemies3,8,6);
		
		// 4º
		WaveEnemy[] enemies4=new WaveEnemy[4];
		enemies4[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),30);
		enemies4[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),25);
		enemies4[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),15);
		enemies4[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),30);
		
		waveenemies[3]=new WaveEnemiesData(7,enemies4,7,5.5f);
		
		return waveenemies;


		
	}

	/// <summary>
	/// Level 13 opens with a three-type pool. LACRAMOGENAS enters the second wave at weight 5 and
	/// grows to 15 by the fourth. Counts are 6, 7, 7, 8, total 28.
	/// </summary>
	static WaveEnemiesData[] Wave13(){
		
		WaveEnemiesData[] waveenemies=new WaveEnemiesData[4];
		
		// 1º
		WaveEnemy[] enemies=new WaveEnemy[3];
		enemies[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),80);
		enemies[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),15);
		enemies[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),5);
		
		waveenemies[0]=new WaveEnemiesData(6,enemies,10,8);
		
		
		// 2º
		WaveEnemy[] enemies2=new WaveEnemy[5];
		enemies2[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),45);
		enemies2[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),20);
		enemies2[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),20);
		enemies2[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),10);
		enemies2[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),5);
		
		waveenemies[1]=new WaveEnemiesData(7,enemies2,9,7);
		
		// 3º
		WaveEnemy[] enemies3=new WaveEnemy[5];
		enemies3[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),20);
		enemies3[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),15);
		enemies3[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),20);
		enemies3[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),35);
		enemies3[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),10);
		
		waveenemies[2]=new WaveEnemiesData(7,enemies3,8,6);
		
		// 4º
		WaveEnemy[] enemies4=new WaveEnemy[5];
		enemies4[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),15);
		enemies4[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),25);
		enemies4[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),20);
		enemies4[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),25);
		enemies4[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),15);
		
		waveenemies[3]=new WaveEnemiesData(8,enemies4,7,5.5f);
		
		return waveenemies;


		
	}

	/// <summary>
	/// Level 14 uses all five types in every wave, with counts 7, 8, 8, 9, total 32. Uneven weights
	/// still bring each pool to exactly 100; for example, the second wave is 40+19+19+15+7.
	/// </summary>
	static WaveEnemiesData[] Wave14(){
		
		WaveEnemiesData[] waveenemies=new WaveEnemiesData[4];
		
		// 1º
		WaveEnemy[] enemies=new WaveEnemy[5];
		enemies[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),65);
		enemies[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),15);
		enemies[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),10);
		enemies[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),5);
		enemies[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),5);
		
		waveenemies[0]=new WaveEnemiesData(7,enemies,10,8);
		
		
		// 2º
		WaveEnemy[] enemies2=new WaveEnemy[5];
		enemies2[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),40);
		enemies2[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),19);
		enemies2[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),19);
		enemies2[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),15);
		enemies2[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),7);
		
		waveenemies[1]=new WaveEnemiesData(8,enemies2,9,7);
		
		// 3º
		WaveEnemy[] enemies3=new WaveEnemy[5];
		enemies3[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),15);
		enemies3[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),15);
		enemies3[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),22);
		enemies3[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),40);
		enemies3[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),8);
		
		waveenemies[2]=new WaveEnemiesData(8,enemies3,8,6);
		
		// 4º
		WaveEnemy[] enemies4=new WaveEnemy[5];
		enemies4[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),8);
		enemies4[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),22);
		enemies4[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),20);
		enemies4[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),40);
		enemies4[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),10);
		
		waveenemies[3]=new WaveEnemiesData(9,enemies4,7,5.5f);
		
		return waveenemies;


		
	}

	/// <summary>
	/// Level 15 uses the same five types, with counts 8, 9, 9, 10, total 36. Across its waves
	/// ANTIMOTIN climbs 10, 22, 38, 40 while ROLITRANCO falls 50, 30, 15, 8.
	/// </summary>
	static WaveEnemiesData[] Wave15(){
		
		WaveEnemiesData[] waveenemies=new WaveEnemiesData[4];
		
		// 1º
		WaveEnemy[] enemies=new WaveEnemy[5];
		enemies[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),50);
		enemies[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),20);
		enemies[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),15);
		enemies[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),10);
		enemies[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),5);
		
		waveenemies[0]=new WaveEnemiesData(8,enemies,10,8);
		
		
		// 2º
		WaveEnemy[] enemies2=new WaveEnemy[5];
		enemies2[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),30);
		enemies2[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),20);
		enemies2[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),20);
		enemies2[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),22);
		enemies2[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),8);
		
		waveenemies[1]=new WaveEnemiesData(9,enemies2,9,7);
		
		// 3º
		WaveEnemy[] enemies3=new WaveEnemy[5];
		enemies3[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),15);
		enemies3[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),15);
		enemies3[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),20);
		enemies3[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),38);
		enemies3[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),12);
		
		waveenemies[2]=new WaveEnemiesData(9,enemies3,8,6);
		
		// 4º
		WaveEnemy[] enemies4=new WaveEnemy[5];
		enemies4[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),8);
		enemies4[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),20);
		enemies4[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),20);
		enemies4[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),40);
		enemies4[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),12);
		
		waveenemies[3]=new WaveEnemiesData(10,enemies4,7,5.5f);
		
		return waveenemies;


		
	}

	/// <summary>
	/// Level 16 adds MOTOTAISI to its last two waves as a sixth type. Counts are 9, 10, 10, 11,
	/// total 40.
	/// </summary>
	static WaveEnemiesData[] Wave16(){
		
		WaveEnemiesData[] waveenemies=new WaveEnemiesData[4];
		
		// 1º
		WaveEnemy[] enemies=new WaveEnemy[5];
		enemies[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),50);
		enemies[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),20);
		enemies[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),15);
		enemies[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),10);
		enemies[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),5);
		
		waveenemies[0]=new WaveEnemiesData(9,enemies,10,8);
		
		
		// 2º
		WaveEnemy[] enemies2=new WaveEnemy[5];
		enemies2[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),30);
		enemies2[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),21);
		enemies2[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),20);
		enemies2[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),22);
		enemies2[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),7);
		
		waveenemies[1]=new WaveEnemiesData(10,enemies2,9,7);
		
		// 3º
		WaveEnemy[] enemies3=new WaveEnemy[6];
		enemies3[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),18);
		enemies3[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),18);
		enemies3[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),17);
		enemies3[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),31);
		enemies3[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),9);
		enemies3[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),7);
		
		waveenemies[2]=new WaveEnemiesData(10,enemies3,8,6);
		
		// 4º
		WaveEnemy[] enemies4=new WaveEnemy[6];
		enemies4[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),15);
		enemies4[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),15);
		enemies4[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),15);
		enemies4[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),34);
		enemies4[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),11);
		enemies4[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),10);
		
		// Cooldown here is 10f, not the 5.5f that the fourth waves of levels 9 to 15 use. The
		// largest wave so far therefore also gets the widest spacing.
		waveenemies[3]=new WaveEnemiesData(11,enemies4,7,10f);
		
		return waveenemies;


		
	}

	/// <summary>
	/// Level 17 is the first five-wave level. Counts are 9, 10, 11, 4, 10, total 44, with a
	/// MOTOTAISI-only fourth wave set between mixed ones.
	/// </summary>
	static WaveEnemiesData[] Wave17(){
		
		WaveEnemiesData[] waveenemies=new WaveEnemiesData[5];
		
		// 1º
		WaveEnemy[] enemies=new WaveEnemy[5];
		enemies[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),50);
		enemies[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),20);
		enemies[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),15);
		enemies[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),10);
		enemies[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),5);
		
		waveenemies[0]=new WaveEnemiesData(9,enemies,10,8);
		
		
		// 2º
		WaveEnemy[] enemies2=new WaveEnemy[5];
		enemies2[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),40);
		enemies2[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),20);
		enemies2[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),20);
		enemies2[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),10);
		enemies2[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),10);
		
		waveenemies[1]=new WaveEnemiesData(10,enemies2,9,7);
		
		// 3º
		WaveEnemy[] enemies3=new WaveEnemy[6];
		enemies3[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),18);
		enemies3[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),18);
		enemies3[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),17);
		enemies3[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),28);
		enemies3[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),7);
		enemies3[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),12);
		
		waveenemies[2]=new WaveEnemiesData(11,enemies3,8,6);

		// 4º
		WaveEnemy[] enemies4=new WaveEnemy[1];
		enemies4[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),100);
		
		waveenemies[3]=new WaveEnemiesData(4,enemies4,10,12);
		

		// 5º
		WaveEnemy[] enemies5=new WaveEnemy[6];
		enemies5[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),20);
		enemies5[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),15);
		enemies5[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),15);
		enemies5[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),25);
		enemies5[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),10);
		enemies5[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),15);
		
		waveenemies[4]=new WaveEnemiesData(10,enemies5,7,8);

		
		
		return waveenemies;


		
	}

	/// <summary>
	/// Level 18 is three waves of MOTOTAISI only, all sharing one array, with counts 2, 4, 6, total
	/// 12. Unlike any other level, inipause rises 18, 22, 26 while cooldown falls 12, 10, 8.
	/// </summary>
	static WaveEnemiesData[] Wave18(){
		
		WaveEnemiesData[] waveenemies=new WaveEnemiesData[3];
		

		// 1º
		WaveEnemy[] enemies1=new WaveEnemy[1];
		enemies1[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),100);
		
		waveenemies[0]=new WaveEnemiesData(2,enemies1,18,12);

		// 2º
		waveenemies[1]=new WaveEnemiesData(4,enemies1,22,10);

		// 3º
		waveenemies[2]=new WaveEnemiesData(6,enemies1,26,8);

		return waveenemies;
		
		
	}

	/// <summary>
	/// Level 19 sets the shape that levels 20 to 24 repeat: four six-type waves, then a fifth of
	/// two TANQUETA. Counts are 8, 12, 12, 14, 2, total 48.
	/// </summary>
	static WaveEnemiesData[] Wave19(){
		
		WaveEnemiesData[] waveenemies=new WaveEnemiesData[5];
		
		// 1º
		WaveEnemy[] enemies=new WaveEnemy[6];
		enemies[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),23);
		enemies[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),22);
		enemies[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),22);
		enemies[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),20);
		enemies[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),5);
		enemies[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),8);
		
		waveenemies[0]=new WaveEnemiesData(8,enemies,10,8);
		
		
		// 2º
		WaveEnemy[] enemies2=new WaveEnemy[6];
		enemies2[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),21);
		enemies2[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),19);
		enemies2[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),19);
		enemies2[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),23);
		enemies2[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),8);
		enemies2[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),10);
		
		waveenemies[1]=new WaveEnemiesData(12,enemies2,9,7);
		
		// 3º
		WaveEnemy[] enemies3=new WaveEnemy[6];
		enemies3[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),18);
		enemies3[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),18);
		enemies3[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),18);
		enemies3[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),26);
		enemies3[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),10);
		enemies3[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),10);
		
		waveenemies[2]=new WaveEnemiesData(12,enemies3,8,6);
		
		// 4º
		WaveEnemy[] enemies4=new WaveEnemy[6];
		enemies4[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),25);
		enemies4[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),20);
		enemies4[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),10);
		enemies4[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),15);
		enemies4[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),15);
		enemies4[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),15);
		
		// From this level on, the fourth wave uses inipause 8 instead of the 7 of levels 9 to 16,
		// and keeps cooldown 5.5f.
		waveenemies[3]=new WaveEnemiesData(14,enemies4,8,5.5f);

		// 5º
		WaveEnemy[] enemies5=new WaveEnemy[1];
		enemies5[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.TANQUETA),100);
		
		waveenemies[4]=new WaveEnemiesData(2,enemies5,12,20);
		
		return waveenemies;
		
		
	}

	/// <summary>
	/// Level 20 has the same shape as level 19 with one more enemy in each of the first four waves:
	/// counts 9, 13, 13, 15, 2, total 52. Each level up to 24 adds one more per wave in the same
	/// way.
	/// </summary>
	static WaveEnemiesData[] Wave20(){
		
		WaveEnemiesData[] waveenemies=new WaveEnemiesData[5];
		
		// 1º
		WaveEnemy[] enemies=new WaveEnemy[6];
		enemies[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),22);
		enemies[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),21);
		enemies[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),21);
		enemies[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),21);
		enemies[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),6);
		enemies[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),9);
		
		waveenemies[0]=new WaveEnemiesData(9,enemies,10,8);
		
		
		// 2º
		WaveEnemy[] enemies2=new WaveEnemy[6];
		enemies2[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),20);
		enemies2[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),18);
		enemies2[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),18);
		enemies2[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),24);
		enemies2[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),9);
		enemies2[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),11);
		
		waveenemies[1]=new WaveEnemiesData(13,enemies2,9,7);
		
		// 3º
		WaveEnemy[] enemies3=new WaveEnemy[6];
		// The third wave's ANTIMOTIN share is 27 here, one point up on level 19's 26. It keeps
		// rising by one per level to 31 at level 24, while the three equal shares shrink from 18
		// to 13.
		enemies3[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),17);
		enemies3[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),17);
		enemies3[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),17);
		enemies3[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),27);
		enemies3[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),11);
		enemies3[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),11);
		
		waveenemies[2]=new WaveEnemiesData(13,enemies3,8,6);
		
		// 4º
		WaveEnemy[] enemies4=new WaveEnemy[6];
		enemies4[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),24);
		enemies4[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),19);
		enemies4[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),9);
		enemies4[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),16);
		enemies4[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),16);
		enemies4[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),16);
		
		waveenemies[3]=new WaveEnemiesData(15,enemies4,8,5.5f);
		
		
		
		// 5º
		WaveEnemy[] enemies5=new WaveEnemy[1];
		enemies5[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.TANQUETA),100);
		
		waveenemies[4]=new WaveEnemiesData(2,enemies5,12,20);
		
		return waveenemies;
		
		
	}

	/// <summary>
	/// Level 21: counts 10, 14, 14, 16, 2, total 56. Compared with level 20, each pool moves weight
	/// from ROLITRANCO, POLIZONTE and COLECTIVO toward ANTIMOTIN, LACRAMOGENAS and MOTOTAISI.
	/// </summary>
	static WaveEnemiesData[] Wave21(){
		
		WaveEnemiesData[] waveenemies=new WaveEnemiesData[5];
		
		// 1º
		WaveEnemy[] enemies=new WaveEnemy[6];
		enemies[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),21);
		enemies[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),20);
		enemies[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),20);
		enemies[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),22);
		enemies[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),7);
		enemies[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),10);
		
		waveenemies[0]=new WaveEnemiesData(10,enemies,10,8);
		
		
		// 2º
		WaveEnemy[] enemies2=new WaveEnemy[6];
		enemies2[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),19);
		enemies2[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),17);
		enemies2[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),17);
		enemies2[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),25);
		enemies2[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),10);
		enemies2[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),12);
		
		waveenemies[1]=new WaveEnemiesData(14,enemies2,9,7);
		
		// 3º
		WaveEnemy[] enemies3=new WaveEnemy[6];
		enemies3[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),16);
		enemies3[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),16);
		enemies3[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),16);
		enemies3[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),28);
		enemies3[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),12);
		enemies3[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),12);
		
		waveenemies[2]=new WaveEnemiesData(14,enemies3,8,6);
		

		// 4º
		WaveEnemy[] enemies4=new WaveEnemy[6];
		enemies4[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),23);
		enemies4[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),18);
		enemies4[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),8);
		enemies4[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),17);
		enemies4[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),17);
		enemies4[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),17);
		
		waveenemies[3]=new WaveEnemiesData(16,enemies4,8,5.5f);
		
		
		// 5º
		WaveEnemy[] enemies5=new WaveEnemy[1];
		enemies5[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.TANQUETA),100);
		
		waveenemies[4]=new WaveEnemiesData(2,enemies5,12,20);
		
		return waveenemies;
		
		
	}

	/// <summary>
	/// Level 22: counts 11, 15, 15, 17, 2, total 60. The fourth wave's COLECTIVO weight is down to
	/// 7 from level 19's 10, one point per level.
	/// </summary>
	static WaveEnemiesData[] Wave22(){
		
		WaveEnemiesData[] waveenemies=new WaveEnemiesData[5];
		
		// 1º
		WaveEnemy[] enemies=new WaveEnemy[6];
		enemies[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),20);
		enemies[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),19);
		enemies[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),19);
		enemies[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),23);
		enemies[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),8);
		enemies[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),11);
		
		waveenemies[0]=new WaveEnemiesData(11,enemies,10,8);
		
		
		// 2º
		WaveEnemy[] enemies2=new WaveEnemy[6];
		enemies2[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),18);
		enemies2[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),16);
		enemies2[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),16);
		enemies2[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),26);
		enemies2[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),11);
		enemies2[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),13);
		
		waveenemies[1]=new WaveEnemiesData(15,enemies2,9,7);
		
		// 3º
		WaveEnemy[] enemies3=new WaveEnemy[6];
		enemies3[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),15);
		enemies3[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),15);
		enemies3[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),15);
		enemies3[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),29);
		enemies3[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),13);
		enemies3[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),13);
		
		waveenemies[2]=new WaveEnemiesData(15,enemies3,8,6);
		
		// 4º
		WaveEnemy[] enemies4=new WaveEnemy[6];
		enemies4[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),22);
		enemies4[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),17);
		enemies4[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),7);
		enemies4[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),18);
		enemies4[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),18);
		enemies4[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),18);
		
		waveenemies[3]=new WaveEnemiesData(17,enemies4,8,5.5f);
		
		
		
		// 5º
		WaveEnemy[] enemies5=new WaveEnemy[1];
		enemies5[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.TANQUETA),100);
		
		waveenemies[4]=new WaveEnemiesData(2,enemies5,12,20);
		
		return waveenemies;
		
		
	}

	/// <summary>
	/// Level 23: counts 12, 16, 16, 18, 2, total 64. The third wave gives every type 14 except
	/// ANTIMOTIN, which takes 30, so 5×14+30 = 100.
	/// </summary>
	static WaveEnemiesData[] Wave23(){
		
		WaveEnemiesData[] waveenemies=new WaveEnemiesData[5];
		
		// 1º
		WaveEnemy[] enemies=new WaveEnemy[6];
		enemies[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),19);
		enemies[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),18);
		enemies[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),18);
		enemies[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),24);
		enemies[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),9);
		enemies[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),12);
		
		waveenemies[0]=new WaveEnemiesData(12,enemies,10,8);
		
		
		// 2º
		WaveEnemy[] enemies2=new WaveEnemy[6];
		enemies2[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),17);
		enemies2[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),15);
		enemies2[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),15);
		enemies2[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),27);
		enemies2[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),12);
		enemies2[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),14);
		
		waveenemies[1]=new WaveEnemiesData(16,enemies2,9,7);
		
		// 3º
		WaveEnemy[] enemies3=new WaveEnemy[6];
		enemies3[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),14);
		enemies3[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),14);
		enemies3[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),14);
		enemies3[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),30);
		enemies3[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),14);
		enemies3[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),14);
		
		waveenemies[2]=new WaveEnemiesData(16,enemies3,8,6);
		
		// 4º
		WaveEnemy[] enemies4=new WaveEnemy[6];
		enemies4[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),21);
		enemies4[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),16);
		enemies4[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),6);
		enemies4[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),19);
		enemies4[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),19);
		enemies4[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),19);
		
		waveenemies[3]=new WaveEnemiesData(18,enemies4,8,5.5f);
		
		
		
		// 5º
		WaveEnemy[] enemies5=new WaveEnemy[1];
		enemies5[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.TANQUETA),100);
		
		waveenemies[4]=new WaveEnemiesData(2,enemies5,12,20);
		
		return waveenemies;
		
		
	}

	/// <summary>
	/// Level 24, the highest level with a case in getWaveEnemies: counts 13, 17, 17, 19, 2, total
	/// 68, the most of any level. Its fourth wave, at 19, is the largest single wave in the file.
	/// </summary>
	static WaveEnemiesData[] Wave24(){
		
		WaveEnemiesData[] waveenemies=new WaveEnemiesData[5];
		
		// 1º
		WaveEnemy[] enemies=new WaveEnemy[6];
		enemies[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),18);
		enemies[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),17);
		enemies[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),17);
		enemies[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),25);
		enemies[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),10);
		enemies[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),13);
		
		waveenemies[0]=new WaveEnemiesData(13,enemies,10,8);
		
		
		// 2º
		WaveEnemy[] enemies2=new WaveEnemy[6];
		enemies2[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),16);
		enemies2[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),14);
		enemies2[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),14);
		enemies2[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),28);
		enemies2[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),13);
		enemies2[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),15);
		
		waveenemies[1]=new WaveEnemiesData(17,enemies2,9,7);
		
		// 3º
		WaveEnemy[] enemies3=new WaveEnemy[6];
		enemies3[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),13);
		enemies3[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),13);
		enemies3[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),13);
		enemies3[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),31);
		enemies3[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),15);
		enemies3[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),15);
		
		waveenemies[2]=new WaveEnemiesData(17,enemies3,8,6);
		
		// 4º
		WaveEnemy[] enemies4=new WaveEnemy[6];
		enemies4[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO),20);
		enemies4[1]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE),15);
		enemies4[2]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.COLECTIVO),5);
		enemies4[3]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ANTIMOTIN),20);
		enemies4[4]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.LACRAMOGENAS),20);
		enemies4[5]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.MOTOTAISI),20);
		
		waveenemies[3]=new WaveEnemiesData(19,enemies4,8,5.5f);
		
		
		
		// 5º
		WaveEnemy[] enemies5=new WaveEnemy[1];
		// The closing TANQUETA wave is the same in levels 19 to 24; only the first four waves grow
		// from level to level.
		enemies5[0]=new WaveEnemy(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.TANQUETA),100);
		
		waveenemies[4]=new WaveEnemiesData(2,enemies5,12,20);
		
		return waveenemies;
		
		
	}
	#endregion
}
