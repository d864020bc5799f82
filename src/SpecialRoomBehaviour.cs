/*
 * Base for special rooms. Start makes sure the door sound groups exist, then spawns a random door
 * prefab matching doorSize, turned and shifted by corridorSide, as a child of the room. The
 * properties must be set before Start, and subclasses call base.Start first.
 */
using UnityEngine;

public class SpecialRoomBehaviour : MonoBehaviour {
		
	public GameObject doorSGCreator;
	
	protected Room specialRoom;
	
	protected int corridorSide;
	
	protected int doorStartPosX = 0;
	protected int doorStartPosY = 0;
	
	protected int doorSize = 0;
	
	protected GameObject doorInstance;
	protected GenericDoorBehavior doorHandler;
	
	private bool rotateIcon = false;
	
	public Room SpecialRoom{set{specialRoom = value;}}
	
	public int CorridorSide{set{corridorSide = value;}}
	
	public int DoorStartPosX{set{doorStartPosX = value;}}
	public int DoorStartPosY{set{doorStartPosY = value;}}
	
	public int DoorSize{set{doorSize = value;}}
	
	protected virtual void Start() {
		if(doorSGCreator == null) {
			doorSGCreator = (GameObject)Resources.Load("Special-Room-Doors-SG-Creator", typeof(GameObject));
		}
		
		if(MasterAudio.GrabGroup("Open-Chest", false) == null) {
			Instantiate(doorSGCreator);
		}
		
		GameObject doorToInstantiate = null;
		Quaternion doorRotation = Quaternion.identity;
		
		// Each side adds 90 degrees of yaw. Side 1 moves the door one tile down in Y and side 3
		// moves it one tile up, and sides 0 and 1 flag the minimap icon.
		switch(corridorSide) {
		case 0:
			doorRotation = Quaternion.Euler(-90f, 0f, 0f);
			rotateIcon = true;
			break;
		case 1:
			doorRotation = Quaternion.Euler(-90f, 90f, 0f);
			doorStartPosY--;
			rotateIcon = true;
			break;
		case 2:
			doorRotation = Quaternion.Euler(-90f, 180f, 0f);
			break;
		case 3:
			doorRotation = Quaternion.Euler(-90f, 270f, 0f);
			doorStartPosY++;
			break;
		}
		
		// doorStartPosY sets world x and doorStartPosX sets world z.
		Vector3 doorPos = new Vector3(doorStartPosY * DungeonGenerator.Instance.TILE_SIZE, 0f, doorStartPosX * DungeonGenerator.Instance.TILE_SIZE);
		
		switch(doorSize) {
		case 1:
			doorToInstantiate = DungeonGenerator.Instance.tileset.doorOneSlot[Random.Range(0, DungeonGenerator.Instance.tileset.doorOneSlot.Length)];
			break;
		case 2:
			doorToInstantiate = DungeonGenerator.Instance.tileset.doorTwoSlot[Random.Range(0, DungeonGenerator.Instance.tileset.doorTwoSlot.Length)];
			break;
		case 3:
			doorToInstantiate = DungeonGenerator.Instance.tileset.doorThreeSlot[Random.Range(0, DungeonGenerator.Instance.tileset.doorThreeSlot.Length)];
			break;
		default:
			break;
		}
		
		doorInstance = (GameObject)Instantiate(doorToInstantiate, doorPos, doorRotation);
		doorHandler = doorInstance.GetComponent<GenericDoorBehavior>();
		doorInstance.transform.parent = transform;
		
		// DontRequireReceiver avoids an error when no component handles FlipMinimapIcon.
		if(rotateIcon) doorInstance.SendMessage("FlipMinimapIcon", SendMessageOptions.DontRequireReceiver);
	}
}
