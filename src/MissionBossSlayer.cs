/*
 * Completes once Gummy, IceKing and KeeOth have each been killed in the same run. Each kill raises
 * that boss's count and runs VerifyObjective, and a run end sets all three counts to zero.
 */
using UnityEngine;


#pragma warning disable 0618

public class MissionBossSlayer : MissionRootClass
{
	int gummyKills;
	int iceKingKills;
	int keeOthKills;
		
	void OnEnable()
	{
		GlobalStats.onGummyKilled += GummyKill;
		GlobalStats.onIceKingKilled += IceKingKill;
		GlobalStats.onKeeOthKilled += KeeOthKill;
		GlobalStats.onRunEnded += MissionInvalid;
	}
	
	void MissionInvalid()
	{
		gummyKills = 0;
		iceKingKills = 0;
		keeOthKills = 0;
	}
	
	void GummyKill()
	{
		gummyKills++;
		
		VerifyObjective();
	}
	
	void IceKingKill()
	{
		iceKingKills++;
		
		VerifyObjective();
	}
	
	void KeeOthKill()
	{
		keeOthKills++;
		
		VerifyObjective();
	}
	
	/// <summary>
	/// Any boss still at zero kills blocks progress; once all three have been killed, every further
	/// boss kill calls CheckObjective again.
	/// </summary>
	void VerifyObjective()
	{
		if (gummyKills == 0)
		{
			return;
		}
		
		if (iceKingKills == 0)
		{
			return;
		}
		
		if (keeOthKills == 0)
		{
			return;
		}
		
		
		
		CheckObjective();
	}

	void OnDestroy()
	{
		GlobalStats.onGummyKilled -= GummyKill;
		GlobalStats.onIceKingKilled -= IceKingKill;
		GlobalStats.onKeeOthKilled -= KeeOthKill;
		GlobalStats.onRunEnded -= MissionInvalid;
	}
}
