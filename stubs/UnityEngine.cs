// Stand-in for the Unity engine (UnityEngine), which cannot run here: only the members the game's
// scripts call, plus the least a host program needs to build a scene. The maths is done for real;
// the renderer and the batching draw nothing and keep what they were handed in public fields.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine{

public enum HideFlags{
	None,
	DontSave
}//HideFlags

public class Object{
	public string name;
	public HideFlags hideFlags;
	bool m_destroyed;
	//--------------------------------------------------------------------------------------
	public static implicit operator bool(Object _obj){
		return !ReferenceEquals(_obj, null) && !_obj.m_destroyed;
	}

	public static void DestroyImmediate(Object _obj){
		// Only marks the object as destroyed, so a component stays in its GameObject's list and
		// GetComponent still returns it. Unity removes a destroyed component from its GameObject.
		_obj.m_destroyed = true;
	}
}//Object

public class Component : Object{
	public GameObject gameObject;
	//--------------------------------------------------------------------------------------
	public Transform transform{ get { return gameObject.transform; } }
	public Animation animation{ get { return (Animation)GetComponent(typeof(Animation)); } }

	public Component GetComponent(Type _type){
		return gameObject.GetComponent(_type);
	}
}//Component

public class Behaviour : Component{
	public bool enabled = true;
}//Behaviour

public class MonoBehaviour : Behaviour{
}//MonoBehaviour

public class Camera : Behaviour{
}//Camera

public class GameObject : Object{
	public bool active = true;
	List<Component> m_components = new List<Component>();
	//--------------------------------------------------------------------------------------
	public GameObject(string _name = "GameObject"){
		name = _name;
		AddComponent<Transform>();
	}

	public Transform transform{ get { return (Transform)m_components[0]; } }

	public T AddComponent<T>() where T : Component, new(){
		var _component = new T();
		_component.gameObject = this;
		// The name is copied once here, so renaming the GameObject later does not change it. In
		// Unity, a component's name always follows its GameObject.
		_component.name = name;
		m_components.Add(_component);
		return _component;
	}

	public Component GetComponent(Type _type){
		return m_components.Find(_c => _type.IsInstanceOfType(_c));
	}

	public void SetActiveRecursively(bool _state){
		active = _state;
		foreach (Transform _child in transform.m_children)
			_child.gameObject.SetActiveRecursively(_state);
	}
}//GameObject

public class Transform : Component{
	public Vector3 localPosition = Vector3.zero;
	public Quaternion localRotation = Quaternion.identity;
	public Vector3 localScale = Vector3.one;
	Transform m_parent;
	internal List<Transform> m_children = new List<Transform>();
	//--------------------------------------------------------------------------------------
	/// <summary>
	/// Setting the parent keeps the local position, rotation and scale.
	/// </summary>
	public Transform parent{
		get { return m_parent; }
		set {
			// An earlier parent keeps this transform in its child list, so SetActiveRecursively on
			// that parent still reaches it. Unity removes the child from the old parent.
			m_parent = value;
			if (m_parent != null)
				m_parent.m_children.Add(this);
		}
	}

	public Transform root{ get { return m_parent == null ? this : m_parent.root; } }

	public Matrix4x4 localToWorldMatrix{
		get {
			Matrix4x4 _local = Matrix4x4.TRS(localPosition, localRotation, localScale);
			return m_parent == null ? _local : m_parent.localToWorldMatrix * _local;
		}
	}
}//Transform

public class AnimationState{
	public string name;
	public float speed = 1;
	public float time;
}//AnimationState

public class Animation : Behaviour, IEnumerable{
	public bool isPlaying;
	List<AnimationState> m_states = new List<AnimationState>();
	//--------------------------------------------------------------------------------------
	/// <summary>
	/// Host side: gives the Animation a clip state under that name.
	/// </summary>
	public AnimationState AddClip(string _name){
		var _state = new AnimationState();
		_state.name = _name;
		m_states.Add(_state);
		return _state;
	}

	public void Play(){
		isPlaying = true;
	}

	/// <summary>
	/// Stopping rewinds every state to the start.
	/// </summary>
	public void Stop(){
		isPlaying = false;
		foreach (AnimationState _state in m_states)
			_state.time = 0;
	}

	/// <summary>
	/// There is no pose to apply here.
	/// </summary>
	public void Sample(){
	}

	public IEnumerator GetEnumerator(){
		return m_states.GetEnumerator();
	}
}//Animation

public class AnimationCurve{
	float m_time_start, m_value_start, m_time_end, m_value_end;
	//--------------------------------------------------------------------------------------
	public static AnimationCurve Linear(float _time_start, float _value_start, float _time_end, float _value_end){
		return new AnimationCurve{ m_time_start = _time_start, m_value_start = _value_start, m_time_end = _time_end, m_value_end = _value_end };
	}

	/// <summary>
	/// Interpolates between the two keys; outside them it keeps the value of the nearest one.
	/// </summary>
	public float Evaluate(float _time){
		return m_value_start + (m_value_end - m_value_start) * Mathf.Clamp01((_time - m_time_start) / (m_time_end - m_time_start));
	}
}//AnimationCurve

public static class Time{
	/// <summary>
	/// Set by the host before each frame.
	/// </summary>
	public static float deltaTime;
	static System.Diagnostics.Stopwatch s_clock = System.Diagnostics.Stopwatch.StartNew();
	//--------------------------------------------------------------------------------------
	public static float realtimeSinceStartup{ get { return (float)s_clock.Elapsed.TotalSeconds; } }
}//Time

public static class Mathf{
	public static float Clamp01(float _value){
		return _value < 0 ? 0 : (_value > 1 ? 1 : _value);
	}
}//Mathf

public struct Vector3{
	public float x;
	public float y;
	public float z;
	//--------------------------------------------------------------------------------------
	public Vector3(float _x, float _y, float _z){
		x = _x;
		y = _y;
		z = _z;
	}

	public static Vector3 zero{ get { return new Vector3(0, 0, 0); } }
	public static Vector3 one{ get { return new Vector3(1, 1, 1); } }
	public float magnitude{ get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

	public void Normalize(){
		float _length = magnitude;
		this = _length > 1e-5f ? this * (1 / _length) : zero;
	}

	public static Vector3 operator -(Vector3 _a, Vector3 _b){
		return new Vector3(_a.x - _b.x, _a.y - _b.y, _a.z - _b.z);
	}

	public static Vector3 operator *(Vector3 _a, float _d){
		return new Vector3(_a.x * _d, _a.y * _d, _a.z * _d);
	}

	public override string ToString(){
		return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
	}
}//Vector3

public struct Vector4{
	public float x;
	public float y;
	public float z;
	public float w;
	//--------------------------------------------------------------------------------------
	public Vector4(float _x, float _y, float _z, float _w){
		x = _x;
		y = _y;
		z = _z;
		w = _w;
	}
}//Vector4

public struct Quaternion{
	internal System.Numerics.Quaternion m_value;
	//--------------------------------------------------------------------------------------
	public static Quaternion identity{ get { return new Quaternion{ m_value = System.Numerics.Quaternion.Identity }; } }

	/// <summary>
	/// Degrees, applied about z, then x, then y.
	/// </summary>
	public static Quaternion Euler(float _x, float _y, float _z){
		const float _deg2rad = (float)(Math.PI / 180);
		return new Quaternion{ m_value = System.Numerics.Quaternion.CreateFromYawPitchRoll(_y * _deg2rad, _x * _deg2rad, _z * _deg2rad) };
	}
}//Quaternion

/// <summary>
/// Unity's matrices multiply column vectors; m_value holds the same transform for the row vectors
/// of System.Numerics, so products are taken in the reverse order.
/// </summary>
public struct Matrix4x4{
	System.Numerics.Matrix4x4 m_value;
	//--------------------------------------------------------------------------------------
	public static Matrix4x4 TRS(Vector3 _pos, Quaternion _rot, Vector3 _scale){
		return new Matrix4x4{ m_value = System.Numerics.Matrix4x4.CreateScale(_scale.x, _scale.y, _scale.z)
			* System.Numerics.Matrix4x4.CreateFromQuaternion(_rot.m_value)
			* System.Numerics.Matrix4x4.CreateTranslation(_pos.x, _pos.y, _pos.z) };
	}

	public static Matrix4x4 operator *(Matrix4x4 _a, Matrix4x4 _b){
		return new Matrix4x4{ m_value = _b.m_value * _a.m_value };
	}

	public Matrix4x4 inverse{
		get {
			System.Numerics.Matrix4x4 _inverse;
			System.Numerics.Matrix4x4.Invert(m_value, out _inverse);
			return new Matrix4x4{ m_value = _inverse };
		}
	}

	public Vector3 MultiplyPoint(Vector3 _point){
		var _p = System.Numerics.Vector4.Transform(new System.Numerics.Vector4(_point.x, _point.y, _point.z, 1), m_value);
		return new Vector3(_p.X / _p.W, _p.Y / _p.W, _p.Z / _p.W);
	}

	public Vector3 MultiplyVector(Vector3 _vector){
		var _v = System.Numerics.Vector3.TransformNormal(new System.Numerics.Vector3(_vector.x, _vector.y, _vector.z), m_value);
		return new Vector3(_v.X, _v.Y, _v.Z);
	}
}//Matrix4x4

public class Mesh : Object{
	/// <summary>
	/// These are plain fields, so changing an element of the array changes the mesh. Unity's
	/// vertices and normals properties hand out a copy, which must be assigned back.
	/// </summary>
	public Vector3[] vertices = new Vector3[0];
	public Vector3[] normals = new Vector3[0];
}//Mesh

public class MeshFilter : Component{
	public Mesh sharedMesh;
}//MeshFilter

public static class StaticBatchingUtility{
	public static GameObject[] s_last_objects;
	public static GameObject s_last_root;
	//--------------------------------------------------------------------------------------
	public static void Combine(GameObject[] _objects, GameObject _root){
		s_last_objects = _objects;
		s_last_root = _root;
	}
}//StaticBatchingUtility

public static class Resources{
	/// <summary>
	/// Does nothing and returns nothing, whereas Unity unloads assets and returns an
	/// AsyncOperation.
	/// </summary>
	public static void UnloadUnusedAssets(){
	}
}//Resources

public class Shader : Object{
	public bool isSupported = true;
	//--------------------------------------------------------------------------------------
	public static Shader Find(string _name){
		// Always returns a new, supported shader with that name. Unity returns null for a shader
		// it cannot find.
		var _shader = new Shader();
		_shader.name = _name;
		return _shader;
	}
}//Shader

public class Material : Object{
	public Shader shader;
	public Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
	public Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
	//--------------------------------------------------------------------------------------
	public Material(Shader _shader){
		shader = _shader;
	}

	public void SetVector(string _name, Vector4 _value){
		vectors[_name] = _value;
	}

	public void SetTexture(string _name, Texture _value){
		textures[_name] = _value;
	}
}//Material

public class Texture : Object{
	public int width;
	public int height;
	//--------------------------------------------------------------------------------------
	public override string ToString(){
		return width + "x" + height;
	}
}//Texture

public enum RenderTextureFormat{
	ARGB32,
	ARGBHalf
}//RenderTextureFormat

public class RenderTexture : Texture{
	public static List<RenderTexture> s_temporaries = new List<RenderTexture>();
	public RenderTextureFormat format;
	//--------------------------------------------------------------------------------------
	public RenderTexture(int _width, int _height, int _depth, RenderTextureFormat _format = RenderTextureFormat.ARGB32){
		width = _width;
		height = _height;
		format = _format;
	}

	public static RenderTexture GetTemporary(int _width, int _height, int _depth, RenderTextureFormat _format){
		// Always builds a new texture, whereas Unity may hand back a released one from its pool.
		var _texture = new RenderTexture(_width, _height, _depth, _format);
		s_temporaries.Add(_texture);
		return _texture;
	}

	public static void ReleaseTemporary(RenderTexture _texture){
		s_temporaries.Remove(_texture);
	}
}//RenderTexture

public static class Graphics{
	/// <summary>
	/// Every blit in order; a null destination is the current render target.
	/// </summary>
	public static List<(Texture source, RenderTexture dest, Material mat, int pass)> s_blits = new List<(Texture, RenderTexture, Material, int)>();
	//--------------------------------------------------------------------------------------
	public static void Blit(Texture _source, RenderTexture _dest, Material _mat, int _pass){
		s_blits.Add((_source, _dest, _mat, _pass));
	}
}//Graphics

public static class SystemInfo{
	public static bool supportsImageEffects = true;
	public static bool supportsRenderTextures = true;
	public static HashSet<RenderTextureFormat> s_supported_formats = new HashSet<RenderTextureFormat>{ RenderTextureFormat.ARGB32, RenderTextureFormat.ARGBHalf };
	//--------------------------------------------------------------------------------------
	public static bool SupportsRenderTextureFormat(RenderTextureFormat _format){
		return s_supported_formats.Contains(_format);
	}
}//SystemInfo

public class AddComponentMenu : Attribute{
	public AddComponentMenu(string _menu_name){
	}
}//AddComponentMenu

public class RequireComponent : Attribute{
	public RequireComponent(Type _type){
	}
}//RequireComponent

public class ExecuteInEditMode : Attribute{
}//ExecuteInEditMode

public class RangeAttribute : Attribute{
	public RangeAttribute(float _min, float _max){
	}
}//RangeAttribute

}
