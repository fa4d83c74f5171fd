/*
 * Orbits the camera around a pivot by touch: one finger drags yaw and pitch, two fingers drag by
 * their midpoint and pinch to change distance, and with no fingers (or more than two) the last
 * per-frame angle change keeps turning the view. Every pose is rebuilt from rotationX, rotationY
 * and outdoorZoom in the same steps: yaw and pitch form a rotation, zoomAxis scaled by outdoorZoom
 * is carried through it, offset is added, and the camera turns -90 degrees about its own Y.
 * CameraControl toggles touch and saves the choice in PlayerPrefs for OnEnable to restore; while
 * off, Update leaves the transform alone.
 */
using UnityEngine;

public class TouchCamera : MonoBehaviour
{
	public float maxZoom = 2f;
	public float minZoom = .6f;
	public float minRotationY = -70f;
	public float maxRotationY;
	public float minRotationX = float.NegativeInfinity;
	public float maxRotationX = float.PositiveInfinity;
	public float startRotationX = 60f;
	public float startRotationY = -20f;
	/// <summary>
	/// Camera position relative to the pivot before rotation; outdoorZoom scales it, so a zoom of
	/// 0.6 puts the camera at 60% of this vector's length and 2 at twice it.
	/// </summary>
	public Vector3 zoomAxis = new Vector3(320f, 50f, 0);
	/// <summary>
	/// Added after zoomAxis has been rotated, so it shifts the whole orbit and does not turn with
	/// the camera.
	/// </summary>
	public Vector3 offset = new Vector3(0f, 50f, 0f);
	public float startZoom = 1f;
	public bool touchActive = true;
	protected float anchorX;
	protected float anchorY;
	protected float rotationX;
	protected float rotationY;
	/// <summary>
	/// Last drag's change in rotationX per frame, applied per second while no drag is active;
	/// starting at 5 makes the camera drift slowly until touched.
	/// </summary>
	protected float derivativeX = 5f;
	protected float derivativeY;
	protected float anchorAngleX;
	protected float anchorAngleY;
	protected float anchorDistance;
	protected float anchorFOV;
	protected float anchorZoom;
	/// <summary>
	/// Multiplies the velocities each idle frame; every assignment shown sets it to 1, so the
	/// velocity carries on undiminished.
	/// </summary>
	protected float dampingFactor = 1f;
	protected bool gotAnchor; 
	protected float outdoorZoom = 1f;
	
	protected int previousX;
	
	protected float positiveDeltaCount;
	protected float negativeDeltaCount;
	protected float sensitivityFactor = 1f;
	
	private float defaultFOV = 70f;
	private float sensitivityX = .25f;
	private float sensitivityY = .25f; 
	private float sensitivityZ = .25f;
	private float sensitivityZZ = .002f;

	private Vector3 startPos;
	private Quaternion startRot;
	private bool startTouchActive = true;
	public GameObject guiCameraStop;
	public GameObject guiCameraRun;
	
	void Awake(){
		startPos = transform.position;
		startRot = transform.rotation;
	}

	private void Start()
	{
		Debug.Log("Quality Settings " +  QualitySettings.names[QualitySettings.GetQualityLevel()]);
		// Makes the turn depend on the share of the screen dragged: at 1024 pixels wide the factor
		// is 1 and a 100-pixel drag turns 25 degrees; at 2048 wide it is 0.5 and a 200-pixel drag
		// gives the same 25.
		sensitivityFactor = 1024f / Screen.width;
		if(touchActive){
			transform.position = Vector3.zero;
			transform.rotation = Quaternion.Euler(0, -rotationX, 0) * 
			Quaternion.Euler(0, 0, -rotationY);
			transform.position = transform.TransformPoint(zoomAxis * outdoorZoom);
			transform.position += offset;
			
			// A quarter turn about the camera's own Y after positioning; every pose rebuild ends
			// with this step.
			transform.rotation *= Quaternion.Euler(0, -90, 0);
			
			// Assigned after the pose above is built, so these values first show when Update next
			// rebuilds the pose; startRotationY is negated to match the sign used for rotationY.
			rotationX = startRotationX;
			rotationY = -startRotationY;
			outdoorZoom = startZoom;
			gotAnchor = false;
		}
	}// end start

	/// <summary>
	/// Runs before Start. A saved "off" makes touchActive false, so Start then skips the orbit
	/// setup. CameraControl builds the pose later because
	/// startTouchActive is false. Both GUI objects must be assigned once the key exists.
	/// </summary>
	private void OnEnable(){
		gotAnchor = false;
		// Only a saved preference changes anything here; with no key, or with touchActive already
		// false, the camera is left as it is.
		if(touchActive && PlayerPrefs.HasKey("touchActive")){
			if(PlayerPrefs.GetInt("touchActive") == 0){
				touchActive = false;
				// Restores the pose recorded at the end of the last Update, or in Awake, so
				// re-enabling does not jump.
				transform.position = startPos;
				transform.rotation = startRot;
				guiCameraRun.SetActive(true);
				guiCameraStop.SetActive(false);
				startTouchActive = false;
			}else{
				transform.position = startPos;
				transform.rotation = startRot;
				touchActive = true;
				guiCameraRun.SetActive(false);
				guiCameraStop.SetActive(true);
			}
		}
	}

	private void Update()
	{
		if (touchActive)
		{
			//ROTATE AND ZOOM
			//std. touch system
			if(Input.touchCount == 1)
			{
				// No Damping while old damping
				dampingFactor = 1f;
				// Press anchor point and derv = 0
				if (Input.touches[0].phase == TouchPhase.Began)
				{
					// Later moves are measured from this anchor, not frame to frame, so the angle
					// depends only on the total finger travel since the touch began.
					gotAnchor = true;
					anchorX = Input.mousePosition.x;
					anchorY = Input.mousePosition.y;
					anchorAngleX = rotationX;
					anchorAngleY = rotationY;
				} else if (Input.touches[0].phase == TouchPhase.Moved){
					// if anchor and mouse down
					if (gotAnchor)
					{
						// Holds the negated old angles so that adding the new ones below leaves
						// this frame's change, e.g. 40 to 43 degrees gives 3, which the idle
						// branch keeps applying per second.
						derivativeX = -rotationX;
						derivativeY = -rotationY;
						
						// Horizontal travel turns yaw against the finger direction; vertical
						// travel changes pitch with it.
						rotationX = anchorAngleX + (Input.touches[0].position.x - anchorX) * -sensitivityX * sensitivityFactor;
						rotationY = anchorAngleY + (Input.touches[0].position.y - anchorY) * sensitivityY * sensitivityFactor;
						
						// Don't allow beyond vertical limits.
						
						if(rotationY > maxRotationY)
						{
							// Moving the anchor to the current point at the limit lets a reverse
							// drag respond at once, with no dead zone for the distance already
							// pushed past the limit.
							rotationY = maxRotationY;
							anchorY = Input.mousePosition.y;
							anchorAngleY = maxRotationY;
						}
						
						if(rotationY < minRotationY)
						{
							rotationY = minRotationY; 
							anchorY = Input.mousePosition.y;
							anchorAngleY = minRotationY;
						}
						
						derivativeX += rotationX;
						derivativeY += rotationY;
						
						transform.position = Vector3.zero;
						transform.rotation = Quaternion.Euler(0, -rotationX, 0) * 
						Quaternion.Euler(0, 0, -rotationY);
						transform.position = transform.TransformPoint(zoomAxis * outdoorZoom);
						transform.position += offset;
						transform.rotation *= Quaternion.Euler(0, -90, 0);
					}
				} else if(Input.touches[0].phase == TouchPhase.Ended){
					// if null release mouse, apply residual velocity and stop dragging
					gotAnchor = false;
				} 
			} else if(Input.touchCount == 2)
			{
				// No Damping while old damping
				dampingFactor = 1f;
				
				// 1 still down so track first touch only
				if(Input.touches[0].phase != TouchPhase.Ended && Input.touches[1].phase == TouchPhase.Ended){
					// One of two fingers lifted: re-anchor on the finger still down so the drag
					// carries on from its position without a jump.
					gotAnchor = true;
					anchorX = Input.touches[0].position.x;
					anchorY = Input.touches[0].position.y;
					anchorAngleX = rotationX;
					anchorAngleY = rotationY;
					dampingFactor = 1f;
				}else if(Input.touches[0].phase == TouchPhase.Ended && Input.touches[1].phase != TouchPhase.Ended){
					// 2 still down so track second touch only
					gotAnchor = true;
					anchorX = Input.touches[1].position.x;
					anchorY = Input.touches[1].position.y;
					anchorAngleX = rotationX;
					anchorAngleY = rotationY;
				}
				else if(Input.touches[0].phase == TouchPhase.Began || Input.touches[1].phase == TouchPhase.Began)
				{
					// Press anchor point, derv = 0
					Ray ray = Camera.main.ScreenPointToRay(Input.touches[0].position);
					RaycastHit hit;
					
					// Issue ray to mask to determine if gui element got hit.
					// Don't allow further pan/drag if so.
					if (Physics.Raycast(ray, out hit, Mathf.Infinity, 1 << LayerMask.NameToLayer("ly_gui")))
					{
						gotAnchor = false;
						return;
					}
					
					
					gotAnchor = true;
					
					// The midpoint of the two fingers is the drag anchor, while anchorDistance and
					// anchorZoom are the reference for the pinch.
					anchorX = (Input.touches[0].position.x + Input.touches[1].position.x) * .5f;
					anchorY = (Input.touches[0].position.y + Input.touches[1].position.y) * .5f;
					anchorAngleX = rotationX;
					anchorAngleY = rotationY;
					anchorDistance = Vector2.Distance(Input.touches[0].position, Input.touches[1].position);
					anchorZoom = outdoorZoom;
				}else if(Input.touches[0].phase == TouchPhase.Ended && Input.touches[1].phase == TouchPhase.Ended){
				// if null release mouse, apply residual velocity and stop dragging
					gotAnchor = false;
				}
				else if((Input.touches[0].phase == TouchPhase.Moved || Input.touches[1].phase == TouchPhase.Moved) && gotAnchor){
					float currentDistance = Vector2.Distance(Input.touches[0].position, Input.touches[1].position);
					Vector2 midpoint = (Input.touches[0].position + Input.touches[1].position) * .5f;
					
					derivativeX = -rotationX;
					derivativeY = -rotationY;
					
					// Handle Horizontal and Vertical motion.
					rotationX = anchorAngleX + (midpoint.x - anchorX) * -sensitivityX * sensitivityFactor;
					rotationY = anchorAngleY + (midpoint.y - anchorY) * sensitivityY * sensitivityFactor;
					
					// Don't allow beyond vertical limits.
					
					if(rotationY > maxRotationY)
					{
						rotationY = maxRotationY;
						anchorY = midpoint.y;
						anchorAngleY = maxRotationY;
					}
					
					if(rotationY < minRotationY)
					{
						rotationY = minRotationY;
						anchorY = midpoint.y;
						anchorAngleY = minRotationY;
					}
					
					derivativeX += rotationX;
					derivativeY += rotationY;
					
					transform.position = Vector3.zero;
					transform.rotation = Quaternion.Euler(0, -rotationX, 0) * 
					Quaternion.Euler(0, 0, -rotationY);
					
					// Handle Zooming
					float tempZoom = anchorZoom + (anchorDistance - currentDistance) * sensitivityZZ * sensitivityFactor; 
					if(tempZoom > maxZoom)
					{
						tempZoom = maxZoom;
						// Rebasing the pinch reference at the limit lets the zoom move back as
						// soon as the fingers reverse.
						anchorDistance = currentDistance;
						anchorZoom = tempZoom;
					}
					
					if(tempZoom < minZoom)
					{
						tempZoom = minZoom;
						anchorDistance = currentDistance;
						anchorZoom = tempZoom;
					}
					
					outdoorZoom = tempZoom;
					transform.position = transform.TransformPoint(zoomAxis * outdoorZoom);
					transform.position += offset;
					transform.rotation *= Quaternion.Euler(0, -90, 0);
				}
			} else{ // TOUCH COUNT ELSE
				// If anchor is null apply damping, else cameras in sync
				derivativeX *= dampingFactor;
				derivativeY *= dampingFactor;
				
				rotationX += derivativeX * Time.deltaTime;
				
				rotationY += derivativeY * Time.deltaTime;
				
				if(rotationY > maxRotationY)
				{
					rotationY = maxRotationY;
				}
				if(rotationY < minRotationY)
				{
					rotationY = minRotationY;
				}
				transform.position = Vector3.zero;
				transform.rotation = Quaternion.Euler(0, -rotationX, 0) *
				Quaternion.Euler(0, 0, -rotationY);
				transform.position = transform.TransformPoint(zoomAxis * outdoorZoom);
				transform.position += offset;
				
				transform.rotation *= Quaternion.Euler(0, -90, 0);
			}
		} // Touch IF

		// Recorded every frame, also while touch is off, so OnEnable restores the last pose shown.
		startPos = transform.position;
		startRot = transform.rotation;
	}// end update
	
	/// <summary>
	/// Turning touch on resets the drift to 5, but resets the pose to the start angles only the
	/// first time after OnEnable loaded a saved off state, because startTouchActive then stays
	/// true.
	/// </summary>
	public void CameraControl(){
		if(touchActive){
			touchActive = false;
			PlayerPrefs.SetInt("touchActive", 0);
			guiCameraRun.SetActive(true);
			guiCameraStop.SetActive(false);
		}else{
			touchActive = true;
			derivativeX = 5f;
			dampingFactor = 1f;
			PlayerPrefs.SetInt("touchActive", 1);
			guiCameraRun.SetActive(false);
			guiCameraStop.SetActive(true);
			if(!startTouchActive){
				transform.position = Vector3.zero;
				transform.rotation = Quaternion.Euler(0, -rotationX, 0) * 
				Quaternion.Euler(0, 0, -rotationY);
				transform.position = transform.TransformPoint(zoomAxis * outdoorZoom);
				transform.position += offset;
				
				transform.rotation *= Quaternion.Euler(0, -90, 0);
				
				rotationX = startRotationX;
				rotationY = -startRotationY;
				outdoorZoom = startZoom;
				gotAnchor = false;
				startTouchActive = true;
			}
		}
	}
}
