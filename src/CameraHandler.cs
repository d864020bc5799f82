using UnityEngine;
using System.Collections;

/// <summary>
/// Handles the camera, locking it to the player.
/// </summary>
public class CameraHandler : MonoBehaviour 
{
    /// <summary>
    /// The map camera object
    /// </summary>
	public GameObject mapCameraGO;
    /// <summary>
    /// The map camera component
    /// </summary>
	private Camera mapCamera;

    /// <summary>
    /// The camera transform
    /// </summary>
	public Transform cameraTransform;
    /// <summary>
    /// The target position
    /// </summary>
	private Vector3 targetPosition;
    /// <summary>
    /// The target rotation
    /// </summary>
	private Vector3 targetRotation;
    /// <summary>
    /// The target transform
    /// </summary>
	private Transform targetTransform;

    /// <summary>
    /// Instance reference
    /// </summary>
    private static CameraHandler instance;

    /// <summary>
    /// The map field of view to reach when enlarged
    /// </summary>
    private float maxSize = 60.0f;

	// Use this for initialization
    /// <summary>
    /// Executed on Awake
    /// </summary>
	void Awake() 
    {
        instance = this;

        mapCamera = mapCameraGO.GetComponent<Camera>();
        // Starts at 1, the same floor MinimizeMap returns to, so the first zoom grows from the
        // smallest view.
        mapCamera.fieldOfView = 1.0f;

        // Hidden at start; StartViewMap reads activeSelf to choose the zoom direction.
        mapCameraGO.SetActive(false);
	}

    void OnDestroy()
    {
        instance = null;
    }

    void OnEnable()
    {
        KeyboardInputManager.Instance.onStartViewMap += this.StartViewMap;
    }

    void OnDisable()
    {
        if (KeyboardInputManager.Instance != null)
        {
            KeyboardInputManager.Instance.onStartViewMap -= this.StartViewMap;
        }
    }

    /// <summary>
    /// Starts the view map.
    /// </summary>
    public void StartViewMap()
    {
        // Stops any zoom in progress so an enlarge and a minimize never step the field of view in
        // the same frame.
        this.StopAllCoroutines();
        // The map stays active during an enlarge, so pressing again mid-zoom shrinks it from its
        // current size.
        if (mapCameraGO.activeSelf)
        {
            StartCoroutine(MinimizeMap());
        }
        else
        {
            StartCoroutine(EnlargeMap());
        }
    }

    /// <summary>
    /// Enlarges the map field of view.
    /// </summary>
    /// <returns></returns>
    private IEnumerator EnlargeMap()
    {
        mapCameraGO.SetActive(true);

        while(mapCamera.fieldOfView < maxSize)
        {
            yield return null;
            // Steps 4.2 per frame after each yield: from 1, fourteen steps reach 59.8, the
            // fifteenth reaches 64, and the line below clamps it to 60.
            mapCamera.fieldOfView += 4.2f;
        }

        mapCamera.fieldOfView = maxSize;
    }

    /// <summary>
    /// Decreases the map field of view.
    /// </summary>
    /// <returns></returns>
    private IEnumerator MinimizeMap()
    {
        while (mapCamera.fieldOfView > 1.0f)
        {
            yield return null;
            // Clamps to 1 so the loop ends exactly at the floor that EnlargeMap starts from.
            if (mapCamera.fieldOfView - 4.2f < 1.0f)
            {
                mapCamera.fieldOfView = 1.0f;
            }
            else
            {
                mapCamera.fieldOfView -= 4.2f;
            }
        }

        // Hidden only after fully shrunk, so the next toggle enlarges.
        mapCameraGO.SetActive(false);
    }

    /// <summary>
    /// Late Update
    /// </summary>
    void LateUpdate()
    {
        // With no target set, the camera keeps its last position.
        if (targetTransform != null)
        {
            targetPosition = targetTransform.position;
            // Height is dropped so only X and Z follow the target; the shake offset is added
            // afterwards and can still move the camera vertically.
            targetPosition.y = 0.0f;

            cameraTransform.position = targetPosition + EffectsHandler.Instance.ShakeOffset;
        }
    }

    /// <summary>
    /// Set the target for the camera
    /// </summary>
    /// <value>The target transform.</value>
    public Transform TargetTransform
    {
        set
        {
            targetTransform = value;
        }
    }

    /// <summary>
    /// Gets the instance.
    /// </summary>
    /// <value>
    /// The instance.
    /// </value>
    public static CameraHandler Instance
    {
        get
        {
            if (instance == null)
            {
                // Looks the object up when it is used before Awake or after OnDestroy; stays null
                // if no CameraHandler is in the scene.
                instance = FindObjectOfType(typeof(CameraHandler)) as CameraHandler;
            }

            return instance;
        }
    }
}
