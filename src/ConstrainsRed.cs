/*
 * A component with no fields and no methods.
 */
using UnityEngine;

public class ConstrainsRed : MonoBehaviour {
}
