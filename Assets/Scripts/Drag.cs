/*
 * Moves a collider tagged Draggable along with a single finger. A raycast at touch start picks the
 * object and stores its depth and grab offset, and later Moved frames reposition it at that depth.
 */
using UnityEngine;

public class Drag : MonoBehaviour {

   private float dist;
   private bool dragging = false;
   private Vector3 offset;
   private Transform toDrag;

   void Update() {

       // No touch or more than one touch cancels any drag in progress.
       if (Input.touchCount != 1) {
           dragging = false;
           return;
       }

		Vector3 v3;

       Touch touch = Input.touches[0];
       Vector3 pos = touch.position;

       if(touch.phase == TouchPhase.Began) {

           RaycastHit hit;
           Ray ray = Camera.main.ScreenPointToRay(pos);
           if (Physics.Raycast(ray, out hit) && hit.collider.tag == "Draggable") {
               toDrag = hit.transform;
               // The z difference is used as the depth for ScreenToWorldPoint.
               dist = hit.transform.position.z - Camera.main.transform.position.z;
               v3 = new Vector3(pos.x, pos.y, dist);
               v3 = Camera.main.ScreenToWorldPoint(v3);
               // The offset keeps the grabbed point under the finger, so the object does not jump
               // to the touch.
               offset = toDrag.position - v3;
               dragging = true;
           }
       }

       if (dragging && touch.phase == TouchPhase.Moved) {
           v3 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, dist);
           v3 = Camera.main.ScreenToWorldPoint(v3);
           toDrag.position = v3 + offset;
       }

	   if (dragging) {
		   if (touch.phase ==TouchPhase.Ended || touch.phase ==TouchPhase.Canceled) {
			   dragging= false;
		   }
	   }
   }
}
