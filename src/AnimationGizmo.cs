/*
 * Editor gizmo hooks: one call at zero offset when unselected, and two calls at plus and minus 0.5
 * on z when selected. DrawGizmoInternal does nothing here and is virtual.
 */
using UnityEngine;

[System.Serializable]
public class AnimationGizmo : MonoBehaviour{
	public Transform child_obj;
	//--------------------------------------------------------------------------------------
	public virtual void Awake(){
	}
	
	public virtual void OnDrawGizmos(){
		DrawGizmoInternal(Vector3.zero, false, null);
	}
	
	public virtual void OnDrawGizmosSelected(){
		DrawGizmoInternal(new Vector3(0, 0, 0.5f), true, null);
		DrawGizmoInternal(new Vector3(0, 0, -0.5f), true, null);
	}

	public virtual void DrawGizmoInternal(Vector3 _pos_offset, bool selected, GameObject trigger_obj){
	}
}//AnimationGizmo
