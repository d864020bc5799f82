/*
 * Simulates collecting booster packs for numberOfInteractions runs, one run every 0.1 seconds.
 * Each booster holds five cards, the first drawn from the set range. Duplicates add dust, and each
 * numberOfCardsForReforge dust forges a specific set card. A run ends when collectedSetPieces
 * reaches numberOfSpecificSetPieces or after 1000 boosters. Each run prints its booster and forge
 * counts, and the average is printed at the end.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TempTeste : MonoBehaviour 
{

	public int numberOfInteractions = 20;
	public int numberOfPieces = 60;
	public int numberOfSetPieces = 24;
	public int numberOfSpecificSetPieces = 24;
	public int numberOfCardsForReforge = 10;
	public int numberOfExtraDustFromDisenchanceRare = 1;

	List<int> collectedCards;
	List<int> booster;

	int boosterCounter;
	int discarded;
	int forged;
	int collectedSetPieces;

	int numberOfBoostersAverage;
	int antiBug;
	int antiBugBase;

	void Awake()
	{
		StartCoroutine(Run());
	}

	IEnumerator Run()
	{
		for(int i = 0; i < numberOfInteractions; i++)
		{
			collectedCards = new List<int>();
			collectedSetPieces = 0;
			forged = 0;
			discarded = 0;
			boosterCounter = 0;
			
			antiBugBase = 0;
			while(collectedSetPieces < numberOfSpecificSetPieces && antiBugBase < 1000)
			{
				antiBugBase++;
				
				boosterCounter++;
				booster = new List<int>();
				for(byte j = 0; j < 5; j++)
				{
					// Slot 1 only has set pieces
					if(j == 0)
					{
						booster.Add(Random.Range(0, numberOfSetPieces));
					}
					// Other slots has all possibilities of cards
					else
					{
						booster.Add(Random.Range(0, numberOfPieces));
					}
				}
				
				for(byte j = 0; j < booster.Count; j++)
				{
					// If not already collected, add it
					if(!collectedCards.Contains(booster[j]))
					{
						collectedCards.Add(booster[j]);
						
						// Only ids below numberOfSpecificSetPieces count toward the goal; with
						// both limits at 24, every card from the set slot qualifies.
						if(booster[j] < numberOfSpecificSetPieces)
						{
							collectedSetPieces++;	
						}
					}
					// Else, check if it's time for forging (creating a new card)
					else
					{
						discarded++;
						// If disenchanted is a set piece, get extra dust
						if(booster[j] < numberOfSetPieces)
						{
							// A duplicate below numberOfSetPieces adds the extra dust on top of
							// the base one, so with the defaults it adds 2.
							discarded += numberOfExtraDustFromDisenchanceRare;
						}
						
						// Time for forging
						if(discarded >= numberOfCardsForReforge)
						{
							forged++;
							// The surplus is kept: with a threshold of 10, dust at 11 forges one
							// card and leaves 1.
							discarded -= numberOfCardsForReforge;
							
							int cardToAdd = Random.Range(0, numberOfSpecificSetPieces);
							
							antiBug = 0;
							while(collectedCards.Contains(cardToAdd) && antiBug < 1000)
							{
								antiBug++;
								cardToAdd = Random.Range(0, numberOfSpecificSetPieces);
							}
							
							collectedCards.Add(cardToAdd);
							if(cardToAdd < numberOfSpecificSetPieces)
							{
								collectedSetPieces++;
							}
						}
					}
				}
			}
			
			numberOfBoostersAverage += boosterCounter;
			print("Booster Count: " + boosterCounter);
			print("Forged Cards: " + forged);

			yield return new WaitForSeconds(0.1f);
		}
		
		// Integer division truncates, so 143 boosters over 20 runs prints 7.
		numberOfBoostersAverage = numberOfBoostersAverage / numberOfInteractions;
		print("************************************");
		print("Average Booster Count: " + numberOfBoostersAverage);
	}
}
