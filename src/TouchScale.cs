/*
 * Picks a 2D collider on the interactable layers under the first finger, drags it with that
 * finger, and with a second finger rotates it about Z and scales it by how far apart the fingers
 * are. HandleFirstTouch must run before HandleSecondTouch each frame, because the second reads the
 * first touch's world position and phase from the same frame. Lifting the first finger ends the
 * selection.
 */
using UnityEngine;

public class TouchScale : MonoBehaviour {

    public LayerMask interactableObjects;

    /// <summary>
    /// Public, so an object set in the Inspector counts as already picked and can be dragged
    /// without a hit test.
    /// </summary>
    public Transform selectedTransform;

    // Touch 1
    private Touch firstTouch;
    private Vector3 firstTouchPosition;
    /// <summary>
    /// Distance from the finger to the object's pivot at pick time, so dragging keeps the grab
    /// point under the finger instead of snapping the pivot to it.
    /// </summary>
    private Vector3 firstTouchOffset;

    // Touch 2
    private Touch secondTouch;
    private Vector3 secondTouchPosition;
    private float initialDistance;
    private float currentDistance;
    private Vector3 initialScale;
    private Vector3 lastDirection;
    private Vector3 currentDirection;

    // Scale limits
    public float minScale = 0.3f;
    public float maxScale = 3.0f;

    // Update is called once per frame
    void Update()
    {
        HandleTouches();
    }

    // Call all touch methods
    private void HandleTouches()
    {
        if (Input.touchCount > 0)
        {
            HandleFirstTouch();
            if (Input.touchCount > 1)
            {

                HandleSecondTouch();

            }
        }
    }

    private void HandleFirstTouch()
    {
        firstTouch = Input.GetTouch(0);
        firstTouchPosition = Camera.main.ScreenToWorldPoint(firstTouch.position);

        if (selectedTransform == null)
        {
            if (firstTouch.phase == TouchPhase.Began)
            {
                Collider2D collider = Physics2D.OverlapPoint(firstTouchPosition, interactableObjects);
                if (collider != null)
                {
                    selectedTransform = collider.transform;
                    firstTouchOffset = selectedTransform.position - firstTouchPosition;
                }
            }
        }
        else
        {
            switch (firstTouch.phase)
            {
                case TouchPhase.Moved:
                    // With two fingers down the object does not follow the first finger; only
                    // rotation and scale change.
                    if (Input.touchCount == 1)
                    {
                        SetPosition(firstTouchPosition);
                    }
                    break;
                case TouchPhase.Ended:
                case TouchPhase.Canceled:
                    // Releasing the first finger drops the selection even while a second finger is
                    // still down.
                    selectedTransform = null;
                    break;
            }
        }
    }

    private void HandleSecondTouch()
    {
        Debug.Log("HandleSecondTouch");

        if (selectedTransform != null)
        {
            secondTouch = Input.GetTouch(1);
            secondTouchPosition = Camera.main.ScreenToWorldPoint(secondTouch.position);

            if (secondTouch.phase == TouchPhase.Began)
            {
                // The direction feeds the frame-to-frame rotation, while the distance and scale
                // kept here stay the reference for scaling during the whole gesture.
                currentDirection = secondTouchPosition - firstTouchPosition;
                lastDirection = currentDirection;
                currentDistance = lastDirection.magnitude;
                initialDistance = currentDistance;
                initialScale = selectedTransform.localScale;
            }
            else if (secondTouch.phase == TouchPhase.Moved || firstTouch.phase == TouchPhase.Moved)
            {
                currentDirection = secondTouchPosition - firstTouchPosition;
                // Vector3.Angle is unsigned (0 to 180), so the cross product's Z sets the
                // direction: from (1,0) to (0,1) the Z is -1, the angle stays +90 and the object
                // turns counterclockwise with the fingers.
                float angle = Vector3.Angle(currentDirection, lastDirection);

                if (Vector3.Cross(currentDirection, lastDirection).z > 0)
                {
                    angle = -angle;
                }

                SetRotation(angle);

                lastDirection = currentDirection;

                currentDistance = currentDirection.magnitude;
                // Scale is measured from the gesture's start, not from the last frame: fingers
                // going from 2 to 3 units apart give 1.5 times the starting scale.
                float percentDifference = currentDistance / initialDistance;
                SetScale(percentDifference);
            }
            //We need to offset the image's position according to the first touch position when the second touch has ended or canceled for a smooth rotation
            if(secondTouch.phase == TouchPhase.Ended || secondTouch.phase == TouchPhase.Canceled)
            {
                firstTouchOffset = selectedTransform.position - firstTouchPosition;
            }
        }
    }

    private void SetPosition(Vector3 position)
    {
        if (selectedTransform != null)
        {
            Vector3 touchPosition = position + firstTouchOffset;
            // Keeps the object's own depth so only X and Y follow the finger.
            touchPosition.z = selectedTransform.position.z;
            selectedTransform.position = touchPosition;
        }
    }

    private void SetRotation(float angle)
    {
        if (selectedTransform != null)
        {
            selectedTransform.Rotate(Vector3.forward, angle);
        }
    }

    private void SetScale(float percentDifference)
    {
        if (selectedTransform != null)
        {
            Vector3 newScale = initialScale * percentDifference;
            // A result out of range is skipped rather than clamped, leaving the last accepted
            // scale; the bounds are strict and test only X and Y, and Z is set to 1.
            if (newScale.x > minScale && newScale.y > minScale && newScale.x < maxScale && newScale.y < maxScale)
            {
                newScale.z = 1;
                selectedTransform.localScale = newScale;
            }
        }
    }
}
