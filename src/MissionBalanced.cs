/*
 * Completes only when each of the thirteen power-up collect events has fired at least
 * targetProgress times within one run. Each event raises its own counter and calls
 * VerifyObjective, which calls CheckObjective once no counter is below targetProgress. The
 * run-ended event sets all counters back to zero.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionBalanced : MissionRootClass
{
	/// <summary>
	/// Holds one count per power-up event; each count starts at zero and lasts only for the current
	/// run.
	/// </summary>
	int pw1;
	int pw2;
	int pw3;
	int pw4;
	int pw5;
	int pw6;
	int pw7;
	int pw8;
	int pw9;
	int pw10;
	int pw11;
	int pw12;
	int pw13;

	void OnEnable()
	{

		// Each kind of power-up counts on its own counter, in the order of PowerUpHandler.PowerUpList.
		GlobalStats.onBrutalityCollect += CollectPw1;
		GlobalStats.onFireOrbCollect += CollectPw2;
		GlobalStats.onSprintCollect += CollectPw3;
		GlobalStats.onLightningStrikeCollect += CollectPw4;
		GlobalStats.onFuryCollect += CollectPw5;
		GlobalStats.onTankCollect += CollectPw6;
		GlobalStats.onVampirismCollect += CollectPw7;
		GlobalStats.onRuthlessnessCollect += CollectPw8;
		GlobalStats.onReflectCollect += CollectPw9;
		GlobalStats.onBerserkCollect += CollectPw10;
		GlobalStats.onDexteryCollect += CollectPw11;
		GlobalStats.onVigorCollect += CollectPw12;
		GlobalStats.onIntelligenceCollect += CollectPw13;
		// When a run ends the counters are wiped rather than the mission being advanced.
		GlobalStats.onRunEnded += MissionInvalid;
	}

	/// <summary>
	/// Each CollectPw handler counts one pickup of its kind and rechecks the whole set.
	/// </summary>
	void CollectPw1()
	{
		pw1++;

		VerifyObjective();
	}

	void CollectPw2()
	{
		pw2++;

		VerifyObjective();
	}

	void CollectPw3()
	{
		pw3++;

		VerifyObjective();
	}

	void CollectPw4()
	{
		pw4++;

		VerifyObjective();
	}

	void CollectPw5()
	{
		pw5++;

		VerifyObjective();
	}

	void CollectPw6()
	{
		pw6++;

		VerifyObjective();
	}

	void CollectPw7()
	{
		pw7++;

		VerifyObjective();
	}

	void CollectPw8()
	{
		pw8++;

		VerifyObjective();
	}

	void CollectPw9()
	{
		pw9++;

		VerifyObjective();
	}

	void CollectPw10()
	{
		pw10++;

		VerifyObjective();
	}

	void CollectPw11()
	{
		pw11++;

		VerifyObjective();
	}

	void CollectPw12()
	{
		pw12++;

		VerifyObjective();
	}

	void CollectPw13()
	{
		pw13++;

		VerifyObjective();
	}
	/// <summary>
	/// Returns at the first counter that is short of the target. With targetProgress 2 and pw5 at
	/// 1, nothing happens. Once all thirteen reach 2, every further pickup calls CheckObjective
	/// again, because the counters are not reset here.
	/// </summary>
	void VerifyObjective()
	{
		if (pw1 < targetProgress)
		{	
			return;
		}
		
		if (pw2 < targetProgress)
		{
			return;
		}

		if (pw3 < targetProgress)
		{
			return;
		}

		if (pw4 < targetProgress)
		{
			return;
		}

		if (pw5 < targetProgress)
		{
			return;
		}

		if (pw6 < targetProgress)
		{
			return;
		}

		if (pw7 < targetProgress)
		{
			return;
		}

		if (pw8 < targetProgress)
		{
			return;
		}

		if (pw9 < targetProgress)
		{
			return;
		}

		if (pw10 < targetProgress)
		{
			return;
		}

		if (pw11 < targetProgress)
		{
			return;
		}

		if (pw12 < targetProgress)
		{
			return;
		}

		if (pw13 < targetProgress)
		{
			return;
		}
		
		CheckObjective();
	}
	
	/// <summary>
	/// Runs on the run-ended event, so progress toward the thirteen targets never carries from one
	/// run into the next.
	/// </summary>
	void MissionInvalid()
	{
		pw1 = 0;
		pw2 = 0;
		pw3 = 0;
		pw4 = 0;
		pw5 = 0;
		pw6 = 0;
		pw7 = 0;
		pw8 = 0;
		pw9 = 0;
		pw10 = 0;
		pw11 = 0;
		pw12 = 0;
		pw13 = 0;
	}
	
	void OnDestroy()
	{
		// Every subscription is removed so the static events hold no destroyed mission.
		GlobalStats.onRunEnded -= MissionInvalid;
		GlobalStats.onBrutalityCollect -= CollectPw1;
		GlobalStats.onFireOrbCollect -= CollectPw2;
		GlobalStats.onSprintCollect -= CollectPw3;
		GlobalStats.onLightningStrikeCollect -= CollectPw4;
		GlobalStats.onFuryCollect -= CollectPw5;
		GlobalStats.onTankCollect -= CollectPw6;
		GlobalStats.onVampirismCollect -= CollectPw7;
		GlobalStats.onRuthlessnessCollect -= CollectPw8;
		GlobalStats.onReflectCollect -= CollectPw9;
		GlobalStats.onBerserkCollect -= CollectPw10;
		GlobalStats.onDexteryCollect -= CollectPw11;
		GlobalStats.onVigorCollect -= CollectPw12;
		GlobalStats.onIntelligenceCollect -= CollectPw13;
	}
}
