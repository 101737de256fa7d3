// Stands in for the iTween plug-in's iTweenPath: a named list of nodes, found by name while its object is active and it is enabled.
using System.Linq;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	public string pathName;
	public Vector3[] nodes;

	public static Vector3[] GetPath (string requestedName)
	{
		iTweenPath path = FindObjectsOfType<iTweenPath> ().FirstOrDefault (p => p.enabled && p.pathName == requestedName);
		return path ? (Vector3[])path.nodes.Clone () : null;
	}
}
