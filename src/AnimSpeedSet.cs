/*
 * Plays each listed Animation once, on the first RunEvents call, at anim_speed. Start deactivates
 * the entire root hierarchy this object belongs to, including this object.
 */
using UnityEngine;

[System.Serializable]
public class AnimSpeedSet : MonoBehaviour{
	public Animation[] animation_list;
	public float anim_speed = 1.0f;
	bool m_triggered = false;
	//--------------------------------------------------------------------------------------
	public virtual void Start(){
		transform.root.gameObject.SetActiveRecursively(false);
	}
	
	public virtual void RunEvents(){
		if (m_triggered)
			return;
		// Latched, so later RunEvents calls are no-ops.
		m_triggered = true;
		for (int i = 0; i < animation_list.Length; i++){
			animation_list[i].Play();
			foreach (AnimationState _state in animation_list[i]){
				_state.speed = anim_speed;
			}
		}
	}
}//AnimSpeedSet
