// Stand-in for the Vectrosity line renderer: a line keeps its points and width and what it last
// drew; nothing is drawn.
using UnityEngine;

namespace Vectrosity
{
	public class VectorLine
	{
		public Vector3[] points3;
		public float lineWidth;
		public Vector3[] drawnPoints;
		public float drawnWidth;

		public VectorLine(string name, Vector3[] points, Color color, Material material, float width)
		{
			points3 = points;
			lineWidth = width;
		}

		public void Draw3D()
		{
			drawnPoints = (Vector3[])points3.Clone();
			drawnWidth = lineWidth;
		}

		public static void Destroy(ref VectorLine line) { line = null; }
	}
}
