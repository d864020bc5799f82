/*
 * Serializable talent entry; its maximum level defaults to 5.
 */
using UnityEngine;

[System.Serializable]
public class Talent 
{
	public int talentId;
	public int	talentLevel;
	public int talentReq;
	public bool talentSpecificReq;
	public int talentPrice;
	public int talentMaxLevel = 5;
}
