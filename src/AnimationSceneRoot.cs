/*
 * On Awake, publishes scene_root statically, bakes wind data into tree meshes and statically
 * batches the listed objects under scene_root. It records the batch count and the elapsed real
 * time in globals, and ClearStaticData resets all three.
 */
using UnityEngine;

[System.Serializable]
public class AnimationSceneRoot : MonoBehaviour{
	public Transform scene_root;
	public bool delete_deactivated_objects;
	public GameObject[] static_batching_objects;
	public GameObject[] trees_objects;
	static public Transform s_scene_root;
	//------------------------------------------------------------------------------------	
	public static void ClearStaticData(){
		s_scene_root = null;
		globals.s_level_static_batching_count = 0;
		globals.s_level_static_batching_time = 0;
	}
	
	public virtual void Awake(){
		s_scene_root = scene_root;
		// Holds the start time here temporarily; the last line of Awake replaces it with the
		// elapsed duration.
		globals.s_level_static_batching_time = Time.realtimeSinceStartup;
		if (trees_objects != null && scene_root != null){
			for (int i = 0; i < trees_objects.Length; i++)
				CalculateTreeWindVertexColors(trees_objects[i], 0);
		}
		globals.s_level_static_batching_count = 0;
		if (static_batching_objects != null && static_batching_objects.Length != 0 && scene_root != null){
			globals.s_level_static_batching_count = static_batching_objects.Length;
			StaticBatchingUtility.Combine(static_batching_objects, scene_root.gameObject);
			Resources.UnloadUnusedAssets();
		}
		globals.s_level_static_batching_time = Time.realtimeSinceStartup - globals.s_level_static_batching_time;
	}

	/// <summary>
	/// Writes into each vertex normal a height factor in y and a horizontal vector toward the
	/// object's pivot in x and z.
	/// </summary>
	public static void CalculateTreeWindVertexColors(GameObject gobj, float _scene_euler_rot_y){
		var filter = (MeshFilter)gobj.GetComponent(typeof(MeshFilter));
		if (filter && filter.sharedMesh){
			Mesh mesh = filter.sharedMesh;
			Vector3[] vertices = mesh.vertices;
			int number = vertices.Length;
			if (number != 0){
				var normals = mesh.normals;
				// A mesh without matching normals gets a zeroed array, and every entry is
				// overwritten below.
				if (normals.Length != number)
					normals = new Vector3[number];
				Matrix4x4 localToWorld = gobj.transform.localToWorldMatrix;
				// Prepends a rotation about world Y; Awake always passes 0, so this path is
				// skipped there.
				if (_scene_euler_rot_y != 0)
					localToWorld = Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0, _scene_euler_rot_y, 0), Vector3.one) * localToWorld;
				float _min_y = 100000;
				float _max_y = -100000;
				for (var i = 0; i < number; i++){
					Vector3 wpos = localToWorld.MultiplyPoint(vertices[i]);
					if (wpos.y < _min_y)
						_min_y = wpos.y;
					if (wpos.y > _max_y)
						_max_y = wpos.y;
				}
				// Lowering the minimum by 1 gives the lowest vertex a small positive value and
				// keeps the divisor nonzero for flat meshes. For example, with min 0 and max 4,
				// min becomes -1, and a vertex at y 1.5 gets 2.5 / 5 = 0.5.
				_min_y -= 1;
				for (var i = 0; i < number; i++){
					Vector3 wpos = localToWorld.MultiplyPoint(vertices[i]);
					float _color = Mathf.Clamp01((wpos.y - _min_y) / (_max_y - _min_y));
					Vector3 _wind = 
						localToWorld.MultiplyPoint(Vector3.zero) - wpos;
					_wind.y = 0;
					// A vertex 5 units from the pivot gets length 0.5; one 20 units away gets 2,
					// which is normalized down to 1.
					_wind *= 0.1f;
					if (_wind.magnitude > 1)
						_wind.Normalize();
					// The inverse matrix converts the world-space values back to object space
					// before storing them.
					normals[i] = localToWorld.inverse.MultiplyVector(new Vector3(_wind.x, _color, _wind.z));
				}
				// This changes sharedMesh, so every object using the same mesh asset gets these
				// normals.
				mesh.normals = normals;
			}
		}
	}
}//AnimationSceneRoot
