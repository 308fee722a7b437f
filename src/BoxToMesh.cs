/*
 * Holds a PhysicMaterial reference and has no methods.
 */
using UnityEngine;

public class BoxToMesh : MonoBehaviour {

	public PhysicMaterial phyMat;
}
