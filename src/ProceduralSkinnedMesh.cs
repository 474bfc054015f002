/*
 * Builds a two-bone skinned quad in code when the object starts, then animates it. Start adds
 * Animation and SkinnedMeshRenderer components and fills a four-vertex mesh 2 units wide and 5
 * tall. It weights the bottom two vertices fully to a bone at the origin and the top two to a bone
 * five units up. It then plays a generated clip that moves the lower bone along local z from 0 to
 * 3 and back over two seconds.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class ProceduralSkinnedMesh : MonoBehaviour
{
	public virtual void Start()
	{
		gameObject.AddComponent(typeof(Animation));
		gameObject.AddComponent(typeof(SkinnedMeshRenderer));
		SkinnedMeshRenderer renderer = (SkinnedMeshRenderer)GetComponent(typeof(SkinnedMeshRenderer));
		Mesh mesh = new Mesh();
		mesh.vertices = new Vector3[]
		{
			new Vector3(-1,0,0),
			new Vector3(1,0,0),
			new Vector3(-1,5,0),
			new Vector3(1,5,0)
		};
		mesh.uv = new Vector2[]
		{
			new Vector2(0,0),
			new Vector2(1,0),
			new Vector2(0,1),
			new Vector2(1,1)
		};
		mesh.triangles = new int[]
		{
			0,
			1,
			2,
			1,
			3,
			2
		};
		mesh.RecalculateNormals();
		renderer.material = new Material(Shader.Find(" Diffuse"));
		BoneWeight[] boneWeights = new BoneWeight[4];
		boneWeights[0].boneIndex0 = 0;
		boneWeights[0].weight0 = 1;
		boneWeights[1].boneIndex0 = 0;
		boneWeights[1].weight0 = 1;
		boneWeights[2].boneIndex0 = 1;
		boneWeights[2].weight0 = 1;
		boneWeights[3].boneIndex0 = 1;
		boneWeights[3].weight0 = 1;
		mesh.boneWeights = boneWeights;
		Transform[] bones = new Transform[2];
		Matrix4x4[] bindPoses = new Matrix4x4[2];
		bones[0] = new GameObject("Lower").transform;
		bones[0].parent = transform;
		bones[0].localRotation = Quaternion.identity;
		bones[0].localPosition = Vector3.zero;
		// Each bind pose is taken while its bone is still at rest, mapping mesh space into that
		// bone's space.
		bindPoses[0] = bones[0].worldToLocalMatrix * transform.localToWorldMatrix;
		bones[1] = new GameObject("Upper").transform;
		bones[1].parent = transform;
		bones[1].localRotation = Quaternion.identity;
		bones[1].localPosition = new Vector3(0,5,0);
		bindPoses[1] = bones[1].worldToLocalMatrix * transform.localToWorldMatrix;
		mesh.bindposes = bindPoses;
		renderer.bones = bones;
		renderer.sharedMesh = mesh;
		AnimationCurve lowerCurve = new AnimationCurve();
		lowerCurve.keys = new Keyframe[]
		{
			new Keyframe(0,0,0,0),
			new Keyframe(1,3,0,0),
			new Keyframe(2,0,0,0)
		};
		AnimationClip clip = new AnimationClip();
		// The path must match the name of the bone's GameObject, Lower, for the curve to drive it.
		clip.SetCurve("Lower",typeof(Transform),"m_LocalPosition.z",lowerCurve);
		animation.AddClip(clip,"test");
		animation.Play("test");
	}
}
