/*
 * In Awake, simulates how many minerals each upgrade needs and prints each count, the total and
 * the average. Each added mineral adds a chance that shrinks geometrically. An upgrade counts once
 * the summed chance reaches expectedChanceToTryUpgrade, and then both per-mineral parameters drop
 * for the next upgrade.
 */
using UnityEngine;
using System.Collections.Generic;

public class TempMinerals : MonoBehaviour
{
	public int numberOfPossibleUpgrades = 10;
	int optimalMineralNumber;
	float currentUpgradeChance;

	public float initialChanceUpgradePerMineral = 0.1f;
	public float decreasePercentagePerMineral	= 0.2f; 
	public float expectedChanceToTryUpgrade		= 0.4f;

	float upgradeLevelHardnessFactor;
	float upgradeLevelDecreasedChanceHardnessFactor;

	int antiBug;

	List<int> listOfMinerals;

	void Awake()
	{
		// Na primeira tentativa de upgrade. Para cada mineral adicionado, a dificuldade aumenta
		upgradeLevelHardnessFactor = initialChanceUpgradePerMineral * 0.1f; 
		// Both factors are computed once from the starting values, so every upgrade lowers the
		// parameters by the same step: 0.01 and 0.02 with the defaults.
		upgradeLevelDecreasedChanceHardnessFactor = decreasePercentagePerMineral * 0.1f;

		listOfMinerals = new List<int>();

		for(int i = 0; i < numberOfPossibleUpgrades; i++)
		{
			optimalMineralNumber = 0;				// Contador de minerais
			currentUpgradeChance = 0;				// Contador de chance
			antiBug = 0;							// Sistema que impede look infinito
			
			while(true)								// Loop
			{
				antiBug++;
				// The summed chance approaches initial / decrease, so a target above that limit
				// would never be reached; this cap ends the attempt without recording it.
				if(antiBug >= 1000)
				{
					print("Nao foi possivel chegar no numero esperado no upgrade " + (i + 1) + ".");
					print("A atual chance era de " + currentUpgradeChance + " e a chance inicial por mineral era " + initialChanceUpgradePerMineral + ".");
					break;
				}
				
				optimalMineralNumber++;
				
				// Mineral n adds initial × (1 − decrease)^(n−1). With the defaults that is 0.1,
				// 0.08, 0.064, …, and the total first passes 0.4 at the eighth mineral (about
				// 0.416).
				float currentChance = initialChanceUpgradePerMineral;
				
				for(int j = 1; j < optimalMineralNumber; j++)
				{
					currentChance *= (1 - decreasePercentagePerMineral);
				}
				
				currentUpgradeChance += currentChance;
				
				if(currentUpgradeChance >= expectedChanceToTryUpgrade)
				{
					listOfMinerals.Add(optimalMineralNumber);

					// Upgrade number increadess the hardness through - for maximizing the hardness for each upgrade
					initialChanceUpgradePerMineral -= upgradeLevelHardnessFactor;
					decreasePercentagePerMineral -= upgradeLevelDecreasedChanceHardnessFactor;

					break;
				}
			}
		}


		float average = 0;
		float totalMineral = 0;
		for(int j = 0; j < listOfMinerals.Count; j++)
		{
			totalMineral += listOfMinerals[j];
			print("Minerals used for upgrade +" + (j + 1) + ": " + listOfMinerals[j]);
		}
		average = totalMineral / listOfMinerals.Count;
		print("*************************************************");
		print("Average number of minerals per upgrade: " + average + ". Total minerals used for +10: " + totalMineral);
	}
}
