/*
 * Lets one finger spin an object about its local up axis and two fingers pinch its uniform scale,
 * stepping 0.03 per frame between currentScaleX and four times it. The defaultScale fields hold
 * the scale being applied, not the object's own scale, so the first pinch sets localScale from
 * these values.
 */
using UnityEngine;

public class TouchPhaseExample : MonoBehaviour 
{
    public GameObject mBundleInstance;
    public float      rotationSpeed;
    

    public float defaultScaleX = 1;
    public float defaultScaleY = 1;
    public float defaultScaleZ = 1;

    public float currentScaleX = 0.5f;
    public float currentScaleY = 0.5f;
    public float currentScaleZ = 0.5f;

	void Start () 
    {
        // With no object assigned, the component acts on its own GameObject.
        if(mBundleInstance == null)
        {
            mBundleInstance = this.gameObject;
        }
	}

	void Update () 
    {

        if (Input.touchCount == 1)
        {
        if (Input.GetTouch(0).phase == TouchPhase.Moved)
        {
            Vector2 deltaPosition = Input.GetTouch(0).deltaPosition;
            // Dragging right turns the object negatively about its up axis by the pixel movement
            // times deltaTime times rotationSpeed.
            mBundleInstance.transform.Rotate(Vector3.up * -deltaPosition.x * Time.deltaTime * rotationSpeed);
        }
		}

        if (Input.touchCount == 2)
        {
            Touch touchZero = Input.GetTouch(0);
            Touch touchOne = Input.GetTouch(1);

            // If BOTH Touch Phases Are Moved
            if (touchZero.phase == TouchPhase.Moved && touchOne.phase == TouchPhase.Moved)
            {
                // Subtracting deltaPosition gives each finger's position last frame, so the
                // difference of the two spans is this frame's pinch change; positive means the
                // fingers moved apart.
                Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
                Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

                float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
                float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
                float deltaMagnitudeDiff = touchDeltaMag - prevTouchDeltaMag;

                // Pinch In

                if (deltaMagnitudeDiff > 0)
                {
                    // Max Scale Check
                    if (defaultScaleX < currentScaleX * 4)
                    {
                        // Not Scale Updated For Pinching
                        if (defaultScaleX >= currentScaleX)
                        {
                            // Only the X value decides the limits; Y and Z step with it. With the
                            // defaults the upper bound is 4 × 0.5 = 2, and stepping by 0.03 from 1
                            // the last step goes from 1.99 to 2.02.
                            defaultScaleX += 0.03f;
                            defaultScaleY += 0.03f;
                            defaultScaleZ += 0.03f;

                            mBundleInstance.transform.localScale = new Vector3(defaultScaleX, defaultScaleY, defaultScaleZ);
                        }

                        // Scale Updated For Pinching
                        else if (defaultScaleX >= (currentScaleX - 0.1))
                        {
                            // Covers a scale left just below the minimum: shrinking from 1 steps
                            // from 0.52 to 0.49, which this branch still lets grow because it is
                            // within 0.1.
                            defaultScaleX += 0.03f;
                            defaultScaleY += 0.03f;
                            defaultScaleZ += 0.03f;

                            mBundleInstance.transform.localScale = new Vector3(defaultScaleX, defaultScaleY, defaultScaleZ);
                        }
                    }
                }
                // Pinch Out
                else if (deltaMagnitudeDiff < 0)
                {
                    // Min Scale Check
                    if (defaultScaleX > currentScaleX)
                    {
                        // Shrinks only while above currentScaleX, so the scale passes that minimum
                        // by at most one step.
                        defaultScaleX -= 0.03f;
                        defaultScaleY -= 0.03f;
                        defaultScaleZ -= 0.03f;

                        mBundleInstance.transform.localScale = new Vector3(defaultScaleX, defaultScaleY, defaultScaleZ);
                    }
                }
            }
        }
	}
}
