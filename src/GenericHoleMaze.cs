/*
 * Places a room's prize chest after the base class has set up the door. When the chest reports a
 * successful interaction, it plays the open sound, spawns a power-up and throws gold scaled by
 * character level. Start reads the prize fields only once, so the write-only properties must be
 * set before it runs. Subclasses extend Start and OnPrizeCollect.
 */
using UnityEngine;

public class GenericHoleMaze : SpecialRoomBehaviour {
	
	protected bool roomComplete = false;
	protected bool roomActive = false;
	
	protected int prizePosX = 0;
	protected int prizePosY = 0;
	protected int prizeSide = 0;
	
	protected GenericChestBehavior chestHandler;
	protected GameObject chestObject;
	
	public int PrizePosX{set{prizePosX = value;}}
	public int PrizePosY{set{prizePosY = value;}}
	public int PrizeSide{set{prizeSide = value;}}
	
	protected override void Start() {
		base.Start();
		
		Quaternion chestRotation = Quaternion.identity;
		Vector3 chestPos = new Vector3(prizePosX * DungeonGenerator.Instance.TILE_SIZE, 0f, prizePosY * DungeonGenerator.Instance.TILE_SIZE);
		
		// prizeSide turns the chest in 90-degree steps of yaw. Any value outside 0–3 keeps the
		// identity rotation, without the -90 tilt on x.
		switch(prizeSide) {
		case 0: //NW
			chestRotation = Quaternion.Euler(-90f, 90f, 0f);
			break;
		case 1: //NE
			chestRotation = Quaternion.Euler(-90f, 180f, 0f);
			break;
		case 2: //SE
			chestRotation = Quaternion.Euler(-90f, 270f, 0f);
			break;
		case 3: //SW
			chestRotation = Quaternion.Euler(-90f, 0f, 0f);
			break;
		default:
			break;
		}
		
		chestObject = (GameObject)Instantiate(DungeonGenerator.Instance.tileset.dungeonChest, chestPos, chestRotation);
		chestHandler = chestObject.GetComponent<GenericChestBehavior>();
		// Because OnPrizeCollect is virtual, this subscription runs any subclass override on each
		// successful interaction.
		chestHandler.onSuccessfulInteract += OnPrizeCollect;
		chestObject.transform.parent = transform;
		// tiles is indexed [y, x], the reverse of the order used for chestPos.
		DungeonGenerator.Instance.tiles[prizePosY, prizePosX].id += 1000;
	}
	
	public virtual void OnPrizeCollect() {
		MasterAudio.PlaySoundAndForget("Open-Chest");
		
		PowerUpHandler.Instance.SpawnPowerUp(chestObject.transform.position, chestObject.transform.rotation);
		// At level 3 the gold is round(0.2*3*10)=6 up to round(1.2*3*10)=36.
		GoldDropHandler.Instance.SpawnGoldForward(chestObject.transform.position, chestObject.transform.up,
			Mathf.RoundToInt(Random.Range(0.2f, 1.2f) * PlayerStats.currentCharacter.characterLevel * 10));
	}
}
