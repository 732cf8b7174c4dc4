/*
 * Accumulates frame time while UpdateMy is called each frame, saves and restores it under
 * param_name in ObscuredPrefs, and maps it through anim_curve.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

[System.Serializable]
public class AnimationCurveMy : MonoBehaviour{
	public string param_name = "<NoName>";
	/// <summary>
	/// The default curve rises linearly from 1 at time 0 to 2 at time 60.
	/// </summary>
	public AnimationCurve anim_curve = AnimationCurve.Linear(0, 1, 60, 2);
	public bool time_in_minutes;
	float m_time;
	//--------------------------------------------------------------------------------------
	public virtual void UpdateMy(){
		m_time += Time.deltaTime;
	}

	public virtual void SaveState(){
		ObscuredPrefs.SetFloat(param_name, m_time);
	}

	public virtual void LoadState(){
		m_time = ObscuredPrefs.GetFloat(param_name);
	}

	public virtual float Evaluate(){
		return Evaluate(m_time);
	}
	
	public virtual float Evaluate(float _time){
		// With time_in_minutes set, 90 seconds becomes 1.5 on the curve's axis.
		return anim_curve.Evaluate(time_in_minutes ? _time / 60 : _time);
	}
}//AnimationCurveMy
