/*
 * Plays either this object's own Animation, when animation_list is empty, or every listed
 * Animation. It sets speed and start time on each state, then samples so the pose applies at once.
 * Flags choose whether Start, OnRunEvent or both trigger playback. SetAnimInfo must run before
 * playback for its offset and speed to apply.
 */
using UnityEngine;

[System.Serializable]
public class AnimSpeedSet2 : MonoBehaviour{
	public Animation[] animation_list;
	public float anim_speed = 1.0f;
	public float anim_time;
	public bool on_start = true;
	public bool on_run_event = true;
	public bool play_automatically = true;
	public bool on_destroy_stop;
	bool m_triggered = false;
	Animation m_animation;
	float m_anim_time_offset;
	//--------------------------------------------------------------------------------------
	public virtual void Awake(){
		// m_animation stays null when the list has entries, which routes both OnPlayAnimation and
		// OnDestroyMy through the list.
		if (animation_list.Length == 0)
			m_animation = animation;
	}

	public virtual void Start(){
		if (on_start)
			OnPlayAnimation();
	}

	public virtual void OnRunEvent(){
		if (on_run_event)
			OnPlayAnimation();
	}

	public virtual void OnPlayAnimation(){
		if (m_animation)
			SetAnimationStates(m_animation);
		else {
			for (int i = 0; i < animation_list.Length; i++)
				SetAnimationStates(animation_list[i]);
		}
	}

	void SetAnimationStates(Animation _animation){
		_animation.Play();
		foreach (AnimationState _state in _animation){
			// With play_automatically false the speed is 0, freezing the animation at the time set
			// below.
			_state.speed = play_automatically ? anim_speed : 0;
			// With anim_time 0.5 and offset 0.25, the state time becomes 0.75; when both are zero,
			// the state time is left untouched.
			if (anim_time != 0 || m_anim_time_offset != 0)
				_state.time = anim_time + m_anim_time_offset;
		}
		// Sample applies the pose immediately instead of waiting for the next animation update.
		_animation.Sample();
	}

	public virtual void OnDestroyMy() {
		if (m_animation)
			m_animation.Stop();
		else {
			for (int i = 0; i < animation_list.Length; i++)
				animation_list[i].Stop();
		}
	}

	public virtual void SetAnimInfo(float _time_offset, float _anim_speed){
		m_anim_time_offset = _time_offset;
		anim_speed = _anim_speed;
	}
}//AnimSpeedSet2
