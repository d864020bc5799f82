/*
 * Tracks how many times each of thirteen buff events fires and reports the largest single count as
 * mission progress. Each collect handler bumps one slot of buffs, then VerifyObjective recomputes
 * progress from all slots. The onRunEnded event clears every slot.
 */
using UnityEngine;

public class MissionBuffStack : MissionRootClass {
	
	/// <summary>
	/// Holds one counter per buff event, in the order OnEnable subscribes them: slot 0 is
	/// onBrutalityCollect and slot 12 is onVigorCollect.
	/// </summary>
	private int[] buffs;
	
	void Awake() {
		// Allocated in Awake so the array exists before OnEnable subscribes handlers that index
		// into it.
		buffs = new int[13];
	}
	
	void OnEnable() {
		GlobalStats.onBrutalityCollect += CollectBuff1;
		GlobalStats.onBerserkCollect += CollectBuff2;
		GlobalStats.onTankCollect += CollectBuff3;
		GlobalStats.onFireOrbCollect += CollectBuff4;
		GlobalStats.onSprintCollect += CollectBuff5;
		GlobalStats.onLightningStrikeCollect += CollectBuff6;
		GlobalStats.onVampirismCollect += CollectBuff7;
		GlobalStats.onFuryCollect += CollectBuff8;
		GlobalStats.onIntelligenceCollect += CollectBuff9;
		GlobalStats.onRuthlessnessCollect += CollectBuff10;
		GlobalStats.onDexteryCollect += CollectBuff11;
		GlobalStats.onReflectCollect += CollectBuff12;
		GlobalStats.onVigorCollect += CollectBuff13;
		GlobalStats.onRunEnded += MissionInvalid;
	}
	
	void CollectBuff1() {
		buffs[0]++;
		VerifyObjective();
	}
	
    void CollectBuff2() {
		buffs[1]++;
		VerifyObjective();
	}
	
	void CollectBuff3() {
		buffs[2]++;
		VerifyObjective();
	}
	
	void CollectBuff4() {
		buffs[3]++;
		VerifyObjective();
	}	
	
	void CollectBuff5() {
		buffs[4]++;
		VerifyObjective();
	}
	
	void CollectBuff6() {
		buffs[5]++;
		VerifyObjective();
	}
	
	void CollectBuff7() {
		buffs[6]++;
		VerifyObjective();
	}
	
	void CollectBuff8() {
		buffs[7]++;
		VerifyObjective();
	}
	
	void CollectBuff9() {
		buffs[8]++;
		VerifyObjective();
	}
	
	void CollectBuff10() {
		buffs[9]++;
		VerifyObjective();
	}
	
	void CollectBuff11() {
		buffs[10]++;
		VerifyObjective();
	}
	
	void CollectBuff12() {
		buffs[11]++;
		VerifyObjective();
	}
	
	void CollectBuff13() {
		buffs[12]++;
		VerifyObjective();
	}
	
	/// <summary>
	/// Sets progress to the largest count minus one, because the base CheckObjective adds one back.
	/// With counts 2 and 3, progress becomes 2 here and is reported as 3.
	/// </summary>
	void VerifyObjective() {
		int maxValue = 0;
		for (byte i = 0; i < buffs.Length; i++) {
			if (buffs[i] > maxValue) {
				maxValue = buffs[i];
			}
		}
		currentProgress = maxValue - 1;
		CheckObjective();
	}
	
	/// <summary>
	/// Zeroes every count, so the recomputed maximum is 0, which is stored as -1 and then reported
	/// as 0.
	/// </summary>
	void MissionInvalid() {
		for (byte i = 0; i < buffs.Length; i++) {
			buffs[i] = 0;
		}
		VerifyObjective();
	}
	
	void OnDestroy() {
		GlobalStats.onBrutalityCollect -= CollectBuff1;
		GlobalStats.onBerserkCollect -= CollectBuff2;
		GlobalStats.onTankCollect -= CollectBuff3;
		GlobalStats.onFireOrbCollect -= CollectBuff4;
		GlobalStats.onSprintCollect -= CollectBuff5;
		GlobalStats.onLightningStrikeCollect -= CollectBuff6;
		GlobalStats.onVampirismCollect -= CollectBuff7;
		GlobalStats.onFuryCollect -= CollectBuff8;
		GlobalStats.onIntelligenceCollect -= CollectBuff9;
		GlobalStats.onRuthlessnessCollect -= CollectBuff10;
		GlobalStats.onDexteryCollect -= CollectBuff11;
		GlobalStats.onReflectCollect -= CollectBuff12;
		GlobalStats.onVigorCollect -= CollectBuff13;
		GlobalStats.onRunEnded -= MissionInvalid;
	}
}
